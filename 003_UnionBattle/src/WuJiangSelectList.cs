/*
 * Lists cards as upgrade candidates and chooses, for each card, whether its node offers a level
 * upgrade, a skill upgrade or only a tip. It also flags cards for OtherFilterCondition. Skill
 * upgrades depend on IsSkillUpGrade finding another usable card with the same skill.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
internal class WuJiangSelectList : ChooseWuJiangPage
{
	private List<OneCardInfo> cardList = new List<OneCardInfo>();
	
	protected override bool OtherFilterCondition(OneCardInfo cardInfo)
	{
		bool result;
		// Returns true for SuCai cards and for max-level cards whose skill is missing, capped, or
		// has no partner card; cards below max level return false.
		if (cardInfo.IsSuCaiCard())
		{
			result = true;
		}
		else if (cardInfo.Level == cardInfo.MaxLevel)
		{
			OneSkillInfo skillInfo = cardInfo.SkillInfo1;
			if (skillInfo == null || cardInfo.SkillLevel1 == skillInfo.LevelCap)
			{
				result = true;
			}
			else
			{
				result = !this.IsSkillUpGrade(cardInfo);
			}
		}
		else
		{
			result = false;
		}
		return result;
	}
	
	protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
	{
		Action<OneCardInfo> callback = null;
		string text = string.Empty;
		bool isConsumeCard = false;
		OneSkillInfo skillInfo = cardInfo.SkillInfo1;
		if (cardInfo.Level < cardInfo.MaxLevel)
		{
			text = MLString.TALENT_UPGRADE;
			callback = new Action<OneCardInfo>(this.BtnCallback);
		}
		else if (skillInfo != null && cardInfo.SkillLevel1 < skillInfo.LevelCap)
		{
			text = MLString.SKILL_UPGRADE;
			bool flag = this.IsSkillUpGrade(cardInfo);
			if (!flag)
			{
				isConsumeCard = true;
				callback = delegate(OneCardInfo card)
				{
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.Same_Skill_SuCai_Card, 2.5f);
				};
			}
			else
			{
				callback = new Action<OneCardInfo>(this.BtnCallback);
			}
		}
		else
		{
			// Reached at max level when the skill is missing or already at its cap.
			text = MLString.SKILL_UPGRADE;
			isConsumeCard = true;
			callback = delegate(OneCardInfo card)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.Lev_Skill_Hight_Card, 2.5f);
			};
		}
		WuJiangChooseNodeProxy result = WuJiangChooseNodeProxy.CreateItem(cardInfo, callback, ref imp, text, isConsumeCard, null, false);
		return result;
	}
	
	private bool IsSkillUpGrade(OneCardInfo mainCard)
	{
		// Scans every card the user owns, so each call costs one pass over the collection. A match
		// needs the same skill, a different ID and UseStatus below 1.
		foreach (KeyValuePair<int, OneCardInfo> keyValuePair in GameDataMng.UserInfo.cards)
		{
			OneCardInfo oneCardInfo = null;
			GameDataMng.UserInfo.cards.TryGetValue(keyValuePair.Key, out oneCardInfo);
			if (XunLianPage.IsSameSkill(oneCardInfo.OrgSkill1, mainCard.OrgSkill1) && oneCardInfo.ID != mainCard.ID && oneCardInfo.UseStatus < 1)
			{
				return true;
			}
		}
		return false;
	}
	
	public List<OneCardInfo> CardList
	{
		get
		{
			return this.cardList;
		}
		set
		{
			this.cardList = value;
		}
	}
}
