/*
 * Per-card settings for a choose-list row: the card, callback, button label, grey flag and tip
 * conditions, written into the row when the list prepares it.
 */
using System;

public class WuJiangChooseNodeProxy : WuJiangNodeProxyBase
{
	protected Action<OneCardInfo> m_ChooseAct;

	protected string btnText;

	/// <summary>
	/// Optional check that runs each time the row is applied; when null, the tip is not shown from
	/// it.
	/// </summary>
	public Func<bool> canJueXing;

	public bool CanTuPo;

	public bool isGray;

	public string BtnText
	{
		get
		{
			return btnText;
		}
	}

	public Action<OneCardInfo> ChooseAct
	{
		get
		{
			return m_ChooseAct;
		}
	}

	/// <summary>
	/// CanTuPo is set from canTuPo here.
	/// </summary>
	public static WuJiangChooseNodeProxy CreateItem(OneCardInfo cardInfo, Action<OneCardInfo> chooseAct, ref IUIListObject imp, string btnText = "", bool isGrey = false, Func<bool> canJueXing = null, bool canTuPo = false)
	{
		WuJiangChooseNodeProxy wuJiangChooseNodeProxy = new WuJiangChooseNodeProxy();
		wuJiangChooseNodeProxy.m_CardInfo = cardInfo;
		wuJiangChooseNodeProxy.m_ChooseAct = chooseAct;
		wuJiangChooseNodeProxy.btnText = btnText;
		wuJiangChooseNodeProxy.isGray = isGrey;
		wuJiangChooseNodeProxy.canJueXing = canJueXing;
		wuJiangChooseNodeProxy.CanTuPo = canTuPo;
		// A new row is built only when no reusable row is given. It starts with Index -1 and
		// receives the same label.
		if (imp == null)
		{
			imp = WuJiangChooseNode.CreateItem(cardInfo, chooseAct, null, btnText);
			imp.Index = -1;
		}
		wuJiangChooseNodeProxy.SetImplement(imp);
		return wuJiangChooseNodeProxy;
	}

	protected override void OnPrepareItem()
	{
		((WuJiangChooseNode)m_UIListObjImp).ApplyCardSetting(this);
	}
}
