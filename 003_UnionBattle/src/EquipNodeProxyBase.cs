/*
 * A list proxy that holds one OneEquipInfo and drives a shared EquipNodeBase implementation.
 * CreateItem pairs a proxy with an implementation, creating one only when none is supplied.
 * OnPrepareItem rebinds that row to the proxy's data. The move and stop members forward to the
 * implementation when its type matches.
 */
using UnityEngine;

public class EquipNodeProxyBase : UIListObjectProxy, IUIEffectList
{
	protected OneEquipInfo m_EquipInfo;

	public OneEquipInfo EquipInfo => m_EquipInfo;

	public static EquipNodeProxyBase CreateItem(OneEquipInfo equipInfo, ref IUIListObject imp)
	{
		EquipNodeProxyBase equipNodeProxyBase = new EquipNodeProxyBase();
		equipNodeProxyBase.m_EquipInfo = equipInfo;
		// Writing the new row back through ref lets the caller pass it to later proxies. Index -1
		// marks that it is not yet placed in a list.
		if (imp == null)
		{
			imp = EquipNodeBase.CreateItem(equipInfo, null);
			imp.Index = -1;
		}
		equipNodeProxyBase.SetImplement(imp);
		return equipNodeProxyBase;
	}

	protected override void OnPrepareItem()
	{
		((EquipNodeBase)m_UIListObjImp).ApplyCardSetting(this);
	}

	public void MoveToLeft(float delay)
	{
		// The as cast gives null for other implementation types, and the animation is then
		// skipped.
		EquipNodeBase equipNodeBase = GetImplement() as EquipNodeBase;
		if (equipNodeBase != null)
		{
			equipNodeBase.MoveToLeft(delay);
		}
	}

	public void MoveToRight(float delay)
	{
		EquipNodeBase equipNodeBase = GetImplement() as EquipNodeBase;
		if (equipNodeBase != null)
		{
			equipNodeBase.MoveToRight(delay);
		}
	}

	public void MoveFromLeft(float delay)
	{
		EquipNodeBase equipNodeBase = GetImplement() as EquipNodeBase;
		if (equipNodeBase != null)
		{
			equipNodeBase.MoveFromLeft(delay);
		}
	}

	public void MoveFromRight(float delay)
	{
		EquipNodeBase equipNodeBase = GetImplement() as EquipNodeBase;
		if (equipNodeBase != null)
		{
			equipNodeBase.MoveFromRight(delay);
		}
	}

	public bool IsStop
	{
		get
		{
			// Reports true when the implementation is not a WuJiangNodeBase. The setter does
			// nothing in that case.
			WuJiangNodeBase wuJiangNodeBase = GetImplement() as WuJiangNodeBase;
			if (wuJiangNodeBase != null)
			{
				return wuJiangNodeBase.IsStop;
			}
			return true;
		}
		set
		{
			WuJiangNodeBase wuJiangNodeBase = GetImplement() as WuJiangNodeBase;
			if (wuJiangNodeBase != null)
			{
				wuJiangNodeBase.IsStop = value;
			}
		}
	}
}
