/*
 * Holds one card's selection state for the sale list. Setting BtnState redraws the bound row and
 * then notifies the page callback.
 */
using System;

public class SelectWuJiangNodeProxy : WuJiangNodeProxyBase
{
	protected Action<int> m_SelectAct;

	/// <summary>
	/// 1 is unselected and 2 is selected, as both the row and the page treat them.
	/// </summary>
	protected int m_BtnState = 1;

	public Action<int> SelectAct
	{
		get
		{
			return m_SelectAct;
		}
	}

	public int BtnState
	{
		get
		{
			return m_BtnState;
		}
		set
		{
			m_BtnState = value;
			if (base.CurrentLinked)
			{
				((SelectWuJiangNode)m_UIListObjImp).SelectCallback(m_BtnState);
			}
			// Runs on every set, even when the value is unchanged, and the page adds or subtracts
			// the price each time.
			m_SelectAct(m_BtnState);
		}
	}

	public static SelectWuJiangNodeProxy CreateItem(OneCardInfo cardInfo, Action<int> selectAct, ref IUIListObject imp)
	{
		SelectWuJiangNodeProxy selectWuJiangNodeProxy = new SelectWuJiangNodeProxy();
		selectWuJiangNodeProxy.m_CardInfo = cardInfo;
		selectWuJiangNodeProxy.m_SelectAct = selectAct;
		if (imp == null)
		{
			imp = SelectWuJiangNode.CreateItem(cardInfo, null);
			imp.Index = -1;
		}
		selectWuJiangNodeProxy.SetImplement(imp);
		return selectWuJiangNodeProxy;
	}

	protected override void OnPrepareItem()
	{
		((SelectWuJiangNode)m_UIListObjImp).ApplyCardSetting(this);
	}
}
