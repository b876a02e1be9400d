/*
 * List row with a choose button that passes its card to a callback, plus a fading tip that can
 * show MLString.Ke_JueXing or Ke_TuPo. CreateItem builds a row, and ApplyCardSetting rebinds it to
 * a proxy's card, callback, label, tip and grey state.
 */
using System;
using UnityEngine;

internal class WuJiangChooseNode : WuJiangNodeBase
{
	protected Action<OneCardInfo> chooseAct;

	protected SpriteText jueXingTip;

	private TexButton chooseBtn;

	private string btnText = MLString.XUAN_ZE;

	/// <summary>
	/// Writes the label only once the button exists; before Start2 creates it, the stored btnText
	/// is used when the button is made.
	/// </summary>
	public string BtnText
	{
		set
		{
			if (!(chooseBtn == null))
			{
				chooseBtn.Text = value;
			}
		}
	}

	public void Init(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, string btnText = "")
	{
		Init(cardInfo);
		this.chooseAct = chooseAct;
		// An empty label keeps the previous text, which starts as MLString.XUAN_ZE.
		if (!string.IsNullOrEmpty(btnText))
		{
			this.btnText = btnText;
			BtnText = btnText;
		}
	}

	public override void aAwake()
	{
		base.aAwake();
		jueXingTip = null;
		int fontSize;
		float x;
		float y;
		// TH uses a smaller font size and a different position, while EN is moved after the text
		// is created.
		if (GameConfig.Language == LanguageType.TH)
		{
			fontSize = 20;
			x = -50.8f;
			y = -4.11f;
		}
		else
		{
			fontSize = 100;
			x = -49f;
			y = -7.104797f;
		}
		jueXingTip = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x, y, -6f), "juexing", string.Empty, Color.green, FontSize.SML, SpriteText.Anchor_Pos.MiddleCenter, SpriteText.Alignment_Type.Left, fontSize);
		if (GameConfig.Language == LanguageType.EN)
		{
			jueXingTip.transform.localPosition = new Vector3(-3f, -13f, -5f);
		}
		jueXingTip.gameObject.AddComponent<FadeInAndOut>().speed = 2f;
	}

	public override void Start2()
	{
		base.Start2();
		float x = 43.53871f;
		if (GameConfig.Language == LanguageType.EN)
		{
			x = 45.84632f;
		}
		chooseBtn = ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(x, -9.201233f, z), delegate
		{
			// The callback is skipped only when the label equals MLString.LianHua and
			// MainGard.lockActionTip returns true. lockActionTip is not called for any other
			// label.
			if (!isLockCardEnable() || !MainGard.lockActionTip(string.Format(MLString.LockTip, btnText)))
			{
				chooseAct(cardInfo);
			}
		}, btnText);
	}

	public static WuJiangChooseNode CreateItem(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, WuJiangNodeProxyBase cip, string btnText = "")
	{
		GameObject gameObject = new GameObject("WuJiangChooseItem");
		WuJiangChooseNode wuJiangChooseNode = gameObject.AddComponent<WuJiangChooseNode>();
		wuJiangChooseNode.Init(cardInfo, chooseAct, btnText);
		wuJiangChooseNode.m_Proxy = cip;
		return wuJiangChooseNode;
	}

	public void ApplyCardSetting(WuJiangChooseNodeProxy cip)
	{
		Init(cip.CardInfo, cip.ChooseAct, cip.BtnText);
		// canJueXing is evaluated each time the row is applied and takes precedence over CanTuPo.
		if (cip.canJueXing != null && cip.canJueXing())
		{
			jueXingTip.Text = MLString.Ke_JueXing;
		}
		else if (cip.CanTuPo)
		{
			jueXingTip.Text = MLString.Ke_TuPo;
		}
		else
		{
			jueXingTip.Text = string.Empty;
		}
		// A row that has not yet run Start2 has no button, so its grey state is skipped.
		if (chooseBtn != null)
		{
			if (cip.isGray)
			{
				chooseBtn.SetGray();
			}
			else
			{
				chooseBtn.SetCommon();
			}
		}
		m_Proxy = cip;
	}

	private bool isLockCardEnable()
	{
		if (MLString.LianHua == btnText)
		{
			return true;
		}
		return false;
	}
}
