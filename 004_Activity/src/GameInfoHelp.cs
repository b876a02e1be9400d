/*
 * Provides stateless queries over GameDataMng.GameInfo and GameDataMng.UserInfo. The queries build
 * placeholder cards and equips, find treasure scraps and boss reward tiers, and scan the
 * AllMapInfo index built by GameDataMng.updateGameInfo. They also turn talent values into
 * shortened recovery times and derive full-recovery waits from them, map attribute codes to player
 * values, and find the lowest VIP level with a feature. Most methods assume GameInfo and UserInfo
 * are loaded and dereference them without null checks. Lookups that find nothing return an empty
 * list, 0 or a blank object.
 */
using System;
using System.Collections.Generic;

public static class GameInfoHelp
{
	public static OneEquipInfo GetOneEquipInfo(EquipOrgAttr orgEquip)
	{
		return new OneEquipInfo
		{
			EquipID = orgEquip.ID
		};
	}

	/// <summary>
	/// Builds an unowned card from a template ID, with ID −1 and both skill levels at 1.
	/// </summary>
	public static OneCardInfo GetOneCardInfo(int orgID)
	{
		return new OneCardInfo
		{
			ID = -1,
			OrgCardID = orgID,
			SkillLevel1 = 1,
			SkillLevel2 = 1
		};
	}

	public static OneCardInfo getOneCardInfo(CardOrgAttr orgCard)
	{
		return new OneCardInfo
		{
			ID = -1,
			OrgCardID = orgCard.ID,
			SkillLevel1 = 1,
			SkillLevel2 = 1
		};
	}

	/// <summary>
	/// Exp is set to MaxLevel × 100, so a MaxLevel of 50 gives Exp 5000.
	/// </summary>
	public static OneCardInfo getMaxLevelOneCardInfo(CardOrgAttr orgCard)
	{
		OneCardInfo oneCardInfo = getOneCardInfo(orgCard);
		oneCardInfo.Exp = oneCardInfo.MaxLevel * 100;
		return oneCardInfo;
	}

	/// <summary>
	/// Returns the scrap IDs tied to the given boss TID in ascending order, or an empty list when
	/// there are none.
	/// </summary>
	public static List<int> getTreasureScrap(int bossID)
	{
		List<int> list = new List<int>();
		foreach (KeyValuePair<int, OneTreasureScrap> item in GameDataMng.GameInfo.TreasureScrap)
		{
			if (item.Value.TID == bossID)
			{
				list.Add(item.Value.ID);
			}
		}
		list.Sort();
		return list;
	}

	/// <summary>
	/// Lists each summon boss TID for which the player holds at least one of its scraps. The
	/// Contains check adds each TID once, even when several of its scraps are owned.
	/// </summary>
	public static List<int> getTreasurePhotoIDList()
	{
		List<int> list = new List<int>();
		foreach (KeyValuePair<int, OneBoss> item in GameDataMng.GameInfo.ZhaoHuanBoss)
		{
			List<int> treasureScrap = getTreasureScrap(item.Value.TID);
			foreach (int item2 in treasureScrap)
			{
				foreach (KeyValuePair<int, treasureScrapInfo> item3 in GameDataMng.UserInfo.treasureScrap)
				{
					if (item2 == item3.Key && !list.Contains(item.Value.TID))
					{
						list.Add(item.Value.TID);
					}
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the rewards in the player's BossGroup whose Intergral is at or above the player's
	/// current total. They come in dictionary order and are not sorted.
	/// </summary>
	public static List<BossSeasionReward> GetUpperIntergrals()
	{
		List<BossSeasionReward> list = new List<BossSeasionReward>();
		foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> item in GameDataMng.GameInfo.BossIntergralReward)
		{
			if (item.Key != GameDataMng.UserInfo.BossGroup)
			{
				continue;
			}
			foreach (KeyValuePair<int, BossSeasionReward> item2 in item.Value)
			{
				BossSeasionReward value = item2.Value;
				if (value.Intergral >= GameDataMng.UserInfo.BossIntergral)
				{
					list.Add(value);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Finds the highest Intergral strictly below the player's total that also appears as a value
	/// in BossIntergralRewardShow. For example, with a total of 350 and shown thresholds 100, 300
	/// and 400, it picks 300. num starts at 0, so thresholds of 0 or less are never picked, and a
	/// blank reward is returned when nothing qualifies.
	/// </summary>
	public static BossSeasionReward GetCurIntergralLevel()
	{
		BossSeasionReward bossSeasionReward = new BossSeasionReward();
		int num = 0;
		MyDebug.Assert(GameDataMng.GameInfo.BossIntergralRewardShow != null, "Assert error!");
		foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> item in GameDataMng.GameInfo.BossIntergralReward)
		{
			if (item.Key != GameDataMng.UserInfo.BossGroup)
			{
				continue;
			}
			foreach (KeyValuePair<int, BossSeasionReward> item2 in item.Value)
			{
				BossSeasionReward value = item2.Value;
				if (value.Intergral < GameDataMng.UserInfo.BossIntergral && value.Intergral > num && GameDataMng.GameInfo.BossIntergralRewardShow != null && GameDataMng.GameInfo.BossIntergralRewardShow.ContainsValue(value.Intergral))
				{
					bossSeasionReward = value;
					num = value.Intergral;
				}
			}
		}
		return bossSeasionReward;
	}

	/// <summary>
	/// Scans the whole AllMapInfo index rather than indexing by key, so it filters on the stage's
	/// own BigMapID. It is empty until updateGameInfo has run.
	/// </summary>
	public static List<OneStageInfo> GetBigMapAllStages(int bigMapID)
	{
		List<OneStageInfo> list = new List<OneStageInfo>();
		foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> allMapInfo in GameDataMng.GameInfo.AllMapInfo)
		{
			foreach (KeyValuePair<int, Dictionary<int, OneStageInfo>> item in allMapInfo.Value)
			{
				foreach (KeyValuePair<int, OneStageInfo> item2 in item.Value)
				{
					if (item2.Value.BigMapID == bigMapID)
					{
						list.Add(item2.Value);
					}
				}
			}
		}
		return list;
	}

	public static List<OneStageInfo> GetMidMapAllStages(int MidMapID)
	{
		List<OneStageInfo> list = new List<OneStageInfo>();
		foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> allMapInfo in GameDataMng.GameInfo.AllMapInfo)
		{
			foreach (KeyValuePair<int, Dictionary<int, OneStageInfo>> item in allMapInfo.Value)
			{
				foreach (KeyValuePair<int, OneStageInfo> item2 in item.Value)
				{
					if (item2.Value.MapID == MidMapID)
					{
						list.Add(item2.Value);
					}
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Matches the stage's ID field, not its StageID key, and returns the first match or 0 when
	/// there is none.
	/// </summary>
	public static int GetBigMapIDFromStage(int stageID)
	{
		foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> allMapInfo in GameDataMng.GameInfo.AllMapInfo)
		{
			foreach (KeyValuePair<int, Dictionary<int, OneStageInfo>> item in allMapInfo.Value)
			{
				foreach (KeyValuePair<int, OneStageInfo> item2 in item.Value)
				{
					if (item2.Value.ID == stageID)
					{
						return item2.Value.BigMapID;
					}
				}
			}
		}
		return 0;
	}

	/// <summary>
	/// Returns the ID of the first stage whose third trove has type 2 and holds this scrap, or 0.
	/// Dictionary order decides which stage comes first when several match.
	/// </summary>
	public static int GetTreasureScrapBeingSmallStageID(int treasureScrapID)
	{
		foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, OneStageInfo>>> allMapInfo in GameDataMng.GameInfo.AllMapInfo)
		{
			foreach (KeyValuePair<int, Dictionary<int, OneStageInfo>> item in allMapInfo.Value)
			{
				foreach (KeyValuePair<int, OneStageInfo> item2 in item.Value)
				{
					if (item2.Value.TroveType3 == 2 && item2.Value.Trove3 == treasureScrapID)
					{
						return item2.Value.ID;
					}
				}
			}
		}
		return 0;
	}

	public static List<int> GetAllAreasWithReward()
	{
		List<int> list = new List<int>();
		foreach (KeyValuePair<int, OneAreaInfo> item in GameDataMng.GameInfo.AreaInfo)
		{
			if (item.Value.RewardID > 0)
			{
				list.Add(item.Value.ID);
			}
		}
		return list;
	}

	/// <summary>
	/// Converts the owned talent's value into a whole percentage using Math.Round with banker's
	/// rounding. For example, 0.125 becomes 12.5, which rounds to 12. It returns 0 when the talent
	/// is not owned.
	/// </summary>
	public static int TalentAddSkillSucPro()
	{
		double num = 0.0;
		int addSkillUpProTalentID = GameDataMng.GameInfo.AddSkillUpProTalentID;
		if (GameDataMng.UserInfo.Talents.ContainsKey(addSkillUpProTalentID))
		{
			// The player's talent level selects the entry in TalentDetail[id].TalentInfo, so that
			// level must exist there.
			num = GameDataMng.GameInfo.TalentDetail[addSkillUpProTalentID].TalentInfo[GameDataMng.UserInfo.Talents[addSkillUpProTalentID]].Value;
		}
		num = System.Math.Round(num * 100.0);
		return (int)num;
	}

	/// <summary>
	/// Returns the reduction fraction for the player's current talent level, or 0 when the player
	/// data or the talent is missing.
	/// </summary>
	public static float TalentReduceJunLingTime()
	{
		float num = 0f;
		int reduceJunLingTimeTalentID = GameDataMng.GameInfo.ReduceJunLingTimeTalentID;
		if (GameDataMng.UserInfo != null && GameDataMng.UserInfo.Talents != null && GameDataMng.UserInfo.Talents.ContainsKey(reduceJunLingTimeTalentID))
		{
			num = GameDataMng.GameInfo.TalentDetail[reduceJunLingTimeTalentID].TalentInfo[GameDataMng.UserInfo.Talents[reduceJunLingTimeTalentID]].Value;
		}
		return num;
	}

	public static float getOneAttackNumReplyTime()
	{
		// Scales the base interval by the remaining fraction. For example, a base of 600 with a
		// reduction of 0.2 gives 480.
		return GameDataMng.GameInfo.AttackNumReply * (1f - TalentReduceJunLingTime());
	}

	public static float getOneFightNumReplyTime()
	{
		return GameDataMng.GameInfo.FightNumReply * (1f - TalentReduceJunLingTime());
	}

	public static float TalentReduceTiLiTime()
	{
		float num = 0f;
		int reduceTiLiTimeTalentID = GameDataMng.GameInfo.ReduceTiLiTimeTalentID;
		if (GameDataMng.UserInfo != null && GameDataMng.UserInfo.Talents != null && GameDataMng.UserInfo.Talents.ContainsKey(reduceTiLiTimeTalentID))
		{
			num = GameDataMng.GameInfo.TalentDetail[reduceTiLiTimeTalentID].TalentInfo[GameDataMng.UserInfo.Talents[reduceTiLiTimeTalentID]].Value;
		}
		return num;
	}

	public static float getOneEnergyReplyTime()
	{
		return GameDataMng.GameInfo.EnergyReply * (1f - TalentReduceTiLiTime());
	}

	/// <summary>
	/// Folds orgID onto the variant whose remainder mod 1000 is in 1..200, then checks five
	/// variants spaced 200 apart. For example, 1450 has a remainder of 450, gives base 1050 and
	/// checks 1050, 1250, 1450, 1650 and 1850. It returns the IDs of owned cards, with nonzero ID,
	/// that match any of them.
	/// </summary>
	public static List<int> GetRelatedCardID(int orgID)
	{
		List<int> list = new List<int>();
		int num = orgID % 1000;
		int[] array = new int[5];
		int[] array2 = new int[5];
		if (num > 0 && num <= 200)
		{
			array[0] = orgID;
		}
		else if (num > 200 && num <= 400)
		{
			array[0] = orgID - 200;
		}
		else if (num > 400 && num <= 600)
		{
			array[0] = orgID - 400;
		}
		else if (num > 600 && num <= 800)
		{
			array[0] = orgID - 600;
		}
		else if (num > 800 && num <= 1000)
		{
			array[0] = orgID - 800;
		}
		// When orgID is a multiple of 1000, no branch runs and array[0] stays 0, so the variants
		// checked are 0, 200, 400, 600 and 800.
		for (int i = 0; i < array.Length; i++)
		{
			array[i] = array[0] + 200 * i;
			foreach (KeyValuePair<int, OneCardInfo> card in GameDataMng.UserInfo.cards)
			{
				if (card.Value.OrgCardID == array[i] && card.Value.ID != 0)
				{
					array2[i] = card.Value.ID;
					list.Add(array2[i]);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// Returns the wait until energy is full: the time to the next tick plus one full interval for
	/// each further missing point. For example, max 100, energy 97, next tick 120 and interval 300
	/// give 120 + 300 × 2 = 720. It returns 0 when energy is already full or above.
	/// </summary>
	public static int getTiliRecoverTime()
	{
		if (GameDataMng.UserInfo == null)
		{
			return 0;
		}
		int num = GameDataMng.UserInfo.EnergyMax - GameDataMng.UserInfo.Energy;
		int num2 = 0;
		if (num <= 0)
		{
			return 0;
		}
		num2 += GameDataMng.UserInfo.EnergyNextUpdateTimer;
		// The float product is truncated toward zero by the int cast before it is added.
		return num2 + (int)(getOneEnergyReplyTime() * (float)(num - 1));
	}

	/// <summary>
	/// Same formula as the energy wait, using attack counts and the attack interval.
	/// </summary>
	public static int getJunlingRecoverTime()
	{
		if (GameDataMng.UserInfo == null)
		{
			return 0;
		}
		int num = GameDataMng.UserInfo.AttackNumMax - GameDataMng.UserInfo.AttackNum;
		int num2 = 0;
		if (num <= 0)
		{
			return 0;
		}
		num2 += GameDataMng.UserInfo.AttackNumNextUpdateTimer;
		return num2 + (int)(getOneAttackNumReplyTime() * (float)(num - 1));
	}

	/// <summary>
	/// Same formula again, using fight counts and the fight interval.
	/// </summary>
	public static int getTaofalingRecoverTime()
	{
		if (GameDataMng.UserInfo == null)
		{
			return 0;
		}
		int num = GameDataMng.UserInfo.FightNumMax - GameDataMng.UserInfo.FightNum;
		int num2 = 0;
		if (num <= 0)
		{
			return 0;
		}
		num2 += GameDataMng.UserInfo.FightNumNextUpdateTimer;
		return num2 + (int)(getOneFightNumReplyTime() * (float)(num - 1));
	}

	/// <summary>
	/// Maps an attribute code to a current player value. The default case logs the code and returns
	/// 0.
	/// </summary>
	public static int getShuxingzhi(int shuxingLeixing)
	{
		int num = 0;
		switch (shuxingLeixing)
		{
		case 1:
			num = GameDataMng.UserInfo.Energy;
			break;
		case 4:
			num = GameDataMng.UserInfo.BP;
			break;
		case 13:
		{
			// Counts cards with Grade 0. A NullReferenceException on an entry is caught, and that
			// card is skipped.
			foreach (KeyValuePair<int, OneCardInfo> card in GameDataMng.UserInfo.cards)
			{
				try
				{
					if (card.Value.Grade == 0)
					{
						num++;
					}
				}
				catch (NullReferenceException)
				{
				}
			}
			break;
		}
		case 12:
			num = GameDataMng.GameInfo.TaskMaxNum - GameDataMng.UserInfo.taskNum;
			break;
		// Codes 10 and 15 both return the player's level plus one.
		case 10:
		case 15:
			num = GameDataMng.UserInfo.Level + 1;
			break;
		// Counts how many of the three draws are ready, from 0 to 3. The first also requires the
		// draw count to be below PumpingMaxNum.
		case 9:
			if ((int)GameDataMng.UserInfo.PIntimacyCTime <= 0 && GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
			{
				num++;
			}
			if ((int)GameDataMng.UserInfo.PYuanBao50CTime <= 0)
			{
				num++;
			}
			if ((int)GameDataMng.UserInfo.PYuanBao200CTime <= 0)
			{
				num++;
			}
			break;
		case 3:
			num = GameDataMng.UserInfo.FightNum;
			break;
		case 11:
			num = GameDataMng.UserInfo.AttackNum;
			break;
		case 8:
			num = (((int)GameDataMng.UserInfo.bossData.getBossStatus() == 0) ? 0 : 1);
			break;
		case 5:
			num = GameDataMng.UserInfo.YuanBao;
			break;
		case 6:
			num = GameDataMng.UserInfo.Gold;
			break;
		case 14:
			// TryGetValue sets num to 0 when the player holds no item 401.
			GameDataMng.UserInfo.userItem.TryGetValue(401, out num);
			break;
		case 7:
			num = GameDataMng.UserInfo.ToastAdd;
			break;
		case 2:
			num = GameDataMng.UserInfo.ownCards.Count;
			break;
		default:
			MyDebug.Log("No such case : " + shuxingLeixing);
			break;
		}
		return num;
	}

	/// <summary>
	/// Returns the first VIP level whose flag is 1. The VIP table is indexed by keys 0..Count−1, so
	/// the keys must be contiguous. A result of 0 means either level 0 or no match.
	/// </summary>
	public static int getDalabaVipLevel()
	{
		int result = 0;
		int count = GameDataMng.GameInfo.VipInfoList.Count;
		for (int i = 0; i < count; i++)
		{
			if (GameDataMng.GameInfo.VipInfoList[i].EnableDalaba == 1)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	public static int getYijianJingjiuVipLevel()
	{
		int result = 0;
		int count = GameDataMng.GameInfo.VipInfoList.Count;
		for (int i = 0; i < count; i++)
		{
			if (GameDataMng.GameInfo.VipInfoList[i].EnableYijianJingjiu == 1)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Falls back to 5 layers when the player's VIP level has no entry in the table.
	/// </summary>
	public static int GetAddShieldLayers()
	{
		int result = 5;
		VipInfo value;
		if (GameDataMng.GameInfo.VipInfoList.TryGetValue(GameDataMng.UserInfo.Vip, out value))
		{
			result = value.UnionHudunAddend;
		}
		return result;
	}

	public static int getRuchiRuzuiVipLevel()
	{
		int result = 0;
		int count = GameDataMng.GameInfo.VipInfoList.Count;
		for (int i = 0; i < count; i++)
		{
			if (GameDataMng.GameInfo.VipInfoList[i].EnableRuchiRuzui == 1)
			{
				result = i;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the first VIP level whose slot addend equals lanwei, or 0 when none does.
	/// </summary>
	public static int getWujiangLanweiVipLevel(int lanwei)
	{
		int result = 0;
		int count = GameDataMng.GameInfo.VipInfoList.Count;
		for (int i = 0; i < count; i++)
		{
			if (GameDataMng.GameInfo.VipInfoList[i].WujiangLanweiAddend == lanwei)
			{
				result = i;
				break;
			}
		}
		return result;
	}
}
