/*
 * Page for choosing cards to sell and sending the sale request. Each row's select toggle runs a
 * callback that updates the running total and selectedCardList. A zero-star button selects or
 * clears all unlocked grade-0 rows at once. The confirm button joins the selected IDs and sends
 * them with QiansanWujiang, after a warning when any card of grade 2 or higher is included. After
 * a successful reply the list is rebuilt and zero-star mode is cleared.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LitJson;
using UnityEngine;

internal class SaleWuJiangPage : WuJiangListPageBase<SelectWuJiangNodeProxy>
{
	private SpriteText totalPrice;

	private int totalPriceValue;

	/// <summary>
	/// 1 means the zero-star button will select and 2 means it will clear. The value also indexes
	/// ZeroBtnText, whose slot 0 is unused.
	/// </summary>
	private int btnState = 1;

	private TexButton ZeroBtn;

	private string[] ZeroBtnText = new string[3] { string.Empty, MLString.XUAN_ZE_0_XING, MLString.QuXiao_0_Xing };

	private List<OneCardInfo> selectedCardList = new List<OneCardInfo>();

	/// <summary>
	/// Bonus rate from talent 15. Each card adds Ceiling(rate × Price) on top of its price, and the
	/// rate stays 0 if any lookup fails.
	/// </summary>
	private float baojunValue;

	public override int BG_Top_Y
	{
		get
		{
			return MAIN_TOP;
		}
	}

	protected override string Title
	{
		get
		{
			return MLString.XUAN_ZE_CHU_SHOU_WU_JIANG;
		}
	}

	public SaleWuJiangPage()
	{
		int value = 0;
		TalentInfo_M value2;
		TalentOrgInfo value3;
		// Looks up the player's level in talent 15, then reads that level's Value from the talent
		// table.
		if (GameDataMng.UserInfo.Talents.TryGetValue(15, out value) && GameDataMng.GameInfo.TalentDetail.TryGetValue(15, out value2) && value2.TalentInfo.TryGetValue(value, out value3))
		{
			baojunValue = value3.Value;
		}
	}

	protected override UIEffectList CreateScrollList()
	{
		return CreateScrollEffectList<UIEffectList>(72.26486f, (float)BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
	}

	protected override SelectWuJiangNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
	{
		return SelectWuJiangNodeProxy.CreateItem(cardInfo, delegate(int state)
		{
			// The bonus rounds up: rate 0.15 on Price 7 gives 1.05, which becomes 2, so the card
			// is worth 9.
			double num = Math.Ceiling((double)(baojunValue * (float)cardInfo.Price));
			// State 1 is the deselected state, so the card's price and bonus are subtracted; any
			// other state adds them.
			if (state == 1)
			{
				totalPriceValue -= cardInfo.Price + (int)num;
				selectedCardList.Remove(cardInfo);
			}
			else
			{
				totalPriceValue += cardInfo.Price + (int)num;
				selectedCardList.Add(cardInfo);
			}
			totalPrice.Text = string.Format(MLString.KE_HUO_DE_YIN_LIANG_N, totalPriceValue);
		}, ref imp);
	}

	protected override List<OneCardInfo> GetValidList(Dictionary<int, OneCardInfo> cardDic)
	{
		List<OneCardInfo> list = new List<OneCardInfo>();
		foreach (KeyValuePair<int, OneCardInfo> item in cardDic)
		{
			// Only cards with UseStatus 0 or below that pass Filter are listed.
			if (item.Value.UseStatus <= 0 && Filter(item.Value))
			{
				list.Add(item.Value);
			}
		}
		// The total and the selection are cleared together with the list they describe.
		totalPriceValue = 0;
		totalPrice.Text = string.Format(MLString.KE_HUO_DE_YIN_LIANG_N, totalPriceValue);
		selectedCardList.Clear();
		return list;
	}

	protected override void QueDingAct()
	{
		// Confirming leaves zero-star clear mode and restores the select label.
		if (btnState == 2)
		{
			btnState = 1;
			ZeroBtn.Text = ZeroBtnText[btnState];
		}
	}

	protected override void FanHuiCallback()
	{
		PagesRoot.CreatePageAtRoot<KaPaiHomePage>();
	}

	public override void Start()
	{
		base.Start();
		// The button bar is created before the list because totalPrice must exist before
		// GetValidList or a selection callback writes to it.
		CreateBtnPart();
		CreateList();
		ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
	}

	private void CreateBtnPart()
	{
		GameObject gameObject = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 81.27298f, -200f), "BtnObj");
		float x = -60.85678f;
		if (GameConfig.Language == LanguageType.VN)
		{
			x = -66.4809f;
		}
		totalPrice = ComUICtrl.CreatText(gameObject, new Vector3(x, -3.558868f), "TotalPrice", string.Format(MLString.KE_HUO_DE_YIN_LIANG_N, totalPriceValue), Color.white, FontSize.SML, SpriteText.Anchor_Pos.MiddleLeft, SpriteText.Alignment_Type.Left, 100f);
		if (GameConfig.Language == LanguageType.VN)
		{
			totalPrice.transform.localScale = new Vector3(0.9f, 1f, 1f);
		}
		ZeroBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(7.473736f, 0f), delegate
		{
			SelectZeroCallback();
		}, ZeroBtnText[btnState]);
		ComUICtrl.CreateTexButton(gameObject, new Vector3(46.2654f, 0f), delegate
		{
			QueDingCallback();
		}, MLString.QUE_DING);
	}

	private void SelectZeroCallback()
	{
		// Target state for matching rows: selecting moves them from 1 to 2, and clearing moves
		// them from 2 to 1.
		int num = ((btnState == 1) ? 2 : 1);
		bool flag = false;
		for (int i = 0; i < ScrollList.Count; i++)
		{
			SelectWuJiangNodeProxy selectWuJiangNodeProxy = ScrollList.GetItem(i) as SelectWuJiangNodeProxy;
			// Only unlocked grade-0 rows in the state being replaced are flipped. Setting BtnState
			// fires the selection callback, so the total follows.
			if (!(selectWuJiangNodeProxy == null) && selectWuJiangNodeProxy.CardInfo.Grade == 0 && selectWuJiangNodeProxy.BtnState == btnState && !selectWuJiangNodeProxy.CardInfo.LockState)
			{
				selectWuJiangNodeProxy.BtnState = num;
				flag = true;
			}
		}
		// If selecting finds no grade-0 row, a tip is shown and the mode stays unchanged.
		if (num == 2 && !flag)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.MEI_YOU_0_XING_JIANG);
		}
		else
		{
			btnState = num;
			ZeroBtn.Text = ZeroBtnText[btnState];
		}
	}

	private void QueDingCallback()
	{
		if (selectedCardList.Count == 0)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.QING_XUAN_WU_JIANG);
			return;
		}
		int grade_ = 0;
		int grade_2 = 0;
		// grade_ receives the grade-2 count and grade_2 the count of grade 3 or above, following
		// GetWebParam's parameter order.
		string text = GetWebParam(ref grade_, ref grade_2);
		// A sale that includes any card of grade 2 or higher needs confirmation in a dialog first.
		if (grade_2 > 0 || grade_ > 0)
		{
			string text2 = string.Empty;
			text2 += ((grade_2 > 0) ? (string.Format(MLString.BAO_HAN_GRADE_3, MLString.COMMON_YELLOW + grade_2 + MLString.COMMON_WHITE) + "\n") : string.Empty);
			text2 += ((grade_ > 0) ? (string.Format(MLString.BAO_HAN_GRADE_2, MLString.COMMON_YELLOW + grade_ + MLString.COMMON_WHITE) + "\n") : string.Empty);
			text2 += MLString.SHI_FOU_QIAN_SAN;
			ComUICtrl.CreateDialog(base.gameObject, text2, MLString.QUE_DING, delegate
			{
				WebRequestHelper.QiansanWujiang(text, SaleMsgCallback);
			});
		}
		else
		{
			WebRequestHelper.QiansanWujiang(text, SaleMsgCallback);
		}
	}

	/// <summary>
	/// Returns the selected IDs joined by commas, such as "12,40,7". It only increments the
	/// counters, so callers pass them in as 0.
	/// </summary>
	private string GetWebParam(ref int grade_2, ref int grade_3)
	{
		if (selectedCardList.Count == 0)
		{
			return string.Empty;
		}
		StringBuilder stringBuilder = new StringBuilder();
		for (int i = 0; i < selectedCardList.Count; i++)
		{
			stringBuilder.Append(selectedCardList[i].ID);
			if (i != selectedCardList.Count - 1)
			{
				stringBuilder.Append(",");
			}
			if (selectedCardList[i].Grade == 2)
			{
				grade_2++;
			}
			else if (selectedCardList[i].Grade >= 3)
			{
				grade_3++;
			}
		}
		return stringBuilder.ToString();
	}

	private void SaleMsgCallback(JsonData msg)
	{
		MyDebug.Assert((string)msg["result"] == "Succeed");
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.CHU_SHOW_CHENG_GONG);
		CreateList();
		ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
		if (btnState == 2)
		{
			// With btnState 2 this targets state 1: any rows still at 2 go back to 1 and btnState
			// becomes 1, so zero-star mode ends after a sale.
			SelectZeroCallback();
		}
	}
}
