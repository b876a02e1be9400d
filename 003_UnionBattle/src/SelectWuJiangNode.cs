/*
 * List row for the sale page that shows the card's sale price with the talent bonus, plus a select
 * button mirroring its proxy's BtnState. Clicking the button toggles the proxy between 1 and 2
 * unless the card is locked, and the proxy pushes the new state back into the row.
 */
using System;
using UnityEngine;

internal class SelectWuJiangNode : WuJiangNodeBase
{
	protected StateButton selectBtn;

	public float baojunValue;

	private SpriteText priceText;

	/// <summary>
	/// Created on first access and reused after that.
	/// </summary>
	public StateButton SelectBtn
	{
		get
		{
			if (selectBtn == null)
			{
				selectBtn = ComUICtrl.CreateStateButton(GB_Bg.gameObject, new Vector3(56.61546f, -11.9133f, -1f), "CommonBtnUI/select_big");
				selectBtn.transform.localScale = new Vector3(0.7333438f, 0.7333438f, 1f);
			}
			return selectBtn;
		}
	}

	public int GetBtnState
	{
		get
		{
			return SelectBtn.getState();
		}
	}

	public override void aAwake()
	{
		base.aAwake();
		priceText = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(50.45435f, -13.5623f, -1f), "SalePrice", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
		int value = 0;
		TalentInfo_M value2;
		TalentOrgInfo value3;
		// Uses the same talent 15 lookup as the sale page, so the bonus shown here matches what
		// the page adds to the total.
		if (GameDataMng.UserInfo.Talents.TryGetValue(15, out value) && GameDataMng.GameInfo.TalentDetail.TryGetValue(15, out value2) && value2.TalentInfo.TryGetValue(value, out value3))
		{
			baojunValue = value3.Value;
		}
	}

	public void SelectCallback(int state)
	{
		SelectBtn.SetButtonState(state);
	}

	protected override void UpdateCtrl()
	{
		base.UpdateCtrl();
		// Redrawing shows state 1 until SelectCallback sets the proxy's state.
		SelectBtn.SetButtonState(1);
		double num = Math.Ceiling((double)(baojunValue * (float)cardInfo.Price));
		string text = string.Empty + cardInfo.Price;
		if (num > 0.0)
		{
			// For example, Price 200 with a bonus of 30 shows 200 followed by a red (+30).
			text += "[#FF0000](+" + num + ")";
		}
		priceText.Text = string.Format(MLString.YIN_LIANG_N, text);
	}

	public static SelectWuJiangNode CreateItem(OneCardInfo cardInfo, SelectWuJiangNodeProxy cip)
	{
		GameObject gameObject = new GameObject("WuJiangSelectItem");
		SelectWuJiangNode itemScript = gameObject.AddComponent<SelectWuJiangNode>();
		itemScript.Init(cardInfo);
		itemScript.m_Proxy = cip;
		itemScript.SelectBtn.ButtonCallBack = delegate
		{
			// A locked card shows a tip and cannot be toggled.
			if (cardInfo.LockState)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(string.Format(MLString.LockTip, MLString.Sale));
			}
			else
			{
				// Reads m_Proxy at click time, so a reused row toggles the proxy it is currently
				// bound to.
				SelectWuJiangNodeProxy selectWuJiangNodeProxy = (SelectWuJiangNodeProxy)itemScript.m_Proxy;
				selectWuJiangNodeProxy.BtnState = ((selectWuJiangNodeProxy.BtnState == 1) ? 2 : 1);
			}
		};
		return itemScript;
	}

	public void ApplyCardSetting(SelectWuJiangNodeProxy cip)
	{
		Init(cip.CardInfo);
		SelectCallback(cip.BtnState);
		m_Proxy = cip;
	}

	private void OnEnable()
	{
		// Only the button display is reset here; the proxy's BtnState is left unchanged.
		if (MainGard.HeadClicked && CardInfo.LockState)
		{
			SelectBtn.SetButtonState(1);
		}
	}
}
