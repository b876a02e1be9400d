/*
 * Holds the client's shared game state in static fields and rebuilds the lookup tables derived
 * from it. GameInfo carries configuration tables and UserInfo carries the player's data.
 * updateGameInfo turns the flat stage list into a nested big map, map and stage index, and
 * updateUserInfo fills the player's card, talent and crossing lists from both objects. reset
 * replaces UserInfo, the counters and most timers, then runs both rebuilds, so GameInfo must
 * already be loaded for the derived data to fill. JsonToObject converts LitJson nodes into typed
 * objects for the message holders and other callers.
 */
using LitJson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameDataMng
{
	public static UserInfo UserInfo;
	public static GameInfo GameInfo;
	/// <summary>
	/// Created once when the class loads; reset does not replace BossGameInfo or ServerTimer, so
	/// their state survives a reset.
	/// </summary>
	public static BossGameInfo BossGameInfo = new BossGameInfo();
	public static int Energy = 0;
	public static DateTime EnergyLastUpdateTimer = DateTime.UtcNow;
	public static int EnergyMax;
	public static int AttackNum = 0;
	public static DateTime AttackNumLastUpdateTimer = DateTime.UtcNow;
	public static int FightNum = 0;
	public static DateTime FightNumNextUpdateTimer = DateTime.UtcNow;
	public static int AttackNumMax;
	public static int FightNumMax;
	public static int MaxCardNum;
	public static int BPMax;
	public static CountdownTimer TodayCountdownTimer;
	public static CountdownTimer LastReflashTimer;
	public static CountdownTimer BattleTimer;
	public static CountdownTimer ArenaRewardTimer;
	public static CountdownTimer CardPumpTimer;
	public static CountdownTimer PIntimacyCTime;
	public static CountdownTimer PYuanBao50CTime;
	public static CountdownTimer PYuanBao200CTime;
	public static ServerTimer ServerTimer = new ServerTimer();
	public static CountdownTimer bossTime;
	public static CountdownTimer ToastTime;
	public static CountdownTimer noviceTime;
	public static CountdownTimer jingYingCome;
	public static CountdownTimer pvpCome;
	public static CountdownTimer jingYingContinue;
	public static CountdownTimer vipLessTime;
	public static CountdownTimer StreakTime;
	public static CountdownTimer PVPTime;
	public static CountdownTimer MysticalShopCountdownTimer;
	public static CountdownTimer UnionBattleTimer;
	/// <summary>
	/// Message holders stay null until assigned, and reset returns them to null.
	/// </summary>
	public static MainPageMsg_MsgBattle MsgBattles = null;
	public static MainPageMsg_MsgSystem MsgSystems = null;
	public static MainPageMsg_MsgPlayer MsgPlayers = null;
	public static MainPageMsg_MsgGift MsgGifts = null;
	/// <summary>
	/// Per-kind counts of new messages, which reset sets back to zero.
	/// </summary>
	public static int MsgSysTemNew;
	public static int MsgPlayerNew;
	public static int MsgGiftNew1;
	public static int MsgBattleNew;
	public static bool isLoadGameDataFromFile = false;
	public static AlarmerBase Alarmer = null;

	/// <summary>
	/// Starts a fresh player session. GameInfo, BossGameInfo, ServerTimer, Alarmer and the max
	/// values are left as they are, while UserInfo and the listed counters and timers are replaced.
	/// </summary>
	public static void reset()
	{
		UserInfo = new UserInfo();
		Energy = 0;
		EnergyLastUpdateTimer = DateTime.UtcNow;
		AttackNum = 0;
		AttackNumLastUpdateTimer = DateTime.UtcNow;
		FightNum = 0;
		FightNumNextUpdateTimer = DateTime.UtcNow;
		LastReflashTimer = new CountdownTimer();
		BattleTimer = new CountdownTimer();
		ArenaRewardTimer = new CountdownTimer();
		CardPumpTimer = new CountdownTimer();
		PIntimacyCTime = new CountdownTimer();
		PYuanBao50CTime = new CountdownTimer();
		PYuanBao200CTime = new CountdownTimer();
		bossTime = new CountdownTimer();
		ToastTime = new CountdownTimer();
		StreakTime = new CountdownTimer();
		TodayCountdownTimer = new CountdownTimer();
		noviceTime = new CountdownTimer();
		jingYingCome = new CountdownTimer();
		pvpCome = new CountdownTimer();
		jingYingContinue = new CountdownTimer();
		vipLessTime = new CountdownTimer();
		PVPTime = new CountdownTimer();
		UnionBattleTimer = new CountdownTimer();
		MysticalShopCountdownTimer = new CountdownTimer();
		MsgBattles = null;
		MsgSystems = null;
		MsgPlayers = null;
		MsgGifts = null;
		MsgSysTemNew = 0;
		MsgPlayerNew = 0;
		MsgGiftNew1 = 0;
		MsgBattleNew = 0;
		// UserInfo must be recreated first, because updateUserInfo clears and refills lists on it.
		// Both rebuilds return at once while GameInfo is null, which leaves the new UserInfo's
		// derived lists empty.
		updateGameInfo();
		updateUserInfo();
	}

	/// <summary>
	/// Runs the deserialize action and then rebuilds the stage index from whatever GameInfo holds
	/// afterwards.
	/// </summary>
	public static void InitGameInfo()
	{
		AppActions.Fun_deserializeGameData();
		updateGameInfo();
	}

	public static void Update(float deltaTime)
	{
	}

	public static T JsonToObject<T>(JsonData token) where T : new()
	{
		return JsonToObject<T>(token, true);
	}

	/// <summary>
	/// An empty (None) node yields a default object instead of going through the mapper. Any other
	/// node is serialized back to JSON text and mapped into T by LitJson.
	/// </summary>
	public static T JsonToObject<T>(JsonData token, bool missingMemberError) where T : new()
	{
		if (token.GetJsonType() == JsonType.None)
		{
			// For value types default(T) is not null and is returned, so int gives 0. For classes
			// default(T) is null, so a fresh new T() is returned instead.
			return (default(T) == null) ? new T() : default(T);
		}
		// The msgType key is removed from the caller's token itself before mapping, so the caller
		// sees the change as well.
		if (token.GetJsonType() == JsonType.Object && ((IDictionary)token).Contains("msgType"))
		{
			((IDictionary)token).Remove("msgType");
		}
		return JsonMapper.ToObject<T>(token.ToJson());
	}

	/// <summary>
	/// Rebuilds AllMapInfo from MapInfoList as AllMapInfo[bigMapID][mapID][stageID]. The result is
	/// used by the map scans in GameInfoHelp.
	/// </summary>
	public static void updateGameInfo()
	{
		if (GameInfo == null)
		{
			return;
		}
		// A new dictionary on every call drops stages that were removed from MapInfoList since the
		// last rebuild.
		GameInfo.AllMapInfo = new Dictionary<int, Dictionary<int, Dictionary<int, OneStageInfo>>>();
		GameInfo.AllMapInfo.Clear();
		if (GameInfo.MapInfoList != null)
		{
			foreach (KeyValuePair<int, OneStageInfo> mapInfoList in GameInfo.MapInfoList)
			{
				int bigMapID = mapInfoList.Value.BigMapID;
				int mapID = mapInfoList.Value.MapID;
				int stageID = mapInfoList.Value.StageID;
				if (!GameInfo.AllMapInfo.ContainsKey(bigMapID))
				{
					GameInfo.AllMapInfo[bigMapID] = new Dictionary<int, Dictionary<int, OneStageInfo>>();
				}
				if (!GameInfo.AllMapInfo[bigMapID].ContainsKey(mapID))
				{
					GameInfo.AllMapInfo[bigMapID].Add(mapID, new Dictionary<int, OneStageInfo>());
				}
				// Assignment through the indexer means a later stage with the same coordinates
				// replaces an earlier one. For example, a stage with BigMapID 1, MapID 3 and
				// StageID 2 lands at AllMapInfo[1][3][2].
				GameInfo.AllMapInfo[bigMapID][mapID][stageID] = mapInfoList.Value;
			}
		}
	}

	/// <summary>
	/// Clears and rebuilds every list derived from the player's data, so calling it again does not
	/// duplicate entries.
	/// </summary>
	public static void updateUserInfo()
	{
		if (GameInfo == null)
		{
			return;
		}
		// UserInfo must be set before this runs; reset guarantees that.
		MyDebug.Assert(UserInfo != null, "Assert error!");
		UserInfo.mainCards.Clear();
		UserInfo.viceCards.Clear();
		UserInfo.ownCards.Clear();
		UserInfo.notUsingCards.Clear();
		UserInfo.usedCards.Clear();
		UserInfo.groupEquips.Clear();
		UserInfo.Talent_JunShi.Clear();
		UserInfo.Talent_KeJi.Clear();
		UserInfo.Talent_NeiZheng.Clear();
		UserInfo.Talent_Own.Clear();
		// Card lists are rebuilt from UserInfo.cards and need GameInfo.UsingCardMax for the vice
		// slots.
		updateUserCards();
		UpdateUsedCards();
		if (GameInfo.Talent != null)
		{
			// Talent IDs are split by TabType: 1 goes to JunShi, 2 to NeiZheng and 3 to KeJi. Any
			// other TabType is not listed.
			foreach (KeyValuePair<int, TalentType> item in GameInfo.Talent)
			{
				if (item.Value.TabType == 1)
				{
					UserInfo.Talent_JunShi.Add(item.Key);
				}
				if (item.Value.TabType == 2)
				{
					UserInfo.Talent_NeiZheng.Add(item.Key);
				}
				if (item.Value.TabType == 3)
				{
					UserInfo.Talent_KeJi.Add(item.Key);
				}
			}
		}
		UserInfo.crossingInfo.Clear();
		if (UserInfo.userCrossing != null)
		{
			foreach (KeyValuePair<int, OneStageCrossingInfo> item2 in UserInfo.userCrossing)
			{
				// Each crossing's MapInfoID must exist in MapInfoList, or this indexer throws
				// KeyNotFoundException.
				OneStageInfo oneStageInfo = GameInfo.MapInfoList[item2.Value.MapInfoID];
				int mapID = oneStageInfo.MapID;
				int stageID = oneStageInfo.StageID;
				if (!UserInfo.crossingInfo.ContainsKey(mapID))
				{
					UserInfo.crossingInfo.Add(mapID, new Dictionary<int, OneStageCrossingInfo>());
				}
				// Crossings are keyed by map ID and then stage ID, and a later crossing for the
				// same pair overwrites an earlier one.
				UserInfo.crossingInfo[mapID][stageID] = item2.Value;
			}
		}
		if (UserInfo.SysNotice != null && UserInfo.SysNotice.Count > 0)
		{
			UserInfo.GetSysNoticeList();
		}
		UserInfo.MarkVauleChanged();
	}

	/// <summary>
	/// Collects every card with a positive UseStatus and orders them by slot.
	/// </summary>
	private static void UpdateUsedCards()
	{
		if (UserInfo.cards != null && UserInfo.cards.Count != 0)
		{
			foreach (KeyValuePair<int, OneCardInfo> card in UserInfo.cards)
			{
				OneCardInfo value = card.Value;
				if (value.UseStatus > 0)
				{
					UserInfo.usedCards.Add(value);
				}
			}
			// The ascending UseStatus order puts the main card (1) first, followed by the vice
			// slots in order.
			UserInfo.usedCards.Sort((OneCardInfo card_1, OneCardInfo card_2) => card_1.UseStatus - card_2.UseStatus);
		}
	}

	/// <summary>
	/// For each equip, places it in its slot on the card it now belongs to and empties that slot on
	/// CardOldID's card. A missing card key skips the rest of that item, so a missing old card
	/// leaves the new slot already set.
	/// </summary>
	private static void UpdateEquips()
	{
		if (UserInfo.userEquip != null && UserInfo.userEquip.Count != 0)
		{
			foreach (KeyValuePair<int, OneEquipInfo> item in UserInfo.userEquip)
			{
				try
				{
					OneEquipInfo value = item.Value;
					if (value != null && value.EquipCard != null)
					{
						switch (value.Type)
						{
						// Type maps to slot: 1 goes to slot 0, 2 to slot 2 and 3 to slot 1. Other
						// types are ignored.
						case 1:
							UserInfo.cards[value.CardID].Equips[0] = value;
							UserInfo.cards[value.CardOldID].Equips[0] = null;
							break;
						case 2:
							UserInfo.cards[value.CardID].Equips[2] = value;
							UserInfo.cards[value.CardOldID].Equips[2] = null;
							break;
						case 3:
							UserInfo.cards[value.CardID].Equips[1] = value;
							UserInfo.cards[value.CardOldID].Equips[1] = null;
							break;
						}
					}
				}
				catch (KeyNotFoundException)
				{
				}
			}
		}
	}

	/// <summary>
	/// Sorts owned cards by UseStatus: 1 is a main card, 2 and up fill vice slots, and 0 is owned
	/// but unused. Negative values are skipped, even from ownCards.
	/// </summary>
	private static void updateUserCards()
	{
		if (UserInfo.cards != null)
		{
			// Pre-fills UsingCardMax − 1 empty vice slots so they can be assigned by index. For
			// example, UsingCardMax 5 gives 4 slots.
			for (int i = 0; i < GameInfo.UsingCardMax - 1; i++)
			{
				UserInfo.viceCards.Add(OneCardInfo.NoCardID);
			}
			foreach (KeyValuePair<int, OneCardInfo> card in UserInfo.cards)
			{
				if (card.Value.UseStatus >= 0)
				{
					if (card.Value.UseStatus >= 1)
					{
						if (card.Value.UseStatus == 1)
						{
							UserInfo.mainCards.Add(card.Key);
						}
						else
						{
							// UseStatus 2 maps to slot 0 and UseStatus 3 to slot 1. UseStatus must
							// not exceed UsingCardMax, or the index falls past the pre-filled
							// slots. The slot stores the card's ID, while the other lists store
							// dictionary keys.
							int index = card.Value.UseStatus - 1 - 1;
							UserInfo.viceCards[index] = card.Value.ID;
						}
					}
					else
					{
						UserInfo.notUsingCards.Add(card.Key);
					}
					UserInfo.ownCards.Add(card.Key);
				}
			}
		}
	}
}
