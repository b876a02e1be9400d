/*
 * Shows one card as a list entry, with a card picture, its name and next level, and a select
 * button. Init must run before Start2, which reads the stored card. Tapping the card sets the
 * button to state 1 and passes the entry index to the select action.
 */
using System;
using UnityEngine;
public class JueXingViceNode : UIListItemContainer
{
	private OneCardInfo _cardInfo;
	
	private Action<int> _selectAction;
	
	private StateButton _selectBtn;
	
	public OneCardInfo CardInfo
	{
		get
		{
			return this._cardInfo;
		}
	}
	
	public int SetButtonState
	{
		set
		{
			if (this._selectBtn == null)
			{
				// Created on the first state change; its own handler reports the index without
				// changing the state.
				this._selectBtn = ComUICtrl.CreateStateButton(base.gameObject, new Vector3(7.397091f, 0.8218994f, -10f), "CommonBtnUI/select_big", delegate
				{
					this._selectAction.Invoke(base.index);
				}, string.Empty, FontSize.None, 100, 1f, 1f);
				this._selectBtn.transform.localScale = new Vector3(0.7579838f, 0.7579838f, 1f);
			}
			this._selectBtn.SetButtonState(value, 0);
		}
	}
	
	public void Init(OneCardInfo cardInfo, int index, Action<int> selectAction)
	{
		this._cardInfo = cardInfo;
		this._selectAction = selectAction;
		base.index = index;
	}

	private void OnSelectButton()
	{
		this._selectAction.Invoke(base.index);
	}

	private void OnCardClicked()
	{
		this.SetButtonState = 1;
		this._selectAction.Invoke(base.index);
	}
	
	public override void Start2()
	{
		base.Start2();
		CardCommon cardCommon = ComUICtrl.CreateComponent<CardCommon>(base.transform, new Vector3(0f, 8.344635f));
		cardCommon.Init(this._cardInfo, false, false);
		cardCommon.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
		global::GoblinButton.Create(cardCommon.CardGoblin, delegate
		{
			this.SetButtonState = 1;
			this._selectAction.Invoke(base.index);
		}, 0);
		string text = this._cardInfo.Name;
		// Below max level the line shows the next level, e.g. Level 4 shows 5. In English the
		// level word comes before the number, and in other languages after it.
		if (this._cardInfo.Level == this._cardInfo.MaxLevel)
		{
			text = text + "\n" + MLString.Man_Ji;
		}
		else if (GameConfig.Language == LanguageType.EN)
		{
			text = string.Concat(new object[] { text, "\n", MLString.JI, this._cardInfo.Level + 1 });
		}
		else
		{
			text = string.Concat(new object[]
			{
				text,
				"\n",
				this._cardInfo.Level + 1,
				MLString.JI
			});
		}
		ComUICtrl.CreatText(base.gameObject, new Vector3(0f, -4.845261f), "ViceDescr", text, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
		// Each entry starts in state 1.
		this.SetButtonState = 1;
	}
}
