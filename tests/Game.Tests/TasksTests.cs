using System.Linq;
using Xunit;

// Jobs 23, 24, 25 and 27: daily tasks and awards, activities, settings, the guide.
public class TasksTests
{
    const string Task = "SNSCardApp/PagesRoot/MeiRiRenWuPage/";

    [Fact]
    public void DailyTaskIsAcceptedAbandonedForAnotherQuicklyFinishedAndRewarded()
    {
        string screen = GameRun.PlayFromMainPage("click ico_4", "wait 2", "show",
            "click DayTaskItem/ListSource/liebiao_big/CommonBtnUI/button_H", "wait 1",
            // A second task while the first is in progress: the page asks, then gives the first up.
            "click DayTaskItem#2/ListSource/liebiao_big/CommonBtnUI/button_H", "wait 1", "show",
            "click DayTaskItem#2/Dialog/CommonBtnUI/button_H", "wait 1", "show",
            "click DayTaskItem#2/KuaiSuWanCheng/HuoDong/kuaisuwancheng_1", "wait 1",
            "click DayTaskItem#2/Dialog/CommonBtnUI/button_H", "wait 1", "show",
            "click DayTaskItem#2/ListSource/liebiao_big/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains(Task + "XuanShang/missionitembg/TopObj/Number \"x2\"", screen);
        Assert.Contains(Task + "DayTaskItem/ListSource/liebiao_big/Content \"Clear 3 stages\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/ListSource/liebiao_big/RewardObj/YinLiangNum \"500\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/Dialog/contentText \"YES_OR_NO_CHANGE_DOING_TASK\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"XuanShang_TiaoZhuang\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"XuanShang_LingJiang\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"HUO_DE_EXP_1ZHONG_WEN_DOU_HAOHUO_DE_TONG_QIAN_1\"", screen);
        // The first task was given up: it offers to be accepted again. The rewarded one is gone.
        string last = screen.Substring(screen.LastIndexOf(Task + "CommonBg/titlebg/Title \""));
        Assert.Contains(Task + "DayTaskItem/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"XuanShang_JieShou\"", last);
        Assert.DoesNotContain("DayTaskItem#2", last);
    }

    [Fact]
    public void ManualTaskRefreshIsRefusedWithoutARefreshToken()
    {
        string screen = GameRun.PlayFromMainPage("click ico_4", "wait 2", "click close_titleBg/CommonBtnUI/Tab_1", "wait 1", "show");
        Assert.Contains("TipManager/Tip/BiaoTi \"XuanShang_LackOfShuaXinFu\"", screen);
        Assert.DoesNotContain("MeiRiRenWuPage/CommonBg/close_titleBg/Dialog", screen);
    }

    [Fact]
    public void ActivitiesListTheRepliesNoticesAndTheCumulativeRechargeTiers()
    {
        string screen = GameRun.PlayFromMainPage("click ico_huodong", "wait 2", "show", "click HuoDongPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1",
            "click ico_jiangli", "wait 2", "click HuoDongTabBtn#4/CommonBtnUI/Tab", "wait 2", "show");
        Assert.Contains("HuoDongPage/leftBtns/CommonBtnUI/button_H [button] \"Welcome\"", screen);
        Assert.Contains("HuoDongPage/leftBtns/CommonBtnUI/button_H#3 [button] \"Recharge rewards\"", screen);
        Assert.Contains("HuoDongPage/DescrList/Mover/UIListItemContainer#4/Descr \"Welcome to the test server.\"", screen);
        const string LeiJi = "LingJiangPage/TabPanelsRoot/LeiJiChongZhiPage/";
        Assert.Contains("LingJiangPage/BtnList/Mover/HuoDongTabBtn#4/CommonBtnUI/Tab [button] \"JiangLi_6\"", screen);
        Assert.Contains("LingJiangPage/CommonBg/tiaotiao_bg/title \"Recharge rewards\"", screen);
        Assert.Contains(LeiJi + "TopObj/DescrObj/jiangli_txtbg/Descr \"Recharge 500 yuanbao in total for the second gift.\"", screen);
        // The first tier was claimed; the second (500) is beyond the 100 recharged, so it cannot be claimed yet.
        Assert.Contains(LeiJi + "ScrollList/Mover/LeiJiChongZhiItem/CommonBtnUI/button_H [button, disabled] \"YI_LING_QU\"", screen);
        Assert.Contains(LeiJi + "ScrollList/Mover/LeiJiChongZhiItem#2/CommonBtnUI/button_H [button, disabled] \"LING_QU\"", screen);
    }

    [Fact]
    public void LoggingOutFromSettingsReturnsToTheHomePageWithoutThePlayerBar()
    {
        string screen = GameRun.PlayFromMainPage("click ico_xitong", "wait 2", "click SettingPage/CommonBtnUI/button_H", "wait 1", "show",
            "click SettingPage/Dialog/CommonBtnUI/button_H", "wait 3", "show");
        Assert.Contains("SettingPage/CommonBtnUI/button_H [button] \"DENG_CHU\"", screen);
        Assert.Contains("SettingPage/Dialog/contentText \"SHI_FOU_DENG_CHU\"", screen);
        string last = screen.Substring(screen.LastIndexOf("SettingPage/Dialog/contentText"));
        Assert.Contains("SNSCardApp/PagesRoot/LoadingUIMeths/UIBG/InputObj/start/ShouYe/botton [button]", last);
        Assert.DoesNotContain("cMainPlayerInfo", last);
        Assert.DoesNotContain("SettingPage", last.Substring(last.IndexOf('\n')));
    }

    [Fact]
    public void RenameCardRefusesAnEmptyNameThenRenames()
    {
        string screen = GameRun.PlayFromMainPage("click ico_baoguo", "wait 2", "click DaoJuNode#8/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 1",
            "click ChangeNamePage/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 1", "show",
            "type ChangeNamePage/CommonBg/MsgBoxBg/TextField/UITextField Cao Ren",
            "click ChangeNamePage/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains("DaoJuNode#8/ListSource/liebiao_item/daoJuName \"Rename Card\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"NI_CHENG_WEI_KONG_ERROR\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"NI_CHENG_SUCCEED\"", screen);
        string last = screen.Substring(screen.LastIndexOf("NI_CHENG_WEI_KONG_ERROR"));
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg [button] \"Cao Ren\"", last);
        Assert.DoesNotContain("ChangeNamePage", last);
        Assert.DoesNotContain("Rename Card", last);
    }

    [Fact]
    public void InviteCodeIsShownAndAWrongLengthCodeIsRefusedBeforeAGoodOneIsBound()
    {
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouPage/CommonBtnUI/button_H", "wait 2",
            "click HaoYou/ico_yaoqingma", "wait 2", "show", "click YaoQingMaPage/CommonBtnUI/button_H", "wait 1",
            "click HaoYou/ico_bangding", "wait 1", "type InputBox/TextField/UITextField abc", "click InputBox/CommonBtnUI/button_H", "wait 1", "show",
            "click HaoYou/ico_bangding", "wait 1", "type InputBox/TextField/UITextField frnd2024", "click InputBox/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains("YaoQingMaPage/ScrollList/Mover/UIListItemContainer/Content \"INVITATION_CODE_MYTEST0001\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"INVITATION_CODE_ERROR_NUM\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"INVITATION_CODE_BIND_SUCCESS", screen);
    }
}
