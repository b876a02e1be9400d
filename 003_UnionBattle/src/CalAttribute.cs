/*
 * Computes a card's displayed attack, defence, HP or soul values. ResetSkillGroup scans the cards
 * in use and stores the summed equip-skill bonuses, keyed by ZhengYing and AddType, in the static
 * SkillGroup table. getAttrSum then reads that table together with talents, the active toast buff,
 * the last area's official reward, formation effects and the card's equipment. Because SkillGroup
 * is shared static state, ResetSkillGroup must run again after the used cards or their equips
 * change, or getAttrSum uses old skill bonuses. getOrgAttrSum supplies the raw base value that the
 * bonuses scale.
 */
using System;
using System.Collections.Generic;

public class CalAttribute
{
	/// <summary>
	/// Outer key is a ZhengYing value and inner key an AddType; getAttrSum looks up 1 for attack, 2
	/// for defence and 3 for HP. Each value is a summed percentage bonus.
	/// </summary>
	private static Dictionary<int, Dictionary<int, int>> SkillGroup = new Dictionary<int, Dictionary<int, int>>();

	public static void ResetSkillGroup()
	{
		// Cleared first so that repeated calls rebuild the totals instead of adding onto the
		// previous ones.
		SkillGroup.Clear();
		for (int i = 0; i < GameDataMng.UserInfo.usedCards.Count; i++)
		{
			OneCardInfo oneCardInfo = GameDataMng.UserInfo.usedCards[i];
			// Only the equip in slot 2 of each used card can contribute; a card without one, or
			// whose equip has no skill, is skipped.
			OneEquipInfo oneEquipInfo = oneCardInfo.Equips[2];
			if (oneEquipInfo == null || oneEquipInfo.SkillInfo == null)
			{
				continue;
			}
			CardOrgAttr fateCard = oneEquipInfo.FateCard;
			// The skill counts only when the fate card's ID equals the card's OrgCardID minus 200
			// per ComN, with ComN capped at 4. OrgCardID 1850 with ComN 2 needs fate card 1450,
			// and ComN 6 still subtracts only 800.
			if (fateCard != null && fateCard.ID == oneCardInfo.OrgCardID - Math.Min(4, oneCardInfo.ComN) * 200)
			{
				EquipSkillInfo skillInfo = oneEquipInfo.SkillInfo;
				// Skill strength grows linearly with level: Effect 5, EffectGrowth 2 and
				// SkillLevel 3 give 11.
				int num = skillInfo.Effect + skillInfo.EffectGrowth * oneEquipInfo.SkillLevel;
				// Matching skills from several cards add up under the same ZhengYing and AddType.
				if (SkillGroup.ContainsKey(skillInfo.ZhengYing))
				{
					if (SkillGroup[skillInfo.ZhengYing].ContainsKey(skillInfo.AddType))
					{
						SkillGroup[skillInfo.ZhengYing][skillInfo.AddType] += num;
					}
					else
					{
						SkillGroup[skillInfo.ZhengYing].Add(skillInfo.AddType, num);
					}
				}
				else
				{
					Dictionary<int, int> dictionary = new Dictionary<int, int>();
					dictionary.Add(skillInfo.AddType, num);
					SkillGroup.Add(skillInfo.ZhengYing, dictionary);
				}
			}
		}
	}

	/// <summary>
	/// Only "AttackAndAdd", "DefenceAndAdd", "HPAndAdd" and "Soul" are recognised. Any other name
	/// gives a base of 0 plus the favour add for AttributeType.Null.
	/// </summary>
	public static int getAttrSum(OneCardInfo cardInfo, string attrName)
	{
		if (cardInfo == null)
		{
			return 0;
		}
		OneCardInfo.AttributeType favorType = OneCardInfo.AttributeType.Null;
		switch (attrName)
		{
		case "AttackAndAdd":
			favorType = OneCardInfo.AttributeType.AttackType;
			break;
		case "DefenceAndAdd":
			favorType = OneCardInfo.AttributeType.DefenceType;
			break;
		case "HPAndAdd":
			favorType = OneCardInfo.AttributeType.HPType;
			break;
		}
		// num is the base value before any percentage; num2 collects the percentage bonuses
		// applied to that base.
		int num = getOrgAttrSum(cardInfo, attrName) + cardInfo.favorAttributeAdd(favorType);
		int num2 = 0;
		// Soul takes only the base and the favour add; none of the bonuses below apply to it.
		if (attrName == "Soul")
		{
			return num;
		}
		if (attrName == "HPAndAdd")
		{
			int num3 = 0;
			GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentFangHu, out num3);
			num2 += num3;
		}
		if (cardInfo.UseStatus == 1)
		{
			int num4 = 0;
			GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentLindao, out num4);
			num2 += num4;
		}
		// The toast buff applies only while its timer is running and an ID is set, and its Attr is
		// added whatever the attribute name.
		if (GameDataMng.UserInfo.Toast.UpdateTimer > 0f && GameDataMng.UserInfo.Toast.ID != 0)
		{
			num2 += GameDataMng.GameInfo.ToastBuff[GameDataMng.UserInfo.Toast.ID].Attr;
		}
		// Add values from the last area's reward raise the base percentage, and Equip values
		// become num5, the percentage applied to equipment.
		FightCityReward fightCityReward = GameDataMng.GameInfo.Official[UserInfoUtils.GetLastAreaId()];
		int num5 = 0;
		if (attrName == "AttackAndAdd")
		{
			if (fightCityReward.AddATN > 0)
			{
				num2 += fightCityReward.AddATN;
			}
			if (fightCityReward.EquipATN > 0)
			{
				num5 = fightCityReward.EquipATN;
			}
		}
		else if (attrName == "DefenceAndAdd")
		{
			if (fightCityReward.AddDEF > 0)
			{
				num2 += fightCityReward.AddDEF;
			}
			if (fightCityReward.EquipDEF > 0)
			{
				num5 = fightCityReward.EquipDEF;
			}
		}
		else if (attrName == "HPAndAdd")
		{
			if (fightCityReward.AddAHP > 0)
			{
				num2 += fightCityReward.AddAHP;
			}
			if (fightCityReward.EquipAHP > 0)
			{
				num5 = fightCityReward.EquipAHP;
			}
		}
		// Formation bonuses come only from entries that the formation analysis lists under
		// YiDaCheng. Each index reads LineupEffect, and only positive values for the requested
		// attribute are summed.
		Dictionary<bingFaZhuangTaiType, List<int>> dictionary = FormationPage.FenXiZhenXing(ZhenRongPage.GetGridsInfo());
		if (dictionary[bingFaZhuangTaiType.YiDaCheng].Count > 0)
		{
			int num6 = 0;
			int num7 = 0;
			int num8 = 0;
			foreach (int item in dictionary[bingFaZhuangTaiType.YiDaCheng])
			{
				if (attrName == "AttackAndAdd" && GameDataMng.GameInfo.LineupEffect[item].ATN > 0)
				{
					num6 += GameDataMng.GameInfo.LineupEffect[item].ATN;
				}
				else if (attrName == "DefenceAndAdd" && GameDataMng.GameInfo.LineupEffect[item].DEF > 0)
				{
					num7 += GameDataMng.GameInfo.LineupEffect[item].DEF;
				}
				else if (attrName == "HPAndAdd" && GameDataMng.GameInfo.LineupEffect[item].AHP > 0)
				{
					num8 += GameDataMng.GameInfo.LineupEffect[item].AHP;
				}
			}
			if (attrName == "AttackAndAdd" && num6 > 0)
			{
				num2 += num6;
			}
			else if (attrName == "DefenceAndAdd" && num7 > 0)
			{
				num2 += num7;
			}
			else if (attrName == "HPAndAdd" && num8 > 0)
			{
				num2 += num8;
			}
		}
		int num9 = 0;
		using (Dictionary<int, OneEquipInfo>.Enumerator enumerator = GameDataMng.UserInfo.userEquip.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				OneEquipInfo value = enumerator.Current.Value;
				// Only equips worn by this card count. When several match the attribute's Type (1
				// attack, 3 defence, 2 HP), the last one enumerated sets num9; they are not added
				// up.
				if (value.CardID != cardInfo.ID)
				{
					continue;
				}
				if (!(attrName == "AttackAndAdd") || value.Type != 1)
				{
					if (!(attrName == "DefenceAndAdd") || value.Type != 3)
					{
						if (attrName == "HPAndAdd" && value.Type == 2)
						{
							num9 = (int)value.Attribute;
						}
					}
					else
					{
						num9 = (int)value.Attribute;
					}
				}
				else
				{
					num9 = (int)value.Attribute;
				}
			}
		}
		int num10 = 0;
		if (attrName == "AttackAndAdd")
		{
			num10 = 1;
		}
		else if (attrName == "DefenceAndAdd")
		{
			num10 = 2;
		}
		else if (attrName == "HPAndAdd")
		{
			num10 = 3;
		}
		// A card whose ZhengYing has no SkillGroup entry, or no entry for this AddType, gets no
		// skill bonus, and the missing-key exception is swallowed.
		try
		{
			num2 += SkillGroup[(int)cardInfo.ZhengYing][num10];
		}
		catch (KeyNotFoundException)
		{
		}
		// Final value = base × (1 + num2%) + equip × (1 + num5%), truncated. Base 100, num2 20,
		// equip 50 and num5 10 give 120 + 55 = 175.
		num = (int)((float)num * (1f + (float)num2 * 0.01f) + (float)num9 * (1f + (float)num5 * 0.01f));
		return num;
	}

	/// <summary>
	/// Returns the card's raw stat for the name, or 0 for a null card or an unrecognised name.
	/// </summary>
	public static int getOrgAttrSum(OneCardInfo cardInfo, string attrName)
	{
		if (cardInfo == null)
		{
			return 0;
		}
		int num = 0;
		if (attrName == "AttackAndAdd")
		{
			num += cardInfo.Attack;
		}
		else if (attrName == "DefenceAndAdd")
		{
			num += cardInfo.Defence;
		}
		else if (attrName == "HPAndAdd")
		{
			num += cardInfo.HP;
		}
		else if (attrName == "Soul")
		{
			num += cardInfo.Soul;
		}
		return num;
	}
}
