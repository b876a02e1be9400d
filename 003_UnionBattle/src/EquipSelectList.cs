/*
 * Lists equipment candidates for upgrading and labels each node with the upgrade text. Sorting
 * puts upgradable items first, then equipped items, then falls back to the base page order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
internal class EquipSelectList : ChooseEquipPage
{
	public override string Title
	{
		get
		{
			return MLString.Select_Main_WuQi;
		}
		set
		{
			base.Title = value;
		}
	}

	public List<OneEquipInfo> EquipList
	{
		get
		{
			return this._equipList;
		}
		set
		{
			this._equipList = value;
		}
	}

	protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
	{
		// Items at or above their level cap get a tip popup instead of BtnCallback, and the same
		// flag is passed on to the node.
		bool flag = equipInfo.Level >= equipInfo.EquipOrgAttr.LevelCap;
		Action<OneEquipInfo> callback;
		string text = MLString.TALENT_UPGRADE;
		if (flag)
		{
			callback = delegate(OneEquipInfo card)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.Lev_Skill_Hight_Card, 2.5f);
			};
		}
		else
		{
			callback = new Action<OneEquipInfo>(this.BtnCallback);
		}
		EquipChooseNodeProxy result = EquipChooseNodeProxy.CreateItem(equipInfo, callback, ref imp, text, flag);
		return result;
	}
	
	public override Comparison<OneEquipInfo> Comparer
	{
		get
		{
			// Example: if equip1 cannot upgrade and equip2 can, the result is 1, placing equip1
			// later; ties go to equipped-first, then to base.Comparer.
			return delegate(OneEquipInfo equip1, OneEquipInfo equip2)
			{
				bool flag2 = !equip1.CanUpgrade();
				bool flag3 = !equip2.CanUpgrade();
				int result;
				if (flag2 && !flag3)
				{
					result = 1;
				}
				else if (!flag2 && flag3)
				{
					result = -1;
				}
				else
				{
					bool flag4 = equip1.EquipCard != null;
					bool flag5 = equip2.EquipCard != null;
					if (flag4 && !flag5)
					{
						result = -1;
					}
					else if (!flag4 && flag5)
					{
						result = 1;
					}
					else
					{
						result = base.Comparer(equip1, equip2);
					}
				}
				return result;
			};
		}
		set
		{
			base.Comparer = value;
		}
	}
	
	private List<OneEquipInfo> _equipList = new List<OneEquipInfo>();
}
