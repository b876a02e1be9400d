/*
 * Drives the game through command lists and checks the text dumps that each "show" command prints.
 * It covers daily tasks, activity and reward tabs, settings, renaming, invitations, the new-player
 * guide, the guild turntable and the goblin flag lock. Each test hands its commands to
 * GameRun.Play or GameRun.PlayFromMainPage: a "data" command picks a server data set before the
 * steps that need it, and "wait" gives replies and animations time. The one returned string is
 * then cut into parts, by the last place a marker appears, by "guideDisableInputBtn", or by the
 * "unknown command: --" line that a "--" command leaves. Each part is then checked for hierarchy
 * paths and shown texts. System.Linq supplies the Concat in PlayActivities and the Select that
 * builds the goblin drag.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// Daily tasks and awards, activities, settings, the guide.
public class TasksTests
{
    /// <summary>
    /// Path prefix of every element on the daily task page, as the dump prints it under
    /// SNSCardApp/PagesRoot.
    /// </summary>
    const string Task = "SNSCardApp/PagesRoot/MeiRiRenWuPage/";

    /// <summary>
    /// Accepts the first task, asks for a second while the first runs, confirms the switch,
    /// finishes the second at once through its quick-finish control and dialog, then claims it.
    /// </summary>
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
        // The assertions up to the reward tip may match any dump, because screen holds every show
        // output of the whole run.
        Assert.Contains(Task + "XuanShang/missionitembg/TopObj/Number \"x2\"", screen);
        // The completed count reads 2 of 12 before the claim; the checks on last expect 3 of 12
        // once the second task is rewarded.
        Assert.Contains(Task + "CommonBg/close_titleBg/MissionCompletedText \"XuanShang_WanChengShu 2 12\"", screen);
        Assert.Contains(Task + "DayTaskItem/ListSource/liebiao_big/Complection \"XuanShang_WanChengDu 0 3\"", screen);
        Assert.Contains(Task + "DayTaskItem/ListSource/liebiao_big/Content \"Clear 3 stages\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/ListSource/liebiao_big/RewardObj/YinLiangNum \"500\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/Dialog/contentText \"YES_OR_NO_CHANGE_DOING_TASK\"", screen);
        // The same button of DayTaskItem#2 is expected with XuanShang_TiaoZhuang in one dump and
        // XuanShang_LingJiang in a later one, after the quick finish.
        Assert.Contains(Task + "DayTaskItem#2/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"XuanShang_TiaoZhuang\"", screen);
        Assert.Contains(Task + "DayTaskItem#2/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"XuanShang_LingJiang\"", screen);
        // The tip prints the reward keys with their amounts, 10 and 1000, run together as one
        // text.
        Assert.Contains("TipManager/Tip/BiaoTi \"HUO_DE_EXP_1 10ZHONG_WEN_DOU_HAOHUO_DE_TONG_QIAN_1 1000\"", screen);
        // The first task was given up: it offers to be accepted again. The rewarded one is gone.
        string last = screen.Substring(screen.LastIndexOf(Task + "CommonBg/titlebg/Title \""));
        // last starts at the final dump's title line, so these checks see only the page as it
        // stands after the claim.
        Assert.Contains(Task + "DayTaskItem/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"XuanShang_JieShou\"", last);
        Assert.Contains(Task + "CommonBg/close_titleBg/MissionCompletedText \"XuanShang_WanChengShu 3 12\"", last);
        // With the claimed row gone the list has no second row, so no element carries the #2
        // suffix.
        Assert.DoesNotContain("DayTaskItem#2", last);
    }

    [Fact]
    public void ManualTaskRefreshIsRefusedWithoutARefreshToken()
    {
        // Tab_1 under close_titleBg is the manual refresh control; the account has no refresh
        // token, so a tip is expected instead.
        string screen = GameRun.PlayFromMainPage("click ico_4", "wait 2", "click close_titleBg/CommonBtnUI/Tab_1", "wait 1", "show");
        Assert.Contains("TipManager/Tip/BiaoTi \"XuanShang_LackOfShuaXinFu\"", screen);
        // No Dialog under close_titleBg means the refusal comes before any confirmation is asked.
        Assert.DoesNotContain("MeiRiRenWuPage/CommonBg/close_titleBg/Dialog", screen);
    }

    [Fact]
    public void ActivitiesListTheRepliesNoticesAndTheRewardsPageClaimsALevelAwardAndARechargeTier()
    {
        // Visits the activity page and closes it, opens the rewards page, claims the second level
        // row, then opens the novice tab (HuoDongTabBtn#3) and the recharge rewards tab
        // (HuoDongTabBtn#6) and claims its second tier.
        string screen = GameRun.PlayFromMainPage("click ico_huodong", "wait 2", "show", "click HuoDongPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1",
            "click ico_jiangli", "wait 2", "show", "click UIListItemContainer#2/ListSource/liebiao_big/CommonBtnUI/button_H", "wait 2", "show",
            "click HuoDongTabBtn#3/CommonBtnUI/Tab", "wait 2", "show",
            "click HuoDongTabBtn#6/CommonBtnUI/Tab", "wait 2", "show", "click LeiJiChongZhiItem#2/CommonBtnUI/button_H", "wait 2", "show");
        // The split expects "guideDisableInputBtn" once in each dump, so with six shows shows[1]
        // is the activity page, shows[2] the rewards page, shows[3] after the claim, shows[4] the
        // novice tab, shows[5] the recharge tab and shows[6] after its claim.
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("HuoDongPage/leftBtns/CommonBtnUI/button_H [button] \"Welcome\"", shows[1]);
        Assert.Contains("HuoDongPage/leftBtns/CommonBtnUI/button_H#3 [button] \"Recharge rewards\"", shows[1]);
        Assert.Contains("HuoDongPage/DescrList/Mover/UIListItemContainer#4/Descr \"Welcome to the test server.\"", shows[1]);
        // The level award tab comes first, having a level-8 award to claim; the level-20 one is locked.
        const string Level = "LingJiangPage/TabPanelsRoot/LevelAwardPanel/list/Mover/UIListItemContainer";
        // Here the selected tab prints "(state 2)", as HuoDongTabBtn#6 does once it is clicked.
        Assert.Contains("LingJiangPage/BtnList/Mover/HuoDongTabBtn/CommonBtnUI/Tab [button] \"JiangLi_0\" (state 2)", shows[2]);
        Assert.Contains(Level + "#2/ListSource/liebiao_big/CommonBtnUI/button_H [button] \"LING_QU\"", shows[2]);
        // The same LING_QU label with the disabled flag marks the row whose level is not reached
        // yet.
        Assert.Contains(Level + "#3/ListSource/liebiao_big/CommonBtnUI/button_H [button, disabled] \"LING_QU\"", shows[2]);
        // After the claim the second row turns disabled with YI_LING_QU, and a chest button
        // appears on the panel.
        Assert.Contains(Level + "#2/ListSource/liebiao_big/CommonBtnUI/button_H [button, disabled] \"YI_LING_QU\"", shows[3]);
        Assert.Contains("LevelAwardPanel/BaoXiang/ShouYe/shouyeBg [button]", shows[3]);
        // Checked against the whole run: the claim is expected to raise the 300 yuanbao that a
        // freshly registered main page shows to 400.
        Assert.Contains("topBg/YuanBao \"400\"", screen);
        // The novice tab: the round's generals and its conditions, the one done stamped and disabled.
        const string Novice = "LingJiangPage/TabPanelsRoot/NoviceConditionPage/";
        Assert.Contains(Novice + "Card#2/NoviceTask/txtBg/Name \"Sun Quan\"", shows[4]);
        Assert.Contains(Novice + "ConObj/NoviceTask/di_0 [button] \"Reach the arena\"", shows[4]);
        // The condition already met is listed disabled while the unmet one stays clickable.
        Assert.Contains(Novice + "ConObj/NoviceTask/di_0#2 [button, disabled] \"Strengthen a general\"", shows[4]);
        const string LeiJi = "LingJiangPage/TabPanelsRoot/LeiJiChongZhiPage/";
        Assert.Contains("LingJiangPage/BtnList/Mover/HuoDongTabBtn#6/CommonBtnUI/Tab [button] \"JiangLi_6\" (state 2)", shows[5]);
        Assert.Contains("LingJiangPage/CommonBg/tiaotiao_bg/title \"Recharge rewards\"", shows[5]);
        Assert.Contains(LeiJi + "TopObj/DescrObj/jiangli_txtbg/Descr \"Recharge 500 yuanbao in total for the second gift.\"", shows[5]);
        // The first tier was claimed, the second (100) is reached by the 100 recharged, the third (500) not yet.
        Assert.Contains(LeiJi + "ScrollList/Mover/LeiJiChongZhiItem/CommonBtnUI/button_H [button, disabled] \"YI_LING_QU\"", shows[5]);
        Assert.Contains(LeiJi + "ScrollList/Mover/LeiJiChongZhiItem#2/CommonBtnUI/button_H [button] \"LING_QU\"", shows[5]);
        Assert.Contains(LeiJi + "ScrollList/Mover/LeiJiChongZhiItem#3/CommonBtnUI/button_H [button, disabled] \"LING_QU\"", shows[5]);
        // Claiming the second tier opens a chest of 2000 copper, which takes the gold from the
        // main page's 50000 to 52000.
        Assert.Contains(LeiJi + "BaoXiang/showPrentObj/name \"TONG_QIAN  2000\"", shows[6]);
        Assert.Contains("topBg/JinQian \"52000\"", screen);
    }

    [Fact]
    public void NoviceRewardPageOffersTheRoundsGeneralsAndGivesTheOneChosen()
    {
        // The novice conditions are met (data set novicedone); the old players' general stays hidden.
        var commands = new System.Collections.Generic.List<string> { "data novicedone" };
        // The data command comes before the login steps of GameRun.ToMainPage, so the account
        // loads with the novice conditions already met.
        commands.AddRange(GameRun.ToMainPage);
        commands.AddRange(new[] { "click ico_jiangli", "wait 2", "click HuoDongTabBtn#3/CommonBtnUI/Tab", "wait 2", "show",
            "click SelectNode/CommonBtnUI/botton", "wait 3", "show" });
        // shows[1] is the novice reward tab and shows[2] the page after the first general's button
        // is clicked.
        string[] shows = GameRun.Play(commands.ToArray()).Split("guideDisableInputBtn");
        const string Reward = "LingJiangPage/TabPanelsRoot/NoviceRewardPage/RewardList/Mover/";
        Assert.Contains(Reward + "SelectNode#2/NoviceTask/kuang/Name \"Sun Quan\"", shows[1]);
        // Two selectable rows are expected, SelectNode and SelectNode#2; a #3 suffix would only
        // appear with a third row.
        Assert.DoesNotContain("SelectNode#3", shows[1]);
        // The button clicked belongs to the first SelectNode, whose general the gain page then
        // shows.
        Assert.Contains("GainWuJiangPage/TextBg/ListSource/shu/CardNameValue \"Liu Bei\"", shows[2]);
    }

    [Fact]
    public void LoggingOutFromSettingsReturnsToTheHomePageWithoutThePlayerBar()
    {
        // Opens the settings, asks to log out, then confirms in the dialog; three seconds let the
        // home page load.
        string screen = GameRun.PlayFromMainPage("click ico_xitong", "wait 2", "click SettingPage/CommonBtnUI/button_H", "wait 1", "show",
            "click SettingPage/Dialog/CommonBtnUI/button_H", "wait 3", "show");
        Assert.Contains("SettingPage/CommonBtnUI/button_H [button] \"DENG_CHU\"", screen);
        Assert.Contains("SettingPage/Dialog/contentText \"SHI_FOU_DENG_CHU\"", screen);
        // last starts at the final print of the dialog text, which belongs to the dump taken just
        // before confirming.
        string last = screen.Substring(screen.LastIndexOf("SettingPage/Dialog/contentText"));
        Assert.Contains("SNSCardApp/PagesRoot/LoadingUIMeths/UIBG/InputObj/start/ShouYe/botton [button]", last);
        Assert.DoesNotContain("cMainPlayerInfo", last);
        // Skipping that first line leaves the later dump, where no settings element may remain.
        Assert.DoesNotContain("SettingPage", last.Substring(last.IndexOf('\n')));
    }

    [Fact]
    public void RenameCardRefusesAnEmptyNameThenRenames()
    {
        // DaoJuNode#8 is the rename card's bag row; the first confirm is clicked with the name
        // field still empty.
        string screen = GameRun.PlayFromMainPage("click ico_baoguo", "wait 2", "click DaoJuNode#8/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 1",
            "click ChangeNamePage/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 1", "show",
            "type ChangeNamePage/CommonBg/MsgBoxBg/TextField/UITextField Cao Ren",
            "click ChangeNamePage/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains("DaoJuNode#8/ListSource/liebiao_item/daoJuName \"Rename Card\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"NI_CHENG_WEI_KONG_ERROR\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"NI_CHENG_SUCCEED\"", screen);
        // The cut starts at the last refusal tip, so the rename result is read from the dump after
        // the second confirm.
        string last = screen.Substring(screen.LastIndexOf("NI_CHENG_WEI_KONG_ERROR"));
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg [button] \"Cao Ren\"", last);
        Assert.DoesNotContain("ChangeNamePage", last);
        Assert.DoesNotContain("Rename Card", last);
    }

    [Fact]
    public void InviteCodeIsShownAndAWrongLengthCodeIsRefusedBeforeAGoodOneIsBound()
    {
        // "abc" has three characters and is refused with a tip that carries 8; "frnd2024" has
        // eight and is bound.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouPage/CommonBtnUI/button_H", "wait 2",
            "click HaoYou/ico_yaoqingma", "wait 2", "show", "click YaoQingMaPage/CommonBtnUI/button_H", "wait 1",
            "click HaoYou/ico_bangding", "wait 1", "type InputBox/TextField/UITextField abc", "click InputBox/CommonBtnUI/button_H", "wait 1", "show",
            "click HaoYou/ico_bangding", "wait 1", "type InputBox/TextField/UITextField frnd2024", "click InputBox/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains("YaoQingMaPage/ScrollList/Mover/UIListItemContainer/Content \"INVITATION_CODE_MYTEST0001\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"INVITATION_CODE_ERROR_NUM 8\"", screen);
        // The expected text stops at the key, so any arguments printed after it still match.
        Assert.Contains("TipManager/Tip/BiaoTi \"INVITATION_CODE_BIND_SUCCESS", screen);
    }

    [Fact]
    public void ANewAccountRunsTheGuideThroughItsFirstRecruitAndFirstStage()
    {
        // Prefix of the guide's text element; each check appends the expected key in quotes.
        const string Guide = "SNSCardApp/PagesRoot/GuidePage/InfoRoot/Help/newPlayerGuide/text ";
        // Clicking the guide's black overlay is how the run moves the guide on; the waits after
        // each step vary with the page that step opens.
        const string Step = "click GuidePage/blackwhite/black";
        // "data newplayer" precedes the login so the account starts as new; the skip button of the
        // prologue is then clicked.
        string screen = GameRun.Play("data newplayer", "wait 3", "click ShouYe/botton", "wait 3", "show", "click tiaoguo", "wait 3", "show",
            // The welcome step is done: the server now records the chapter guide.
            "data newchapter", Step, "wait 2", "show",
            "type ChangeNamePage/CommonBg/MsgBoxBg/TextField/UITextField Cao Ren", "click ChangeNamePage/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 2",
            Step, "wait 2", "show", Step, "wait 3", "show", Step, "wait 3", "show",
            Step, "wait 2", Step, "wait 6", "show", Step, "wait 3", "show", Step, "wait 5", "show");
        // The prologue's skip button, clicked above as "click tiaoguo", is checked in the dump
        // before that click.
        Assert.Contains("SNSCardApp/PagesRoot/Prologue1Page/BtnTexture/tiaoguo [button]", screen);
        // A new account shows level 1, where the registered account of the start tests shows 10.
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg/DengJi \"1\"", screen);
        Assert.Contains(Guide + "\"GT_ZhuYe_HuanYing\"", screen);
        Assert.Contains("ChangeNamePage/CommonBg/MsgBoxBg/ChangeNameTitle \"ChangeNameCreateText\"", screen);
        Assert.Contains(Guide + "\"GT_ZhuYe_ZhaoMu\"", screen);
        Assert.Contains(Guide + "\"GT_ZhaoMu_ShiLianZhao\"", screen);
        // The guided ten-recruit shows its first general, then the guide leads to the campaign map and its first stage.
        Assert.Contains("GainCardPage/PanelRoot/GainWuJiangPage/TextBg/ListSource/wei/CardNameValue \"Cao Cao\"", screen);
        // map runs from the first map guide text to the end, so the stage row and its guide must
        // come after it.
        string map = screen.Substring(screen.IndexOf(Guide + "\"GT_ZhuYe_DiTu\""));
        // No GuidePage#2 means a single guide page exists in every dump from the map on.
        Assert.DoesNotContain("GuidePage#2", map);
        Assert.Contains("ChuangGuanPage/PanelList/Mover/StageListItemNormal/stageInfoName \"1-1-1 Stage 1-1\"", map);
        Assert.Contains(Guide + "\"GT_RenWu_LieBiao_ZhiXing\"", map);
        // The first stage was fought: its gold and progress are in, and the guide points at the stage again.
        string last = screen.Substring(screen.LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg/JinQian"));
        // 50150 is read from the last gold line on; it differs from the 50000 of a registered
        // account.
        Assert.Contains("JinQian \"50150\"", last);
        Assert.Contains("StageListItemNormal/RenWu/txt_bg/ProgressObj/ProgressValue \"34%\"", last);
        Assert.Contains(Guide + "\"GT_RenWu_LieBiao_ZhiXing2\"", last);
    }

    // The account with the reward activities on (data/actopen), at the rewards page.
    static readonly string[] ToActivities = { "data actopen", "wait 3", "click ShouYe/botton", "wait 3",
        "click HuoDongPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1", "click ico_jiangli", "wait 2" };
    /// <summary>
    /// Prefix shared by the reward tab panels checked below.
    /// </summary>
    const string Tabs = "SNSCardApp/PagesRoot/LingJiangPage/TabPanelsRoot/";

    static string PlayActivities(params string[] commands)
    {
        // Prepends ToActivities, so each activity test starts on the rewards page with
        // data/actopen loaded.
        return GameRun.Play(ToActivities.Concat(commands).ToArray());
    }

    [Fact]
    public void DailySignInListsTheActivityTabsAndGivesTodaysRewardOnce()
    {
        // Claims today's sign-in, opens the chest, then presses the sign-in button again; the last
        // dump must show no second chest.
        string screen = PlayActivities("show", "click MeiRiQianDaoPanel/CommonBtnUI/button_H", "wait 2", "show",
            "click BaoXiang/ShouYe/shouyeBg", "wait 1", "click MeiRiQianDaoPanel/CommonBtnUI/button_H", "wait 2", "show");
        // Each of the six tab labels must appear as a button somewhere in the run.
        foreach (string tab in new[] { "JiangLi_2", "BH_Title", "JiangLi_7", "JiangLi_3", "JiangLi_8", "JiangLi_6" })
            Assert.Contains("[button] \"" + tab + "\"", screen);
        Assert.Contains("LingJiangPage/CommonBg/tiaotiao_bg/title \"JiangLi_QianDao_Title\"", screen);
        // Day 3 is today's: its 3000 gold come in a chest.
        Assert.Contains(Tabs + "MeiRiQianDaoPanel/BaoXiang/showPrentObj/name \"TONG_QIAN  3000\"", screen);
        string last = screen.Substring(screen.LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg/JinQian"));
        // The 3000 chest lifts the gold to 53000; a second payment from the repeated press would
        // show a larger total.
        Assert.Contains("JinQian \"53000\"", last);
        Assert.DoesNotContain("BaoXiang", last);
    }

    [Fact]
    public void CaiShenDrawSpinsToTheServersPrizeAndRefreshesTheYuanbao()
    {
        // Opens the draw tab and spins; "wait 9" gives the spin time to stop before the prize
        // chest is dumped.
        string screen = PlayActivities("click HuoDongTabBtn#4/CommonBtnUI/Tab", "wait 1", "show",
            "click CaiShenPanel/JiangLi/caishen_botton", "wait 9", "show", "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show");
        Assert.Contains(Tabs + "CaiShenPanel/Kuang/CaiShenMarqueeEffect/list/Mover/CaiShenMarqueeItem#2/Text \"Liu Bei won 120 yuanbao\"", screen);
        Assert.Contains(Tabs + "CaiShenPanel/shenyu#2 \"50\"", screen);
        // The chest holds the prize from the draw reply, 120 yuanbao.
        Assert.Contains(Tabs + "CaiShenPanel/BaoXiang/showPrentObj/name \"YUAN_BAO  120\"", screen);
        string last = screen.Substring(screen.LastIndexOf("LingJiangPage/CommonBg/titlebg/Title"));
        // CurrentValue is read only from the last dump, after the chest is opened, to catch the
        // refreshed yuanbao.
        Assert.Contains(Tabs + "CaiShenPanel/CurrentValue \"370\"", last);
        Assert.DoesNotContain("BaoXiang", last);
    }

    [Fact]
    public void MiZhaoGivesTheReachedLevelsEquipmentAndKeepsTheOthersClosed()
    {
        const string List = Tabs + "MiZhaoPanel/List/Mover/";
        // Claims the first row, the only one expected to be open; the other rows are checked
        // disabled.
        string screen = PlayActivities("click HuoDongTabBtn#5/CommonBtnUI/Tab", "wait 1", "show",
            "click MiZhaoPanel/List/Mover/UIListItemContainer/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains(List + "UIListItemContainer/ListSource/liebiao_small/name#2 \"Iron Sword\"", screen);
        // Level 20 is beyond the account's level, and nothing was recharged.
        Assert.Contains(List + "UIListItemContainer#2/ListSource/liebiao_small/CommonBtnUI/button_H [button, disabled] \"LING_QU\"", screen);
        // A row with equipment names it joined to its item by a plus sign.
        Assert.Contains(List + "UIListItemContainer#4/ListSource/liebiao_small/Name \"Wooden Shield+Energy PillX5\"", screen);
        Assert.Contains(List + "UIListItemContainer#4/ListSource/liebiao_small/CommonBtnUI/button_H [button, disabled] \"LING_QU\"", screen);
        // A top-up reward with no equipment (Reward.Equip null) shows its item alone.
        Assert.Contains(List + "UIListItemContainer#5/ListSource/liebiao_small/Name \"Energy PillX3\"", screen);
        // The first row's claim leads to the gain page for its equipment.
        Assert.Contains("GainCardPage/PanelRoot/GainEquipPanel/TextBg/CardNameValue \"Iron Sword\"", screen);
    }

    [Fact]
    public void SingleRechargeRewardIsClaimedOnlyForTheRechargedTier()
    {
        const string Item = Tabs + "DanBiChongZhiPage/ScrollList/Mover/DanBiChongZhiItem";
        // Claims the first row, the tier the account recharged; its chest holds 2000 copper while
        // the second row stays disabled.
        string screen = PlayActivities("click HuoDongTabBtn#6/CommonBtnUI/Tab", "wait 1", "show",
            "click DanBiChongZhiPage/ScrollList/Mover/DanBiChongZhiItem/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains("LingJiangPage/CommonBg/tiaotiao_bg/title \"Single recharge\"", screen);
        Assert.Contains(Tabs + "DanBiChongZhiPage/TopObj/DescrObj/jiangli_txtbg/Descr \"Recharge 100 yuanbao at once for a gift.\"", screen);
        Assert.Contains(Item + "#2/CommonBtnUI/button_H [button, disabled] \"LING_QU\"", screen);
        Assert.Contains(Tabs + "DanBiChongZhiPage/BaoXiang/showPrentObj/name \"TONG_QIAN  2000\"", screen);
    }

    [Fact]
    public void ProtectionIsKeptThenTheSpyIsFoughtAndItsRewardClaimed()
    {
        const string Coming = Tabs + "BaoHuPanel/ComingObj/";
        // Protects, opens its chest, starts the spy battle from ComingObj, clicks the battle's
        // arrow button and the result page's button, then claims the spy reward and opens its
        // chest.
        string screen = PlayActivities("click HuoDongTabBtn#2/CommonBtnUI/Tab", "wait 1", "show",
            "click BaoHuPanel/MainObj/JiangLi/shouweizhuge/btn_Hu", "wait 2", "show", "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show",
            "click BaoHuPanel/ComingObj/CommonBtnUI/button_H", "wait 2", "show", "click BattlePage/BattleUI/CommonBtnUI/jiantou", "wait 3",
            "click FightResultMeths/CommonBtnUI/button_H", "wait 2", "show",
            "click BaoHuPanel/ComingObj/CommonBtnUI/button_H", "wait 2", "show", "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show");
        // Before protecting, the spy cannot be fought.
        Assert.Contains(Coming + "CommonBtnUI/button_H [button, disabled] \"\"", screen);
        Assert.Contains(Coming + "TipText \"VisitTip\"", screen);
        Assert.Contains(Tabs + "BaoHuPanel/BaoXiang/showPrentObj/name \"TONG_QIAN  3000\"", screen);
        // Protecting shows a tip carrying 5 and turns the spy button from disabled with no label
        // to BH_Btn_Already.
        Assert.Contains("TipManager/Tip/BiaoTi \"BH_BaoHu_Tip_1 5\"", screen);
        Assert.Contains(Coming + "CommonBtnUI/button_H [button] \"BH_Btn_Already\"", screen);
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Spy\"", screen);
        // After the battle and its result page the button reads BH_Btn_Defeated and its reward
        // chest shows 8000 copper.
        Assert.Contains(Coming + "CommonBtnUI/button_H [button] \"BH_Btn_Defeated\"", screen);
        Assert.Contains(Coming + "RewardObj/BaoXiang/showPrentObj/name \"TONG_QIAN  8000\"", screen);
        string last = screen.Substring(screen.LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg/JinQian"));
        Assert.Contains("JinQian \"58000\"", last);
        // In the final dump the button is disabled again with BH_Btn_Already, and the state text
        // reads BH_State_Finish.
        Assert.Contains(Coming + "CommonBtnUI/button_H [button, disabled] \"BH_Btn_Already\"", last);
        Assert.Contains(Coming + "StateText \"BH_State_Finish\"", last);
    }

    [Fact]
    public void WordCollectionTurnsACardAndExchangesTheCompletedWords()
    {
        const string Words = Tabs + "WordsSetActivity/";
        // Clicks the first card, already turned, then the second, which asks for yuanbao before it
        // turns; then opens the exchange, claims its first row and opens the chest.
        string screen = PlayActivities("click HuoDongTabBtn#10/CommonBtnUI/Tab", "wait 1", "show",
            "click Card/JiangLi/jizihuodong/frame_back", "wait 1", "show",
            "click Card#2/JiangLi/jizihuodong/frame_back", "wait 1", "show", "click WordsSetActivity/Dialog/CommonBtnUI/button_H", "wait 2",
            "click WordsSetActivity/JiangLi/jizihuodong/jiangptuidhuan", "wait 1", "show",
            "click WordsExchangeItem/JiangLi/ling", "wait 2", "show", "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show");
        const string Row = Words + "Root/RewardObj/List/Mover/WordsExchangeItem";
        // Only one word is held at first: no exchange can be made.
        string first = screen.Substring(0, screen.IndexOf("JiangLi_WZSJ_Opened"));
        Assert.Contains(Row + "/BG/Descr \"Collect Wei and Shu\"", first);
        Assert.Contains(Row + "/JiangLi/ling [button, disabled]", first);
        // A turned card is not turned again; the next one costs yuanbao after a confirmation.
        Assert.Contains("TipManager/Tip/BiaoTi \"JiangLi_WZSJ_Opened\"", screen);
        Assert.Contains(Words + "Dialog/contentText \"JiangLi_WZSJ_Confirm 10\"", screen);
        // 290 is the yuanbao after paying the 10 the dialog names; the 50 from the exchange chest
        // make the 340 checked last.
        Assert.Contains(Words + "CurYuanBao \"290\"", screen);
        // The second word completes the first exchange only.
        Assert.Contains(Row + "/JiangLi/ling [button] \"\"", screen);
        Assert.Contains(Row + "#2/JiangLi/ling [button, disabled]", screen);
        Assert.Contains(Words + "BaoXiang/showPrentObj/name \"YUAN_BAO  50\"", screen);
        string last = screen.Substring(screen.LastIndexOf("LingJiangPage/CommonBg/titlebg/Title"));
        Assert.Contains(Row + "/JiangLi/ling [button, disabled]", last);
        Assert.Contains(Words + "CurYuanBao \"340\"", last);
    }

    [Fact]
    public void ExchangeRefusesARowWithoutTheItemsAndTradesTheOther()
    {
        const string List = Tabs + "DuiHuanPage/ScrollList/Mover/";
        // Tries the second row first, which lacks the items, then trades the first.
        string screen = PlayActivities("click HuoDongTabBtn#11/CommonBtnUI/Tab", "wait 1", "show",
            "click DuiHuanItem#2/CommonBtnUI/button_H", "wait 1", "show",
            "click DuiHuanItem/CommonBtnUI/button_H", "wait 2", "show");
        Assert.Contains("LingJiangPage/BtnList/Mover/HuoDongTabBtn#11/CommonBtnUI/Tab [button] \"Exchange\"", screen);
        Assert.Contains(Tabs + "DuiHuanPage/TopObj/DescrObj/jiangli_txtbg/Descr \"Trade energy pills for rewards.\"", screen);
        Assert.Contains(List + "DuiHuanItem/CommonBtnUI/button_H [button] \"DuiHuan\"", screen);
        Assert.Contains(List + "DuiHuanItem/ListSource/liebiao_big/Config \"Tip_DuiHuan HUO_DE_DAO_JU_1 Energy Pill 2 HUO_DE_TONG_QIAN_1 1000\"", screen);
        // The first row's count, 3, is printed between colour tags.
        Assert.Contains(List + "DuiHuanItem/ListSource/liebiao_big/KeDuiHuan \"DuiHuan_CiShu [#00ff00]3[#ffffff]\"", screen);
        // Ten energy pills are asked for and three are held.
        Assert.Contains("TipManager/Tip/BiaoTi \"DuiHuan_TiaoJianBuManZu\"", screen);
        Assert.Contains(Tabs + "DuiHuanPage/BaoXiang/showPrentObj/name \"TONG_QIAN  1000\"", screen);
        string last = screen.Substring(screen.LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg/JinQian"));
        // The 1000 copper chest leaves the gold at 51000.
        Assert.Contains("JinQian \"51000\"", last);
    }

    [Fact]
    public void AFinishedGuildMissionsRewardTurnsTheTurntableThenOpensTheChest()
    {
        const string Mission = "SNSCardApp/PagesRoot/UnionPage/UnionMissionPage/";
        const string Create = "UnionCreatePage/CommonBg/gonggongkuang_2/";
        // Creates a guild named Phoenix through the dialog, opens its missions, then switches to
        // data/actturn before pressing the first mission's button twice.
        string screen = GameRun.PlayFromMainPage("click mid_botton_7", "wait 1", "click Dialog/CommonBtnUI/button_H", "wait 1",
            "type " + Create + "SingleLineField/TextField/UITextField Phoenix", "click " + Create + "CommonBtnUI/button_H", "wait 2",
            "click btn_neizheng", "wait 2",
            // In data/actturn the mission's next step finishes it, and its reward is a turn of the wheel.
            "data actturn", "click UnionMissionItem/RenWu/txt_bg/CommonBtnUI/button_H", "wait 2", "show",
            "click UnionMissionItem/RenWu/txt_bg/CommonBtnUI/button_H", "wait 1", "show", "wait 4", "show",
            "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show");
        // After the data switch the first press leaves the mission at 100% with its reward button.
        Assert.Contains(Mission + "List/Mover/UnionMissionItem/RenWu/txt_bg/Rate \"100%\"", screen);
        Assert.Contains(Mission + "List/Mover/UnionMissionItem/RenWu/txt_bg/CommonBtnUI/button_H [button] \"UnionMission_Ereward\"", screen);
        // The wheel turns first; the chest with the server's reward opens only when it stops.
        string turning = screen.Substring(screen.IndexOf(Mission + "TurnTable/"));
        // turning runs from the first TurnTable element to the next "\nMain Camera" line, taken as
        // the end of that dump, where no chest may appear yet.
        Assert.DoesNotContain("BaoXiang", turning.Substring(0, turning.IndexOf("\nMain Camera")));
        Assert.Contains(Mission + "BaoXiang/showPrentObj/name \"TONG_QIAN  500\"", screen);
        string last = screen.Substring(screen.LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg/JinQian"));
        Assert.DoesNotContain("TurnTable", last);
        // Once the reward is taken the mission offers UnionMission_Reset and the turntable is
        // gone.
        Assert.Contains(Mission + "List/Mover/UnionMissionItem/RenWu/txt_bg/CommonBtnUI/button_H [button] \"UnionMission_Reset\"", last);
    }

    [Fact]
    public void GoblinFlagOnTheBossMapRefusesAWrongPatternAndGivesTheGoldForTheShownCode()
    {
        const string Flag = "SNSCardApp/PagesRoot/TiaoZhanPage/TabPanelsRoot/ZhanYiPage/EventObj/GoblinFlagPanel/";
        const string Lock = Flag + "Root/NineDotLocker/";
        // Captures the four digits after KaiQi_MiMa in the lock's answer text, with any non-digits
        // between; the lambda turns them into dot names, so a code 2586 becomes "drag dot2 dot5
        // dot8 dot6".
        const string Code = "txtBG/answer \"KaiQi_MiMa\\D*(\\d{4})\"";
        // In data/goblinflag the boss map's floor holds the goblin flag (event 7); its lock shows the code and the nine
        // dots' digits, 1 to 9 in order (IsRandom9Dot is off).
        string screen = GameRun.PlayFromMainPage(new[] { "data goblinflag", "click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 3",
            // No code starts on the last dot (NineDotLocker.getRandomAnswer), so 9-8-7-4 is always wrong.
            "show", "--", "drag dot9 dot8 dot7 dot4", "wait 2", "show" },
            shown => new[] { "drag " + string.Join(" ", Regex.Match(shown, Code).Groups[1].Value.Select(c => "dot" + c)), "wait 2", "show", "--",
                "click BaoXiang/ShouYe/shouyeBg", "wait 3", "show" });
        // The two "--" commands split the run into four parts: the opened lock, the refused drag,
        // the good drag with its chest, and the dump after the chest.
        string[] screens = screen.Split("unknown command: --\n");
        // The ninth dot labelled 9 checks the in-order digits that the drag builder depends on.
        Assert.Contains(Lock + "#9 \"9\"", screens[0]);
        Assert.Matches(Code, screens[0]);
        // Refused: the lock stays and no gold is asked for.
        Assert.Contains(Lock + "txtBG/answer#2 \"KaiQi_Tip\"", screens[1]);
        Assert.DoesNotContain("BaoXiang", screens[1]);
        // The code drawn opens the lock: award.getGoblinFlagGold's gold, claimed, leads on to the next event.
        Assert.Contains(Flag + "BaoXiang/showPrentObj/name \"TONG_QIAN  2000\"", screens[2]);
        // After the claim the flag panel is gone and the event offers the QIAN_JIN button.
        Assert.DoesNotContain("GoblinFlagPanel", screens[3]);
        Assert.Contains("ZhanYiPage/EventObj/CommonBtnUI/button_H [button] \"QIAN_JIN\"", screens[3]);
    }

    [Fact]
    public void TheSoundSwitchIsKeptWhenTheSettingsOpenAgain()
    {
        // The prefix ends at "(state ", so each check appends the state number and closing
        // bracket.
        const string Sound = "SettingPage/Settings/SoundEffect/CommonBtnUI/Settingbotton [button] \"\" (state ";
        string screen = GameRun.PlayFromMainPage("click ico_xitong", "wait 2", "show", "click SoundEffect/CommonBtnUI/Settingbotton", "wait 1",
            "click SettingPage/CommonBg/close_titleBg/CommonBg/close", "wait 1", "click ico_xitong", "wait 2", "show");
        // second is the last settings title, marking the second opening: before it the sound
        // switch is in state 1, after it in state 4.
        int second = screen.LastIndexOf("XI_TONG_SETTING");
        Assert.Contains(Sound + "1)", screen.Substring(0, second));
        Assert.Contains(Sound + "4)", screen.Substring(second));
        // The music switch, never clicked, stays in state 1 on the second opening.
        Assert.Contains("bgMusic/CommonBtnUI/Settingbotton [button] \"\" (state 1)", screen.Substring(second));
    }
}
