/*
 * Lets the player pick unequipped equipment and sell it through a web request. Each list node's
 * proxy reports toggles to a callback, which keeps the running price total and the list of
 * selected equipment. A "zero-star" button bulk-toggles every unlocked grade-0 node. Confirming
 * builds a comma-separated id string, warns first if grade-2 or higher items are included, and
 * after the server replies it rebuilds the list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using LitJson;
using UnityEngine;

internal class SaleEquipPage : EquipListPageBase<SelectEquipNodeProxy>
{
	private SpriteText _totalPrice;

	private int _totalPriceValue;

	private TexButton _zeroBtn;

	/// <summary>
	/// State of the zero-star button, 1 or 2, also used as an index into _zeroBtnText. State 1
	/// offers selecting zero-star items and state 2 offers cancelling that selection.
	/// </summary>
	private int _btnState = 1;

	private readonly string[] _zeroBtnText = new string[]
	{
		string.Empty,
		MLString.XUAN_ZE_0_XING,
		MLString.QuXiao_0_Xing
	};

	/// <summary>
	/// Holds the equipment whose node is in state 2 (selected), kept in step with _totalPriceValue
	/// by the node callback.
	/// </summary>
	private readonly List<OneEquipInfo> _selectedEquipList = new List<OneEquipInfo>();

	public override int BG_Top_Y
	{
		get
		{
			return PageBase.MAIN_TOP;
		}
	}

	public override string Title
	{
		get
		{
			return MLString.XUAN_ZE_CHU_SHOU_ZHUANG_BEI;
		}
		set
		{
			base.Title = value;
		}
	}

	protected override UIEffectList CreateScrollList()
	{
		return base.CreateScrollEffectList<UIEffectList>(72.26486f, this.BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, CommonDelta);
	}

	protected override SelectEquipNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
	{
		// The callback receives the node's new state. Going to 1 means deselected, so the price is
		// removed; any other state means selected, so the price is added.
		SelectEquipNodeProxy result = SelectEquipNodeProxy.CreateItem(equipInfo, delegate(int state)
		{
			if (state == 1)
			{
				this._totalPriceValue -= equipInfo.Price;
				this._selectedEquipList.Remove(equipInfo);
			}
			else
			{
				this._totalPriceValue += equipInfo.Price;
				this._selectedEquipList.Add(equipInfo);
			}
			this._totalPrice.Text = string.Format(MLString.KE_HUO_DE_YIN_LIANG_N, this._totalPriceValue);
		}, ref imp);
		return result;
	}

	protected override List<OneEquipInfo> GetValidList(Dictionary<int, OneEquipInfo> equipDic)
	{
		List<OneEquipInfo> list = new List<OneEquipInfo>();
		foreach (KeyValuePair<int, OneEquipInfo> current in equipDic)
		{
			// Only equipment with Site 0 that also passes Filter is offered for sale.
			if (current.Value.Site == 0)
			{
				if (this.Filter(current.Value))
				{
					list.Add(current.Value);
				}
			}
		}
		// The list is rebuilt with fresh nodes, so the old total and selection are dropped to
		// match.
		this._totalPriceValue = 0;
		this._totalPrice.Text = string.Format(MLString.KE_HUO_DE_YIN_LIANG_N, this._totalPriceValue);
		this._selectedEquipList.Clear();
		return list;
	}

	protected override void QueDingAct()
	{
		base.QueDingAct();
		// After the base confirm action, the zero-star button label is returned to state 1.
		if (this._btnState == 2)
		{
			this._btnState = 1;
			this._zeroBtn.Text = this._zeroBtnText[this._btnState];
		}
	}

	protected override void FanHuiCallback()
	{
		base.DestroySelf();
	}

	public override void Start()
	{
		base.Start();
		// The buttons must exist before CreateList, since GetValidList writes to _totalPrice.Text.
		this.CreateBtnPart();
		this.CreateList();
		base.ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
	}

	private void CreateBtnPart()
	{
		GameObject gameObject = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 81.27298f, -200f), "BtnObj", false);
		float num = -60.85678f;
		if (GameConfig.Language == LanguageType.VN)
		{
			num = -66.4809f;
		}
		this._totalPrice = ComUICtrl.CreatText(gameObject, new Vector3(num, -3.558868f), "TotalPrice", string.Format(MLString.KE_HUO_DE_YIN_LIANG_N, this._totalPriceValue), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		if (GameConfig.Language == LanguageType.VN)
		{
			this._totalPrice.transform.localScale = new Vector3(0.9f, 1f, 1f);
		}
		this._zeroBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(7.473736f, 0f), new Action(this.SelectZeroCallback), this._zeroBtnText[this._btnState], "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateTexButton(gameObject, new Vector3(46.2654f, 0f), new Action(this.QueDingCallback), MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
	}

	private void SelectZeroCallback()
	{
		bool flag = false;
		// num is the target state: 1 becomes 2 (select), 2 becomes 1 (deselect).
		int num = (this._btnState == 1) ? 2 : 1;
		for (int i = 0; i < base.ScrollList.Count; i++)
		{
			SelectEquipNodeProxy selectEquipNodeProxy = base.ScrollList.GetItem(i) as SelectEquipNodeProxy;
			// Only unlocked grade-0 nodes whose state matches the button's current state are
			// flipped. Each assignment fires the node's callback, which updates the total and the
			// selection list.
			if (selectEquipNodeProxy.EquipInfo.Grade == 0 && selectEquipNodeProxy.BtnState == this._btnState && !selectEquipNodeProxy.EquipInfo.LockState)
			{
				selectEquipNodeProxy.BtnState = num;
				flag = true;
			}
		}
		// If no zero-star item could be selected, a tip is shown and the button state is left
		// unchanged.
		if (num == 2 && !flag)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.MEI_YOU_0_XING_ZHUANG_BEI, 2.5f);
		}
		else
		{
			this._btnState = num;
			this._zeroBtn.Text = this._zeroBtnText[this._btnState];
		}
	}

	private void QueDingCallback()
	{
		if (this._selectedEquipList.Count == 0)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.QING_XUAN_ZHUANG_BEI, 2.5f);
		}
		else
		{
			int grade = 0;
			int grade2 = 0;
			// The argument order matters: grade receives the count of Grade 2 items, and grade2
			// the count of Grade 3 and above. The messages below use them that way.
			string sendParam = this.GetWebParam(ref grade, ref grade2);
			if (grade2 > 0 || grade > 0)
			{
				string msg = string.Empty;
				msg += ((grade2 > 0) ? (string.Format(MLString.BAO_HAN_GRADE_3, MLString.COMMON_YELLOW + grade2 + MLString.COMMON_WHITE) + "\n") : string.Empty);
				msg += ((grade > 0) ? (string.Format(MLString.BAO_HAN_GRADE_2, MLString.COMMON_YELLOW + grade + MLString.COMMON_WHITE) + "\n") : string.Empty);
				msg += MLString.SHI_FOU_QIAN_SAN;
				PopWindowRoot.instance.MsgBox(msg, MLString.QUE_DING, delegate
				{
					WebRequestHelper.QuShouZhuangBei(sendParam, new Action<JsonData>(this.SaleMsgCallback));
				}, MLString.QU_XIAO, null, string.Empty);
			}
			else
			{
				WebRequestHelper.QuShouZhuangBei(sendParam, new Action<JsonData>(this.SaleMsgCallback));
			}
		}
	}

	/// <summary>
	/// Joins the selected ids with commas and counts items by grade. For example, ids 5, 9 and 12
	/// with grades 0, 2 and 3 give "5,9,12", grade2 = 1 and grade3 = 1.
	/// </summary>
	private string GetWebParam(ref int grade2, ref int grade3)
	{
		if (this._selectedEquipList.Count == 0)
		{
			return string.Empty;
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < this._selectedEquipList.Count; i++)
		{
			stringBuilder.Append(this._selectedEquipList[i].ID);
			if (i != this._selectedEquipList.Count - 1)
			{
				stringBuilder.Append(",");
			}
			if (this._selectedEquipList[i].Grade == 2)
			{
				grade2++;
			}
			else if (this._selectedEquipList[i].Grade >= 3)
			{
				grade3++;
			}
		}
		return stringBuilder.ToString();
	}

	private void SaleMsgCallback(JsonData msg)
	{
		MyDebug.Assert((string)msg["result"] == "Succeed", "Assert error!");
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.CHU_SHOW_CHENG_GONG, 2.5f);
		// The list is rebuilt so that the sold items disappear.
		this.CreateList();
		base.ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
		if (this._btnState == 2)
		{
			// The rebuilt nodes start at state 1, so no node matches state 2. The call only resets
			// _btnState to 1 and restores the label.
			this.SelectZeroCallback();
		}
	}
}
