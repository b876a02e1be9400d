/*
 * Static helpers that read the shared GameDataMng.UserInfo and GameDataMng.GameInfo state to
 * answer questions for the game. They cover intimacy tiers, friend limits, area and stage
 * progress, activity time windows and discounts, whether spending would waste experience, and
 * grade colour tags. Results are computed on each call, and nothing is cached. Area helpers build
 * on one another: GetCitiesOccupiedOfArea feeds IsAreaOccupied, which feeds GetLastAreaId,
 * GetAreaNum and GetNextAreaID. Activity checks go through GetNoticeInfo and IsActivityOpen before
 * reading activity config.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Activity;
using System;
using System.Linq;

public class UserInfoUtils
{
	//亲密度的档次数值
	public const int IntimacyRenShiMax = 10;
	public const int IntimacyShuXiMax = 20;
	public const int IntimacyZhiJiMax = 40;
	public const int IntimacyJieBaiMax = 70;
	/// <summary>
	/// Besides being the top intimacy bound, this value of 100 serves as the friend-count cap in
	/// getMaxFriendNum and as the full-completion threshold for stages.
	/// </summary>
	public const int IntimacyShengSiZhiJiaoMax = 100;

	// Seconds in 365 days; an activity lasting this long or longer has no time limit.
	public const int Day365seconds = 365 * 24 * 3600;
	
    /// <summary>
    /// Checks the upper bounds in ascending order, and each bound is exclusive. For example, 25 is
    /// not below 10 or 20 but is below 40, so it gives ZhiJi. Values of 70 and above give
    /// ShengSiZhiJiao, and negative values fall into RenShi.
    /// </summary>
    public static IntimacyType getIntimacyType(int intimacy)
    {
        IntimacyType type = IntimacyType.RenShi;

        if (intimacy < IntimacyRenShiMax)
        {
            type = IntimacyType.RenShi;
        }
        else if (intimacy < IntimacyShuXiMax)
        {
            type = IntimacyType.ShuXi;
        }
        else if (intimacy < IntimacyZhiJiMax)
        {
            type = IntimacyType.ZhiJi;
        }
        else if (intimacy < IntimacyJieBaiMax)
        {
            type = IntimacyType.JieBai;
        }
        else
        {
            type = IntimacyType.ShengSiZhiJiao;
        }

        return type;
    }

    public static int getMaxFriendNum()
    {        
		// The limit is level plus 9, capped at 100. Level 30 gives 39, and level 95 gives 104,
		// which is clamped to 100.
		int tmp = GameDataMng.UserInfo.Level + 9;
		if (tmp > IntimacyShengSiZhiJiaoMax)
        {
			tmp = IntimacyShengSiZhiJiaoMax;
        }

        return tmp;
    }

    public static int GetCitiesOccupiedOfArea(int areaID)
    {
        int citiesOccupied = 0;
        //判断一个大区是否结束。需要对大区里的城市进行计算
        foreach (int cityID in GameDataMng.GameInfo.AreaInfo[areaID].AreaCityID.Values)//这里存储的是cityID
        {
            // A city counts only if the user holds it and its PentAll exactly equals the
            // configured Occupancy for that city. A held city below Occupancy does not count.
            if (GameDataMng.UserInfo.citys.ContainsKey(cityID)
                && GameDataMng.UserInfo.citys[cityID].PentAll == GameDataMng.GameInfo.AreaCityInfo[cityID].Occupancy)
            {
                citiesOccupied++;
            }
        }

        return citiesOccupied;
    }

    public static bool IsAreaOccupied(int areaID)
    {
        int citiesOccupied = GetCitiesOccupiedOfArea(areaID);

        // An area whose AreaCityID is empty counts as occupied, because zero occupied cities
        // equals a count of zero.
        return (citiesOccupied == GameDataMng.GameInfo.AreaInfo[areaID].AreaCityID.Count);
    }

    public static int GetLastAreaId()
    {
        int lastAreaId = 0;
        // Keeps the ID of the last occupied area met in dictionary enumeration order, so occupied
        // areas need not be contiguous. Returns 0 when no area is occupied.
        foreach (var item in GameDataMng.GameInfo.AreaInfo)
        {
            if (UserInfoUtils.IsAreaOccupied(item.Value.ID))
            {
                lastAreaId = item.Value.ID;
            }
        }

        return lastAreaId;
    }

    public static int GetAreaNum()
    {
        int areaNum = 0;
        foreach (var item in GameDataMng.GameInfo.AreaInfo)
        {
            if (UserInfoUtils.IsAreaOccupied(item.Value.ID))
            {
                areaNum++;
            }
        }

        return areaNum;
    }

    //相对于最后一个area
    public static int GetNextAreaID()
    {
        // The last occupied area ID plus one, capped at the number of areas. With no occupied
        // area, the last ID is 0, which gives 1. With 5 areas and area 5 occupied, the result
        // stays 5.
        int nextAreaId = 1;
        int lastAreaNo = UserInfoUtils.GetLastAreaId();
        if (lastAreaNo >= GameDataMng.GameInfo.AreaInfo.Count)
        {
            nextAreaId = GameDataMng.GameInfo.AreaInfo.Count;
        }
        else
        {
            nextAreaId = lastAreaNo + 1;
        }
        return nextAreaId;
    }

    public static bool IsActivityOpen(int activityId)
    {
        if(GameDataMng.UserInfo.Activity == null)
        {
            return false;
        }
        if(GameDataMng.UserInfo.Activity.Notice == null)
        {
            return false;
        }
        int nowTime = GameDataMng.UserInfo.CurrentTime;
        Activity.NoticeInfo noticeInfo = GetNoticeInfo(activityId);
        if(noticeInfo != null)
        {
            // Both bounds are inclusive, compared against the server-side CurrentTime.
            return noticeInfo.STime <= nowTime && noticeInfo.ETime >= nowTime;
        }        
        return false;
    }

	//没有首充
	public static bool IsNotFirstRecharged()
    {
        // True only while activity 1 is open and FirstRecharge is still 0.
        return IsActivityOpen(1) && GameDataMng.UserInfo.FirstRecharge == 0; 
    }

    public static Activity.NoticeInfo GetNoticeInfo(int activityId)
    {
        if(GameDataMng.UserInfo.Activity == null)
        {
            return null;
        }
        if (GameDataMng.UserInfo.Activity.Notice == null)
        {
            return null;
        }
        // Searches by the notice's own ID field, not by the dictionary key, and returns the first
        // match.
        foreach (KeyValuePair<int, Activity.NoticeInfo> entry in GameDataMng.UserInfo.Activity.Notice)
        {
            Activity.NoticeInfo obj = entry.Value;
            if (obj.ID == activityId)
            {
                return obj;
            }
        }
        return null;
    }

    public static bool isXunlianDazhe()
    {
        if (!IsActivityOpen(4))
        {
            return false;
        }

        // Start time of activity 4, read by dictionary key. The daily windows below are measured
        // from it.
        int STime = GameDataMng.UserInfo.Activity.Notice[4].STime;
        if (GameDataMng.UserInfo.Activity.Config == null)
        {
            return false;
        }

        Activity.XunlianDazheInfo xunlianInfo = GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo;
        if(xunlianInfo == null)
            return false;

        var nowTime = GameDataMng.UserInfo.CurrentTime;
        // Seconds into the current 24-hour cycle, counted from the activity start rather than from
        // midnight. For example, now equal to STime plus 90000 gives 3600. Both windows include
        // their end points.
        int daySeconds = (nowTime - STime) % 86400;
        //处理2个时间段的
        if (daySeconds >= xunlianInfo.StartTime1 && daySeconds <= xunlianInfo.EndTime1)
        {
            return true;
        }
        else if (daySeconds >= xunlianInfo.StartTime2 && daySeconds <= xunlianInfo.EndTime2)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public static double getXunlianDazhe()
    {
        if(isXunlianDazhe())
        {
            // The discount is returned only while isXunlianDazhe holds, and 1.0 is returned
            // otherwise.
            return GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo.Discount;
        }
        else
        {
            return 1.0;
        }
    }

	//通关地图是否可用
	public static bool isStageCrossingEnable(int stageIndex)
	{
        if(!GameDataMng.GameInfo.MapInfoList.ContainsKey(stageIndex))
        {
            return false;
        }
        // Stage 1, or any stage already in userCrossing, is enabled once it exists in MapInfoList.
        // Any other stage needs the previous stage recorded with Complete of at least 100 and
        // BossDefeated equal to 1.
        if (stageIndex > 1 && !GameDataMng.UserInfo.userCrossing.ContainsKey(stageIndex))
        {
            if (!GameDataMng.UserInfo.userCrossing.ContainsKey(stageIndex - 1))
            {
                return false;
            }
            else
            {
                //如果活着BOSS，或者没有挑战成功，或者没有征服度100%都为不可用
                OneStageCrossingInfo info = GameDataMng.UserInfo.userCrossing[stageIndex - 1];
                if(info.Complete < IntimacyShengSiZhiJiaoMax || info.BossDefeated != 1)
                {
                    return false;
                }
            }
		}

		return true;
    }

	//获得第一个元素
	private static T getFirstItem<T>(IEnumerable<T> x)
	{
		// Returns the first element in enumeration order, or logs an error and returns the type's
		// default when the sequence is empty.
		var enumerator = x.GetEnumerator();
		if (enumerator.MoveNext())
		{
			return enumerator.Current;
		}
		else
		{
			MyDebug.LogError("x is empty! ");
			return default(T);
		}
	}

	//测试中间地图第一关是否可用
	public static bool isMidMapCrossing(int BigMapID, int MidMapID)
	{
        if(!GameDataMng.GameInfo.AllMapInfo.ContainsKey(BigMapID))
        {
            return false;
        }
		Dictionary<int, OneStageInfo> dict = GameDataMng.GameInfo.AllMapInfo[BigMapID][MidMapID];
		// The first entry of the mid map's stage dictionary decides whether that mid map can be
		// entered.
		OneStageInfo info = getFirstItem(dict).Value;

		return isStageCrossingEnable(info.ID);
	}

	public static bool isBigMapCrossing(int bigMapID)
	{
        if (!GameDataMng.GameInfo.AllMapInfo.ContainsKey(bigMapID))
        {
            return false;
        }
		// Uses the first stage of the first mid map under this big map.
		OneStageInfo info = getFirstStage(bigMapID);
		return isStageCrossingEnable(info.ID);
	}

	public static OneStageInfo getFirstStage(int bigMapID)
	{
		Dictionary<int, Dictionary<int, OneStageInfo>> dic = null;
		if(GameDataMng.GameInfo.AllMapInfo.TryGetValue(bigMapID, out dic))
		{
			Dictionary<int, OneStageInfo> dic2 = getFirstItem(dic).Value;			
			OneStageInfo info = getFirstItem(dic2).Value;
			return info;
		}

		return null;
	}

	//用户是否已经通关
	public static bool AllStageComplete()
	{
		if(GameDataMng.UserInfo.userCrossing == null || GameDataMng.UserInfo.userCrossing.Count == 0)
		{
			return false;
		}

		//测试是否全部通关，不存在第101关
		OneStageCrossingInfo info = GameDataMng.UserInfo.userCrossing.Values.Last();
		// All stages count as done when the user has a record for every stage in MapInfoList and
		// the last record, in enumeration order, has Complete of at least 100.
		return (GameDataMng.UserInfo.userCrossing.Count == GameDataMng.GameInfo.MapInfoList.Count) && 
			(info.Complete >= IntimacyShengSiZhiJiaoMax);
	}

	public static int GetUserLastStage()
	{
		if(GameDataMng.UserInfo.userCrossing == null || GameDataMng.UserInfo.userCrossing.Count == 0)
		{
			return 1;
		}

		//测试是否全部通关，不存在第101关
		OneStageCrossingInfo info = GameDataMng.UserInfo.userCrossing.Values.Last();
		// The next stage is offered only after the last recorded stage is fully completed with its
		// boss defeated. Otherwise the user stays on that stage, and with no records the result is
		// 1.
		if(info.Complete >= IntimacyShengSiZhiJiaoMax && info.BossDefeated == 1)
		{
			return info.MapInfoID + 1;
		}

		return info.MapInfoID;
	}

    //判断是否浪费
	//体，令，气
    //cost体力/令牌消耗
    public static bool isWaste(string use, int cost, int exp) {
        UserInfo info = GameDataMng.UserInfo;
        GameInfo ginfo = GameDataMng.GameInfo;
        UserLevelExpMax_t maxExp;
        // A level missing from UserLevelExpMax never counts as waste.
        if (!ginfo.UserLevelExpMax.TryGetValue(info.Level, out maxExp))
        {
            return false;
        }

        int physical = info.Energy;
        int order = info.FightNum;
        int qi = info.AttackNum;
        MyDebug.Log(String.Format("体：{0}令：{1}气：{2}消耗：{3} {4}经验：{5} + {6}/{7}", physical, order, qi, use, cost, info.Exp, exp, maxExp.ExpMax));

        // No waste when the gained exp keeps the total below the level cap.
        if (info.Exp + exp < maxExp.ExpMax) {
            return false;
        }

		// Only "tili" and "ling" subtract cost, from Energy and FightNum respectively. Any other
		// use leaves all three amounts as they are.
		if (use == "tili") 
		{
			
            physical = info.Energy - cost;
        }
		else if (use == "ling") 
		{
			order = info.FightNum - cost;
        }
        bool huodong = isHuoDongOpen();
        // Waste means some resource would be left over after hitting the cap. For example, with
        // Energy 10, cost 10 and use "tili", physical becomes 0. The result is then true only if
        // FightNum is above 0, or if the boss season is open and AttackNum is above 0.
        return physical > 0 || order > 0 || (huodong && qi > 0);
    }

    //判断活动是否开放
    public static bool isHuoDongOpen()
    {
        // Closed below the OpenChibizhizhan level. Otherwise it is open when CurrentTime lies
        // inside the boss season, with both ends inclusive.
        if(GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenChibizhizhan){
            return false;
        }
        
		bool UEnable = false;
		OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
		int time =  GameDataMng.UserInfo.CurrentTime;
		if(time >= season.StartTime && time <= season.EndTime)
		{
			UEnable = true;
		}
        return UEnable;
    }

    public static string GetColorByGrade(int grade)
    {

        // Grades 0 to 6 each map to a colour tag. Any other grade keeps this default, which is the
        // same tag as grade 6.
        string color = "[#FF7265]";

        switch (grade)
        {
            case 0:
                color = "[#BBBBBB]";
                break;
            case 1:
                color = "[#7ADF47]";
                break;
            case 2:
                color = "[#6DDAFF]";
                break;
            case 3:
                color = "[#DE89FE]";
                break;
            case 4:
                color = "[#ffb910]";
                break;
            case 5:
                color = "[#FFB865]";
                break;
            case 6:
                color = "[#FF7265]";
                break;
		}

        return color;
    }

    public static bool isGeneralGift(OneItemInfo itemInfo)
    {
        // Item IDs from 40, the value of IntimacyZhiJiMax, through 47 inclusive count as gifts.
        if (itemInfo.ID >= (int)IntimacyZhiJiMax && itemInfo.ID <= 47)//礼包
        {
            return true;
        }

        return false;
    }

    public static bool isRecruitDiscount()
    {
        // Returns false when Activity, its Config or the discount entry is not loaded, as
        // IsActivityOpen does.
        if (GameDataMng.UserInfo.Activity == null || GameDataMng.UserInfo.Activity.Config == null)
        {
            return false;
        }
        WanLiDiscount wanli = GameDataMng.UserInfo.Activity.Config.WanLiDiscount;
        if (wanli == null)
        {
            return false;
        }

        // Seconds since local midnight from the device clock, not CurrentTime. The check passes
        // when this lies inside the inclusive startTime and endTime range.
        int secondToday = DateTime.Now.Hour * 3600 + DateTime.Now.Minute * 60 + DateTime.Now.Second;

        if (wanli.startTime <= secondToday && secondToday <= wanli.endTime)
        {
            return true;
        }

        return false;
    }
}
