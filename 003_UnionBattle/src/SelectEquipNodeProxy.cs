/*
 * Holds the selection state of one equipment row apart from its view, so the state survives while
 * list rows are reused. Setting BtnState redraws the linked SelectEquipNode, if one is linked, and
 * then always invokes the page's selection callback.
 */
using System;
using UnityEngine;

public class SelectEquipNodeProxy : EquipNodeProxyBase
{
	protected Action<int> m_SelectAct;

	/// <summary>
	/// 1 means unselected and 2 means selected.
	/// </summary>
	protected int m_BtnState = 1;

	public Action<int> SelectAct
	{
		get
		{
			return this.m_SelectAct;
		}
	}

	public int BtnState
	{
		get
		{
			return this.m_BtnState;
		}
		set
		{
			this.m_BtnState = value;
			if (base.CurrentLinked)
			{
				((SelectEquipNode)this.m_UIListObjImp).SelectCallback(this.m_BtnState);
			}
			// selectAct must be non-null, since it is invoked on every set.
			this.m_SelectAct(this.m_BtnState);
		}
	}

	public static SelectEquipNodeProxy CreateItem(OneEquipInfo equipInfo, Action<int> selectAct, ref IUIListObject imp)
	{
		SelectEquipNodeProxy selectEquipNodeProxy = new SelectEquipNodeProxy();
		selectEquipNodeProxy.m_EquipInfo = equipInfo;
		selectEquipNodeProxy.m_SelectAct = selectAct;
		if (imp == null)
		{
			// A new view with no proxy and Index -1 is built only when the caller has none to
			// reuse.
			imp = SelectEquipNode.CreateItem(equipInfo, null);
			imp.Index = -1;
		}
		selectEquipNodeProxy.SetImplement(imp);
		return selectEquipNodeProxy;
	}

	protected override void OnPrepareItem()
	{
		((SelectEquipNode)this.m_UIListObjImp).ApplyCardSetting(this);
	}
}
