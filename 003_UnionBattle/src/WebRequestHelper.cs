/// <summary>
/// 所有的网络请求，都在这个类里面
/// </summary>
using System;
using LitJson;
using UnityEngine;

/// <summary>
/// Builds and sends client requests to the game server, one static method per server action. Each
/// method creates a WebRequest from a module name, a method name (sometimes empty), a response
/// callback of type Action&lt;JsonData&gt;, and then name, value string arguments; numbers and
/// enums become strings at the call site. Most methods create the request and return nothing, while
/// a few return it so the caller can keep it. Many union, union war and transport methods wrap the
/// caller's callback in UnionManager, which checks GameDataMng.UserInfo.Union when the reply
/// arrives and only then forwards it. Methods that read GameDataMng.UserInfo.Union.ID while
/// building the request need that union record to be non-null when they are called, or they throw
/// before any request is made.
/// </summary>
public class WebRequestHelper
{
    /// <summary>
    /// Request counts; NewGuideZhaoMu casts NUM.Ten to int, so its "num" value is the string "10".
    /// </summary>
    public enum NUM
    {
        One = 1,
        Ten = 10,
    }

    /// <summary>
    /// Two refresh modes with the implicit values 0 (Normal) and 1 (buttonFresh).
    /// </summary>
    public enum MeiRiRenWuFreshType{
        Normal,
        buttonFresh
    }

    /// <summary>
    /// Cost currency for a skill upgrade; CardSkillUpgrade sends the numeric value, so TongQian is
    /// sent as "1" and YuanBao as "2".
    /// </summary>
    public enum TreasureType
    {
        TongQian = 1,
        YuanBao = 2
    }

    /// <summary>
    /// 此处如果改动了，需要和mySql一起修改
    /// 也就是和catCommandHandle相关（处理礼包的)
    /// </summary>
    public enum WeiBoRewardType
    {
        /// <summary>
        /// WeiBoReward sends each member's name as the server method name, so renaming or
        /// reordering members changes the request itself, not just the client value.
        /// </summary>
        chouka,
        bangdingweibo,
        jinsheng,
        juexing,
        junling,
        shengji,
        tili
    }

    public const string kTiaoZhan_BossEvent = "BossEvent";

    private static System.Action rb;

    /// <summary>
    /// Returns the request instead of dropping it, so the caller keeps a reference; the stage ID is
    /// sent as its decimal string under "StageID".
    /// </summary>
    public static WebRequest GetBossAttackCnt(int ID, Action<JsonData> callback)
    {
        return new WebRequest(
            "userCrossing",
            "getCrossingBossCount",
            callback,
            "StageID",
            ID.ToString()
            );
    }

    /// <summary>
    /// Same module as GetBossAttackCnt, but the stage goes under "stageIndex", so the two key names
    /// cannot be swapped.
    /// </summary>
    public static WebRequest ChuangGuang(int ID, Action<JsonData> callback)
    {
        return new WebRequest(
            "userCrossing",
            "userEnterCrossing",
            callback, 
            "stageIndex",
            ID.ToString()
            );
    }
    /// <summary>
    /// eventType goes through ToString, so the server gets the enum member name, not its number;
    /// the sale flags default to 0, and a fixed "Empty" parameter with an empty value is always
    /// included.
    /// </summary>
    public static WebRequest EventInChuangGuan(int stageID, ChuangGuanEventType eventType, Action<JsonData> callback, int wuJiangSale=0, int equipSale = 0)
    {
         // Five name, value pairs follow the callback; for example stageID 3 with both sale flags
         // left out sends stageIndex=3, EventType=<name>, Empty=, WuJiangSale=0, EquipSale=0.
         return new WebRequest(
             "userCrossing",
             "eventProcess",
             callback,
             "stageIndex", stageID.ToString(),
             "EventType", eventType.ToString(),
             "Empty", string.Empty,
             "WuJiangSale", wuJiangSale.ToString(),
             "EquipSale", equipSale.ToString()
             );
    }

    /// <summary>
    /// Values for the "type" parameter of XunLianWuJiang: isDouble false sends "0" and true sends
    /// "1".
    /// </summary>
    const string XunLian_NoUseItem = "0";
    const string XunLian_UseItem = "1";

    /// <summary>
    /// Same server method as EventInChuangGuan, but with the names StageID, EventName and
    /// EventParam; the encounter action becomes an English keyword, and the request is not
    /// returned.
    /// </summary>
    public static void XieHou(int stageID, ChuangGuanEventType eventType, XieHouAction action, Action<JsonData> callback)
    {
        // Starts empty, so an XieHouAction value not listed in the switch sends an empty
        // EventParam instead of failing.
        string eventParam = "";
        switch (action)
        {
            // QiangDuo maps to "Fighting", WenHou to "Greeting" and JingJiu to "Toast"; the server
            // gets these strings, not the enum names.
            case XieHouAction.QiangDuo:
                eventParam = "Fighting";
                break;
            case XieHouAction.WenHou:
                eventParam = "Greeting";
                break;
            case XieHouAction.JingJiu:
                eventParam = "Toast";
                break;
        }
        // The request is created and not returned, so the caller cannot hold or change it after
        // this call.
        new WebRequest(
            "userCrossing",
            "eventProcess",
            callback,
            "StageID", stageID.ToString(),
            "EventName", eventType.ToString(),
            "EventParam", eventParam
            );
    }
    /// <summary>
    /// The boss info ID is sent under the name "GuanQiaID"; the callback gets the raw reply.
    /// </summary>
    public static void PerfectCrossReward(int bossInfoID, Action<JsonData> callback)
    {
        new WebRequest(
            "userCrossing", 
            "perfectCrossRecovery",
            callback,
            "GuanQiaID", bossInfoID.ToString()
            );
    }
    /// <summary>
    /// 创建增加挑战次数的WebRequest
    /// </summary>
    /// <returns></returns>
    public static WebRequest AddFightBossTimes(Action<JsonData> callback)
    {
        // Takes no arguments besides the callback; the request is returned to the caller.
        return new WebRequest("crossingBoss", "addFightNum", callback);
    }
    /// <summary>
    /// 创建闯关挑战Boss的WebRequest
    /// </summary>
    /// <param name="ID"></param>
    /// <returns></returns>
    public static WebRequest FightWithNpc(int ID, Action<JsonData> callback)
    {
        // Uses the "crossingBoss" module like AddFightBossTimes, with the stage ID under
        // "stageIndex".
        return new WebRequest("crossingBoss", "fightWithNpc", callback, "stageIndex", ID.ToString());
    }

    /***********************************2012.08.06 新版本工会功能网络接口 start***********************************/
    static void UnionManager(JsonData msg, Action<JsonData> callback, UnionMember.PType pType = UnionMember.PType.None)
    {
        // Read when the reply arrives, not when the request was made, so it sees any change made
        // to the union data in between.
        UnionInfo unionInfo = GameDataMng.UserInfo.Union;
        //未加入工会
        if (unionInfo == null ||unionInfo.ID == 0 )
        {
            // The confirm button of this box runs MainMenuMeths.Inst.SetBtnMainZhuYe, sending the
            // player back to the main page.
            PopWindowRoot.instance.MsgBox(
                MLString.UnionBeKick,
                MLString.QUE_DING,
                MainMenuMeths.Inst.SetBtnMainZhuYe,
                string.Empty
                );
                // Leaving here means the callback never runs, so callers must not wait on it to
                // clear their own UI state.
                return ;
        }

        // Only read by the post check below; with PType.None it is never used, so a null member
        // does not matter in that case.
        UnionMember unionMember = unionInfo.UnionMember;
        // With the default PType.None the post check is skipped, which is what every caller in
        // this class does, so only the membership test applies to them.
        if (pType != UnionMember.PType.None && !unionMember.CheckPosition(pType))
        {
            // The confirm action switches the union page to its home panel; the reply is dropped
            // here too.
            PopWindowRoot.instance.MsgBox(
                MLString.Union_DemotionTip,
                MLString.QUE_DING,() =>
                    {
                        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
                    },
                string.Empty
                );    
            return;
        }

        // A null callback is allowed: the checks above still run and may show their message boxes,
        // but nothing is forwarded.
        if (callback !=null)
        {
            callback(msg);
        }
    }

    /// <summary>
    /// 2012-08-06 作为工会版本修改为从客户端发起
    /// 创建工会请求
    /// </summary>
    /// <param name="payType"></param>
    /// <param name="unionName"></param>
    /// <param name="unionSign"></param>
    /// <param name="callback"></param>
    public static void CreateUnion(PayType payType, string unionName, string unionSign, Action<JsonData> callback)
    {
        // PayType.YuanBao is sent as "1" and any other pay type as "2".
        string strPayType = payType == PayType.YuanBao ? "1" : "2"; 
        // Not wrapped in UnionManager, so the callback gets the reply with no membership check.
        new WebRequest("Union", "unionCreate", callback,
            "PayType",strPayType,
            "unionName", unionName,
            "unionSign", unionSign
        );
    }
    /// <summary>
    /// 2012.08.06  退出工会
    /// </summary>
    /// <param name="memberID"></param>
    /// <param name="callback"></param>
    public static void QuitUnion(int memberID, Action<JsonData> callback)
    {
        // Reads the current union ID at call time, so GameDataMng.UserInfo.Union must be non-null;
        // the reply goes to the callback with no membership check.
        new WebRequest(
            "Union", "unionQuit",callback,
            "unionID", GameDataMng.UserInfo.Union.ID.ToString(),
            "memberID", memberID.ToString()
        );
    }
    /// <summary>
    /// 2012.08.06 解散工会
    /// </summary>
    /// <param name="callback"></param>
    public static void UnionDissolve(Action<JsonData> callback)
    {
        // Like QuitUnion: the union ID is read now, and the callback runs on the raw reply without
        // UnionManager.
        new WebRequest(
            "Union", "unionDissolve",callback,
            "unionID", GameDataMng.UserInfo.Union.ID.ToString()
        );
    }

    /// <summary>
    /// 2012.08.06 升级工会
    /// </summary>
    /// <param name="callback"></param>
    public static void UnionUpgrade(Action<JsonData> callback)
    {
        // The lambda delays the membership check until the reply comes; if the player is no longer
        // in a union then, the callback is skipped and the kick message box is shown.
        new WebRequest("Union", "unionUpgrade",
            (msg) => {
                UnionManager(msg, callback);
            }
            ,
                "unionID", GameDataMng.UserInfo.Union.ID.ToString()
         );
    }

    /// <summary>
    /// 2012.08.06 获取工会成员列表
    /// </summary>
    /// <param name="callback"></param>
    public static void UnionShowMember(Action<JsonData> callback)
    {
        // Sends only the current union ID, read at call time, under "unionID"; the reply passes
        // through UnionManager.
        new WebRequest("Union", "unionShowMember", 
            (msg) =>
            {
                UnionManager(msg, callback);
            }
             ,
                "unionID",GameDataMng.UserInfo.Union.ID.ToString());
    }

    /// <summary>
    /// 2012.08.06 踢人
    /// </summary>
    /// <param name="memID"></param>
    /// <param name="callback"></param>
    public static void UnionKickMember(int memID, Action<JsonData> callback)
    {
        // Key names here are "UnionId" and "MemID"; key spelling and case differ between methods
        // in this class, so each must be kept exactly as written.
        new WebRequest("Union", "unionKick",
            (msg) =>
            {
                UnionManager(msg, callback);
            },
            "UnionId", GameDataMng.UserInfo.Union.ID.ToString(),
            "MemID", memID.ToString()
            );
    }

    /// <summary>
    /// 2012.08.06 任命职位
    /// </summary>
    /// <param name="memID"></param>
    /// <param name="type"></param>
    /// <param name="replaceID"></param>
    /// <param name="callback"></param>
    public static void UnionAppointMember(int memID, UnionMember.PostType type, int replaceID, Action<JsonData> callback)
    {
        // The post enum is cast to int before ToString, so the server gets its number, not its
        // name; replaceID is sent as given.
        new WebRequest("Union", "unionPositionAssign",
            (msg) =>
            {
                UnionManager(msg, callback);
            },
            "UnionId",GameDataMng.UserInfo.Union.ID.ToString(),
            "MemberID",memID.ToString(),
            "Post",((int)type).ToString(),
            "ReplaceID",replaceID.ToString()
        );
    }

    /// <summary>
    /// 2012.08.06 禅位请求
    /// 禅位是指 把会长职位 传递给另外一个 工会成员
    /// </summary>
    /// <param name="replaceID"></param>
    /// <param name="callback"></param>
    public static void UnionDemiss(int replaceID, Action<JsonData> callback)
    {
        // Not wrapped in UnionManager, so the reply reaches the callback even if the local union
        // data has changed since the call.
        new WebRequest("Union", "unionDemise",callback,
            "UnionId", GameDataMng.UserInfo.Union.ID.ToString(),
            "ReplaceID",replaceID.ToString()
            );
    }

    /// <summary>
    /// 2012.08.06 膜拜
    /// </summary>
    /// <param name="callback"></param>
    public static void UnionPray(Action<JsonData> callback)
    {
        // Only the current union ID is sent; the reply is checked by UnionManager before the
        // callback runs.
        new WebRequest("Union", "templeWield", 
            (msg)=>
                {
                    UnionManager(msg, callback);
                },
            "UnionId",GameDataMng.UserInfo.Union.ID.ToString());
    }

    /// <summary>
    /// flag defaults to 0 and is sent as "Flag" along with the current union ID.
    /// </summary>
    public static void UnionGetMissions(Action<JsonData> callback, int flag = 0)
    {
        new WebRequest("Union", "ResetUnionMap", 
            (msg)=>
                {
                    UnionManager(msg, callback);
                },
                "UnionId",GameDataMng.UserInfo.Union.ID.ToString(),
                 "Flag",flag.ToString());
    }
    
    public static void UnionReMission(Action<JsonData> callback)
    {
        // Same shape as UnionGetMissions but with a different server method and no Flag parameter.
        new WebRequest("Union", "ReUnionMap", 
            (msg)=>
                {
                    UnionManager(msg, callback);
                },
                "UnionId", GameDataMng.UserInfo.Union.ID.ToString());
    }

    /// <summary>
    /// 2012.08.09 执行工会任务
    /// </summary>
    /// <param name="missionID"></param>
    /// <param name="callback"></param>
    public static void UnionExcuteMission(int missionID, Action<JsonData> callback, int autoSaleState = 0)
    {
        // autoSaleState defaults to 0; it is sent under the key spelled exactly as in the argument
        // list.
        new WebRequest("Union", "unionMapExecute",
             (msg) =>
             {
                 UnionManager(msg, callback);
             },
                 "UnionId", GameDataMng.UserInfo.Union.ID.ToString(),
                 "MissionID", missionID.ToString(),
                 "AutoSlaeState" , autoSaleState.ToString()
         );
    }
    /// <summary>
    /// 2012.08.09 获取工会任务奖励
    /// </summary>
    /// <param name="missionID"></param>
    /// <param name="callback"></param>
    public static void UnionGetMissionAward(int missionID, Action<JsonData> callback)
    {
        // Sends the mission ID with the current union ID; reply goes through UnionManager.
        new WebRequest("Union", "unionMapGetReward",
            (msg) =>
            {
                UnionManager(msg, callback);
            },
                "UnionId", GameDataMng.UserInfo.Union.ID.ToString(),
                "MissionID", missionID.ToString()
        );
    }

    /// <summary>
    /// 2012.08.08 拉取工会面板信息
    /// </summary>
    /// <param name="unionID"></param>
    /// <param name="callback"></param>
    public static void UnionGetInfo(int unionID, Action<JsonData> callback)
    {
        // Takes the union ID as an argument instead of reading the player's union, so it can query
        // any union and works when the player has none; callback is not wrapped.
        new WebRequest("Union", "unionPanel", callback, "UnionId", unionID.ToString());
    }

    /// <summary>
    /// 2012.08.07 申请加入工会
    /// </summary>
    /// <param name="unionID"></param>
    /// <param name="callback"></param>
    public static void UnionApplyFor(int unionID, Action<JsonData> callback)
    {
        // The union ID comes from the caller because the player is applying to a union they are
        // not yet in; the callback is not wrapped.
        new WebRequest("Union", "unionApply", callback, "UnionId", unionID.ToString());
    }

    /// <summary>
    /// 修改工会名称 2012.08.08
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="unionId"></param>
    /// <param name="name"></param>
    public static void UnionChangeName(Action<JsonData> callback, int unionId, string name)
    {
        // Union ID and new name come from the caller; the name string is sent as given.
        new WebRequest("Union", "unionEditName", callback, "UnionId", unionId.ToString(), "NewName", name);
    }

    /// <summary>
    /// 2012.08.07 查找获取工会列表
    /// </summary>
    /// <param name="key"></param>
    /// <param name="index"></param>
    /// <param name="callback"></param>
    public static void UnionFind(string key, int index, Action<JsonData> callback)
    {
        // key is the search text and index the list position, both sent as given; there is no
        // membership check, so players outside a union can use it.
        new WebRequest("Union", "unionList", callback, "Key", key, "index", index.ToString());
    }

    /// <summary>
    /// 2012.08.08 获取最近两小时的工会动态
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="unionID"></param>
    /// <param name="lastTime"></param>
    public static void GetUnionNotice(Action<JsonData> callback, int unionID, int lastTime = 0)
    {
        // The union ID comes from the caller and lastTime defaults to 0; the new request's
        // bForceWait is set to false, which no other method in this class does.
        new WebRequest("Union", "unionGetNotice",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "unionId", unionID.ToString(),
            "lastTime", lastTime.ToString()
            ).bForceWait = false;
    }

    /// <summary>
    /// 2012.08.08 获取工会排行榜
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="unionID"></param>
    /// <param name="rankType"></param>
    public static void GetUnionRank(Action<JsonData> callback, int unionID, string rankType)
    {
        // Uses snake_case "union_id"; the rank type string is sent as given and the reply goes
        // straight to the callback.
        new WebRequest("Union", "unionRank", callback,
            "union_id", unionID.ToString(),
            "unionRankType", rankType
        );
    }

    public static void UnionShopBuy(Action<JsonData> callback, int itemID, int count = 1)
    {
        // count defaults to 1; only item and count are sent, no union ID, but the reply still
        // passes through UnionManager.
        new WebRequest("Union", "toBuyItem",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "item_id", itemID.ToString(),
            "count", count.ToString()
            );
    }
    /***********************************2012.08.06 新版本工会功能网络接口 end***********************************/

    /***********************************2012.08.08 工会战   C#后台返回冲突   此处暂时在发送的基础上   多加了一个回调 start***********************************/
    public static void ApplyUnionWar(Action<JsonData> callback)
    {
        // Union war requests with no arguments send only module and method; UnionManager still
        // checks membership on the reply.
        new WebRequest("UnionWar", "ApplyUnionWar",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void GetWarStage(Action<JsonData> callback)
    {
        // No parameters; the reply is checked by UnionManager.
        new WebRequest("UnionWar", "WarStage",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void MainUnionWar(Action<JsonData> callback)
    {
        // No parameters; the reply is checked by UnionManager.
        new WebRequest("UnionWar", "MainUnionWar",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void EnemyMember(Action<JsonData> callback)
    {
        // No parameters; the reply is checked by UnionManager.
        new WebRequest("UnionWar", "EnemyMember",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void GetUnionReward(Action<JsonData> callback)
    {
        // Goes to the "TaskNovice" module and is not wrapped, so a reply arrives even when the
        // player has no union.
        new WebRequest("TaskNovice", "awardUnionReward", callback);
    }

    public static void PointRank(Action<JsonData> callback)
    {
        // No parameters; the reply is checked by UnionManager.
        new WebRequest("UnionWar", "PointRank",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void WarReward(Action<JsonData> callback)
    {
        // No parameters; the reply is checked by UnionManager.
        new WebRequest("UnionWar", "WarReward",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void AddBuff(BuffType buff, Action<JsonData> callback)
    {
        // BuffType.Single is sent as "1" and any other buff type as "2".
        new WebRequest("UnionWar", "AddBuff",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "buff", buff == BuffType.Single ? "1" : "2"
            );
    }
    //工会战中开启防护罩
    public static void OpenShield(Action<JsonData> callback, int unionId)
    {
        // The union ID comes from the caller here, not from GameDataMng.
        new WebRequest("UnionWar", "openHundun",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "UnionId", unionId.ToString()
            );
    }
    public static void Attack(int userId, Action<JsonData> callback)
    {
        // The target user's ID is sent under the lowercase name "id".
        new WebRequest("UnionWar", "Attack",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "id", userId.ToString()
            );
    }

    public static void WarHistory(Action<JsonData> callback)
    {
        // No parameters; the reply is checked by UnionManager.
        new WebRequest("UnionWar", "WarHistory",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }

    public static void UseBomb(Action<JsonData> callback, bool clearCd = false)
    {
        // With clearCd true the request carries clearcd=1; with false it carries no parameter at
        // all, not clearcd=0.
        if (clearCd)
        {
            new WebRequest("UnionWar", "UseBomb",
                (msg)=>
                {
                    UnionManager(msg, callback);
                },
                "clearcd", "1"
                );
            // The return keeps the plain request below from also being created, so only one bomb
            // request is made per call.
            return;
        }
        new WebRequest("UnionWar", "UseBomb",
            (msg)=>
            {
                UnionManager(msg, callback);
            }
            );
    }
    /***********************************2012.08.08 工会战   C#后台返回冲突   此处暂时在发送的基础上   多加了一个回调 end***********************************/

    /***********************************2012.08.08 搜索工会入口    工会创建界面 start***********************************/
    /// <summary>
    /// 首页
    /// </summary>
    /// <param name="callback"></param>
    public static void UnionHome(Action<JsonData> callback, int unionID)
    {
        // Sends the caller's union ID under "union_id"; the reply goes through UnionManager.
        new WebRequest("Union", "home",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "union_id",unionID.ToString());
    }

    /// <summary>
    /// 显示申请列表
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="unionID"></param>
    public static void ShowPromise(Action<JsonData> callback,int unionID)
    {
        // Lists pending join applications for the given union; the reply goes through
        // UnionManager.
        new WebRequest("Union", "unionApplyList",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "union_id",unionID.ToString());
    }

    /// <summary>
    /// 同意申请
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="unionID"></param>
    /// <param name="uid"></param>
    public static void PromiseApply(Action<JsonData> callback, int unionID, int uid)
    {
        // Same server method as PromiseRefuseApply; type "1" marks acceptance.
        new WebRequest("Union", "unionApplyProcess",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "union_id",unionID.ToString(),
            "type","1",
            "uid",uid.ToString()
        );
    }

    /// <summary>
    /// 拒绝申请
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="unionID"></param>
    /// <param name="uid"></param>
    public static void PromiseRefuseApply(Action<JsonData> callback, int unionID, int uid)
    {
        // type "2" marks refusal; the other parameters match PromiseApply.
        new WebRequest("Union", "unionApplyProcess",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "union_id",unionID.ToString(),
            "type","2",     
            "uid",uid.ToString()
            );
    }

    /// <summary>
    /// 更改自动接受设置  2012.08.08
    /// </summary>
    /// <param name="callback"></param>
    public static void UnionSetAutoAdmitState(Action<JsonData> callback, int state, int unionID)
    {
        // state is sent as its number; the union ID comes from the caller under "UnionID".
        new WebRequest("Union", "unionEditAutoAdmit",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "UnionID", unionID.ToString(),
            "State", state.ToString()
        );
    }
    /***********************************2012.08.08 搜索工会入口    工会创建界面 end***********************************/
     //工会运粮
    
     /// <summary>
     /// 2012.08.09 
     /// </summary>
     /// <param name="callback"></param>
     /// <param name="unionId"></param>
     /// <param name="filterType"></param>
    public static void GetUnionTransportInfo(Action<JsonData> callback, int unionId, int filterType)
    {
        // The union ID and filter type are sent as given; the reply goes through UnionManager.
        new WebRequest("UnionYunLiang", "yunLiangStage",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "UnionID", unionId.ToString(),
            "FilterType", filterType.ToString()
            );
    }

    /// <summary>
    /// 2012.08.09 开始运粮 选择粮站
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="transType"></param>
    /// <param name="filterType"></param>
    public static void StartTransport(Action<JsonData> callback, int transType, int filterType)
    {
        // The transport type goes under the key spelled exactly "TrnasType", which must stay as
        // written to keep the request unchanged.
        new WebRequest("UnionYunLiang", "yunliangStart",
            (msg)=>
            {
                UnionManager(msg, callback);
            },
            "TrnasType",transType.ToString(),
            "FilterType",filterType.ToString()
            );
    }

    /// <summary>
    /// 2012.08.09 完成运送
    /// </summary>
    /// <param name="callback"></param>
    public static void FinishTransport(Action<JsonData> callback)
    {
        // Not wrapped, so the callback gets the reply with no membership check.
        new WebRequest("UnionYunLiang", "yunliangFinish", callback
            );
    }

    /// <summary>
    /// 2012.08.09 取消CD（快速完成）
    /// </summary>
    /// <param name="callback"></param>
    public static void QuickFinishTransport(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("UnionYunLiang", "lijiComplete", callback);
    }

    /// <summary>
    /// 2012.08.09 乌龟搬运
    /// 乌龟王特例
    /// </summary>
    /// <param name="callback"></param>
    public static void WuGuiBanYun(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("UnionYunLiang", "wuGuiBanYun", callback);
    }

    /// <summary>
    /// 2012.08.09 获取车队相关信息
    /// </summary>
    /// <param name="callback"></param>
    /// <param name="userID"></param>
    public static void GetCarInfo(Action<JsonData> callback, int userID)
    {
        // Looks up transport info for any user ID passed in; not wrapped.
        new WebRequest("UnionYunLiang","userYLInfo",callback,
            "UserID",userID.ToString());
    }

    /// <summary>
    /// 2012.09.10 点击车队奖励
    /// </summary>
    /// <param name="callback"></param>
    public static void GetClickReward(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("UnionYunLiang", "clickGetZiZhong",callback);
    }

    /// <summary>
    /// 2012.09.10 选择主货车id
    /// </summary>
    /// <param name="callback"></param>
    public static void GetUnions(Action<JsonData> callback)
    {
        // Reads the player's union ID at call time, so the union must be non-null, yet the reply
        // is not passed through UnionManager.
        new WebRequest("UnionYunLiang", "chooseUnion",
            callback,
            "UnionId",GameDataMng.UserInfo.Union.ID.ToString()
            );
    }

    //抢夺某个userId 货车
    public static void TransQiangDuo(Action<JsonData> callback, int userId, int kind, int clearGold)
    {
        // kind and clearGold are sent as given numbers, along with the target user.
        new WebRequest("UnionYunLiang", "yunliangQiangDuo", callback,
            "UserID", userId.ToString(),
            "Kind", kind.ToString(),
            "ClearGold", clearGold.ToString()
            );
    }

    //获取排行
    public static void UnionTransGetRank(Action<JsonData> callback, int stage)
    {
        // Only the stage number is sent; not wrapped.
        new WebRequest("UnionYunLiang", "getRank", callback,
            "Stage", stage.ToString()
            );
    }

    //领取运粮资质奖励
    public static void UnionGetZiZhongReward(Action<JsonData> callback, int condition)
    {
        // The condition number is sent as given under "Condition".
        new WebRequest("UnionYunLiang", "receiveZiZhongReward",
            callback,
            "Condition", condition.ToString()
            );
    }
    
    //清除抢夺CD
    public static void UnionTransClearQDCD(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("UnionYunLiang", "clearCoolingTime", callback);
    }

    /********************************************************************************/
     ///Web发送开始		
     ///上传游戏数据
    public static void UploadGameInfo(string uploadStr,string platform, Action <JsonData> callback)
    {
        // The server method is empty, so only the module name is used; the game data string is
        // sent as given under "GameInfoBuff".
        new WebRequest("SaveGameDataBinary", string.Empty, callback,
            "platform", platform,
            "GameInfoBuff", uploadStr
         );
    }

    public static void requestRateReward(Action<JsonData> callback)
    {
        // Module only, with no method and no parameters.
        new WebRequest("rate", string.Empty, callback);
    }

    ///客户端版本与服务器版本验证
    public static WebRequest getServerVersion(string platform, string device, string deviceToken, Action<JsonData> callback)
    {
        // Returned to the caller; sends platform, device ID (under "deviceId2") and device token
        // as given.
        return new WebRequest("VerificationVer", string.Empty, callback,
            "platform", platform,
            "deviceId2", device,
            "deviceToken", deviceToken);
    }
    
    /// <summary>
    /// 首型击杀成功 webedit 
    /// </summary>
    public static void killBoss(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("BossAttack", "bossKill", callback);
    }

    /// <summary>
    /// PVP击杀成功 webedit
    /// </summary>
    public static void PvPKill(Action<JsonData> callback)
    {
        // Same module as killBoss with a different method.
        new WebRequest("BossAttack", "PVPKill", callback);
    }

    /// <summary>
    /// 读取日常任务列表
    /// </summary>
    public static void GetDailyTask(int type, Action<JsonData> callback)
    {
        // The task list type goes under the lowercase name "params".
        new WebRequest(
            "DailyTask", "getTaskList", callback, "params", type.ToString()
            );
    }

    /// <summary>
    /// 查看好友信息 webedit
    /// </summary>
    public static void GetPlayerInfo(int userId, Action<JsonData> callback)
    {
        // The user ID goes under "Params" with a capital P, unlike GetDailyTask.
        new WebRequest("userFriends", "getFriendsInfo", callback, "Params", userId.ToString());
    }

    /// <summary>
    /// 根据存在本地的Username,PassWord自动登录
    /// </summary>
    public static void GetPlayerLoginInfo(string strUid, string lastLoginUsername, string lastLoginPassword,
        string strSessionIdAndNickName, Action<JsonData> callbackAction)
    {
        // A null GameInfo.Version is sent as "0"; ClientVersion is always sent empty; platform,
        // device ID and OS name are read here from SerializeGameData and Unity's SystemInfo.
        new WebRequest(
            "logIn",
            string.Empty,
            callbackAction,
            "userName", lastLoginUsername,
            "PassWord", lastLoginPassword,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
       "ClientVersion", string.Empty,
       "Uid", strUid,
       "SessionId", strSessionIdAndNickName,
       "Platform", SerializeGameData.getPlatformName(),
               "deviceNumber", SystemInfo.deviceUniqueIdentifier,
             "systemType", SystemInfo.operatingSystem
        );
    }

    /// <summary>
    /// Free or paid draw; ZhaoMuWuJiang turns it into the strings "free" or "nofree".
    /// </summary>
    public enum ZhaomuFree
    {
        free, nofree
    }

    /// <summary>
    /// Draw tiers whose numbers, 1 to 3, are sent as the "type" parameter.
    /// </summary>
    public enum ZhaomuType
    {
        Shilitiaoyi = 1,
        Bailitiaoyi = 2,
        Wanlitiaoyi = 3
    }
    /// <summary>
    /// A single draw: "num" is always "1", and the tier goes as its number, so Bailitiaoyi sends
    /// type=2.
    /// </summary>
    public static void ZhaoMuWuJiang(ZhaomuFree action, ZhaomuType wujiangType, Action<JsonData> callback)
    {
        string resultAction = string.Empty;
        // Two separate ifs, not if/else; a value cast outside the two named members matches
        // neither and leaves "free" empty.
        if (action == ZhaomuFree.free)
        {
            resultAction = "free";
        }
        if (action == ZhaomuFree.nofree)
        {
            resultAction = "nofree";
        }

        new WebRequest("pumpingCard", string.Empty, callback,
                       "type", ((int)wujiangType).ToString(),
            "num", (1).ToString(),
            "free", resultAction);
    }
    //连续招募
    public static void LianxuZhaomu(int num, string type, Action<JsonData> callback)
    {
        // The tier is a string from the caller and no "free" parameter is sent, unlike
        // ZhaoMuWuJiang.
        new WebRequest("pumpingCard", string.Empty, callback,
           "type", type,
           "num", num.ToString());
    }

    /// <summary>
    /// 获取这个区域里面的信息
    /// </summary>
    public static void GetAreaInfo(int curAreaID, Action<JsonData> callback)
    {
        // The area ID is sent under "CityIndex".
        new WebRequest("userItem", "getTrapCount", callback, "CityIndex", curAreaID.ToString());
    }

    /// <summary>
    /// 领取任务奖励
    /// </summary>
    public static void GetReward(int iTaskID, Action<JsonData> callback)
    {
        // The task ID goes under lowercase "params".
        new WebRequest("award", "getTaskAward", callback, "params", iTaskID.ToString());
    }

    /// <summary>
    /// 每日登录
    /// </summary>
    public static void DailyLogin(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("Activity", "dailyLogin", callback);
    }

    public static void GetDailyAward(Action<JsonData> callback)
    {
        // Sends one pair whose name and value are both empty, the same request as
        // HuoDeBossDayAward.
        new WebRequest("award", "getBossDayAward", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 获取讨伐Boss的信息
    /// </summary>
    /// <param name="palyerInfoID"></param>
    /// <returns></returns>
    public static void TaoFaInfo(int palyerInfoID, string grabTarget, string strpartID, Action<JsonData> callback)
    {
        // Module only; the target user ID, grab target and part ID string are sent as given.
        new WebRequest("userFighting", string.Empty, callback,
            //UserID是可以攻击的User

            "UserID", palyerInfoID.ToString(),
            "GrabTarget", grabTarget,
            "ID", strpartID);
    }

    /// <summary>
    /// 领取地图领取奖励
    /// 领完奖励之后会刷新下一章节
    /// </summary>
    public static void getAreaReward(int curAreaID, Action<JsonData> callback)
    {
        // The area ID goes under "AreaId".
        new WebRequest("award", "getAreaAward", callback, "AreaId", curAreaID.ToString());
    }

    /// <summary>
    /// 道具使用
    /// </summary>
    public static void ItemShiyongBtn(int itemInfoID, int Itemnum, Action<JsonData> callback)
    {
        // The user ID is read from GameDataMng.UserInfo at call time, and "player" is fixed to
        // "user".
        new WebRequest(
            "userItem", "useItem", callback,
            "ID", itemInfoID.ToString(),
            "Num", Itemnum.ToString(),
            "player", "user",
            "UserID", GameDataMng.UserInfo.ID.ToString()
            );
    }

    /// <summary>
    /// 宝藏挑战
    /// </summary>
    /// <returns></returns>
    public static void ZhaohuanTiaozhanRequest(int treasureInfoTID, Action<JsonData> callback)
    {
        // Sends the fixed value "SynTreasure" under "param_1", plus the treasure ID.
        new WebRequest(
            "userTreasure", "_userTreasure", callback,
            "param_1", "SynTreasure",
            "treasureId", treasureInfoTID.ToString()
            );
    }

    /// <summary>
    /// 武将序列变动确认 webedit
    /// </summary>
    public static void NewGroupConfirm(string stryiDaChengBingFaIds, string msg, Action<JsonData> callback)
    {
        // Here msg is an outgoing cards string, not a reply; it goes under "cards" with the bingfa
        // ID string.
        new WebRequest(
            "userChooseCards", string.Empty, callback,
            "cards", msg,
            "yiDaChengBingFaId", stryiDaChengBingFaIds
            );
    }

    /// <summary>
    /// 充值项目下单
    /// </summary>
    /// <param name="strproductId"></param>
    /// <returns></returns>
    public static void RequestOrder(string strproductId, Action<JsonData> callback)
    {
        // Module only; the product ID string is sent as given.
        new WebRequest("RecordOrder", string.Empty, callback, "productId", strproductId);
    }

    /// <summary>
    /// 上传成功支付信息
    /// </summary>
    /// <param name="orderId"></param>
    /// <returns></returns>
    public static void ChargeSuccessfulInfo(string orderId, Action<JsonData> callback)
    {
        // receipt is always sent empty and Type is fixed to "PC"; only the order ID varies.
        new WebRequest(
            "AppStore", string.Empty, callback,
            "orderId", orderId,
            "receipt", string.Empty,
            "Type", "PC"
            );
    }

    /// <summary>
    /// 购买道具
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="count"></param>
    /// <returns></returns>
    public static void BuyItem(int itemId, int count, Action<JsonData> callback)
    {
        // Item ID and count are sent under "ID" and "Num".
        new WebRequest("userItem", "shopBuyItem", callback,
            "ID", itemId.ToString(),
            "Num", count.ToString()
            );
    }

    /// <summary>
    /// 购买礼包
    /// </summary>
    /// <param name="libaoId"></param>
    /// <param name="callback"></param>
    /// <returns></returns>
    public static void BuyLibao(int libaoId, Action<JsonData> callback)
    {
        // Gives exactly the same request as BuyItem(libaoId, 1, callback).
        BuyItem(libaoId, 1, callback);
    }

    /// <summary>
    /// 购买礼包二次确认
    /// </summary>
    /// <param name="itemInfoID"></param>
    /// <param name="userInfoID"></param>
    /// <returns></returns>
    public static void BuyLibaoConfirm(int itemInfoID, int userInfoID, Action <JsonData> callback, int num = 1)
    {
        // Same request shape as ItemShiyongBtn, but the user ID comes from the caller and num
        // defaults to 1.
        new WebRequest(
            "userItem", "useItem", callback,
            "ID", itemInfoID.ToString(),
                "Num", num.ToString(),
                        "player", "user",
                                "UserID", userInfoID.ToString()
        );
    }

    /// <summary>
    /// 获得Boss赛季玩家上传
    /// </summary>
    /// <returns></returns>
    public static void DailyRank(Action<JsonData> callback)
    {
        // One pair with an empty name and empty value; the same request as DailyChallengeRank and
        // BossDailyRank.
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 获得PVP赛季
    /// </summary>
    /// <returns></returns>
    public static void DailyRank_PVP(Action<JsonData> callback)
    {
        // Same shape as DailyRank but for the PVP season rank module.
        new WebRequest("PVPSeasonRank", "PVPEveryDayRank", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 取得首型榜信息
    /// </summary>
    public static void ApplyBossRankInfo(int index, int rankIndex,int bossGroup, Action<JsonData> callback)
    {
        // The page is sent as index plus one, so index 0 gives PageID "1"; bossGroup goes under an
        // empty name.
        new WebRequest(
            "BossSeasonRank",
            string.Empty,
            callback,
            "BtnID", rankIndex.ToString(),
            "PageID", (index+1).ToString(),
            string.Empty,
            bossGroup.ToString()
            );
    }

    /// <summary>
    /// 洗牌 确认服务器端修改 阵形 webedit
    /// </summary>
    /// <returns></returns>
    public static void ZhenxingEditorConfirm(string strYiDaChengBingFaIds, string strArrayString, Action <JsonData> callback)
    {
        // Module "userChooseCards" like NewGroupConfirm, but with method "replaceCardsFormation"
        // and the grid string under "JiuGongGe_Index".
        new WebRequest("userChooseCards", "replaceCardsFormation", callback,
                       "JiuGongGe_Index", strArrayString,
                       "yiDaChengBingFaId", strYiDaChengBingFaIds);
    }

    /// <summary>
    /// 输入兑换码
    /// </summary>
    public static void VerifyCDKey(string inputstring, Action<JsonData> callback)
    {
        // The entered code is sent as given under "cdkey".
        new WebRequest("VerificationCdk", string.Empty, callback,
           "cdkey", inputstring);
    }

    /// <summary>
    /// 获取新手任务列表
    /// </summary>
    /// <returns></returns>
    public static void NoviceTaskInfo(Action<JsonData> callback)
    {
        // One pair with empty name and empty value.
        new WebRequest("TaskNovice", "showTaskNovice", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 请求消息 确认领取礼包
    /// </summary>
    public static void GiftRequstMsg(string requestMsg, Action<JsonData> callback)
    {
        // The string passed in is sent under "isEnter".
        new WebRequest("userMessage", "giftMessage", callback, "isEnter", requestMsg);
    }

    /// <summary>
    /// 领取消息礼包
    /// </summary>
    public static void GetGiftFromMsg(int msgGiftID, Action<JsonData> callback)
    {
        // Identical request to GetCardFromMSG.
        new WebRequest("award", "awardMessageGift", callback, "GiftID", msgGiftID.ToString());
    }

    /// <summary>
    /// 系统反馈
    /// </summary>
    public static void LevaveMsgToServer(string paramOption, string paramMethod,
        string AreaTextInfo, string paramParams, Action<JsonData> webCallback)
    {
        // Module and method come from the caller; paramParams is sent under an empty name, then
        // the text under "Message".
        new WebRequest(paramOption, paramMethod,
            webCallback, string.Empty,
            paramParams,
            "Message", AreaTextInfo);
    }

    /// <summary>
    /// 训练武将
    /// </summary>
    public static void XunLianWuJiang(string cardList, bool isDouble, Action<JsonData> callback)
    {
        // isDouble picks the XunLian constants: true sends type "1", false sends "0".
        new WebRequest(
            "userStrengthenCard", string.Empty, callback,
        "params", cardList,
        "type", isDouble ? XunLian_UseItem : XunLian_NoUseItem);
    }

    /// <summary>
    /// 获取推荐好友列表
    /// </summary>
    /// <returns></returns>
    public static void InviteFriend(Action<JsonData> callback)
    {
        // This overload has no user ID and fetches the recommended list; the other overload sends
        // an invitation.
        new WebRequest("userFriends", "friendHelpList", callback);
    }

    /// <summary>
    /// 邀请好友  有修改
    /// </summary>
    public static void InviteFriend(int UserID, Action<JsonData> callback)
    {
        // Overload of InviteFriend that sends the user ID under "UserID" to the invite method.
        new WebRequest("userFriends", "friendInvite", callback, "UserID", UserID.ToString());
    }

    /// <summary>
    /// 领取图鉴大礼包
    /// </summary>
    public static void GetAwardForCollectCard(int photoInfoID, Action btn_afterFinish, Action <JsonData> callback)
    {
        // Only the photo info ID goes into the request; the callback gets the raw reply.
        new WebRequest("award", "awardIiiustrations", callback, "Params", photoInfoID.ToString());
    }

    /// <summary>
    /// 挑战好友.
    /// </summary>
    /// <returns></returns>
    public static void FightPerson(int PersonID, Action <JsonData> callback)
    {
        // The opponent ID goes under "Params".
        new WebRequest("arena", "arenaAttack", callback, "Params", PersonID.ToString());
    }

    /// <summary>
    /// 发送武将合成 有修改
    /// </summary>
    /// <param name="msg"></param>
    public static void JueXingCard(string msg, int IsUseLiufundan, Action <JsonData> callback)
    {
        // The int flag is sent as its decimal string under "type", along with the card combination
        // string.
        new WebRequest("userComposeCard", string.Empty, callback, "CombinationCards", msg, "type", IsUseLiufundan.ToString());
    }


    /// <summary>
    /// 敬酒朋友共渡难关加血
    /// </summary>
    public static void Jingjiu(int friendID, Action <JsonData> callback)
    {
        // Sends a single friend ID; YiJianJingJiu uses the same method with type "all".
        new WebRequest("userFriends", "toast", callback, "friendID", friendID.ToString());
    }

    /// <summary>
    /// Same request as CreateInviteFriendsList and HaoYouGuanLiPage, except this one is returned to
    /// the caller.
    /// </summary>
    public static WebRequest CreateFriendList(Action<JsonData> callback)
    {
        return new WebRequest("userFriends", "userFriendsList", callback, "getFriendsListData", string.Empty);
    }

    /// <summary>
    /// 获取邀请好友功能列表
    /// </summary>
    /// <returns></returns>
    public static void GetInviteFriendList(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("userFriends", "showRecommendFriends", callback);
    }

    /// <summary>
    /// 接受好友请求
    /// </summary>
    /// <returns></returns>
    public static void AcceptFriendApply(Action <JsonData> callback, int playerId)
    {
        // Shares the server method with JuJueFriend; "JieShoutype" is "Accept" here and "Refuse"
        // there.
        new WebRequest("userFriends", "friendAcceptOrRefuse", callback, "friendID", playerId.ToString(), "JieShoutype", "Accept");
    }

    /// <summary>
    /// 接取日常任务
    /// </summary>
    public static void AcceptDailyTaskRequest(int iTaskID, Action<JsonData> callback)
    {
        // The task ID goes under lowercase "params".
        new WebRequest("DailyTask", "acceptTask", callback, "params", iTaskID.ToString());
    }

    /// <summary>
    /// 完成日常任务
    /// </summary>
    /// <returns></returns>
    public static void FinishedDailyTask(int iTaskID, Action <JsonData> callback)
    {
        // Same parameter shape as AcceptDailyTaskRequest with method "finishTask".
        new WebRequest("DailyTask", "finishTask", callback, "params", iTaskID.ToString());
    }

    /// <summary>
    /// 隨機名稱
    /// </summary>
    public static void GetRandomName(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("Renamed", "getRandName", callback);
    }

    /// <summary>
    /// 获取各类排行榜
    /// </summary>
    /// <returns></returns>
    public static void GetRankList(string[] methodType, int idx, Action <JsonData> callback)
    {
        // The method name is chosen by index, so idx must be a valid position in a non-null
        // methodType, or indexing throws before any request is made.
        new WebRequest("RankingList", methodType[idx],callback);
    }

    /// <summary>
    /// 获取消息中的礼物
    /// </summary>
    /// <returns></returns>
    public static void GetCardFromMSG(int msgGiftID, Action <JsonData> callback)
    {
        // Identical request to GetGiftFromMsg.
        new WebRequest("award", "awardMessageGift", callback, "GiftID", msgGiftID.ToString());
    }

    /// <summary>
    /// 好友敬酒
    /// </summary>
    /// <returns></returns>
    public static void JingjiuBuffer(int toastBuffID, Action<JsonData> callback)
    {
        // The buff ID goes under "Params".
        new WebRequest(
            "userFriendBuff", "useToast", callback, "Params",toastBuffID.ToString() 
            );
    }

    /// <summary>
    /// 好友敬酒 - 再次敬酒 - cancelToast web比对
    /// </summary>
    public static void CanelJingjiuBuff(int totastBufferID, Action<JsonData> callback)
    {
        // Same as JingjiuBuffer but with method "cancelToast".
        new WebRequest(
            "userFriendBuff", "cancelToast",callback, "Params", totastBufferID.ToString()
            );
    }

    /// <summary>
    /// 兑换武将
    /// </summary>
    public static void DuihuanWujiangUseWuhun(int cardID, Action<JsonData> callback)
    {
        // The card ID is sent under an empty name.
        new WebRequest("userItem", "useCardShred", callback, string.Empty, cardID.ToString());
    }

    /// <summary>
    /// 武将签散确认 与服务器端完成修改  已移入 userSellcards Index方法 webedit C#修改
    /// </summary>
    /// <returns></returns>
    public static void QiansanWujiang(string SendParams, Action <JsonData> callback)
    {
        // Module only; the selected cards string goes under "SelectedCards".
        new WebRequest("userSellCards", string.Empty, callback, "SelectedCards", SendParams);
    }

    /// <summary>
    /// 确认卖装备
    /// </summary>
    public static void QuShouZhuangBei(string equipsID, Action<JsonData> callback)
    {
        // The equipment IDs are one string from the caller under "SelectedEquips".
        new WebRequest(
            "userEquip", "equipSale", callback,
            "SelectedEquips", equipsID
            );
    }

    /// <summary>
    /// 功勋请求技能学习 1ID 2upgrade
    /// </summary>
    public static void UpSkillByExploit(int _talentID, Action<JsonData> callback)
    {
        // The talent ID goes under the name spelled "paramas"; ShengJiTalent builds the same
        // request.
        new WebRequest("userTalent", string.Empty, callback, "paramas", _talentID.ToString());
    }
    
    /// <summary>
    /// 跳转竞技场界面
    /// </summary>
    public static void ArenaPage(Action<JsonData> callback)
    {
        // Sends "Params" with an empty value.
        new WebRequest("arena", string.Empty, callback, "Params", string.Empty);
    }

    //跳转至单挑排行界面
    public static void ChallengeBossRank(Action<JsonData> callback)
    {
        // "params" is fixed to "1".
        new WebRequest("arena","arenaTop", callback, "params", "1");
    }

    /// <summary>
    /// 发送斩敌Boss每日排行
    /// </summary>
    public static void DailyChallengeRank(Action<JsonData> callback)
    {
        // Same request as DailyRank and BossDailyRank.
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback, string.Empty, string.Empty);
    }

    //删除好友
    public static void DeleteFriend(int UserID, Action<JsonData> callback)
    {
        // The user ID goes as an int string; DeleteSelectedOneFriend sends the same name with a
        // caller string.
        new WebRequest("userFriends", "friendDelete",callback, "UserID", UserID.ToString());
    }

    /// <summary>
    /// 查看其他玩家
    /// </summary>
    public static void Qiecuo(int FriendID, Action <JsonData> callback)
    {
        // The friend ID goes under "fid".
        new WebRequest(
            "userFriends", "friendNotes",callback, "fid", FriendID.ToString());
    }

    /// <summary>
    /// 通过名字查找玩家
    /// </summary>
    public static void SearchPlayerByName(string name, Action <JsonData> callback)
    {
        // The name is sent as given under "friendName".
        new WebRequest("userFriends", "friendSearch", callback, "friendName", name);
    }

    /// <summary>
    /// platform is fixed to "android" here, while login reads it from SerializeGameData.
    /// </summary>
    public static void RegisterAccount(string Username, string Nickname, string Password,
        string Email, Action<JsonData> callback)
    {
        string platform = "android";
        new WebRequest("newUserRegister", string.Empty, callback,
                     "platform", platform,
                     "UserName", Username,
                     "NickName", Nickname,
                     "PassWord", Password,
                     "Email", Email);
    }
    /// <summary>
    /// 快速注册账号（百度）
    /// </summary>
    /// <returns></returns>
    public static void QucikRegisterGame(Action<JsonData> callback)
    {
        // The platform value is sent under an empty name, not under "platform".
        string platform = "android";
        new WebRequest("newUserRegister", string.Empty, callback, string.Empty, platform);
    }

    public static void QucikRegisterCmccGame(Action<JsonData> callback)
    {
        // Sends every account field empty and adds platformType "Cmcc".
        string platform = "android";
        new WebRequest("newUserRegister", string.Empty, callback,
                "platform", platform,
                  "UserName", string.Empty,
                  "NickName", string.Empty,
                  "PassWord", string.Empty,
                  "Email", string.Empty,
                  "platformType", "Cmcc"
            );
    }

    /// <summary>
    /// 修改名字
    /// </summary>
    public static void ChangeName(string sendStr, Action<JsonData> callback)
    {
        // The new nickname is sent as given.
        new WebRequest(
            "Renamed", "renamed", callback,
            "Nickname", sendStr
            );
    }

    /// <summary>
    /// 技能升级
    /// </summary>
    public static void CardSkillUpgrade(int CardID, TreasureType costType, Action <JsonData> callback)
    {
        // costType is sent as its number, so TreasureType.YuanBao sends upgradeType "2".
        new WebRequest(
            "cardSkill", "skillUpgrade", callback,
            "cardID", CardID.ToString(),
            "upgradeType", ((int)costType).ToString()
            );
    }

    /// <summary>
    /// 获取讨伐玩家列表
    /// </summary>
    public static void TaofaPlayerList(Action<JsonData> callback)
    {
        // GrabType is fixed to "pingLuan".
        new WebRequest("userFighting", "showFightingUser", callback, "GrabType", "pingLuan");
    }

    /// <summary>
    /// 获取新手讨伐玩家列表
    /// </summary>
    public static void NewGuideTaofaPlayerList(Action<JsonData> callback)
    {
        // Same parameters as TaofaPlayerList but in the "Guide" module.
        new WebRequest("Guide", "getFightUser", callback, "GrabType", "pingLuan");
    }

    /// <summary>
    /// 新手礼包 - 获取通用奖励
    /// </summary>
    /// <returns></returns>
    public static void NoviceAwardDid(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("award", "awardNovicePacks", callback);
    }

    /// <summary>
    /// 风景模块开启方法   已经移入到其他协议--取消
    /// </summary>
    public static void NewGuideOpen(GuidePage.GuideType guidType, Action<JsonData> callback)
    {
        // The guide type is cast to int, so its number goes under "moduleID".
        new WebRequest("Guide",string.Empty, callback, "moduleID", ((int)guidType).ToString());
    }

    /// <summary>
    /// 每日必做重置（背包显示及挑战次数）
    /// </summary>
    public static void DailyReset()
    {
        // Passes a null callback, so nothing in this class handles the reply.
        new WebRequest("dailyreset",string.Empty, null);
    }

    /// <summary>
    /// 竞技场战功增加
    /// </summary>
    public static void JingJiChangReset()
    {
        // Also passes a null callback; "Params" is sent empty.
        new WebRequest("userMessage","sendRankMessage", null, "Params", string.Empty);
    }

    /// <summary>
    /// 每日签到
    /// </summary>
    public static void MeiRiQianDao(Action<JsonData> callback)
    {
        // One pair with empty name and empty value.
        new WebRequest("award", "getActivityLoginAward", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 连击BOSS
    /// </summary>
    public static void LianJiBoss(int attackTimes, Action<JsonData> callback)
    {
        // The attack count goes under "AttackTimes".
        new WebRequest("BossAttack", "myAttack", callback, "AttackTimes", attackTimes.ToString());
    }

    /// <summary>
    /// 更新聊天
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public static WebRequest UpdateLiaoTian(int time, Action <JsonData> callback)
    {
        // Returned so the caller can keep it; the time value is sent under "Time".
        return new WebRequest(
            "Chat", "getChatData",callback, "Time", time.ToString()
            );
    }

    /// <summary>
    /// 更新聊天 工会频道信息
    /// </summary>
    public static WebRequest UpdateUnionLiaoTian(int unionID, int time, Action <JsonData> callback)
    {
        // Like UpdateLiaoTian but for the union channel, with the union ID passed in.
        return new WebRequest("Chat", "getChatUnionData", callback,
            "UnionId", unionID.ToString(),
            "Time", (time).ToString()
            );
    }

    /// <summary>
    /// 学习技能
    /// </summary>
    public static void XueXiSkill(int oneCardID, Action<JsonData> callback)
    {
        // Only the card ID is sent.
        new WebRequest(
            "cardSkill", "learnSkill", callback, "cardID", oneCardID.ToString()
            );
    }

    /// <summary>
    /// 开宝箱
    /// </summary>
    public static void OpenBaoXiang(int userID, int itemID, int num, Action <JsonData> callback)
    {
        // Same useItem shape as ItemShiyongBtn, with item, count and user all supplied by the
        // caller.
        new WebRequest("userItem", "useItem", callback,
            "ID", itemID.ToString(),
            "Num", num.ToString(),
            "player", "user",
            "UserID", userID.ToString());
    }

    /// <summary>
    /// 新手首抽武将  
    /// </summary>
    public static void NewGuideZhaoMu(Action<JsonData> callback)
    {
        // The draw count is NUM.Ten cast to int, so "num" is "10".
        new WebRequest("pumpingCard", "guidePumpingCard", callback, "num", ((int)NUM.Ten).ToString());
    }

    /// <summary>
    /// Module and method both come from the caller; only the stage index is added, and the request
    /// is returned.
    /// </summary>
    public static WebRequest GuideFirstChuangGuan(string param1, string param2, int stageID, Action<JsonData> callback)
    {
        return new WebRequest(param1, param2, callback, "stageIndex", stageID.ToString()
            );
    }

    /// <summary>
    /// 获取好友动态
    /// </summary>
    public static void HaoYouDengDaiList(Action<JsonData> callback)
    {
        // Same request as HaoYouWaitingProcessList.
        new WebRequest("userFriends", "friendsWaitingList", callback, "getFriendsDynamicData", string.Empty);
    }

    /// <summary>
    /// 放弃日常任务
    /// </summary>
    public static void GiveUpTask(int iTaskID, Action<JsonData> callback)
    {
        // The task ID goes under lowercase "params".
        new WebRequest("DailyTask", "abandonTask", callback, "params", iTaskID.ToString());
    }

    /// <summary>
    /// 显示战斗信息
    /// </summary>
    public static void MsgBattleList(int MsgBattle, Action< JsonData> callback)
    {
        // The int is sent under "isEnter"; the player and system message methods use the same key.
        new WebRequest("userMessage", "battleMessage", callback, "isEnter", MsgBattle.ToString());
    }

    /// <summary>
    /// 消息--显示玩家间互动信息
    /// </summary>
    public static void MsgPlayerList(int MsgPlayer, Action< JsonData> callback)
    {
        // Same key as MsgBattleList with method "playerMessage".
        new WebRequest("userMessage", "playerMessage", callback, "isEnter", MsgPlayer.ToString());
    }

    /// <summary>
    /// 消息--显示系统信息
    /// </summary>
    public static void MsgSystemList(int MsgSystem, Action< JsonData> callback)
    {
        // Same key as MsgBattleList with method "systemMessage".
        new WebRequest("userMessage", "systemMessage", callback, "isEnter", MsgSystem.ToString());

    }

    /// <summary>
    /// 获取Boss赛季玩家上传
    /// </summary>
    public static void BossDailyRank(Action<JsonData> callback)
    {
        // Same request as DailyRank and DailyChallengeRank.
        new WebRequest("BossSeasonRank", "BossEveryDayRank", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 竞技场记录
    /// </summary>
    public static void BattleHistory(Action<JsonData> callback)
    {
        // "Params" is sent empty.
        new WebRequest("arena", "getArenaHistory", callback, "Params", string.Empty);
    }

    /// <summary>
    /// #微博分享 订阅方法
    /// </summary>
    public static void BindWeiBo(string name, string uid, Action<JsonData> callback)
    {
        // Name and uid strings are sent as given.
        new WebRequest("sns", "bindSinaweibo", callback, "name", name, "uid", uid);
    }

    /// <summary>
    /// 解除绑定微博
    /// </summary>
    public static void UnBindWerBo(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("sns", "unbind", callback);
    }

    /// <summary>
    /// 分享奖励   目前分享方式 webedit C# 武将成就--chouka  工会战--juexing 官方认证--bangdingweibo 成长助力--jinsheng 讨伐玩家--junling
    /// 提升全明星成员--shengji  8.22 改为退居二线 tili
    /// 此处如果改动了，需要和mySql一些修改
    /// </summary>
    public static void WeiBoReward(WeiBoRewardType type, Action<JsonData> callback)
    {
        // The enum member name is the server method: WeiBoRewardType.tili requests "sns" with
        // method "tili".
        new WebRequest("sns", type.ToString(), callback);
    }

    /// <summary>
    /// Facebook分享
    /// </summary>
    public static void FaceBookShare(Action<JsonData> callback)
    {
        // One pair with empty name and empty value.
        new WebRequest(
            "Activity", "facebookShare", callback, string.Empty, string.Empty
            );
    }

    /// <summary>
    /// 讨伐玩家自动补充军令  前提是开启了-YiKeTaoFa
    /// </summary>
    public static void AutoUseXingJunLing(int UserID, int DaojuID, Action<JsonData> callback)
    {
        new WebRequest(
            "userItem", "useItem", callback,
            "ID", (5).ToString(),
            "Num", (1).ToString(),
            "player", "user",
            "UserID", GameDataMng.UserInfo.ID.ToString());
    }

    /// <summary>
    /// 放弃挑战Boss  call 此方法应该在回合结束md5组成之后拼接到xmlstring后边即可  webedit 
    /// </summary>
    public static void CheJun(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest(
            "BossAttack", "abandonChallenge", callback
            );
    }

    /// <summary>
    /// 消息--显示好友信息
    /// </summary>
    public static void HaoYouWaitingProcessList(Action<JsonData> callback)
    {
        // Same request as HaoYouDengDaiList.
        new WebRequest("userFriends", "friendsWaitingList", callback,"getFriendsDynamicData", string.Empty);
    }

    /// <summary>
    /// 呼叫好友援助  
    /// </summary>
    public static void LeiguFriendChoose(string FriendID, Action<JsonData> OnGongjiCallback2)
    {
        // The lambda calls OnGongjiCallback2 without a null check, so a null argument throws when
        // the reply arrives.
        new WebRequest("BossAttack", "friendAttack",
            (msg) =>
            {
                OnGongjiCallback2(msg);
            }, "chooseFriends", FriendID);
    }

    /// <summary>
    /// 升级技能
    /// </summary>
    public static void ShengJiTalent(int talentID, Action<JsonData> callback)
    {
        // Same request as UpUpSkillByExploit would build: the talent ID goes under "paramas".
        new WebRequest("userTalent", string.Empty, callback, "paramas", talentID.ToString());
    }

    /// <summary>
    /// 请求公告频道
    /// </summary>
    public static void OpenGongGaoCon(Action<JsonData> callback)
    {
        // Same module and method as UpdateLiaoTian, but "0" is sent under an empty name instead of
        // "Time".
        new WebRequest("Chat", "getChatData", callback, string.Empty, "0");
    }

    /// <summary>
    /// 绑定邀请码
    /// </summary>
    public static void BindInviteCode(string inviteCode, Action<JsonData> callback)
    {
        // Same request as YaoQingMaSendFor.
        new WebRequest("InviteCode", "inviteCodeBind", callback, "inviteCode", inviteCode);
    }

    /// <summary>
    /// 技能倒数
    /// </summary>
    public static void DaoJuCollingShiYong(Action<JsonData> callback)
    {
        // "params" is fixed to "arena".
        new WebRequest("coolingTime", string.Empty, callback, "params", "arena");
    }

    /// <summary>
    /// 邀请好友列表
    /// </summary>
    public static void CreateInviteFriendsList(Action<JsonData> callback)
    {
        // Same request as CreateFriendList and HaoYouGuanLiPage, not returned.
        new WebRequest("userFriends", "userFriendsList", callback, "getFriendsListData", string.Empty);
    }

    /// <summary>
    /// 好友列表
    /// </summary>
    /// <returns></returns>
    public static void HaoYouGuanLiPage(Action<JsonData> callback)
    {
        // Same request as CreateFriendList, not returned.
        new WebRequest("userFriends", "userFriendsList", callback, "getFriendsListData", string.Empty);
    }

    /// <summary>
    /// 删除SelectedOne FriendList
    /// </summary>
    public static void DeleteSelectedOneFriend(string txtSelected, Action<JsonData> callback)
    {
        // Same method and key as DeleteFriend, but the ID is a string from the caller.
        new WebRequest(
            "userFriends", "friendDelete", callback, "UserID", txtSelected
            );
    }

    /// <summary>
    /// 一剑敬酒
    /// </summary>
    public static void YiJianJingJiu(string str, Action<JsonData> callback)
    {
        // Same method as Jingjiu with "type" set to "all"; the friend ID string is sent as given.
        new WebRequest(
            "userFriends", "toast", callback,
            "friendID", str,
            "type", "all"
            );
    }

    /// <summary>
    /// 发送邀请码
    /// </summary>
    public static void YaoQingMaSendFor(string inputString, Action<JsonData> callback)
    {
        new WebRequest(
            "InviteCode", "inviteCodeBind", callback, "inviteCode", inputString
            );
    }

    /// <summary>
    /// 赠送好友
    /// </summary>
    public static void GiftToFriend(int FreindID, string GiftSelectedCardList, Action<JsonData> callback)
    {
        // The friend ID and selected cards string are sent under "FriendID" and "Cards".
        new WebRequest("userFriends", "present", callback,
            "FriendID", FreindID.ToString(),
            "Cards", GiftSelectedCardList
            );
    }

    /// <summary>
    /// 拒绝好友申请
    /// </summary>
    public static void JuJueFriend(int UserID, Action<JsonData> callback)
    {
        // "JieShoutype" is "Refuse"; AcceptFriendApply sends "Accept" to the same method.
        new WebRequest("userFriends", "friendAcceptOrRefuse", callback,
            "friendID", UserID.ToString(),
            "JieShoutype", "Refuse"
            );
    }

    /// <summary>
    /// 获取BossDayAward每日--Boss排行
    /// </summary>
    public static void HuoDeBossDayAward(Action<JsonData> callback)
    {
        // Same request as GetDailyAward.
        new WebRequest("award", "getBossDayAward", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 获取BossSeasonAward赛季--Boss排行
    /// </summary>
    public static void GetBossSeasonAward(Action <JsonData> callback)
    {
        // Same request as GetBossSeasonList.
        new WebRequest("award", "getBossSeasonAward", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 每日--返回赛季排行信息
    /// </summary>
    public static void GetBossSeasonList(Action<JsonData> callback)
    {
        // Same request as GetBossSeasonAward.
        new WebRequest("award", "getBossSeasonAward", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 每日排名
    /// </summary>
    public static void DailyPaiMing(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("BossSeasonRank", "BossYesterdayRank", callback);
    }
    
    //获取客户端更新包地址
    public static void GetRevisionUrl(int clientVer, Action<JsonData> callback)
    {
        // The client version number goes under "clientVer" in the "logIn" module.
        new WebRequest("logIn", "getRevisionUrl", callback, "clientVer", clientVer.ToString());
    }
    
    //检测一个塔是否满足条件
    public static void CheckTower(int towerID, Action<JsonData> callback)
    {
        // The tower ID goes under the name written as "tower id", which contains a space.
        new WebRequest("BossMap", "checkTower", callback, "tower id", towerID.ToString());
    }

    #region New Yuan Dan May
    /// <summary>
    /// 获取奖励跳转信息
    /// </summary>
    public static void GetRewardState(Action<JsonData> callback, string needDuiHuanConfig = "0")
    {
        // needDuiHuanConfig defaults to "0" and is sent under an empty name.
        new WebRequest("TaskNovice", "showRewardState", callback, string.Empty, needDuiHuanConfig);
    }

    /// <summary>
    /// 获取灵将信息
    /// </summary>
    /// <param name="callback"></param>
    public static void GetLingJiangData(Action<JsonData> callback)
    {
        // One pair with empty name and empty value.
        new WebRequest("TaskNovice", "showJiangli", callback, string.Empty, string.Empty);
    }

    /// <summary>
    /// 领取灵将
    /// </summary>
    /// <param name="level"></param>
    /// <param name="callback"></param>
    public static void AwardJiangli(int level, Action<JsonData> callback)
    {
        // The level goes under "level".
        new WebRequest("TaskNovice", "awardJiangli", callback, "level", level.ToString());
    }

    /// <summary>
    /// 获取密诏信息
    /// </summary>
    /// <param name="callback"></param>
    public static void GetMizhaoData(Action <JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("TaskNovice", "showMizhao", callback);
    }

    /// <summary>
    /// 领取密诏
    /// </summary>
    /// <param name="level"></param>
    /// <param name="type"></param>
    /// <param name="callback"></param>
    public static void AwardMizhao(int level, string type, Action<JsonData> callback)
    {
        // The level number and type string are sent as given.
        new WebRequest("TaskNovice", "awardMizhao", callback, "level", level.ToString(), "type", type);
    }

    /// <summary>
    /// 领取签到信息
    /// </summary>
    /// <param name="callback"></param>
    public static void GetQiandaoData(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("TaskNovice", "showQiandao", callback);
    }

    /// <summary>
    /// 领取签到
    /// </summary>
    /// <param name="stage"></param>
    /// <param name="day"></param>
    /// <param name="callback"></param>
    public static void AwardQiandao(int stage, int day, Action<JsonData> callback)
    {
        // Stage and day are sent as decimal strings.
        new WebRequest("TaskNovice", "awardQiandao", callback, "stage", stage.ToString(), "day", day.ToString());
    }

    /// <summary>
    /// 膜拜财神
    /// </summary>
    /// <param name="callback"></param>
    public static void GetCaiShenData(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("TaskNovice", "showCaishen", callback);
    }

    /// <summary>
    /// 领取财神
    /// </summary>
    /// <param name="callback"></param>
    public static void AwardCaiShen(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("TaskNovice", "awardCaishen", callback);
    }

    /// <summary>
    /// 玩家知悉活动
    /// </summary>
    /// <param name="callback"></param>
    public static void ActivityIknow(int activityID, Action<JsonData> callback)
    {
        // The activity ID goes under "activityID".
        new WebRequest("Activity", "activityIknow", callback, "activityID", activityID.ToString());
    }
    #endregion

    /// <summary>
    /// 装备洗练确认
    /// </summary>
    /// <param name="equipID"></param>
    /// <param name="callback"></param>
    public static void XiLian(Action<JsonData> callback, int equipID, int type, int times = 1)
    {
        // times defaults to 1; the equipment ID, type and times are all sent as decimal strings.
        new WebRequest("userEquip", "equipXilian", callback, "EquipID", equipID.ToString(), "Type", type.ToString(), "Times", times.ToString());
    }

    /// <summary>
    /// 装备洗练最终确认
    /// </summary>
    /// <param name="equipId"></param>
    /// <param name="confirm"></param>
    /// <param name="callback"></param>
    public static void XiLianConfirm(int equipId, int confirm, Action<JsonData> callback)
    {
        // confirm is sent as its number under "Confirm".
        new WebRequest("userEquip", "equipXilianConfirm", callback, "EquipID", equipId.ToString(), "Confirm", confirm.ToString());
    }

    /// <summary>
    /// 守护
    /// </summary>
    /// <param name="callback"></param>
    public static void BaoHu_ShouHu(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("ProtectAct", "WoLongQianDao", callback);
    }

    /// <summary>
    /// 攻击
    /// </summary>
    /// <param name="callback"></param>
    public static void BaoHu_GongJi(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("ProtectAct", "WoLongAttack", callback);
    }

    /// <summary>
    /// 领奖
    /// </summary>
    /// <param name="callback"></param>
    public static void BaoHu_LingJiang(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("ProtectAct", "WoLongLingQuReward", callback);
    }

    /// <summary>
    /// 炼化武将
    /// </summary>
    /// <param name="cardId"></param>
    /// <param name="callback"></param>
    public static void LianHuaWuJiang(int cardId, Action<JsonData> callback)
    {
        // The card ID goes under "userCard_id".
        new WebRequest("Furnace", "card", callback, "userCard_id", cardId.ToString());
    }

    /// <summary>
    /// 炼化装备
    /// </summary>
    /// <param name="equipId"></param>
    public static void LianHuaEquip(int equipId, Action<JsonData> callback)
    {
        // The equipment ID goes under the same "userCard_id" name that LianHuaWuJiang uses.
        new WebRequest("Furnace", "equip", callback, "userCard_id", equipId.ToString());
    }

    /// <summary>
    /// 查看商店并刷新
    /// </summary>
    /// <param name="callback"></param>
    public static void GetMysticalShopGoods(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("MysticalShop", "getGoods", callback);
    }

    /// <summary>
    /// 刷新商店商品
    /// </summary>
    /// <param name="callback"></param>
    public static void RefleshMysticalShopGoods(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("MysticalShop", "refreshGoods", callback);
    }

    /// <summary>
    /// 购买商店物品
    /// </summary>
    /// <param name="goodId"></param>
    /// <param name="callback"></param>
    public static void BuyMysticalShopGood(int goodId, Action<JsonData> callback)
    {
        // The goods ID goes under "good_id".
        new WebRequest("MysticalShop", "buyGood", callback, "good_id", goodId.ToString());
    }

    /// <summary>
    /// 赠送武将玩家上传
    /// </summary>
    /// <returns></returns>
    public static void GiftGeneral(int itemID, int cardID, Action<JsonData> callback)
    {
        // Item ID and card ID are sent as decimal strings.
        new WebRequest("userCard", "sendGift", callback, "itemID", itemID.ToString(), "cardID", cardID.ToString());
    }

    /// <summary>
    /// 卡牌上锁状态发送
    /// </summary>
    /// <param name="cardID"></param>
    /// <param name="lockState"></param>
    /// <param name="callback"></param>
    public static void cardLock(int cardID, int lockState, Action<JsonData> callback)
    {
        // lockState is sent as its number, along with the card ID.
        new WebRequest("userCard", "cardLock", callback, "cardID", cardID.ToString(), "lockState", lockState.ToString());
    }
    /// <summary>
    /// 装备上锁
    /// </summary>
    /// <param name="cardID"></param>
    /// <param name="lockState"></param>
    /// <param name="callback"></param>
    public static void equipLock(int cardID, int lockState, Action<JsonData> callback)
    {
        // The equipment ID is sent under the name "cardID", with lockState as its number.
        new WebRequest("userEquip", "equipLock", callback, "cardID", cardID.ToString(), "lockState", lockState.ToString());
    }

    /// <summary>
    /// 领取Vip礼包
    /// </summary>
    /// <param name="callback"></param>
    public static void awardVipGift(Action<JsonData> callback)
    {
        // No parameters; the callback gets the raw reply.
        new WebRequest("TaskNovice", "awardVipGift", callback);
    }
}
