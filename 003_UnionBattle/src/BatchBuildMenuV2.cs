/*
 * Holds shared enums, a UI depth table and three small interfaces, used for panels, platforms,
 * stores, fonts and layouts. None of these types keeps state or calls anything. Many enums are
 * numbered implicitly from zero, so their integer values depend on the order of declaration.
 * LanguageType is a bit mask, and each GameDepth constant is built from an earlier one.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// These values count from 0 in declared order, so names shared with PlatformType do not share
/// values. For example, UC is 5 here but 2 there, and DownJoy is 2 here but 3 there.
/// </summary>
public enum ThirdPartyType
{
    None,
    NetDragon,
    DownJoy,
    TheAppsGames,
    Fenvevia,
    UC,
    ChangWan,
    OurPalm,
    GaoQ,
    PP,
    FH,
    Band,
    TorraBex,
    YmTelecom
}

public enum SocialNetworkType
{
    None,
    SinaWeibo,
    Facebook,
}

/// <summary>
/// The trailing value markers only stay true while the order holds. Inserting a member shifts every
/// later value, and Band is 33 as declared.
/// </summary>
public enum PlatformType
{
    None,
    NetDragon,
    UC,
    DownJoy,//=3
    Facebook,
    ChangWan,
    OurPalm,
    Pritadex,
    Fenvevia,  //=8
    GameView,
    GaoQ,
    PP,//=11
    FH,
    DPay,
    WDJ,
    Gfan,
    AnZhi,//=16
    DuoKu,
    MoZhang,
    He10086,
    FH3g,//=20
    FHiTools,
    FHKY,
    Qihoo,
    FHXM,
    FHLenovo,//=25
    FHOppo,
    Amigo,
    Vivo,
    Huawei,
    Qvod,//=30
    Mumayi,
    Mzw,
    Band
}

/// <summary>
/// Each member is its own bit, and All is the single bit 0x01 rather than the union of the others.
/// So ZH | EN gives 0x12, and a test for All passes only when 0x01 itself is set.
/// </summary>
[System.FlagsAttribute]
public enum LanguageType
{
    All = 0x01,
    ZH = 0x02,
    KR = 0x04,
    TW = 0x08,
    EN = 0x10,
    TH = 0x20,
    VN = 0x40
}

/// <summary>
/// 商店类型
/// </summary>
public enum StoreType
{
    /// <summary>
    /// Values count up from 0. The blank line before EngAppStore neither skips nor restarts the
    /// count, so PPStore is 16 and EngAppStore is 17.
    /// </summary>
    None,          //没类型
    TStore,                 // TStore
    AppStore,               // 苹果
    NdStoreIOS,             // 91   苹果
    NdStoreAndroid,         // 91   安卓
    DownJoyStore,           // easyjoy
    FenveviaAppStore,          // fenvevia
    PritadexStore,            // pritadex
    MOLStore,               //mol
    GameViewStore,          //游戏风云
    UCStore,                //UC
    YeepayStore,            //易宝
    ChangWanStore,          // 畅玩移动
    OurPalmAppStore,        // 掌上风云IOS
    GaoQStore,              //高群
    OurPalmHHLBBAppStore,   // 掌上风云IOS(哈哈辣爆笔)
    PPStore,                //PP助手

    EngAppStore,            // 英文版AppStore
    GooglePlayStore,        // GooglePlay
    FHAppStore,             //飞火IOS
    FHStoreAndroid,         //飞火安卓
    DPay,
    WdjStore,               //豌豆荚
    GfanStore,              //机锋
    AnZhiStore,             //安智
    DuoKuStore,             //多酷
    MoZhangStore,           //魔降
    He10086Store,           //和10086
    FH3gStore,              //飞火3G
    FHPPStore,              //飞火PP
    KRAppStore,             //韩国AppStore
    THAppStore,             //泰国AppStore
    VNAppStore,             //越南AppStore
    FHiToolsStore,          //飞火iTools
    FHKYStore,              //飞火快用
    QihooStore,             //奇虎360
    FHXMStore,              //飞火小米
    FHLenovoStore,          //飞火联想
    FHOppoStore,            //飞火OPPO
    FHJBStore,              //飞火金立
    AmigoStore,             //飞火amigo
    VivoStore,              //飞火vivo
    HuaweiStore,            //飞火huawei
    QvodStore,              //飞火快播
    MumayiStore,            //木蚂蚁
    MzwStore,               //mzw
    NaverStore,             //naver
    BandStore,              //Band
    WP8AliStore             //wp8阿里
}

public enum TiaoZhanPanel
{
    /// <summary>
    /// Only None is given a value, and the rest follow from it, so Home is 1 and GoblinFlag is 18.
    /// </summary>
    None = 0,
    Home,
    Tiaozhan,
    ZhaoHuanBoss,
    DailyRank,
    DailyRank_PVP,
    SeasonRank,
    ZhanYi,
    ZhanYi_PVP,
    PaiMingJiangLi,
    ZhanGongJiangLi,
    JunXian,
    PVP_Select,
    StreakReward,
    StreakResult,
    JiFen,
    FloorReward,
    LiBao,
    GoblinFlag
}

public enum DaojuPageType
{
    Use,
    Buy
}

/// <summary>
/// Values start at 1, and All is the plain value 4 rather than a mask. So default(EquipType) is 0,
/// which matches no member.
/// </summary>
public enum EquipType
{
    WuQi = 1,
    BaoWu = 2,
    FangJu = 3,
    All = 4
}

public enum JingJiuBtnType
{
    NomallType,
    jiuZuFanBao,
    zuiShengMengSi,
    ruCiRuZui
}

public enum JunShiZhuYanType
{
    MainPage,
    TiShengShiLi
}

public enum PageFromType
{
    Nothing,        //不需要返回
    FromMainMenu,   //主界面
    FriomTiLiJunLingBuZu,   //体力军令补足
    FromShop,       //商店（装备打造）
    FromXunLian,    //训练
    FromMeiRiRenWu  //每日任务界面
}

public enum RecruitType
{
    NULL,
    Base,
    Middle,
    Upper
}

public enum FontSize
{
    None = 0,
    BIG,
    MID,
    SML,
    BTN,
    SHI,
    PETTY,
    BETWEEN,
    ENMID,
    ENMIDTOONE,
    ENBIG,
    TITLE
}

/// <summary>
/// Values follow a numeric keypad, with 1 at bottom left and 9 at top right. 5, the centre, has no
/// member, and None takes 0 in its place.
/// </summary>
public enum NineDotDir
{
    None = 0,           //NGUI,没有方位,也直接返回中间位置
    //左上,上,右上,左,中,右,左下,下,右下
    BottomLeft = 1,     //左下
    Bottom = 2,         //下，FilledRight
    BottomRight = 3,    //右下
    Left = 4,           //左，FilledBottom
    Right = 6,          //右，FilledTop
    TopLeft = 7,        //左上
    Top = 8,            //上，FilledLeft
    TopRight = 9        //右上
}
/// <summary>
/// 进度条类型
/// </summary>
public enum ProgressBarType
{
    blue = 0,
    red,
    green,
}
public enum TiaoZhanRewardType
{
    FloorReward = 0,
    TowerReward = 1,
    LeiTaiReward = 2
}

public enum TotalValueType
{
    NotJiaCheng = 0,
    HaveJiaCheng = 1
}

/// <summary>
/// 界面ui层深度
/// </summary>
public static class GameDepth
{
    /// <summary>
    /// Every constant after BG_Base is built from ScrollList through a chain. Changing ScrollList
    /// moves all of them by the same amount.
    /// </summary>
    public const float BG_Base = 20;

    public const float ScrollList = -50;
    /// <summary>
    /// -50 - 20 - 120 gives -190, and PlayerInfo on the next line gives -200.
    /// </summary>
    public const float PlayerInfoBG = ScrollList - 20 - 120;
    public const float PlayerInfo = ScrollList - 20 - 130;
    /// <summary>
    /// From PlayerInfo at -200, MainBtnBG is -290, MainBtn -300, Reward -400, Guide -500 and
    /// PopWindow -800.
    /// </summary>
    public const float MainBtnBG = PlayerInfo - 10 - 80;
    public const float MainBtn = PlayerInfo - 10 - 90;
    public const float Reward = MainBtn - 100;
    public const float Guide = Reward - 100;
    public const float PopWindow = Guide - 300;
}

public enum PayType
{
    /// <summary>
    /// No member is 0, so an unset PayType matches neither name.
    /// </summary>
    YuanBao = 1,
    YinLiang = 2
}

/// <summary>
/// 弹窗格式枚举
/// </summary>
enum MsgBoxPopWinStyle
{
    No = 0,
    OneBtn = 1,
    TwoBtn = 2,
    TwoBtnBig = 3,
    OneBtnOneTexture = 4,
    TwoBtnOneTexture = 5
}

/// <summary>
/// Pairs a named Predicate and Comparison over the same T; these are the delegate types that
/// List&lt;T&gt;.FindAll and List&lt;T&gt;.Sort accept.
/// </summary>
public interface IFilterAndTaxis<T>
{
    string Name { get; }
    Predicate<T> Filter { get; set; }
    Comparison<T> Comparer { get; set; }
}

/// <summary>
/// Has the same members as IUIEffectList, plus GetScrollEffectList.
/// </summary>
public interface IUIListEffect
{
    bool IsStop { get; set; }
    UIScrollEffectList GetScrollEffectList();
    void MoveToLeft(float delay);
    void MoveToRight(float delay);
    void MoveFromLeft(float delay);
    void MoveFromRight(float delay);
}

public interface IUIEffectList
{    
    bool IsStop { get; set; }
    void MoveToLeft(float delay);
    void MoveToRight(float delay);
    void MoveFromLeft(float delay);
    void MoveFromRight(float delay);
}
/// <summary>
/// 联盟界面类型枚举
/// </summary>
public enum UnionPanel
{
    /// <summary>
    /// Numbered implicitly from None at 0, so Member is 16 and TransRank is 28.
    /// </summary>
    None,
    Create,
    FindUnion,
    Join,
    Home,
    ShowEnemy,
    BattleSignUp, 
    BattleResult,
    UnionBattle,
    BattleReward,
    BattleRank,
    BattleOpponent,
    Temple,//神庙
    Affairs,//联盟事务
    Battle,//联盟战
    Shop,//联盟商店
	Member,//成员管理界面
    Permission,//设置成员界面
    Upgrade,//武将强化
    ReMission,//副本任务
    Appoint,//任免
    PostSelect,//职务选择界面
    Demiss,//退出弹窗
    YunLiang,//运粮车
    Rank,//联盟排行榜
    Notice,//修改公告和宣言界面
    Chat,//联盟聊天
    Apply,//申请加入表
    TransRank//战力排行榜 
}
