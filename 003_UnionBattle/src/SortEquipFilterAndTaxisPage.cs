/*
 * Adds a row of equipment-type toggles to the equipment filter and sort panel, and lays out its
 * filter and sort buttons. The type toggles save their states under the factory's SortKey when
 * confirmed and are restored from it, falling back to DefaultSort. A type toggle can be switched
 * off only while another one is still on, so at least one type stays selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

internal class SortEquipFilterAndTaxisPage : EquipFilterAndTaxisPage
{
	private string[] _sortArray;

	protected List<StateButton> SortBtns = new List<StateButton>();

	public string[] SortArray
	{
		get
		{
			// Three equipment type labels are the default unless a caller assigns another array
			// before the buttons are created.
			return this._sortArray ?? (this._sortArray = new string[]
			{
				MLString.EquipType_WuQi,
				MLString.EquipType_FangJu,
				MLString.EquipType_BaoWu
			});
		}
		set
		{
			this._sortArray = value;
		}
	}

	protected override void CreateBtns()
	{
		base.CreateBtns();
		this.CreateSortBtns(this.SortArray);
	}

	protected override void CreateFilterBtns(string[] array)
	{
		float num = -26.5432f;
		float num2 = -17.5f;
		for (int i = 0; i < array.Length; i++)
		{
			StateButton item = this.CreateFilterStateBtn(i, new Vector3(num, num2, -1f));
			this.FilterBtns.Add(item);
			ComUICtrl.CreatText(item.gameObject, new Vector3(-7.244602f, 0f, 0f), "ZhuangBeiXingJi_" + i, array[i], Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 24f, 0f, true);
			// Filter buttons are laid out three per row, 37 apart. After every third button x
			// resets and y drops 16, so buttons 0 to 5 sit in rows at y -17.5 and -33.5.
			if (i % 3 == 2)
			{
				num = -26.5432f;
				num2 -= 16f;
			}
			else
			{
				num += 37f;
			}
		}
	}

	protected override void CreateTaxisBtns(string[] array)
	{
		float num = 42.5f;
		for (int i = 0; i < array.Length; i++)
		{
			// Sort entries use even type indices (0, 2, 4) and are stacked 12 apart downward from
			// y 42.5.
			this.CreateOneTypePaiBtn(i * 2, new Vector3(-1.7284f, num, -1f), array[i]);
			num -= 12f;
		}
		Goblin.CreateSimple(this.GbBg.transform, new Vector3(0f, 18.25f, -1f), "CommonBg/Separator", default(Rect?), GBE_Anchor.MiddleCenter);
	}

	private void CreateSortBtns(string[] array)
	{
		GameObject gameObject = ComUICtrl.CreateObj(this.GbBg.gameObject, new Vector3(-1.7284f, 6.5f, -1f), "LeiXingObj", false);
		// English gets its own layout: the labels sit above the toggles, and the toggles are
		// spaced 29 apart instead of 25.7.
		if (GameConfig.Language == LanguageType.EN)
		{
			ComUICtrl.CreatText(gameObject, new Vector3(-53.33f, 2.6f), "Type", MLString.EquipFilterByType, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 25f, 0f, true);
			float num = -24f;
			for (int i = 0; i < array.Length; i++)
			{
				StateButton item = this.CreateSortStateBtn(gameObject, i, new Vector3(num, -3f));
				this.SortBtns.Add(item);
				ComUICtrl.CreatText(item.gameObject, new Vector3(0f, 9f, 0f), "ZhuangBeiXingJi", this.SortArray[i], Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 30f, 0f, true);
				num += 29f;
			}
		}
		else
		{
			float num = -4.426752f;
			ComUICtrl.CreatText(gameObject, new Vector3(-50f, 0f), "Type", MLString.EquipFilterByType, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Center, 40f, 0f, true);
			for (int j = 0; j < array.Length; j++)
			{
				StateButton item2 = this.CreateSortStateBtn(gameObject, j, new Vector3(num, 0f));
				this.SortBtns.Add(item2);
				ComUICtrl.CreatText(item2.gameObject, new Vector3(-5.363562f, 0f, 0f), "ZhuangBeiXingJi", this.SortArray[j], Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 24f, 0f, true);
				num += 25.7f;
			}
		}
		Goblin.CreateSimple(this.GbBg.transform, new Vector3(0f, -6f, -1f), "CommonBg/Separator", default(Rect?), GBE_Anchor.MiddleCenter);
	}

	private void SetSortBtn(int btnIndex)
	{
		int state = this.SortBtns[btnIndex].getState();
		if (state != 1)
		{
			if (state == 4)
			{
				// State 4 is on and 1 is off. Turning a toggle off is allowed only when more than
				// one toggle is on, so the last one cannot be cleared.
				int num = this.SortBtns.Count((StateButton t) => t.getState() == 4);
				if (num > 1)
				{
					this.SortBtns[btnIndex].SetButtonState(1, 0);
				}
			}
		}
		else
		{
			this.SortBtns[btnIndex].SetButtonState(4, 0);
		}
	}

	private StateButton CreateSortStateBtn(GameObject parent, int btnIndex, Vector3 pos)
	{
		StateButton result = ComUICtrl.CreateStateButton(parent, pos, "CommonBtnUI/choose", delegate
		{
			this.SetSortBtn(btnIndex);
		}, string.Empty, FontSize.None, 100, 1f, 1f);
		return result;
	}

	protected int[] DetermineSortBtn(List<StateButton> sortBtns)
	{
		int[] array = new int[sortBtns.Count];
		for (int i = 0; i < sortBtns.Count; i++)
		{
			array[i] = sortBtns[i].getState();
		}
		ComUICtrl.SaveArray(((EquipFilterAndTaxisFactory)this.FilterAndTaxisFactory).SortKey, array);
		return array;
	}

	protected override void DetermineBtns()
	{
		base.DetermineBtns();
		this.DetermineSortBtn(this.SortBtns);
	}

	protected override void SetBtnState()
	{
		base.SetBtnState();
		EquipFilterAndTaxisFactory equipFilterAndTaxisFactory = (EquipFilterAndTaxisFactory)this.FilterAndTaxisFactory;
		// Restores the saved type states, or DefaultSort if none are saved.
		this.SetSortBtnsState(ComUICtrl.GetArray(equipFilterAndTaxisFactory.SortKey, equipFilterAndTaxisFactory.DefaultSort));
	}

	private void SetSortBtnsState(IList<int> array)
	{
		// Iterates over the saved array, so the array must not be longer than SortBtns.
		for (int i = 0; i < array.Count; i++)
		{
			this.SortBtns[i].SetButtonState(array[i], 0);
		}
	}
}
