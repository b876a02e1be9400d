/*
 * Shows a brief message. SetData, called before Start, gives the text and a lifetime (default 2.5
 * s). Start builds the text over a green frame, fades both in, scales the tip and rises it into
 * place. From 2.3 s it squashes to zero height, and Invoke destroys the object after invokeTime.
 */
using System;

public class Tip : MyPanelBase
{
	private string info;

	private Goblin bg;

	private SpriteText text;

	private float invokeTime;

	public override void Start()
	{
		base.Start();
		this.CreateTipObj();
		float num = 0f;
		iTween.ColorTo(this.bg.gameObject, iTween.Hash(new object[]
		{
			"a",
			1,
			"time",
			0.3f + num,
			"easeType",
			iTween.EaseType.easeInSine
		}));
		iTween.ColorTo(this.text.gameObject, iTween.Hash(new object[]
		{
			"a",
			1,
			"time",
			0.3f + num,
			"easeType",
			iTween.EaseType.easeInSine
		}));
		iTween.ScaleTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			1f,
			"z",
			1f,
			"time",
			0.2f + num,
			"easeType",
			iTween.EaseType.easeOutBack
		}));
		// MoveFrom starts the tip 20 units below its set position and rises it into place.
		iTween.MoveFrom(base.gameObject, iTween.Hash(new object[]
		{
			"y",
			base.transform.position.y - 20f,
			"time",
			0.3f + num,
			"easeType",
			iTween.EaseType.linear,
			"delay",
			0f
		}));
		// Shrinking y to 0 makes the tip fold flat before it is removed.
		iTween.ScaleTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			1f,
			"y",
			0f,
			"time",
			0.4f + num,
			"easeType",
			iTween.EaseType.easeOutBack,
			"delay",
			2.3f
		}));
		base.Invoke("DestroyTip", this.invokeTime);
	}

	public void SetData(string info, float invokeTime = 2.5f)
	{
		this.info = info;
		this.invokeTime = invokeTime;
	}

	private void DestroyTip()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}

	private void CreateTipObj()
	{
		this.text = ComUICtrl.CreatText(base.gameObject, new UnityEngine.Vector3(0f, 0f, -1f), "BiaoTi", this.info, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 110f, 0f, true);
		// The frame height is the text height converted by UIManager.ScreenPos2LocalPos plus 10,
		// never below 45.
		this.bg = Goblin.CreateSimple(base.transform, gbd_CommonBg.GreenBg, new UnityEngine.Rect(0f, 0f, 640f, UnityEngine.Mathf.Max(this.text.boundary.y * UIManager.ScreenPos2LocalPos + 10f, 45f)), "CommonBg/tipKuang", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
	}
}
