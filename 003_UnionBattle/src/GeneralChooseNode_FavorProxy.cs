/*
 * Per-card data for a favour list row: it holds the card, the callback and the grey flag, and
 * writes them into its row when the list prepares it.
 */
using System;

public class GeneralChooseNode_FavorProxy : WuJiangNodeProxyBase
{
	private Action<OneCardInfo> mChooseBtnAct;

	public bool isGray;

	public Action<OneCardInfo> ChooseAct
	{
		get
		{
			return mChooseBtnAct;
		}
	}

	public static GeneralChooseNode_FavorProxy CreateItem(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, ref IUIListObject imp, bool gray = false)
	{
		GeneralChooseNode_FavorProxy generalChooseNode_FavorProxy = new GeneralChooseNode_FavorProxy();
		generalChooseNode_FavorProxy.m_CardInfo = cardInfo;
		generalChooseNode_FavorProxy.mChooseBtnAct = chooseAct;
		generalChooseNode_FavorProxy.isGray = gray;
		// A row is built only when no reusable one is passed in, and a new row gets Index -1.
		if (imp == null)
		{
			imp = GeneralChooseNode_Favor.CreateItem(cardInfo, chooseAct, null);
			imp.Index = -1;
		}
		generalChooseNode_FavorProxy.SetImplement(imp);
		return generalChooseNode_FavorProxy;
	}

	protected override void OnPrepareItem()
	{
		((GeneralChooseNode_Favor)m_UIListObjImp).ApplyCardSetting(this);
	}
}
