/*
 * End-to-end UI tests that drive the game through GameRun with command scripts. In a script,
 * "click" takes an object path, "wait" takes seconds, "type" takes a path and text, "data" picks a
 * data set, and "show" dumps the screen. Each test then searches the dump for object paths, tags
 * such as [button, disabled] and the quoted text. A "#n" suffix picks among objects that share a
 * name. PlayFromMainPage starts at the main page. Play takes a full script, usually a data set
 * followed by GameRun.ToMainPage. PlayBuild first takes comma-separated build overrides.
 */
using System.Linq;
using Xunit;

// Recharge and VIP through the store stand-in, friends, messages and chat, other players,
// sharing.
public class SocialTests
{
    [Fact]
    public void RechargePageListsItsItemsAndAnUnpaidPurchaseShowsTheGamesAnswer()
    {
        // The script opens the recharge page, buys the first item, and dumps the screen once at
        // the end.
        string screen = GameRun.PlayFromMainPage("click ico_chongzhi_0", "wait 2",
            "click ChongZhiItem/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 2", "show");
        // The first item's price text must be present, showing that the list was filled.
        Assert.Contains("RechargePanel/PageList/Mover/ChongZhiItem/ListSource/liebiao_item/renMinBi \"CHONG_ZHI60_REN_MIN_BI\"", screen);
        Assert.Contains("RechargePanel/PageList/Mover/ChongZhiItem#6/ListSource/liebiao_item/CommonBtnUI/button_H [button] \"GOU_MAI\"", screen);
        // The order is placed with the server, the store answers unpaid and the game says so; no yuanbao arrive.
        Assert.Contains("TipManager/Tip/BiaoTi \"AGAINCHONGZHI\"", screen);
        // The yuanbao balance still reads 300, so the unpaid purchase added nothing.
        Assert.Contains("\"DANGQIAN_YUANBAO300\"", screen);
        // No result page opens for an order that was not paid.
        Assert.DoesNotContain("CheckResultPage", screen);
    }

    [Fact]
    public void FriendsPageListsFriendsToastsOneAndDeletesAnother()
    {
        // One dump after toasting the first friend and one after deleting the second through its
        // confirmation dialog.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2",
            "click HaoYouListObject/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show",
            "click HaoYouListObject#2/CommonBtnUI/button_H", "wait 1", "click Dialog/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("HaoYouListObject/ListSource/liebiao_small/Name \"Guan Yu\"", screen);
        // After the toast, that friend's button is disabled and shows the already-toasted label.
        Assert.Contains("HaoYouListObject/ListSource/liebiao_small/CommonBtnUI/button_H [button, disabled] \"YI_JING_JIU\"", screen);
        // The toast result text includes the gold and friendship points gained.
        Assert.Contains("\"CHENG_GONG  FIGHTRESULT_GAINGOLD100HUO_DE_YOU_QING_DIAN5\"", screen);
        // The last screen (each begins with the camera's lines), after the delete.
        screen = screen.Substring(screen.LastIndexOf("Main Camera/"));
        // Only the final dump is searched, so the deleted friend's name must be gone after the
        // delete.
        Assert.DoesNotContain("Zhang Fei", screen);
    }

    [Fact]
    public void InvitePageRefusesAnEmptyNameThenFindsAndInvitesAPlayer()
    {
        // Confirming the search with the input box left empty must be refused with a tip asking
        // for a nickname.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouPage/CommonBtnUI/button_H", "wait 2",
            "click HaoYou/ico_chazhao", "wait 1", "click InputBox/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("TipManager/Tip/BiaoTi \"QING_SHU_RU_NICKNAME\"", screen);
        // Of the recommended players, Ma Chao has been invited already (IsInvite 1).
        const string Recommended = "YaoQingPage/list/Mover/TuiJianHaoYouListObject";
        Assert.Contains(Recommended + "/ListSource/liebiao_small/CommonBtnUI/button_H [button] \"YAO_QING\"", screen);
        Assert.Contains(Recommended + "#2/ListSource/liebiao_small/Name \"Ma Chao\"", screen);
        Assert.Contains(Recommended + "#2/ListSource/liebiao_small/CommonBtnUI/button_H [button, disabled] \"YAO_QING\"", screen);

        // A second run searches for a name and invites the first result.
        screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouPage/CommonBtnUI/button_H", "wait 2",
            "click HaoYou/ico_chazhao", "wait 1", "type InputBox/TextField/UITextField Zhao Yun", "click InputBox/CommonBtnUI/button_H", "wait 1",
            "click TuiJianHaoYouListObject/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("TuiJianHaoYouListObject/ListSource/liebiao_small/Name \"Zhao Yun\"", screen);
        // The search result replaces the recommended list, so the recommended player no longer
        // appears.
        Assert.DoesNotContain("Ma Chao", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"YAO_QING_CHENG_GONG\"", screen);
    }

    [Fact]
    public void WaitingFriendIsAcceptedOrRefusedAndLeavesTheList()
    {
        // The first button on a waiting friend's row accepts the request.
        string accepted = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouPage/CommonBtnUI/button_H#2", "wait 2",
            "click DengDaiHaoYouListObject/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("TipManager/Tip/BiaoTi \"JIE_SHOU_CHENG_GONG\"", accepted);
        Assert.DoesNotContain("Huang Zhong", accepted);

        // The nested button on the same row refuses the request instead.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouPage/CommonBtnUI/button_H#2", "wait 2",
            "click DengDaiHaoYouListObject/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("TipManager/Tip/BiaoTi \"JUE_JUE_YAO_QING\"", screen);
        // With the only waiting friend handled, the list shows its empty-list tip.
        Assert.Contains("DengDaiHaoYouPage/list/Mover/UIListItemContainer/tip \"DENG_DAI_CHU_LI\"", screen);
        Assert.DoesNotContain("Huang Zhong", screen);
    }

    [Fact]
    public void ToastBuffIsBoughtWithTipsinessAndCancelledAndOneRunsOut()
    {
        // The script buys the first buff, then presses its button again and confirms the dialog
        // that cancels it.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYou/ico_zuijiu", "wait 2", "show",
            "click JingJiuBuffItem/CommonBtnUI/button_H", "wait 1", "show",
            "click JingJiuBuffItem/CommonBtnUI/button_H", "wait 1", "show", "click JingJiuBuffItem/Dialog/CommonBtnUI/button_H", "wait 1", "show");
        // The third buff needs more tipsiness (100) than the account has (40).
        Assert.Contains("JingJiuBuffItem#3/CommonBtnUI/button_H [button, disabled] \"X_DIAN_ZUI_JIU_DU 100\"", screen);
        // The purchase tip gives the buff's bonus and its duration.
        Assert.Contains("TipManager/Tip/BiaoTi \"KA_ZU_ZONG_SHU_XING + 5%,CHI_XU 1\"", screen);
        Assert.Contains("JingJiuBuffItem/Dialog/contentText \"NI_QUE_DING_YAO_QU_XIAO_JING_JIU\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"NIN_DE_ZHUANG_TAI_YI\"", screen);

        // A buff with seconds left (data set toastend) runs out on the page: the game reports it and offers the buff again.
        var commands = new System.Collections.Generic.List<string> { "data toastend" };
        // Unlike PlayFromMainPage, Play takes the whole script, so the data set must come before
        // the steps to the main page.
        commands.AddRange(GameRun.ToMainPage);
        commands.AddRange(new[] { "click ico_haoyou", "wait 2", "click HaoYou/ico_zuijiu", "wait 0.5", "show", "wait 4", "show" });
        // The output is split at guideDisableInputBtn, which the test expects once in each dump,
        // so shows[1] is the first dump and shows[2] the second.
        string[] shows = GameRun.Play(commands.ToArray()).Split("guideDisableInputBtn");
        // Half a second in, the buff's button still shows its countdown.
        Assert.Contains("JingJiuBuffItem/CommonBtnUI/button_H [button] \"ZERO0:ZERO", shows[1]);
        Assert.Contains("TipManager/Tip/BiaoTi \"NIN_DE_ZHUANG_TAI_YI\"", shows[2]);
        // After four more seconds the buff has ended, and its button again offers it for 20
        // tipsiness.
        Assert.Contains("JingJiuBuffItem/CommonBtnUI/button_H [button] \"X_DIAN_ZUI_JIU_DU 20\"", shows[2]);
    }

    [Fact]
    public void MailboxListsEachKindOfMessageClaimsAGiftAndRepliesToAPlayer()
    {
        // Going tab by tab, the gift tab is opened and a gift claimed, then the system, battle and
        // player tabs are opened, and a reply is written to the first player message.
        string screen = GameRun.PlayFromMainPage("click ico_youjian", "wait 2", "show",
            "click MsgPage/TabObj/CommonBtnUI/Tab", "wait 2", "show", "click MsgGiftBoxItem/Msg/bg_Msg/CommonBtnUI/button_H", "wait 2", "show",
            "click MsgPage/TabObj/CommonBtnUI/Tab#4", "wait 2", "show",
            "click MsgPage/TabObj/CommonBtnUI/Tab#3", "wait 2", "show",
            "click MsgPlayerItem/CommonBtnUI/button_H", "wait 2", "show",
            "type LeaveMessageUI/MultilineInputBox/TextField/UITextField See you at the pass", "click LeaveMessageUI/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("MsgGiftBoxItem/Msg/bg_Msg/GiftName \"Guan Yu\"", screen);
        // The claimed gift appears in the chest pop-up with its amount.
        Assert.Contains("MsgPage/BaoXiang/showPrentObj/name \"TONG_QIAN  500\"", screen);
        Assert.Contains("MsgSystemItem/Content \"Server maintenance tonight\"", screen);
        Assert.Contains("MsgBattleItem/Content \"Zhang Fei attacked your city and lost\"", screen);
        Assert.Contains("MsgPlayerItem/Content \"Shall we fight together?\"", screen);
        // The reply box's title names the friend being answered.
        Assert.Contains("LeaveMessageUI/Title \"GEI_SHUI_LIU_YAN Guan Yu\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"LEAVE_MESSAGE_SUC\"", screen);
    }

    [Fact]
    public void ChatShowsTheWorldChatRefusesAnEmptyLineSendsOneAndShoutsWithAHorn()
    {
        // The marquee opens the chat page, and the first send is made with the input left empty.
        string screen = GameRun.PlayFromMainPage("click GongGaoMarqueeEffect/blackwhite/black", "wait 2",
            "click LiaoTianPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1",
            "click LeaveMessageUI/CommonBtnUI/button_H", "wait 1", "show",
            "type LeaveMessageUI/MultilineInputBox/TextField/UITextField Hello, lords!", "click LeaveMessageUI/CommonBtnUI/button_H", "wait 1", "show",
            "click LiaoTianPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H#2", "wait 0.5", "show");
        // The world chat shows the sender and the message, each with its own colour tag.
        Assert.Contains("ChatList/Mover/UIListItemContainer/Text \"COMMON_BlUEGuan Yu            quanJiao_maoHaoCOMMON_WHITEWho rides with me to Fancheng?\"", screen);
        Assert.Contains("\"MessageEdit_Empty\"", screen);
        // The sent line becomes the third entry in the chat list.
        Assert.Contains("ChatList/Mover/UIListItemContainer#3/Text \"COMMON_BlUETester  quanJiao_maoHaoCOMMON_WHITEHello, lords!\"", screen);
        // No horn, and fewer yuanbao (300) than a shout costs (the horn's price, 500): the page offers a recharge.
        Assert.Contains("LiaoTianPage/Dialog/contentText \"LianTiao_YuanBaoBuZu 500\"", screen);

        // With a horn in the bag (data set chathorn) the shout is sent, uses the horn and crosses the screen.
        var commands = new System.Collections.Generic.List<string> { "data chathorn" };
        // The data set comes first, then the steps to the main page, then the chat script.
        commands.AddRange(GameRun.ToMainPage);
        commands.AddRange(new[] { "click GongGaoMarqueeEffect/blackwhite/black", "wait 2", "show",
            "click LiaoTianPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H#2", "wait 1",
            "type LeaveMessageUI/MultilineInputBox/TextField/UITextField To arms, lords!", "click LeaveMessageUI/CommonBtnUI/button_H", "wait 1", "show" });
        string[] shows = GameRun.Play(commands.ToArray()).Split("guideDisableInputBtn");
        // Before the shout, the horn button's note shows one horn in the bag.
        Assert.Contains("CommonBtnUI/button_H#2/QuanFuNote \"DA_LA_BA_N_GE COMMON_GREEN1COMMON_WHITE\"", shows[1]);
        Assert.Contains("ChatList/Mover/UIListItemContainer#3/Text \"COMMON_BlUETester  COMMON_YELLOW_3SHUOquanJiao_maoHaoCOMMON_WHITETo arms, lords!\"", shows[2]);
        // The shout also appears in the panel that crosses the screen.
        Assert.Contains("PagesRoot/DaLaBaChatPanel/DisplayASentence/Content \"COMMON_BlUETester COMMON_REDHOUquanJiao_maoHaoCOMMON_WHITETo arms, lords!\"", shows[2]);
        // With the horn used up, the note is gone from the second dump.
        Assert.DoesNotContain("QuanFuNote", shows[2]);
    }

    [Fact]
    public void AFriendsInfoShowsTheirRankTitleAndGenerals()
    {
        // Clicking the friend's card opens their profile page.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouListObject/ListSource/liebiao_small/CardCommon/card/GoblinButton", "wait 2", "show");
        Assert.Contains("MsgBoxBgTextBg/OtherName \"[#2de3eb]NI_CHENG\t[#ffffff]Guan Yu\"", screen);
        Assert.Contains("MsgBoxBgTextBg/JunXian \"[#2de3eb]PlayerInfoJunxian[#ffffff]\tCaptain\"", screen);
        // The generals list shows each general's kingdom tag in its own colour before the name.
        Assert.Contains("LookPlayerInfoPage/ScrollList/Mover/UIListItemContainer/CommonBg/font_bg/cardName \"[#69E53DFF]SHU[#ffffff] Liu Bei\"", screen);
        Assert.Contains("LookPlayerInfoPage/ScrollList/Mover/UIListItemContainer#2/CommonBg/font_bg/cardName \"[#11A3F7FF]WU[#ffffff] Sun Quan\"", screen);
    }

    [Fact]
    public void FirstRechargeVipWelfareAndVipPagesShowTheirSampleData()
    {
        // On the rewards page, the second tab (first recharge) is opened, then the fifth (VIP
        // welfare), and then the welfare page's second button, which leads to the VIP page.
        string screen = GameRun.PlayFromMainPage("click ico_jiangli", "wait 2", "click HuoDongTabBtn#2/CommonBtnUI/Tab", "wait 2", "show",
            "click HuoDongTabBtn#5/CommonBtnUI/Tab", "wait 2", "show",
            "click VipWelfarePage/TipInfo/CommonBtnUI/botton_m#2", "wait 2", "show");
        // The first-recharge gift (Activity.Config.FirstCZ): gold and yuanbao.
        Assert.Contains("ShouChongPage/WallObj_Cyan/HuoDong/xiaofange_1/JiangLi/txtbg/descr \"HUO_DE_TONG_QIAN_1 5000\"", screen);
        Assert.Contains("ShouChongPage/WallObj_Cyan/HuoDong/xiaofange_1#2/JiangLi/txtbg/descr \"YuanBao_Num 100\"", screen);
        // A VIP 0 player is told how to reach VIP 1 and shown its welfare.
        Assert.Contains("VipWelfarePage/TipInfo/TipText \"VIPWelfareTip\"", screen);
        Assert.Contains("VipWelfarePage/WelfareObj/Root/HuoDong/xiaofange_1/Number \"HUO_DE_TONG_QIAN_1 2000\"", screen);
        // VIP 1 needs 10 recharged.
        Assert.Contains("VipPage/TopInfo/VIP Level \"VIP 0\"", screen);
        // The progress reads recharged amount over the amount needed for the next level.
        Assert.Contains("VipPage/TopInfo/ProgressValue \"0/10\"", screen);
        Assert.Contains("PrivilegeList_All/Mover/UIListItemContainer/PrivilegeDesc \"VIP_TEQUAN_1 10\"", screen);
    }

    [Fact]
    public void SparringWithAFriendEndsInTheComparisonOfBothSides()
    {
        // The battle of the sparring match plays out before the result page shows.
        string screen = GameRun.PlayFromMainPage("click ico_haoyou", "wait 2", "click HaoYouListObject/ListSource/liebiao_small/CardCommon/card/GoblinButton", "wait 2",
            "click LookPlayerInfoPage/CommonBtnUI/button_H", "wait 12", "click FightResultMeths/CommonBtnUI/button_H#2", "wait 2", "show");
        Assert.Contains("MilitaryComparePanel/NameBG/MyName \"COMMON_BlUETester\"", screen);
        Assert.Contains("MilitaryComparePanel/NameBG#2/EnemyName \"COMMON_REDGuan Yu\"", screen);
        Assert.Contains("MilitaryComparePanel/Player#2/Mover/901/Name \"[#69E53DFF]SHU COMMON_WHITELiu Bei\"", screen);
        // The player's side shows its share of the comparison as a percentage.
        Assert.Contains("ProgressBar_Full_blue/MyPercent \"COMMON_YELLOW78PERCENT\"", screen);
    }

    [Fact]
    public void ABoundPlayerIsOfferedAShareOnLevelUpAndWithNoNetworkConfiguredTheShareSendsNothing()
    {
        // Data set socbound: the account is bound (IsBindSNS 1) and the raid's reply levels the player up to 10.
        var commands = new System.Collections.Generic.List<string> { "data socbound" };
        // The data set comes first, then the steps to the main page, then the raid.
        commands.AddRange(GameRun.ToMainPage);
        commands.AddRange(new[] { "click MainBtn/CommonBtnUI/ico_3", "wait 2", "click Tab_1", "wait 1",
            "click FightPersonListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 5", "show",
            "click SocialNetworkDialog/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 2", "show" });
        // The level-up share dialog appears after the raid's reply, and its send button is
        // pressed.
        string screen = GameRun.Play(commands.ToArray());
        // The share text carries the level that was reached.
        Assert.Contains("SNSCardApp/PagesRoot/SocialNetworkDialog/CommonBg/MsgBoxBg/Content \"WEI_BO_CONTENT_SHENG_JI 11 AppName\"", screen);
        Assert.Contains("SNSCardApp/PagesRoot/SocialNetworkDialog/CommonBg/MsgBoxBg/CommonBtnUI/button_H [button] \"FA_SONG\"", screen);
        // The default build configures no social network: the plain SocialNetworkHelper posts nowhere, so the
        // dialog closes and no share reward is asked for.
        screen = screen.Substring(screen.LastIndexOf("Main Camera/"));
        // Only the final dump is checked, and the share dialog has closed in it.
        Assert.DoesNotContain("SocialNetworkDialog", screen);
        Assert.DoesNotContain("WEI_BO_JIANG_LI_FA_SONG", screen);
        // The battle result page is back in front with its confirm button.
        Assert.Contains("SNSCardApp/PagesRoot/FightResultMeths/CommonBtnUI/button_H [button] \"CONFIRM\"", screen);
    }

    [Fact]
    public void OnTheEnglishAndroidChannelFacebookSignsInAShareOnLevelUpPostsAndARechargeStaysUnpaid()
    {
        // Data set socbound: the account is bound to Facebook and the raid's reply levels the player up.
        string screen = GameRun.PlayBuild("GetTargetMarket=" + GameConfig.kAndroidEn + ",GetChannelId=1", "data socbound", "wait 4",
            "click UIanniu/CommonBtnUI/button_H", "wait 1", "show", "click Dialog/CommonBtnUI/button_H#2", "wait 3",
            "click HuoDongPage/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1", "show",
            "click MainBtn/CommonBtnUI/ico_3", "wait 2", "click Tab_1", "wait 1",
            "click FightPersonListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 5",
            "click SocialNetworkDialog/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "click FightResultMeths/CommonBtnUI/button_H", "wait 1", "show",
            "click MainBtn/CommonBtnUI/ico_0", "wait 2", "click ico_chongzhi_0", "wait 2", "click ChongZhiItem/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 2", "show");
        // On this channel the loading screen offers Facebook sign-in with an existing account, and
        // the script picks that button.
        Assert.Contains("LoadingUIMeths/Dialog/CommonBtnUI/button_H#2 [button] \"FB_OldAccount\"", screen);
        // After sign-in, the main page shows the player's name.
        Assert.Contains("cMainPlayerInfo/maininfo/CommonBg/topBg [button] \"Tester\"", screen);
        // The post is answered as posted, and the game asks the server for the level-up share reward and says it is sent.
        Assert.Contains("SNSCardApp/TipManager/Tip/BiaoTi \"WEI_BO_JIANG_LI_FA_SONG\"", screen);
        // Google Play answers the order unpaid: the game says so and no yuanbao arrive.
        string last = screen.Substring(screen.LastIndexOf("WEI_BO_JIANG_LI_FA_SONG"));
        // Only the text after the share tip is searched, so this tip belongs to the later
        // recharge.
        Assert.Contains("TipManager/Tip/BiaoTi \"AGAINCHONGZHI\"", last);
        Assert.Contains("\"DANGQIAN_YUANBAO300\"", last);
    }

    [Fact]
    public void SettingsBindFacebookShareTheBindingAndUnbindIt()
    {
        // Channel kAndroidFenveviaPritadex: the settings of this layout show the social network row.
        const string Row = "SettingPage/Weibo/CommonBtnUI/button_H [button] ";
        var commands = new System.Collections.Generic.List<string> { "wait 2" };
        commands.AddRange(GameRun.ToMainPage);
        commands.AddRange(new[] { "click ico_xitong", "wait 2", "show", "click Weibo/CommonBtnUI/button_H", "wait 2", "show",
            "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show", "click SocialNetworkDialog/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 1", "show",
            "click Weibo/CommonBtnUI/button_H", "wait 1", "click SettingPage/Dialog/CommonBtnUI/button_H", "wait 2", "show" });
        string screen = GameRun.PlayBuild("GetTargetMarket=" + GameConfig.kAndroidFenveviaPritadex, commands.ToArray());
        // Each of the five dumps has one settings row, which gives the label after each step.
        string[] rows = screen.Split('\n').Where(l => l.Contains(Row)).ToArray();
        // The labels run in order: unbound at first, bound after binding, still bound after the
        // reward and after the share, then unbound once the unbind is confirmed.
        Assert.Equal(new[] { "BANG_DING_WEI_BO", "JIE_CHU_BANG_DING", "JIE_CHU_BANG_DING", "JIE_CHU_BANG_DING", "BANG_DING_WEI_BO" },
            rows.Select(l => l.Substring(l.IndexOf(Row) + Row.Length).Trim('"')).ToArray());
        // Bound: the first-bind reward (bagReward), then the offer to share it, which posts and claims its reward.
        Assert.Contains("BaoXiang/showPrentObj/name \"YUAN_BAO  50\"", screen);
        Assert.Contains("SocialNetworkDialog/CommonBg/MsgBoxBg/Content \"WEI_BO_CONTENT_BAND_DING AppName\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"WEI_BO_JIANG_LI_FA_SONG\"", screen);
    }
}
