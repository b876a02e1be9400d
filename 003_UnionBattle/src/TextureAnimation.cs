/*
 * Plays a StateButton frame animation at frameRate frames per second, accumulated from deltaTime.
 * SetData must run before Start; a non-null method there also makes the frames clickable. The loop
 * can hold at the end for delayFrame passes, run back and forth when comeBack is set, or play
 * once, destroy itself and call endAction. ChangeTexture swaps the sheet, and the original sheet
 * and frame count return at the next loop end. SE plays on each move from frame 0 to 1 except
 * while first is still true.
 */
using System;

public class TextureAnimation : MyPanelBase
{
	private StateButton textrueAnimationObj;

	public string SE;

	private string texturesPath = string.Empty;

	private int orgFrameTotal;

	private int frameRate = 15;

	private bool looptemp = true;

	private bool first = true;

	public bool First
	{
		set
		{
			this.first = value;
		}
	}

	private void PlaySE()
	{
		if (string.IsNullOrEmpty(this.SE))
		{
			return;
		}
		SEManager.playSE(this.SE, false, false, null);
	}

	public string TexturesPath
	{
		get
		{
			return this.texturesPath;
		}
	}

	private int frameTotal;
	public int FrameTotal
	{
		set
		{
			// Sets the frame count and the count restored at loop end together.
			this.orgFrameTotal = (this.frameTotal = value);
		}
	}

	private float FrameTime;
	private int texturesIndex;

	private bool canLoop = true;

	private int frameAdd = 1;

	private Action method;

	private string btnText;

	private UnityEngine.Color color = UnityEngine.Color.white;

	private float fadeTime = 0.5f;

	private bool comeBack;

	private bool isBtn;

	private int delayFrame;

	private int delayCnt;

	private Action endAction;

	private int lastIndex;

	/// <summary>
	/// The getter hides negative indexes as 0. The setter wraps overflow, so with 8 frames a value
	/// of 10 becomes 2.
	/// </summary>
	public int TextureIndex
	{
		get
		{
			if (this.texturesIndex < 0)
			{
				return 0;
			}
			return this.texturesIndex;
		}
		set
		{
			this.texturesIndex = value;
			if (this.texturesIndex >= this.frameTotal)
			{
				this.texturesIndex %= this.frameTotal;
			}
		}
	}

	public bool CanLoop
	{
		set
		{
			this.canLoop = value;
		}
	}

	public bool ComeBack
	{
		set
		{
			this.comeBack = value;
		}
	}

	public int DelayFrame
	{
		set
		{
			this.delayFrame = value;
		}
	}

	public Action EndAction
	{
		set
		{
			// Setting an end callback turns off looping, since the callback only fires on a
			// non-looping end.
			this.canLoop = false;
			this.endAction = value;
		}
	}

	public override void Start()
	{
		base.Start();
		this.CreateTextrueAnimationObj();
	}

	private void CreateTextrueAnimationObj()
	{
		if (this.texturesPath != null)
		{
			this.textrueAnimationObj = ComUICtrl.CreateStateButton(base.gameObject, new UnityEngine.Vector3(0f, 0f, 0f), this.texturesPath, this.method, this.btnText, FontSize.None, 100, 1f, 1f);
			this.textrueAnimationObj.GetComponent<UnityEngine.BoxCollider>().enabled = this.isBtn;
		}
		else
		{
			UnityEngine.Debug.LogError("TextureAnimation's texturesPath is null.");
		}
		// At creation the stored colour fades in over fadeTime.
		this.textrueAnimationObj.SetColor(this.color, this.fadeTime);
	}

	public void SetData(Action method, string btnText, string texturesPath, int frameRate, int frameTotal, bool canLoop, bool comeBack = false)
	{
		this.method = method;
		this.btnText = btnText;
		this.texturesPath = texturesPath;
		this.frameTotal = frameTotal;
		this.frameRate = frameRate;
		this.canLoop = canLoop;
		this.orgTexturePath = texturesPath;
		this.orgFrameTotal = frameTotal;
		this.comeBack = comeBack;
		if (method != null)
		{
			this.isBtn = true;
		}
	}
	
	protected override void Update()
	{
		this.FrameTime += UnityEngine.Time.deltaTime;
		// looptemp turns false after a one-shot, which stops all further stepping.
		if (this.FrameTime >= 1f / (float)this.frameRate && this.looptemp)
		{
			this.FrameTime = 0f;
			// The current frame is shown before advancing, so an index equal to frameTotal is
			// never displayed.
			this.textrueAnimationObj.SetButtonState(this.TextureIndex, 0);
			this.texturesIndex += this.frameAdd;
			if (this.texturesIndex >= this.frameTotal)
			{
				// delayCnt counts passes past the end. With delayFrame 3, the first two passes
				// step back and hold the last frame, and the third restarts the loop.
				this.delayCnt++;
				if (!this.canLoop)
				{
					this.looptemp = false;
					// Destroy takes effect at the end of the frame, so endAction still runs on a
					// live object.
					UnityEngine.Object.Destroy(base.gameObject);
					if (this.endAction != null)
					{
						this.endAction();
					}
				}
				else if (this.delayCnt < this.delayFrame)
				{
					this.texturesIndex -= this.frameAdd;
				}
				else
				{
					// Restores the sheet and frame count saved by SetData or
					// ChangeTextureFromBegin with replace.
					this.textrueAnimationObj.setTexture(this.orgTexturePath);
					this.frameTotal = this.orgFrameTotal;
					if (this.comeBack)
					{
						// Ping-pong turns the overshoot index frameTotal into frameTotal - 1 and
						// then counts down.
						this.frameAdd = -1;
						this.texturesIndex += this.frameAdd;
					}
					else
					{
						this.texturesIndex = 0;
					}
					this.delayCnt = 0;
				}
			}
			else if (this.texturesIndex <= 0)
			{
				this.frameAdd = 1;
			}
			// The 0-to-1 change marks the start of each cycle; the first cycle stays silent while
			// first is true.
			if (this.lastIndex == 0 && this.TextureIndex == 1)
			{
				if (this.first)
				{
					this.first = false;
				}
				else
				{
					this.PlaySE();
				}
			}
			this.lastIndex = this.TextureIndex;
		}
	}

	private string orgTexturePath;

	/// <summary>
	/// Keeps the current index unless it falls outside the new frame count.
	/// </summary>
	public void ChangeTexture(int frameTotal, string texturesPath = "")
	{
		if (!string.IsNullOrEmpty(texturesPath))
		{
			this.textrueAnimationObj.setTexture(texturesPath);
		}
		this.frameTotal = frameTotal;
		if (this.texturesIndex >= frameTotal)
		{
			this.texturesIndex = 0;
		}
	}

	/// <summary>
	/// Restarts from frame 0; with replace, the new sheet also becomes the one restored at loop
	/// end.
	/// </summary>
	public void ChangeTextureFromBegin(int frameTotal, string texturesPath = "", bool replace = false)
	{
		if (!string.IsNullOrEmpty(texturesPath))
		{
			this.textrueAnimationObj.setTexture(texturesPath);
		}
		if (replace)
		{
			this.orgTexturePath = texturesPath;
			this.orgFrameTotal = frameTotal;
		}
		this.frameTotal = frameTotal;
		this.texturesIndex = 0;
	}

	public void SetColor(UnityEngine.Color color, float fadeTime = 0.5f)
	{
		this.color = color;
		if (this.textrueAnimationObj != null)
		{
			// Applied instantly; the stored colour covers the case where the button does not exist
			// yet.
			this.textrueAnimationObj.SetColor(color, 0f);
		}
	}

	public void SetFadeTime(float fadeTime)
	{
		this.fadeTime = fadeTime;
		if (this.textrueAnimationObj != null)
		{
			this.textrueAnimationObj.SetColor(this.color, fadeTime);
		}
	}
}
