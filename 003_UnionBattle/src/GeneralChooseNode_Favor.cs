/*
 * List row that shows a card's favour level against the number of favour config entries, with a
 * choose button. CreateItem builds a new row, and ApplyCardSetting rebinds an existing row to
 * another proxy's card, callback and grey state.
 */
using System;
using UnityEngine;

internal class GeneralChooseNode_Favor : WuJiangNodeBase
{
	private Action<OneCardInfo> mChooseBtnAct;

	private TexButton mChooseBtn;

	private void Init(OneCardInfo cardInfo, Action<OneCardInfo> chooseBtnAct)
	{
		Init(cardInfo);
		mChooseBtnAct = chooseBtnAct;
	}

	public override void Start2()
	{
		base.Start2();
		mChooseBtn = ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(43.53871f, -9.201233f, z), delegate
		{
			mChooseBtnAct(cardInfo);
		}, MLString.XUAN_ZE);
	}

	protected override void UpdateCtrl()
	{
		base.UpdateCtrl();
		SpecialAttr.Text = MLString.FavorLevel + string.Format(": [#00ff00]{0}/{1}", cardInfo.Flevel, GameDataMng.GameInfo.SysFavorConfig.Count);
	}

	public static GeneralChooseNode_Favor CreateItem(OneCardInfo cardInfo, Action<OneCardInfo> chooseBtnAct, GeneralChooseNode_FavorProxy cip)
	{
		GameObject gameObject = new GameObject("FavorGeneral_ChooseItem");
		GeneralChooseNode_Favor generalChooseNode_Favor = gameObject.AddComponent<GeneralChooseNode_Favor>();
		generalChooseNode_Favor.Init(cardInfo, chooseBtnAct);
		generalChooseNode_Favor.m_Proxy = cip;
		return generalChooseNode_Favor;
	}

	public void ApplyCardSetting(GeneralChooseNode_FavorProxy cip)
	{
		Init(cip.CardInfo, cip.ChooseAct);
		// The button exists only after Start2, so the grey state is not applied before then.
		if (mChooseBtn != null)
		{
			if (cip.isGray)
			{
				mChooseBtn.SetGray();
			}
			else
			{
				mChooseBtn.SetCommon();
			}
		}
		m_Proxy = cip;
	}
}
