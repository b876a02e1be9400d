/*
 * Plays a frame animation through a StateButton whose states are the frames. It steps one frame
 * every `speed` Update calls, forward or backward. SetData must run before Start, because create
 * needs texturesPath and only logs an error when it is empty. Forward play without looping, or
 * backward play reaching 0, sets End and fires the callback once. SetColor stores the tint for
 * creation and applies it at once if the button exists.
 */
using System;

public class SpriteSheet : MyPanelBase
{
	private StateButton stateButton;

	private string texturesPath = string.Empty;

	private int frameTotal;

	private bool canLoop = true;

	private int frameCount;

	public int speed = 1;

	private int cnt;

	private bool isBack;

	private Action callback;

	public bool End;

	private UnityEngine.Color color = UnityEngine.Color.white;

	public override void Start()
	{
		base.Start();
		this.create();
	}

	private void create()
	{
		if (string.IsNullOrEmpty(this.texturesPath))
		{
			MyDebug.LogError("TextureAnimation's texturesPath is null.");
			return;
		}
		this.stateButton = ComUICtrl.CreateStateButton(base.gameObject, new UnityEngine.Vector3(0f, 0f, 0f), this.texturesPath, null, string.Empty, FontSize.None, 100, 1f, 1f);
		// The collider is turned off so the frames only display and never take clicks.
		this.stateButton.GetComponent<UnityEngine.BoxCollider>().enabled = false;
		this.stateButton.SetFadeInTime(0f);
		this.stateButton.SetColor(this.color, 0f);
		this.stateButton.SetButtonState(this.frameCount, 0);
	}

	public void SetData(string texturesPath, int frameTotal, bool canLoop, bool isBack = false, Action callback = null)
	{
		this.texturesPath = texturesPath;
		this.frameTotal = frameTotal;
		this.canLoop = canLoop;
		this.isBack = isBack;
		if (isBack)
		{
			// Backward play begins on the last frame.
			this.frameCount = frameTotal - 1;
		}
		this.callback = callback;
	}
	
	protected override void Update()
	{
		this.cnt++;
		if (this.cnt >= this.speed)
		{
			this.cnt = 0;
			if (this.isBack)
			{
				this.frameCount--;
			}
			else
			{
				this.frameCount++;
			}
		}
		// frameCount equal to frameTotal is past the last frame; looping wraps it to 0 before it
		// is shown.
		if (!this.isBack && this.frameCount >= this.frameTotal)
		{
			if (this.canLoop)
			{
				this.frameCount = 0;
			}
			else
			{
				this.End = true;
				if (this.callback != null)
				{
					this.callback();
					// The callback is cleared because this branch stays true on every later
					// Update.
					this.callback = null;
				}
			}
		}
		// Backward play ends on reaching 0 whatever canLoop says, and End stops frame 0 from being
		// shown.
		if (this.isBack && this.frameCount <= 0)
		{
			this.End = true;
			if (this.callback != null)
			{
				this.callback();
				this.callback = null;
			}
		}
		if (!this.End)
		{
			this.stateButton.SetButtonState(this.frameCount, 0);
		}
	}

	public void SetColor(UnityEngine.Color color)
	{
		this.color = color;
		if (this.stateButton != null)
		{
			this.stateButton.SetColor(color, 0f);
		}
	}
}
