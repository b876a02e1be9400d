/*
 * Runs a step-by-step tutorial overlay. Static entry points decide whether a guide step should
 * appear, then spawn a GuidePage that dims the screen except around a target button or rectangle
 * and shows a text bubble and an arrow. The current step is an integer kept in the user settings
 * under "Guide" and shared by every call. Steps whose value is a multiple of 100 open a sequence
 * and are first reported through WebRequestHelper.NewGuideOpen, and the page appears in that
 * callback. Dismissing a step sets a per-step flag and stores the next number, clears isGuiding at
 * end markers, runs the finish callback and destroys the page.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

public class GuidePage : MyPanelBase {

    /// <summary>
    /// Player levels tested by guideStageLevel and, for 5 to 7, also by guideGoMainPage; each is
    /// matched by exact equality, so a player above the level does not match.
    /// </summary>
    public const int kChuangGuanLevel = 2; //魏创建于第2关之后
    public const int kOpenMenuLevel = 3; //菜单栏要增加一个招募Tab，需要在第3关之后开启
    public const int kGuideRewardPageLv5 = 5; //5级开放的界面
    public const int kGuideRewardPageLv6 = 6; //6级开放的界面
    public const int kGuideRewardPageLv7 = 7; //7级开放的界面

    /// <summary>
    /// Set true in Start whenever a page opens, and cleared by reset or when a dismissal leaves
    /// CurGuideType on an end marker; CheckGuide shows steps that are not multiples of 100 only
    /// while this is true.
    /// </summary>
    public static bool isGuiding = false;
	/// <summary>
	/// Set only when the Zhanli step is shown; while true, the first tap on any of the four dim
	/// strips around the button dismisses the step and clears it.
	/// </summary>
	public static bool isFullScreenInput = false;

    /// <summary>
    /// Darkness of the dim strips; kept as a field because GaoLiangTwoRect runs later through
    /// Invoke and reads it then.
    /// </summary>
    private float Alpha;
    /// <summary>
    /// Step shown by this instance; its member name is also the key for the "GT_" text lookup and
    /// for the clicked flag written on dismissal.
    /// </summary>
    private GuideType guidType;
    private UIButton button;
    private Action finishAction;
    /// <summary>
    /// Parsed step configuration, left null when the step has no text entry; GaoLiangTwoRect reads
    /// rect and rect2 from it.
    /// </summary>
    private OneGuideInfo info;

    /// <summary>
    /// The numeric values drive the flow. A value with value % 100 == 0 (e.g. 300) starts a
    /// sequence, and the steps that follow it are consecutive numbers (301, 302…) reached by
    /// NextGuideType's +1. Member names are used through ToString as settings and text keys, so
    /// renaming a member changes those keys.
    /// </summary>
    public enum GuideType : int {
        /// <summary>
        /// Same value that the CurGuideType getter falls back to and that reset writes.
        /// </summary>
        NoGuide = -999,  
        /// <summary>
        /// Values -99 to -71 are never divisible by 100 (C# remainder of -99 is -99), so CheckGuide
        /// shows them only while isGuiding and CurGuideType matches.
        /// </summary>
        ZhangJie2 = -99,
        ZhangJie3   = -98,
        ZhangJie4   = -97,
        ZhangJie5   = -96,
        ZhangJie6   = -95,
        ZhangJie7   = -94,
        ZhangJie8   = -93,
        ZhangJie9   = -92,
        ZhangJie10  = -91,
        ZhangJie11  = -90,
        ZhangJie12  = -89,
        ZhangJie13  = -88,
        ZhangJie14  = -87,
        ZhangJie15  = -86,
        ZhangJie16  = -85,
        ZhangJie17  = -84,
        ZhangJie18  = -83,
        ZhangJie19  = -82,
        ZhangJie20  = -81,
        ZhangJie21  = -80,
        ZhangJie22  = -79,
        ZhangJie23  = -78,
        ZhangJie24  = -77,
        ZhangJie25  = -76,
        ZhangJie26  = -75,
        ZhangJie27  = -74,
        ZhangJie28  = -73,
        ZhangJie29  = -72,
        ZhangJie30  = -71,

        ZhuYe_HuanYing = 0,        
        /// <summary>
        /// SetGuideDisable compares CurGuideType against this and the other end markers, many of
        /// them written there as raw numbers.
        /// </summary>
        GuideStep0_End = 1,         // U2: 整个前期新手教学结束

        Zhang_Jie = 1000,			// U2: 游佷过程中出现的引导,可点击“跳过”结束关卡,必须使用的
        ZhuYe_ZhaoMu = 1001,		// U2: 游戏不再提供软免(只有购买),部分游戏玩法强制玩家去点击该按钮
        ZhaoMu_ShiLianZhao = 1002, 	// U2: 不再有软免(只有购买),部分游戏玩法强制玩家去点击该按钮

        ZhuYe_TiShiZhuJiang3 = 1003, // U2: 卡牌不再分类,可以指引玩家去点击该按钮 ；该提示为可跳过的 

        ZhuYe_TiShiZhuJiang = 1004, // U2: 玩家创建队长完成时酌情提示此按钮 ；该提示为可跳过的 
        
        ZhuYe_DiTu = 1005,			// U1: 玩家完成创建势力（魏）完城池建造会指引这个按钮
        RenWu_LieBiao_ZhiXing = 1006,  //U2: 引导玩家点击“任务列表”标签，此引导可跳
        RenWu_LieBiao_ZhiXing2 = 1007, // U2: 引导玩家完成任务，获得免费加成。必须执行引导步
        RenWu_ShengJi = 1008, //U2: 引导玩家队长升级，获得免费的卡牌及宝箱奖励。必须执行引导步骤
        RenWu_LieBiao_ZhiXing3 = 1009, // U2: 引导玩家完成“抽卡”任务，获得免费加成。必须执行引导步骤
        Chuang_Equip2 = 1010,  // U2: 引导玩家进入装备信息界面可强化；必须执行引导骤
		RenWu_HuoDeYinLiang =1011,  // U2: 用于将玩家的银两消耗完，强制玩家升级，学习升级界面操作
        RenWu_LieBiao_ZhiXing4 = 1012, // U2: 引导玩家完成新手意志面板任务，获得免费加成。必须执行引导步
        Renwu_PengDaoKaPai = 1013,// U2: 引导玩家在意志面板完成“碰到卡牌”任务，获得免费加成（卡牌、宝箱），必须执行引导骤
        RenWu_HuoDeWuJiang = 1014, // U2: 引导（非强制）玩家点击“雇佣兵团”按钮，让玩家检查是否领到免费的卡牌。此引导可跳过
        BianDui_ZiDongShengCheng = 1015, // U2: 引导玩家查看自动生成后的阵型，并让玩家点击“重新出战”按钮体验一下战斗视频。此引导必
        Equip_Type = 1016,  // U1: 第一阶段结束；兵甲选择，装备强化界面简介
        WuQi_Select = 1017,  // U1: 玩家兵甲自动匹配成功，强化界面“武器切换”按钮简介
        Equip_Effect = 1018, // U1: 玩家兵甲自动匹配成功，强化界面“装备选择”简介
        Equip_Chuang = 1019, // U1: 玩家进入第3关，兵甲的闪光星强化，点击装备提示强化
        Chang_Boss = 1020, // U1: 玩家循环关卡进入第5关前，提示玩家统计战力和体验战斗
        Chuang_Battle = 1021, // U1: 玩家循环关卡进入第5关，提示玩家何点击体会战斗
        Challenge_1_1_2 = 1022, // U1: 玩家进入第5关，提示攻打方式
        Challenge_1_1_2_One = 1023, // U1: 玩家进入第5关，提示镖师推荐使用
        Challenge_1_1_2_Two = 1024, // U1: 玩家进入第5关，提示羽林侍卫推荐使用
        Challenge_1_1_2_Three = 1025, // U1: 玩家进入第5关，提示弓箭手推荐使用
        Challenge_1_1_2_Boss = 1026, // U1: 玩家进入第5关，提示攻打王虎基座属性相克
        Challenge_1_1_2_Over = 1027, // U1: 玩家进入第5关，体验战斗五队进攻成功退到地图
        GuideConquerStart = 1028, // U1: 玩家进入第5关之前，提醒第4关队长将升级，为本关做准备
        ShengJi = 1029, // U1: 玩家进入第5关之前，提醒批队长升级
        TaoFa_End = 1030, // U1: 玩家完成第5关，提醒批给讨伐任务
        GuideStep1_End = 1031, // U1: 玩家完成第5关
        Huanhui_Zhuye = 1032, // U2: 玩家回退到主城，高亮签到按钮。
        Sign_In_Btn = 1033, // U2: 玩家回退到主城，提示领取签到奖励。
        Sign_In_Empty_3 = 1034, // U2:签到满3次，提示签满3次领取3倍奖励。必
        Sign_In_Empty_2 = 1035, // U2:签到满2次，提示签满2次领取额外奖励。必
        Sign_In = 1036, // U2:签到。必须执行引导步骤。
        Sign_In_ZiDongBianDui = 1037, // U2: 点击自动编队，提示重新出战。必须执行引导步骤。
        Sign_In_End = 1038, // U2: 玩家完成第5关之后，回退返回主城，领取签到奖励。
        Upgrade_OpenBox = 1039,// 提示打开升级宝箱领奖
		Equip_Appear = 1040, //U1: 强化塔选择武器，强化武器
        ZhuYe_Equip = 1041, // U1: 每打完一像关卡，判断主城，如果主城，$Ｉmg
        ZhuYe_TaoFa_AnNiu = 1042, // U1: 第6关之前，提醒玩家部队需要升级
        GuideStep2_End = 1043, // U2: 玩家自定义布阵，提醒导师有加成。之后游戏自动开放第6关

        // 玩家星级
        FiveLevel_Reward = 1044,
        GuideStep3_End = 1045, //引导的结束标志

        // 体力和快捷购体力
         TiLi_BuZuo = 1200,
         GuideStep5_End = 1201, //体力霎  等玩家游玩到5级才开启

        // 开启竞技场
         ZhuYe_JingJiChang = 200, //主城点击竞技场
         JingJiChang_JieShao = 201, //进入竞技场的介绍
         JingJiChang_TuiChu = 202, //点击退出竞技场
         GuideStep6_End = 203, //开启竞技场

        // 开启赤壁战场
        ZhuYe_ChiBi = 300,
        ChiBi_ZhanChang = 301, //战场倒计时
        ChiBi_QianJin = 302, //点击迁营
        TiaoZhan_DiJiangChuXian = 303, // 敌将挑战
        TiaoZhan_TiShi_1 = 304, //提示玩家编辑布阵和战术
        TiaoZhan_TiShi_2 = 305, //这里播放一个视频，让玩家学会如何操作开启赤壁
        GuideStep7_End = 306, //开启赤壁业瘀址

         // 开启攻城略池
         //玩家第一次进入攻城略池讨伐界面时让玩家点击讨伐的按钮
         GongCheng_TaoFa = 500,

         //进入城池的时候让玩家体验城池的战斗
         GongCheng_GongCheng = 501,
         //给玩家介绍城池的属性
         GongCheng_ChengChiInfo1 = 502,
         //给玩家介绍城主的属性和非城主的属性
         GongCheng_ChengChiInfo2 = 503,
         //给玩家介绍超级加速的功能
         GongCheng_ChengChiInfo3 = 504,
         GuideStep8_End = 505, //开启攻城略池

         // 开启坚定洁节
         JianDing_Info1 = 600,
         JianDing_Info2 = 601,
         JianDing_Info3 = 602,
         GuideStep9_End = 603,

         // 开启觉醒兵临
         JueXing_Info1 = 700,
         JueXing_Info2 = 701,
         JueXing_Info3 = 702,
         GuideStep10_End = 703,

        // 十七级（好友[友谊值]功能的解锁）
         Xunlian_Info1 = 1500,
         Xunlian_Info2 = 1501,
        GuideStep15_End = 1502,
        Ronglian_Info1 = 1600,//引导光熙融炼
        Ronglian_Info2 = 1601,
        GuideStep16_End = 1602, //开启洗练玩法  等玩家游玩到17级才开启


        //好友功能介绍引导
         Friend_Page = 1700,
         Friend_InviteBtn = 1701,
        Friend_InviteDesc = 1702,
         GuideStep17_End = 1703, //开启好友功能  等玩家游玩到17级才开启


        //PVP 等玩家游玩到18级才开启
         PVP_Begin = 1800,//开启交锋玩法 
        PVP_Enter = 1801,
        QianJin = 1802, //讲解迁营
         MeetBoss = 1803, //遇到boss
         MengJi = 1804, //boss蒙蔽
         Victory = 1805, //胜负结算
         GuideStep18_End = 1806, //开启交锋玩法  等玩家游玩到18级才开启


        //开启排名玩法  等玩家游玩到20级才开启
         PVP_Rank = 1900,
         GuideStep19_End = 1901,

        //开启军团玩法
        JunTuan = 2100,
         GuideStep21_End = 2101,

        //引导EndLv22

         Max = 2102,             // U2: Max只是引导结束的标记

        BianduiZhanli = 2103,           // U1:编队时一动战力数值会改变
         ZhuYe_QiangHua = 2104,   // 点击我要强化      
         Qiang_Hua = 2105,   // 进入强化界面
        QiangHua_Type_Select = 2106,//强化类型选择
        QiangHua_FuKa_XuanZe = 2107,//选择副卡
        QiangHua_FuKa_QiangHua = 2108,//副卡强化
        QiangHua_Move = 2109,//开启强化工作室跑马灯
        QiangHua_FanHuiZhuYe = 2110,//强化完成返回主界面
        Zhanli = 2111, //战力
        ZhuYe_RenWu = 2112,

        //寻炼玩法
        XunLian_Start = 2200,
        XunLian_SelectMainCard = 2201,
        XunLian_SelectViceCard = 2202,
        XunLian_UseDouble = 2203,
        GuideStep22_End = 2204,//开启寻炼玩法  等玩家游玩到22级才开启



        //三级奖励引导
         Three_Level_Reward = 2300,
        //领取每日任务的奖励
        GuideStep6Lv_End = 2301,

        //金币副本引导
        EnterFreeGold = 2302,
        GetGold = 2303,
        //日常签到引导
        GoDailySign = 2304,
        ClickSign = 2305,
        ClickSignRewardBlank = 2306,
        SignDesc = 2307,

        //优待免费武将引导
        ClickFreeGeneral = 2308,
        FreeGeneralDesc = 2309,
        Free_WuJiang1 = 2310,
        Free_WuJiang2 = 2311,
        Free_WuJiang3 = 2312,
        Meinv = 2313,

        //四级奖励引导
        Three_Level_Task = 2400,   //提示领取每日任务并点击签到
        GuideStep5Lv_End = 2401,


        //领取双倍武将（五级引导）
        GoRewardTwice = 2500,

        //讨伐乡绅（五级引导）
        EnterCottage = 2501,
        ClickVisit = 2502,
        ClickDefeat = 2503,

        GuideStep7Lv_MidEnd = 2504,

        //领取乡绅奖励
        GetCottageReward = 2600,
        ClickCottageRewardBlank = 2601,
        GuideCottageOver = 2602,
        GuideStep7Lv_End = 2603,


        /////////      神秘商店      /////////

        GoRefinePage = 3000,   //到神秘商店界面
        DestBoxDesc = 3001,   //物资箱子的描述
        FunctionPanelDesc = 3002,   //祝福面板的描述
        GuideMysticalShop = 3003,   // 神秘商店的描述
        GuideRefineEnd = 3004,


        /////////     神秘商店END      /////////
        /////////     洗练      /////////


        XiLianDesc = 3100,
        GuideXiLian_End = 3101,

        /////////     洗练END      /////////
        /////////     突破      /////////

        TuPoDesc = 3200,
        GuideTuPo_End = 3201,


        /////////     突破END      /////////

         /////////     羁绊      /////////

        Favor_Enter = 3300,
        Favor_Desc = 3301,
        Favor_GoBack = 3302,
        Favor_RelativeUnion = 3303,
        Favor_End = 3304,

        /////////     羁绊END      /////////
        
    }

    /// <summary>
    /// 获取或者设置当前的引导类型
    /// </summary>
    public static int CurGuideType
    {
        set
        {
            UserSetting.getCurUserSetting().SetInt("Guide", value);
        }

        get
        {
            // Read from the settings on every access with no cache; -999 is the fallback.
            int curType = UserSetting.getCurUserSetting().GetInt("Guide", -999);
            return curType;
        }

    }

    /// <summary>
    /// After this, CheckGuide returns false for every non-start step until a page opens and sets
    /// isGuiding again.
    /// </summary>
    public static void reset()
    {
        isGuiding = false;
        CurGuideType = -999;
    }

    /// <summary>
    /// Sequence starts return true as soon as the server report is sent, and the page appears later
    /// in the callback. A start already recorded in the user's Guide dictionary returns false and
    /// shows nothing. Other steps are shown only while isGuiding and only if they equal
    /// CurGuideType. For example, with CurGuideType 1005, passing ZhuYe_DiTu opens a page, and
    /// passing 1006 returns false.
    /// </summary>
    public static bool CheckGuide(PageBase parent, GuideType guideType, UIButton button = null, Action finishAction = null)
    {

        if (((int)guideType) % 100 == 0)
        {
            if (!GameDataMng.UserInfo.Guide.ContainsKey((int)guideType))
            {
                WebRequestHelper.NewGuideOpen(guideType, delegate(JsonData msg)
                {
                    checkGuide(parent, guideType, button, finishAction);

                });
                return true;
            }

        }
        else
        {
            if (isGuiding)
            {
                return checkGuide(parent, guideType, button, finishAction);
            }
        }

        return false;
    }

    /// <summary>
    /// For a sequence start, CurGuideType is first overwritten with the start id, so the equality
    /// test below always passes for it.
    /// </summary>
    private static bool checkGuide(PageBase parent, GuideType guidType, UIButton button, Action finishAction)
    {
        if (((int)guidType) % 100 == 0)
        {
            CurGuideType = (int)guidType;
        }

        if (CurGuideType == (int)guidType)
        {
            MyDebug.Log(guidType);

			if( (int)GuideType.Zhanli == CurGuideType) {
				isFullScreenInput = true;
			}

            // init runs right after creation, so Start finds guidType, button and finishAction
            // already set; z -500 places the overlay in front of the pages.
            var page = ComUICtrl.CreateComponent<GuidePage>(PagesRoot.instance.transform, new Vector3(0, 0, -500));
            page.init(guidType, button, finishAction);
            return true;
        }

        return false;
    }

    /// <summary>
    /// 章节中或章节外的引导
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="guideType"></param>
    /// <param name="parTranform"></param>
    /// <param name="button"></param>
    /// <param name="finishAction"></param>
    /// <param name="prms"></param>
    /// <returns></returns>
    public static bool GuideZhangJie(PageBase parent, GuideType guideType, Transform parTranform, UIButton button = null, Action finishAction = null, params object[] prms)
    {
        // Unlike CheckGuide, there is no multiple-of-100 or isGuiding test. Any step missing from
        // the Guide dictionary is reported and then shown, whatever CurGuideType holds. Returns
        // false when the step is already recorded.
        if (!GameDataMng.UserInfo.Guide.ContainsKey((int)guideType))
        {
            WebRequestHelper.NewGuideOpen(guideType, delegate(JsonData msg)
            {
                GuideZhangJie2(parent, guideType, parTranform, button, finishAction, prms);

            });
            return true;
        }
        return false;
    }

    /// <summary>
    /// Builds a plain GameObject under the given parent rather than PagesRoot, with identity
    /// rotation, unit scale and z -500, so the overlay sits in front of that parent's content.
    /// CurGuideType is neither checked nor set here.
    /// </summary>
    public static void GuideZhangJie2(PageBase parent, GuideType guidType, Transform parTranform, UIButton button = null, Action finishAction = null, params object[] prms)
    {
		GameObject obj = new GameObject();
		obj.name = typeof(GuidePage).Name;
        obj.transform.parent = parTranform;
        obj.transform.localPosition = new Vector3(0, 0, -500);
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        GuidePage page = obj.AddComponent<GuidePage>();
        page.init(guidType, button, finishAction);
    }

    /// <summary>
    /// Stores only; all visuals are built later in Start.
    /// </summary>
    private void init(GuideType guidType, UIButton button, Action finishAction)
    {
        this.guidType = guidType;
        this.button = button;
        this.finishAction = finishAction;
    }

    public override void Start()
    {
        // The m_started guard keeps a second Start call from building the overlay twice.
        if (m_started) return;
        base.Start();

        isGuiding = true;

        // A missing or empty text entry gives a fully transparent overlay (alpha 0) with no
        // bubble, which still catches taps through createBG.
        string needJson = edStr.Inst.GetStr("GT_" + guidType.ToString());
        if (string.IsNullOrEmpty(needJson))
        {
            Alpha = 0;
            createBG(Alpha, null, button);
        }
        else
        {
            // Replaces the literal "appname" in the JSON with the app name before parsing.
            needJson = needJson.Replace("appname", MLString.GetAppName());

            info = (OneGuideInfo)JsonMapper.ToObject<OneGuideInfo>(needJson);
           
            if(info.isBlack == 1)
            {
                // When isBlack is 1 (the default), a black value near zero means 0.3. For example,
                // black 0 gives 0.3, and black 0.6 stays 0.6. When isBlack is 0 the strips are
                // clear but still catch taps.
                Alpha =  Math.Abs(info.black) < 0.00001f ? 0.3f : info.black;
            }
            else
            {
                Alpha = 0;
            }
            createBG(Alpha, info, button);
            
            // The bubble root's height comes from info.pos, which defaults to 10 when the JSON
            // omits it.
            GameObject talkRoot = ComUICtrl.CreateObj(gameObject, new Vector3(0, info.pos, -10), "InfoRoot");

            if (!string.IsNullOrEmpty(info.text))
            {
                Goblin parentGlobin = Goblin.CreateSimple(talkRoot.transform, new Vector3(0, -29.2448f, -1), "Help/newPlayerGuide");

                // The default or null path uses the image with an explicit Rect of (30, 0, 235,
                // 250); any other path is created without one.
                if ("Help/newPlayerGuide1" == info._path || info._path == null)
                {
                    Goblin.CreateSimple(parentGlobin.transform, new Vector3(-44f, 0f, -1f),
                           "Help/newPlayerGuide1", new Rect(30f, 0f, 235f, 250f));
                }
                else
                {
                    Goblin.CreateSimple(parentGlobin.transform, new Vector3(-44f, 0f, -1f), info._path != null ? info._path : "Help/newPlayerGuide1");
                }

                // Per-language vertical offsets for the text: 7.924927 for EN, 6.6311 for TH,
                // otherwise 6.6782.
                float y = 6.6782f;
                if (GameConfig.Language == LanguageType.EN)
                {
                    y = 7.924927f;
                }
                if (GameConfig.Language == LanguageType.TH)
                {
                    y = 6.6311f;
                }
                SpriteText spText = createText(parentGlobin.gameObject, new Vector3(-21.9794f, y, -2), info.text);

                if(GameConfig.Language == LanguageType.TH) spText.SetLineSpacing(0.72f);
                if(GameConfig.Language == LanguageType.TH) spText.characterSpacing = 1.0f;

                if (GameConfig.Language == LanguageType.VN) spText.SetLineSpacing(0.89f);

                if (info.jixuIcon != 0)
                {
                    // The animation is created with SetGuideDisable passed in as its callback.
                    ComUICtrl.CreateTexturesAnimation(talkRoot.gameObject, new Vector3(55, -47.3f, -1), "Help/jixu", 5, 2, true, string.Empty, SetGuideDisable, false);
                }

                // Only step 0, ZhuYe_HuanYing, slides the bubble in from x -400 over 1.5 seconds.
                if( CurGuideType == (int)GuideType.ZhuYe_HuanYing)
                {
                    iTween.MoveFrom(talkRoot.gameObject, new Vector3(-400, info.pos, -510), 1.5f);
                }
            }

            // A dir of -1 in the JSON suppresses the arrow; the arrow uses z -20 here instead of
            // the default -500.
            if (button != null && info.dir != -1)
            {
                AddArrowToButton(this.transform, button, info.dir, -20);
            }
        }
    }

    /// <summary>
    /// The container is rotated by 90 × dir degrees about z, e.g. dir 1 gives 90° and dir 2 gives
    /// 180°. The sprite is pushed down 20 units for even dir or 25 for odd, so after rotation it
    /// sits off the target point along the turned axis.
    /// </summary>
    public static GameObject AddArrowToPos(Transform parent, Vector3 pos, int dir)
    {
        GameObject arrowObj = ComUICtrl.CreateObj(parent.gameObject, pos, "ArrowObj");
        arrowObj.transform.Rotate(new Vector3(0, 0, 90 * dir));
        var arrow = Goblin.CreateSimple(arrowObj.transform, Vector3.down * ((dir % 2) == 0 ? 20 : 25), "Help/jiantou");
        arrow.gameObject.AddComponent<ArrowAutoMove>();
        return arrowObj;
    }

    /// <summary>
    /// Uses the button's world x and y with the given z.
    /// </summary>
    public static void AddArrowToButton(Transform parent, UIButton button, int dir, int z = -500)
    {
        Vector3 pos = new Vector3(button.transform.position.x, button.transform.position.y, z);
        AddArrowToPos(parent, pos, dir);
    }

    /// <summary>
    /// Rects are (left, top, width, height) with y growing upward, in a local space of 640×960
    /// divided by ScreenPos2LocalPos. With a factor of 1, allHeight / 2 is 480, so a button centred
    /// at y 100 with height 40 gets a top strip of 480 - 120 = 360.
    /// </summary>
    private void createBG(float blackAlpha, OneGuideInfo info, UIButton btn)
    {
        float tempAlpha = blackAlpha;

        float allWidth = 640 / UIManager.ScreenPos2LocalPos;
        float allHeight = 960 / UIManager.ScreenPos2LocalPos;

		// Tests the field button, which Start also passes in as btn.
		if(null == button) {
			if (info == null || info.rect == null)
			{
				ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, allHeight / 2, allWidth, allHeight), SetGuideDisable, tempAlpha);
			}
			else
			{
				var rect = info.rect;

				if (info.rect2 != null)
				{
					// Invoke finds the method by its name string, so the two-rect layout appears
					// after 2 seconds, and renaming GaoLiangTwoRect would stop it with no compile
					// error.
					Invoke("GaoLiangTwoRect", 2.0f);
				}
				else
				{
					GaoLiangRect(tempAlpha, allWidth, allHeight, rect, info.rectEnable == 1);
				}
			}
		} else {
			// A clear catcher over the button; the combined delegate runs the button's own
			// callback first and then SetGuideDisable.
			ComUICtrl.CreateBGButton(gameObject, new Rect(button.transform.position.x - button.width / 2, button.transform.position.y + button.height / 2,
							button.width, button.height), button.ButtonCallBack + new Action(SetGuideDisable), 0);

			if(null == info || 0 == info.isYuan) {
				// Four dim strips (above, below, left and right of the button) block the rest of
				// the screen; a tap on them does nothing unless isFullScreenInput is set.
				ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, allHeight / 2, allWidth, allHeight / 2 - (button.transform.position.y + button.height / 2)), () => {
					if(isFullScreenInput) {
						SetGuideDisable();
						isFullScreenInput = false;
					}
				}, tempAlpha);

				ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, button.transform.position.y - button.height / 2,
								allWidth, button.transform.position.y - button.height / 2 - (-allHeight / 2)), () => {
					if(isFullScreenInput) {
						SetGuideDisable();
						isFullScreenInput = false;
					}
				}, tempAlpha);

				ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, button.transform.position.y + button.height / 2,
								button.transform.position.x - button.width / 2 - (-allWidth / 2), button.height), () => {
					if(isFullScreenInput) {
						SetGuideDisable();
						isFullScreenInput = false;
					}
				}, tempAlpha);	

				ComUICtrl.CreateBGButton(gameObject, new Rect(button.transform.position.x + button.width / 2, button.transform.position.y + button.height / 2,
								allWidth / 2 - (button.transform.position.x + button.width / 2), button.height),() => {
					if(isFullScreenInput) {
						SetGuideDisable();
						isFullScreenInput = false;
					}
				}, tempAlpha);
			}

            // Circle mode draws a ring scaled by the button's diagonal over 40; a 120×40 button
            // has a diagonal of about 126.5, giving scale 3.16. In this mode no strips are built,
            // only the shadow at z 3.
            if (CurGuideType != (int)GuideType.Huanhui_Zhuye && info != null && info.isYuan == 1)
            {
                //以某个宽度为直径的园为化，
                float width = (float)Math.Sqrt(button.width * button.width + button.height * button.height);
                float scale = width / 40.0f;
                Vector3 pos = button.transform.position;
                pos.z = -4;
                Goblin quan = Goblin.CreateSimple(this.transform, pos, "comm/quan");
                quan.setShader("Custom/TransparentAdd");
                quan.SetCellColor(new Color(0.22f, 0.22f, 0.22f));
                quan.transform.localScale = new Vector3(scale, scale, 1);

                //添加阴影
                var shadow = ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 3 ), 20.0f, 30.0f);
                shadow.name = "shadow";
                shadow.setColor(new Color(1f, 1f, 1f, 0.2f));
            }
		}
    }

    /// <summary>
    /// The clear rect over the target dismisses the step only when enable is true; each of the four
    /// strips around it always dismisses. With rect (-100, 50, 200, 80) and a 640×960 space: the
    /// top strip is 430 high, the bottom strip starts at -30 and is 450 high, and the left and
    /// right strips are each 220 wide.
    /// </summary>
    private void GaoLiangRect(float tempAlpha, float allWidth, float allHeight, MyRectClass rect, bool enable = false)
    {
        if (enable)
        {
            ComUICtrl.CreateBGButton(gameObject, new Rect(rect.x, rect.y, rect.width, rect.height), SetGuideDisable, 0);
        }
        else
        {
            ComUICtrl.CreateBGButton(gameObject, new Rect(rect.x, rect.y, rect.width, rect.height), null, 0);
        }

        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, allHeight / 2, allWidth, allHeight / 2 - rect.y), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, rect.y - rect.height,
                        allWidth, rect.y - rect.height - (-allHeight / 2)), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, rect.y,
                                     rect.x - -allWidth / 2, rect.height), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(rect.x + rect.width, rect.y,
                                     allWidth / 2 - (rect.x + rect.width), rect.height), SetGuideDisable, tempAlpha);

    }

    /// <summary>
    /// Expects rect to lie above rect2. The strips are: above rect, below rect2, beside each rect,
    /// and a band from rect's bottom down to rect2's top. That band's height, rect.y - rect.height
    /// - rect2.y, is negative if the rects overlap vertically.
    /// </summary>
    private void GaoLiangTwoRect()
    {
        float tempAlpha = Alpha;
        float allWidth = 640 / UIManager.ScreenPos2LocalPos;
        float allHeight = 960 / UIManager.ScreenPos2LocalPos;

        var rect = info.rect;
        var rect2 = info.rect2;
        ComUICtrl.CreateBGButton(gameObject, new Rect(rect.x, rect.y, rect.width, rect.height), SetGuideDisable, 0);
        ComUICtrl.CreateBGButton(gameObject, new Rect(rect2.x, rect2.y, rect2.width, rect2.height), SetGuideDisable, 0);
        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, allHeight / 2, allWidth, allHeight / 2 - rect.y), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, rect2.y - rect2.height,
                        allWidth, rect2.y - rect2.height - (-allHeight / 2)), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, rect.y,
                                     rect.x - -allWidth / 2, rect.height), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(rect.x + rect.width, rect.y,
                                     allWidth / 2 - (rect.x + rect.width), rect.height), SetGuideDisable, tempAlpha);

        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, rect.y - rect.height,
                        allWidth, rect.y - rect.height - rect2.y), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(-allWidth / 2, rect2.y,
                                     rect2.x - -allWidth / 2, rect2.height), SetGuideDisable, tempAlpha);
        ComUICtrl.CreateBGButton(gameObject, new Rect(rect2.x + rect2.width, rect2.y,
                                     allWidth / 2 - (rect2.x + rect2.width), rect2.height), SetGuideDisable, tempAlpha);
    }

    private void SetGuideDisable()
    {
        // While mUpgradePageLv3 is false, a tap on step Challenge_1_1_2 is ignored and the page
        // stays open; the test uses CurGuideType, not this page's guidType.
        if(CurGuideType == (int)GuideType.Challenge_1_1_2 && !mUpgradePageLv3){
            return;
        }
        //标记本关点击了
        UserSetting.getCurUserSetting().SetInt(guidType.ToString(), 1);
        NextGuideType(guidType);

        // Checked after advancing, so it matches when the dismissed step is one below a marker;
        // e.g. dismissing TaoFa_End 1030 stores 1031, which clears isGuiding. Most markers here
        // are raw numbers, so renumbering the enum does not update them.
        if (CurGuideType == 1 || CurGuideType == (int)GuideType.GuideStep1_End || CurGuideType == (int)GuideType.GuideStep2_End || CurGuideType == 1045
            || CurGuideType == (int)GuideType.GuideStep5_End || CurGuideType == 203
            ||  CurGuideType == 306 || CurGuideType == 505 || CurGuideType == 603
            || CurGuideType == 703 || CurGuideType == 1502 || CurGuideType == 1602 || CurGuideType==1703
            || CurGuideType == 1806 || CurGuideType == 1901 ||CurGuideType==2101  ||CurGuideType == 2204
            || CurGuideType == 2401 || CurGuideType == 2301 ||CurGuideType == 2504 
            || CurGuideType == 2603		//七级引导除id == 2603外都因奖励框遮挡，下一步引导放到给奖励后
            || CurGuideType == 3004 //洗练引导 
            || CurGuideType == 3101   //突破引导
            ||CurGuideType == 3201    //羁绊引导
            || CurGuideType== 3304    //羁绊引导
            )
        {
            isGuiding = false;
        }

        if (finishAction != null)
        {
            finishAction();
            // Cleared after the call, so the callback runs at most once per page.
            finishAction = null;
        }

        DestroySelf();
    }

    /// <summary>
    /// Built lazily on first use and shared by all pages; each key maps to the step that replaces
    /// it once the key's clicked flag is set.
    /// </summary>
    static Dictionary<GuideType, GuideType> skipDic;
    static Dictionary<GuideType, GuideType> SkipDic
    {
        get
        {
            if (skipDic == null)
            {
                skipDic = new Dictionary<GuideType, GuideType>();
                skipDic.Add(GuideType.RenWu_LieBiao_ZhiXing, GuideType.RenWu_LieBiao_ZhiXing2);
                skipDic.Add(GuideType.RenWu_LieBiao_ZhiXing2, GuideType.RenWu_LieBiao_ZhiXing3);
                skipDic.Add(GuideType.RenWu_LieBiao_ZhiXing3, GuideType.RenWu_LieBiao_ZhiXing4);
                skipDic.Add(GuideType.Chuang_Battle, GuideType.Challenge_1_1_2);
                skipDic.Add(GuideType.Challenge_1_1_2_Over, GuideType.GuideConquerStart);
            }

            return skipDic;
        }
    }

    /// <summary>
    /// 检测是否在已经点击过的引导步骤里重复
    /// </summary>
    /// <param name="guideType"></param>
    /// <returns></returns>
    static GuideType checkType(GuideType guideType)
    {
        // Follows the map while the candidate's flag is set. For example, after 1005, step 1006
        // jumps to 1007 if flagged, then to 1009 (skipping 1008) if 1007 is flagged, then to 1012.
        // It stops at the first unflagged or unmapped step, and the map has no cycle.
        while (SkipDic.ContainsKey(guideType) && UserSetting.getCurUserSetting().GetInt(guideType.ToString(), 0) != 0)
        {
            guideType = SkipDic[guideType];
        }

        return guideType;
    }

    private SpriteText createText(GameObject parent, Vector3 pos, string msg)
    {
        float yy = 0;
        // English text gets -1.5 as the last argument; every other language passes 0.
        if (GameConfig.Language == LanguageType.EN)
        {
            yy = -1.5f;
        }
     
        SpriteText sp = ComUICtrl.CreatText(parent, pos, "text", msg, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 78, yy);
        return sp;
    }

    public static void NextGuideType(GuideType curType)
    {
        // Adds 1 to the enum value, which may give a number with no member, e.g. 1045 + 1 = 1046.
        // That number is stored as is, so no named step matches it in checkGuide.
        CurGuideType = (int)checkType(curType + 1);
    }
	/// <summary>
	/// Defaults to true; while false, dismissal of Challenge_1_1_2 is blocked in SetGuideDisable.
	/// </summary>
	public static bool mUpgradePageLv3 = true;

    public static bool guideGoMainPage()
    {
        // True only when the level equals one of these unlock levels exactly, e.g. level 6 matches
        // kGuideRewardPageLv6. This list lacks kChuangGuanLevel, OpenFighting and kOpenMenuLevel,
        // which guideStageLevel also tests.
        int level = GameDataMng.UserInfo.Level;
        if ((level == GameDataMng.GameInfo.ArenaLevel)//显示竞技场
            || (level == GameDataMng.GameInfo.OpenChibizhizhan)//显示赤壁
            || (level == GameDataMng.GameInfo.OpenCity)//显示攻城略池
            || (level == GameDataMng.GameInfo.UnionConfig.LevelThreshold) // 军团
            || (level == kGuideRewardPageLv5) // 五级
            || level == kGuideRewardPageLv6
            || level == kGuideRewardPageLv7
            || level == GameDataMng.GameInfo.RefineUnlockLv//解锁精炼所需等级
            || level == GameDataMng.GameInfo.FavorLevelLimit//解锁羁绊所需等级
            )

        {
            return true;
        }

        return false;
    }

    public static bool guideStageLevel()
    {
        // Covers every level tested by guideGoMainPage plus 2, 3 and OpenFighting; a level
        // matching none returns false.
        int level = GameDataMng.UserInfo.Level;
        if ((level == kChuangGuanLevel)
            || (level == GameDataMng.GameInfo.OpenFighting)
            || (level == GameDataMng.GameInfo.ArenaLevel)
            || (level == GameDataMng.GameInfo.OpenChibizhizhan)
            || (level == GameDataMng.GameInfo.OpenCity)
            || (level == GameDataMng.GameInfo.UnionConfig.LevelThreshold)
            || (level == kOpenMenuLevel)
            || (level == kGuideRewardPageLv5)
            || (level == kGuideRewardPageLv6)
            || (level == kGuideRewardPageLv7)
            || (level == GameDataMng.GameInfo.RefineUnlockLv)//解锁精炼所需等级
            || (level == GameDataMng.GameInfo.FavorLevelLimit)//解锁羁绊所需等级

            )
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Filled by LitJson from the step's JSON by field name; fields missing from the JSON keep
    /// these initial values, so pos stays 10 and isBlack stays 1.
    /// </summary>
    public class OneGuideInfo
    {
        public string title;
        public string text;
        public float posX;
        public float pos = 10;
        /// <summary>
        /// -1 hides the arrow; any other value is the rotation in quarter turns.
        /// </summary>
        public int dir;//箭头方向
        public int jixuIcon;
        public int isBlack = 1;
        public int isYuan;//是否用圆圈高亮按钮
        /// <summary>
        /// x and y are the left and top edge in the overlay's local space; when rect is null with
        /// no button, a full-screen catcher is used instead.
        /// </summary>
        public MyRectClass rect;
        /// <summary>
        /// When present, switches to the delayed two-rect layout and must lie below rect.
        /// </summary>
        public MyRectClass rect2;
        /// <summary>
        /// 1 lets taps inside the clear highlight rect dismiss the step.
        /// </summary>
        public int rectEnable;//让透明的高亮的矩形响应点击
        /// <summary>
        /// Used only when isBlack is 1; a value within 0.00001 of zero becomes 0.3.
        /// </summary>
        public float black;
        public int isFly; //3代表在指引指向的位置飞入
        public string _path;
    }

    /// <summary>
    /// Plain public fields so LitJson can fill the rect objects from nested JSON.
    /// </summary>
    public class MyRectClass
    {
        public float x;
        public float y;
        public float width;
        public float height;
    }
}
