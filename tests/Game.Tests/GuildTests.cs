/*
 * Drives the guild, guild war and guild transport pages of the Player through GameRun and checks
 * the text it prints. ToCreate builds a command list that starts with the shared route to the main
 * page and ends with a guild being created, and ToWar extends it onto the war page. Play appends
 * each test's own steps and a closing `show`, then runs everything in a fresh Player process. Some
 * tests insert a `data` command at the head of the list so it runs before registration, or add one
 * mid-run. Tests that see several screens split the output on a marker that each `show` prints and
 * index the pieces.
 */
using System.Collections.Generic;
using Xunit;

// The guild, the guild war and the guild transport.
public class GuildTests
{
    /// <summary>
    /// Shared path prefix of the creation page's controls; the name field and both pay buttons live
    /// under it.
    /// </summary>
    const string CreatePage = "UnionCreatePage/CommonBg/gonggongkuang_2/";

    /// <summary>From the main page: the guild button, then the dialog's create button, a name typed (or not) and the ingot button.</summary>
    static List<string> ToCreate(string name, string payButton = "CommonBtnUI/button_H")
    {
        // Copies the static ToMainPage array into a new list, so the Add calls below leave the
        // shared route unchanged for other tests.
        var commands = new List<string>(GameRun.ToMainPage);
        // The main page's guild button; for an account without a guild it opens a dialog whose
        // first button creates a guild and whose second (button_H#2) finds one.
        commands.Add("click mid_botton_7");
        commands.Add("wait 1");
        commands.Add("click Dialog/CommonBtnUI/button_H");
        commands.Add("wait 1");
        // A null name skips the `type` command, so the field stays empty; the empty-name refusal
        // test depends on this.
        if (name != null)
            commands.Add("type " + CreatePage + "SingleLineField/TextField/UITextField " + name);
        // The pay button is chosen by the caller: the default is the summary's ingot button, and
        // button_H#2 is the one the silver test uses.
        commands.Add("click " + CreatePage + payButton);
        commands.Add("wait 2");
        return commands;
    }

    /// <summary>
    /// Appends to the caller's list instead of copying it, so each test builds a fresh list
    /// (ToCreate, ToWar or a new List) for every run. The trailing `show` makes the Player print
    /// the final screen, which the assertions read; GameRun.Play also puts the two-second splash
    /// wait in front.
    /// </summary>
    static string Play(List<string> commands, params string[] more)
    {
        commands.AddRange(more);
        commands.Add("show");
        return GameRun.Play(commands.ToArray());
    }

    [Fact]
    public void CreatingAGuildOpensItsHomePage()
    {
        // With no extra steps, the output is the screen right after creation: the new guild's home
        // page at 300 of 1000 experience.
        string screen = Play(ToCreate("Phoenix"));
        Assert.Contains("UnionHomePage/Union/Home/expbg/Union/Home/bar_long/exp \"300/1000\"", screen);
        Assert.Contains("UnionHomePage/MainPageInfo/kuang [button] \"UnionMemberList\"", screen);
        Assert.Contains("UnionHomePage/BtnObj/Union/Home/btn_zhanzheng [button]", screen);
    }

    [Fact]
    public void CreatePageRefusesAnEmptyNameAndTooLittleSilver()
    {
        // The half-second wait leaves time for the tip to show before the closing `show` prints
        // the screen.
        string empty = Play(ToCreate(null, "CommonBtnUI/button_H"), "wait 0.5");
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionCreate_Empty\"", empty);
        // No home page in the output means the refusal left the creation page open.
        Assert.DoesNotContain("UnionHomePage", empty);

        // 50000 silver against a cost of 100000.
        string poor = Play(ToCreate("Phoenix", "CommonBtnUI/button_H#2"));
        Assert.Contains("TipManager/Tip/BiaoTi \"YIN_LIANG_BU_ZU\"", poor);
        Assert.DoesNotContain("UnionHomePage", poor);
    }

    [Fact]
    public void FindPageListsTheGuildsAndRefusesAFullOne()
    {
        var commands = new List<string>(GameRun.ToMainPage);
        commands.Add("click mid_botton_7");
        commands.Add("wait 1");
        // button_H#2 is the dialog's find button, unlike ToCreate, which presses the create
        // button.
        commands.Add("click Dialog/CommonBtnUI/button_H#2");
        commands.Add("wait 2");
        // Applies to the second guild in the list; per the assertion below, its button reads
        // Union_AutoJoin.
        string screen = Play(commands, "click UnionItem#2/Union/bg_item/CommonBtnUI/button_H", "wait 0.5");
        Assert.Contains("UnionList/Mover/UnionItem/Union/bg_item/Union/bg_item2/Sign \"[#FFE34A]Brave and loyal.\"", screen);
        Assert.Contains("UnionList/Mover/UnionItem#2/Union/bg_item/CommonBtnUI/button_H [button] \"Union_AutoJoin\"", screen);
        // Tigers holds 25 of the 25 members its level allows.
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionApply_Full\"", screen);
    }

    [Fact]
    public void SigningUpForTheWarAndViewingTheOpponents()
    {
        // Signs up for the war, prints that screen, then opens the opponents list from the map's
        // button, so both screens are in the output.
        string screen = Play(ToCreate("Phoenix"), "click btn_zhanzheng", "wait 2",
            "click SignUpPage/CommonBtnUI/button_PVP_2", "wait 1", "show",
            "click SignUpPage/Union/Battle/bg/CommonBtnUI/button_H", "wait 1");
        Assert.Contains("SignUpPage/Union/Battle/bg/title \"UnionBattle_Map\"", screen);
        Assert.Contains("SignUpPage/CommonBtnUI/button_PVP_2 [button] \"UnionBattle_Applied\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionBattle_Apply2\"", screen);
        // The opponents, the one with the higher bonus first.
        Assert.Contains("UnionEnemyPage/EnemyList/Mover/UnionEnemyItem/GbBg/EnemyName \"Wolves\"", screen);
        Assert.Contains("UnionEnemyPage/EnemyList/Mover/UnionEnemyItem#2/GbBg/EnemyName \"Tigers\"", screen);
    }

    /// <summary>
    /// Path prefix of the boat-choosing panel; Ship, Ship#2 and so on are its boats in list order.
    /// </summary>
    const string ToolPanel = "TransSelectToolPanel/Kuang/";

    [Fact]
    public void StartingATransportWithTheChosenBoat()
    {
        // Picks the first boat (Ship) and confirms; the assertions then look for the player's
        // green cart and the speed-up button.
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2",
            "click UnionTransportPage/CommonBtnUI/button_H#2", "wait 1", "show",
            "click " + ToolPanel + "Ship/GoblinButton", "click " + ToolPanel + "CommonBtnUI/button_H", "wait 2");
        Assert.Contains(ToolPanel + "Ship#4/ToolName \"Tower Ship\"", screen);
        // The player's own cart (green) is out, and the speed-up button counts its time down.
        Assert.Contains("TransTool#3/ToolObj/FirstName \"[#00ff00]P\"", screen);
        Assert.Contains("UnionTransportPage/Union/Transport/quick [button]", screen);
    }

    [Fact]
    public void TransportRefusesABoatAboveThePlayersVip()
    {
        // Ship#4 is the Tower Ship, which by the Rent text needs VIP 3; the absence of the
        // speed-up button shows that no transport started.
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2",
            "click UnionTransportPage/CommonBtnUI/button_H#2", "wait 1",
            "click " + ToolPanel + "Ship#4/GoblinButton", "click " + ToolPanel + "CommonBtnUI/button_H", "wait 0.5");
        Assert.Contains(ToolPanel + "Rent \"UnionTransport_VipKaiQi 3\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionTransport_LackOfVip\"", screen);
        Assert.DoesNotContain("Transport/quick", screen);
    }

    [Fact]
    public void ApplyingToAGuildIsRefusedTheSecondTime()
    {
        var commands = new List<string>(GameRun.ToMainPage);
        commands.Add("click mid_botton_7");
        commands.Add("wait 1");
        commands.Add("click Dialog/CommonBtnUI/button_H#2");
        commands.Add("wait 2");
        // Applies to the first guild in the find list; the same click is sent twice.
        const string apply = "click UnionItem/Union/bg_item/CommonBtnUI/button_H";
        string screen = Play(commands, apply, "wait 0.5", "show", apply, "wait 0.5");
        // The find page's title appears in every `show`, so its last occurrence begins the final
        // screen. Text before it holds the first attempt's success tip and text after it the
        // repeat refusal, provided the tip prints after the page title.
        int second = screen.LastIndexOf("UnionFind_Title");
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionApply_Success\"", screen.Substring(0, second));
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionApply_Repeat\"", screen.Substring(second));
    }

    [Fact]
    public void AppointingAMemberAsViceChiefThenHandingHimTheChiefsPost()
    {
        // Pressing the second post slot lists the members, choosing one appoints him, then the
        // first slot (the chief's post) is handed over through a confirm dialog.
        string screen = Play(ToCreate("Phoenix"), "click btn_quanxian", "wait 2",
            "click UnionPostSlotItem#2/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show",
            "click UnionPostMemberItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 3", "show",
            "click UnionPostSlotItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click UnionPostMemberItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show",
            "click Dialog/CommonBtnUI/button_H", "wait 3", "show", "click UnionPage/ComObj/CommonBtnUI/half_button", "wait 2");
        // Each `show` prints the guide blocker once, so shows[0] is the output before the first
        // `show` and shows[1] to shows[5] are the five screens in order.
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("UnionPostMemberItem/ListSource/liebiao_small/Name \"Guan\"", shows[1]);
        Assert.Contains("UnionPostSlotItem#2/ListSource/liebiao_small/Name \"Guan\"", shows[2]);
        Assert.Contains("UnionPostSlotItem#2/ListSource/liebiao_small/CommonBtnUI/button_H [button] \"UnionPost_Change\"", shows[2]);
        Assert.Contains("PopWindowRoot/Dialog/contentText \"UnionDemiss_Tip\"", shows[3]);
        Assert.Contains("UnionPostSlotItem/ListSource/liebiao_small/Name \"Guan\"", shows[4]);
        // No longer chief: the home page has no assistant.
        Assert.Contains("UnionHomePage", shows[5]);
        Assert.DoesNotContain("btn_xiaomishu", shows[5]);
    }

    [Fact]
    public void HomePageRefusesUpgradeWithoutExpAndRenameWithoutAScroll()
    {
        // half_button#2 on the guild page is the upgrade button.
        string upgrade = Play(ToCreate("Phoenix"), "click UnionPage/ComObj/CommonBtnUI/half_button#2", "wait 0.5");
        // 300 of the 1000 experience level 1 needs.
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionUpgrade_LackOfExp\"", upgrade);

        // btn_xiaomishu opens the assistant; its button_H#3 is rename, which the account cannot
        // use without a scroll.
        string rename = Play(ToCreate("Phoenix"), "click btn_xiaomishu", "wait 1", "click MsgBoxBg/CommonBtnUI/button_H#3", "wait 0.5");
        Assert.Contains("TipManager/Tip/BiaoTi \"Union_ChangName_Lack\"", rename);
        // No NameObj means the rename dialog never opened.
        Assert.DoesNotContain("NameObj", rename);
    }

    [Fact]
    public void ShopSellsForContributionAndLocksItemsAboveTheGuildLevel()
    {
        // Switching to Tab#2 and back to the first tab rebuilds the list, which lets the check
        // below catch items added twice.
        string screen = Play(ToCreate("Phoenix"), "click btn_junku", "wait 2",
            "click TabObj/CommonBtnUI/Tab#2", "wait 1", "click TabObj/CommonBtnUI/Tab", "wait 1", "show",
            "click UnionShopItem/CommonBtnUI/button_H", "wait 2");
        // The second item is disabled, being above the new guild's level.
        Assert.Contains("ShopList/Mover/UnionShopItem#2/CommonBtnUI/button_H [button, disabled]", screen);
        // The empty medal tab and back: the two items are listed once each.
        Assert.DoesNotContain("ShopList/Mover/UnionShopItem#3", screen);
        Assert.Contains("ShopList/BaoXiang/showPrentObj/name \"Energy Pill  x1\"", screen);
    }

    [Fact]
    public void ViewingTheLastWarsRewardsAndHistory()
    {
        // The war page's first button opens the last war's rewards; the guild page's back button
        // returns, and button#2 opens the history.
        string screen = Play(ToCreate("Phoenix"), "click btn_zhanzheng", "wait 2",
            "click SignUpPage/Union/Battle/button", "wait 2", "show",
            "click UnionPage/ComObj/CommonBtnUI/half_button", "wait 2",
            "click SignUpPage/Union/Battle/button#2", "wait 2");
        Assert.Contains("RewardPage/list/Mover/UIListItemContainer#3/text \"UnionBattle_Reward_TaoFaLing X 5\"", screen);
        Assert.Contains("ResultPage/Union/Battle/vs_bg/enemy union \"[#5FCEFC]Wolves\"", screen);
        Assert.Contains("ResultPage/list/Mover/ResultListItem/name \"Tester\"", screen);
    }

    [Fact]
    public void RobbingAnEnemyCartFightsReturnsAndRefusesTheCartOnceRobbedTwice()
    {
        // Rob button of the target panel that opens when an enemy cart (TransTool#2) is clicked.
        const string rob = "click TransSelectTargetPanel/GbBg/CommonBtnUI/button_H";
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2",
            "click TransTool#2/ToolObj/Union/Transport/chuan_3/GoblinButton", "wait 1", "show",
            rob, "wait 2", "show", "click jiantou", "wait 3", "show",
            "click FightResultMeths/CommonBtnUI/button_H", "wait 2", "show", rob, "wait 0.5");
        // Five shows: the target panel, the battle, the fight result, the transport page after
        // returning, then the refused second rob.
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("TransSelectTargetPanel/GbBg/Name \"Lu\"", shows[1]);
        Assert.Contains("TransSelectTargetPanel/GbBg/CommonBtnUI/button_H#2 [button] \"Union_YunLiang_FuChou\"", shows[1]);
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Lu\"", shows[2]);
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV#2 \"FIGHTRESULT_GAINGOLD         [#71d000]1000\"", shows[3]);
        // Back on the transport page, with the rob cooling down; Lu's cart has now been robbed twice.
        Assert.Contains("UnionTransportPage/Union/Transport/top/CoolDown \"UnionTransport_BattleCDFormat ZERO4:", shows[4]);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionTransport_QiangDuo_Exhaust\"", shows[5]);
    }

    [Fact]
    public void SpeedingUpATransportAndClaimingItsReward()
    {
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2",
            "click UnionTransportPage/CommonBtnUI/button_H#2", "wait 1",
            "click " + ToolPanel + "Ship/GoblinButton", "click " + ToolPanel + "CommonBtnUI/button_H", "wait 2",
            "click Union/Transport/quick", "wait 1", "click Dialog/CommonBtnUI/button_H", "wait 1", "show",
            "click UnionTransportPage/CommonBtnUI/button_H#2", "wait 2");
        Assert.Contains("UnionTransportPage/CommonBtnUI/button_H#2 [button] \"UnionTransport_LingJinag\"", screen);
        Assert.Contains("UnionTransportPage/BaoXiang/showPrentObj/name \"TONG_QIAN  2000\"", screen);
    }

    [Fact]
    public void TransportRankListsTheGuilds()
    {
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2",
            "click UnionTransportPage/CommonBtnUI/button_H", "wait 2", "click TransRankPanel/CommonBtnUI/Tab#2", "wait 2");
        Assert.Contains("TransRankPanel/UnionList/Mover/TransUnionRankItem#2/ListSource/liebiao_small/Rank", screen);
        Assert.Contains("TransRankPanel/UnionList/Mover/UIListItemContainer/CommonBg/tiaotiao_bg/GroupText \"UnionTransport_Rank_Primary\"", screen);
    }

    [Fact]
    public void NoticePageListsTheNewsAndTheChiefEditsTheNotice()
    {
        // btn_tuanyuan opens the notice page, listing the newest news first.
        string news = Play(ToCreate("Phoenix"), "click btn_tuanyuan", "wait 2");
        Assert.Contains("UnionNoticePage/UnionList/Mover/UnionNoticeItem/NodeBG/Name \"Guan became vice chief.\"", news);
        Assert.Contains("UnionNoticePage/UnionList/Mover/UnionNoticeItem#2/NodeBG/Name \"Zhang joined the guild.\"", news);

        // Prefix of the `type` command for the multi-line sign editor; the text to type follows
        // the space.
        const string field = "type LeaveMessageUI/MultilineInputBox/TextField/UITextField ";
        // The first pass toggles the auto-admit checkbox (select_big) and opens the sign editor;
        // the second edit goes through button_H#2 before the assistant is closed.
        string edit = Play(ToCreate("Phoenix"), "click btn_xiaomishu", "wait 1", "click MsgBoxBg/CommonBtnUI/select_big",
            "click MsgBoxBg/CommonBtnUI/button_H", "wait 1", "show", field + "Strong'", "wait 0.5", "show",
            "click LeaveMessageUI/CommonBtnUI/button_H", "wait 1", "show",
            "click MsgBoxBg/CommonBtnUI/button_H#2", "wait 1", field + "Meet at the river.", "click LeaveMessageUI/CommonBtnUI/button_H", "wait 1", "show",
            "click MsgBoxBg/ZhaoMuUI/botton_guanbi", "wait 1");
        // Shows 1 to 5: the empty editor, after typing the quote, after the first send, after the
        // second send, and after closing the assistant.
        string[] shows = edit.Split("guideDisableInputBtn");
        // With no sign yet, the editor starts empty, not with the tip text that would be sent as the sign.
        Assert.Contains("LeaveMessageUI/MultilineInputBox/TextField/UITextField [field] \"\"", shows[1]);
        Assert.DoesNotContain("UnionEdit_Sign_Tip", shows[1]);
        // The quote is refused and dropped; the sign is sent without it.
        Assert.Contains("TipManager/Tip/BiaoTi \"InputInvalidateChar '\"", shows[2]);
        Assert.Contains("LeaveMessageUI/MultilineInputBox/TextField/UITextField [field] \"Strong\"", shows[2]);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionEdit_Success\"", shows[3]);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionEdit_Success\"", shows[4]);
        Assert.DoesNotContain("LeaveMessageUI", shows[4]);
        // Closing sends the changed auto-admit choice; the assistant closes on the reply.
        Assert.Contains("MsgBoxBg/CommonBtnUI/select_big [button] \"\" (state 2)", shows[4]);
        Assert.Contains("UnionHomePage", shows[5]);
        Assert.DoesNotContain("AssistObj", shows[5]);
    }

    [Fact]
    public void PrayingAtTheTempleGivesContribution()
    {
        // The Player shows the temple after a four-second wait; chouqian_0 is the first prayer
        // box.
        string screen = Play(ToCreate("Phoenix"), "click btn_shenmiao", "wait 2", "click TempleBoxItem/Union/Temple/chouqian_0", "wait 4");
        Assert.Contains("UnionTemplePage/info/info/YuanBaoNeed \"1000\"", screen);
        Assert.Contains("UnionTemplePage/InfoFrame/Root/BPGet \"[#00ff00]10+2\"", screen);
    }

    [Fact]
    public void ExecutingAGuildMissionAdvancesIt()
    {
        // Re-roll button of the mission page, sent twice to check the daily limit.
        const string reroll = "click TopObj/JunShiZhuYan/tiao_1";
        // Shows 1 to 4: the mission list, after one execution, after the first re-roll, and after
        // the refused second one.
        string screen = Play(ToCreate("Phoenix"), "click btn_neizheng", "wait 2", "show",
            "click UnionMissionItem/RenWu/txt_bg/CommonBtnUI/button_H", "wait 3", "show", reroll, "wait 2", "show", reroll, "wait 0.5");
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("UnionMissionItem/RenWu/txt_bg/Rate \"40%\"", shows[1]);
        Assert.Contains("UnionMissionItem/RenWu/txt_bg/Rate \"60%\"", shows[2]);
        Assert.Contains("UnionMissionItem#2/RenWu/txt_bg/Title \"Escort the envoy\"", screen);
        // The day's one re-roll starts the missions over; a second is refused.
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionRemission_Success2\"", shows[3]);
        Assert.Contains("UnionMissionItem/RenWu/txt_bg/Rate \"0%\"", shows[3]);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionRemission_Exhausted\"", shows[4]);
    }

    [Fact]
    public void RenamingTheGuildWithAScroll()
    {
        // An account that holds one guild rename scroll.
        var commands = ToCreate("Phoenix");
        // Inserted at the head so the account data is set before the registration route runs.
        commands.Insert(0, "data warscroll");
        string screen = Play(commands, "click btn_xiaomishu", "wait 1", "click MsgBoxBg/CommonBtnUI/button_H#3", "wait 1",
            "type NameObj/CommonBg/MsgBoxBg/SingleLineField/TextField/UITextField Dragons",
            "click NameObj/CommonBg/MsgBoxBg/CommonBtnUI/button_H", "wait 1");
        Assert.Contains("TipManager/Tip/BiaoTi \"Union_ChangName_Success\"", screen);
        Assert.Contains("UnionPage/ComObj/CommonBg/titlebg/Title \"Dragons\"", screen);
        Assert.DoesNotContain("NameObj", screen);
    }

    [Fact]
    public void AfterSigningUpTheMatchedWarShowsTheOpponentAndTheNextStronghold()
    {
        // The data set is changed after signing up; leaving and reopening the war page makes it
        // reload with the matched war.
        string screen = Play(ToCreate("Phoenix"), "click btn_zhanzheng", "wait 2", "click SignUpPage/CommonBtnUI/button_PVP_2", "wait 1",
            "data warwait", "click UnionPage/ComObj/CommonBtnUI/half_button", "wait 2", "click btn_zhanzheng", "wait 2");
        Assert.Contains("SignUpPage/Union/Battle/vs/enemy union \"Wolves\"", screen);
        Assert.Contains("SignUpPage/Union/Battle/signup_txt_bg/timer \"UnionBattle_Countdown 00:59:", screen);
        // Three strongholds taken: the fourth is the target, marked with the sword.
        Assert.Contains("SignUpPage/zhanluetu/city 3/SpriteSheet", screen);
        // No sign-up button, because the page now shows the matched war instead of registration.
        Assert.DoesNotContain("button_PVP_2", screen);
    }

    /// <summary>
    /// Prefix of the war page's scrolling list, which holds the buff items, the message list and
    /// the member entries.
    /// </summary>
    const string WarList = "UnionBattlePage/biglist/Mover/";

    /// <summary>From the main page: a guild created, then the war page while a war is on.</summary>
    static List<string> ToWar()
    {
        // Sets the war to be on only after the guild exists, then opens the war page with it.
        var commands = ToCreate("Phoenix");
        commands.AddRange(new[] { "data warin", "click btn_zhanzheng", "wait 2" });
        return commands;
    }

    [Fact]
    public void AttackingAnEnemyMemberInTheWar()
    {
        // UIListItemContainer#2 holds the shield entry whose button opens the enemy members; the
        // first opponent is then attacked.
        string screen = Play(ToWar(), "show", "click " + WarList + "UIListItemContainer#2/Union/Battle/dun/CommonBtnUI/botton_m", "wait 2", "show",
            "click OpponentPage/list/Mover/ListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 3");
        Assert.Contains("UnionBattlePage/Union/Battle/vs_bg/enemy union \"[#5FCEFC]Wolves\"", screen);
        Assert.Contains(WarList + "UIListItemContainer/message/Mover/UIListItemContainer/mt \"Wolves took the river fort.\"", screen);
        // Pang's stats are lowered by a past defeat.
        Assert.Contains("OpponentPage/list/Mover/ListItem#2/debuff \"TaoFa_DeBuff 10\"", screen);
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Ma\"", screen);
    }

    [Fact]
    public void ThrowingABombLowersTheEnemysPointsAndACoolingBombOffersToClearIt()
    {
        // BuffItem is the bomb. The first screen is printed after the bomb; the second press comes
        // while it cools down.
        string screen = Play(ToWar(), "click " + WarList + "BuffItem/CommonBtnUI/button_H", "wait 4.5", "show",
            "click " + WarList + "BuffItem/CommonBtnUI/button_H", "wait 0.5");
        // Each screen of the war page contains its title once, so the last one separates the first
        // screen (enemy points) from the final one (the cooldown dialog).
        int cooling = screen.LastIndexOf("UnionBattle_Title");
        Assert.Contains("CompareBar/EnemyPercent \"400\"", screen.Substring(0, cooling));
        Assert.Contains(WarList + "UIListItemContainer/message/Mover/UIListItemContainer#2/mt \"Tester bombed Wolves.\"", screen);
        Assert.Contains("UnionBattlePage/Dialog/contentText \"UnionBattle_BombInCD 100\"", screen.Substring(cooling));
    }

    [Fact]
    public void BuyingTheSingleBuffAndTheGroupBuffRefusedForTooFewIngots()
    {
        // BuffItem#3 is the single buff, bought through a confirm dialog; BuffItem#4 is the group
        // buff, pressed with the ingots left over.
        string screen = Play(ToWar(), "click " + WarList + "BuffItem#3/CommonBtnUI/button_H", "wait 0.5",
            "click UnionBattlePage/Dialog/CommonBtnUI/button_H", "wait 4.5",
            "click " + WarList + "BuffItem#4/CommonBtnUI/button_H", "wait 0.5");
        // 100 ingots less the single buff's 50; the group buff costs 200.
        Assert.Contains("topBg/YuanBao \"50\"", screen);
        Assert.Contains("UnionBattlePage/Dialog/contentText \"YUAN_BAO_BU_ZU_GOU_MAI\"", screen);
    }

    [Fact]
    public void ChiefOpensTheShield()
    {
        // A `show` before the shield click keeps the unopened state in the output; BuffItem#2 is
        // the shield, confirmed in a dialog.
        string screen = Play(ToWar(), "show", "click " + WarList + "BuffItem#2/CommonBtnUI/button_H", "wait 0.5",
            "click UnionBattlePage/Dialog/CommonBtnUI/button_H", "wait 2");
        // Splits at the last war-page title: the text before it is the screen before the shield
        // opened, the text after it the final screen.
        int after = screen.LastIndexOf("UnionBattle_Title");
        Assert.Contains("dun/TextBg/DunText \"UnionBattle_ShieldNotOpened\"", screen.Substring(0, after));
        Assert.Contains("dun/TextBg/DunText \"UnionBattle_ShieldLeft 5\"", screen.Substring(after));
        Assert.Contains("topBg/YuanBao \"0\"", screen);
    }

    [Fact]
    public void WarRankListsTheMembersOfBothGuilds()
    {
        // UIListItemContainer#5 holds the button that opens the combined ranking of both guilds.
        string screen = Play(ToWar(), "click " + WarList + "UIListItemContainer#5/CommonBtnUI/button_H", "wait 2");
        Assert.Contains("UnionPage/ComObj/CommonBg/titlebg/Title \"UnionBattle_AllRank_Title\"", screen);
        Assert.Contains("RankPage/list/Mover/ListItem/ListSource/liebiao_small/Name \"Ma\"", screen);
        Assert.Contains("RankPage/list/Mover/ListItem#3/ListSource/liebiao_small/Name \"Tester\"", screen);
    }

    [Fact]
    public void AutoJoiningAGuildWithRoomOpensItsHomePage()
    {
        // Tigers admits at once and has room for more.
        var commands = new List<string> { "data warjoin" };
        // The data set comes before registration, so the account starts without a guild and finds
        // Tigers in the list.
        commands.AddRange(GameRun.ToMainPage);
        // Joins the second guild, prints its home page, then opens the member list and has the
        // player (the first item) leave through its dialog.
        string screen = Play(commands, "click mid_botton_7", "wait 1", "click Dialog/CommonBtnUI/button_H#2", "wait 2",
            "click UnionItem#2/Union/bg_item/CommonBtnUI/button_H", "wait 3", "show",
            "click btn_chengyuan", "wait 2", "click UnionMemberItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1",
            "click UnionMemberItem/Dialog/CommonBtnUI/button_H", "wait 1");
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("UnionHomePage/MainPageInfo/kuang/Info \"21/25\"", shows[1]);
        Assert.Contains("UnionHomePage/Union/Home/expbg/Union/Home/bar_long/exp \"1200/2000\"", shows[1]);
        Assert.DoesNotContain("UnionFindPage", shows[1]);
        // The new member leaves again, back to the main page.
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionQuit_Success\"", shows[2]);
        Assert.Contains("mid_botton_7", shows[2]);
        Assert.DoesNotContain("UnionPage", shows[2]);
    }

    const string Members = "UnionMemberPage/MemberList/Mover/";

    [Fact]
    public void ChiefBanishesAMemberAndCannotDissolveWhileMembersRemain()
    {
        string screen = Play(ToCreate("Phoenix"), "click btn_chengyuan", "wait 2", "show",
            "click UnionMemberItem#3/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1",
            "click UnionMemberItem#3/Dialog/CommonBtnUI/button_H", "wait 3", "show",
            "click UnionMemberItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 0.5");
        // The member list's title separates its screens: shows[1] before the banishment, shows[2]
        // after it, and shows[3] the refused dissolution.
        string[] shows = screen.Split("Title \"UnionMemberList\"");
        Assert.Contains(Members + "UnionMemberItem#3/ListSource/liebiao_small/Name \"Zhang\"", shows[1]);
        Assert.DoesNotContain("Zhang", shows[2]);
        // Guan is still in the guild.
        Assert.Contains(Members + "UnionMemberItem#2/ListSource/liebiao_small/Name \"Guan\"", shows[2]);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionDissolve_Failure\"", shows[3]);
    }

    [Fact]
    public void GuildRankListsTheGuildsByScoreAndTheChiefAloneDissolves()
    {
        // Shows the guild ranking, goes back home, then has the chief (the only member) leave,
        // which dissolves the guild; the guild button is pressed again afterwards.
        string screen = Play(ToCreate("Phoenix"), "click btn_paiming", "wait 2", "show", "click UnionPage/ComObj/CommonBtnUI/half_button", "wait 2",
            "click btn_chengyuan", "wait 2", "click UnionMemberItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1",
            "click UnionMemberItem/Dialog/CommonBtnUI/button_H", "wait 3", "click mid_botton_7", "wait 2");
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("UnionRankPage/UnionList/Mover/UnionRankShowItem/ListSource/liebiao_small/Name \"UnionRank_NameWolves\"", shows[1]);
        Assert.Contains("UnionRankPage/UnionList/Mover/UnionRankShowItem#2/ListSource/liebiao_small/AllPoint \"UnionRank_Score[#5DFE38]300\"", shows[1]);
        // The new guild holds only its chief: dissolved, the guild button offers to make or find one again.
        Assert.Contains("PagesRoot/Dialog/contentText \"UnionEmptyTip\"", shows[2]);
    }

    [Fact]
    public void ChiefAcceptsAndRefusesApplicantsButNotIntoAFullGuild()
    {
        const string item = "UnionApplyPage/MemberList/Mover/UnionApplyShowItem";
        // tishi_bg on the home page opens the applicants. button_H admits the first one and
        // button_H#2 refuses the next; the assertions show admission moving Huang to the top.
        string screen = Play(ToCreate("Phoenix"), "click Union/Home/tishi_bg", "wait 2", "show",
            "click UnionApplyShowItem/NodeBG/CommonBtnUI/button_H", "wait 2", "show",
            "click UnionApplyShowItem/NodeBG/CommonBtnUI/button_H#2", "wait 2");
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains(item + "#2/NodeBG/Name \"Huang\"", shows[1]);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionAdmit_Success\"", shows[2]);
        Assert.Contains(item + "/NodeBG/Name \"Huang\"", shows[2]);
        Assert.DoesNotContain("\"Ma\"", shows[2]);
        // The last applicant refused, the empty list goes back to the home page.
        Assert.Contains("UnionHomePage/Union/Home/tishi_bg [button] \"UnionApplyTip 2\"", shows[3]);
        Assert.DoesNotContain("UnionApplyPage", shows[3]);

        // The guild holds 20 of the 20 members level 1 allows (data set guildfull).
        var commands = ToCreate("Phoenix");
        // Set before registration so the guild is created already full.
        commands.Insert(0, "data guildfull");
        string full = Play(commands, "click Union/Home/tishi_bg", "wait 2", "click UnionApplyShowItem/NodeBG/CommonBtnUI/button_H", "wait 0.5");
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionAdmit_NumLimit\"", full);
        Assert.Contains(item + "/NodeBG/Name \"Ma\"", full);
    }

    [Fact]
    public void ExchangingRobbedSuppliesForARewardButNotForTheDearerOne()
    {
        // Prefix of the exchange items on the transport ranking panel; #2 is the dearer one.
        const string reward = "TransRankPanel/UnionList/Mover/TransRewardItem";
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2",
            "click TransTool#2/ToolObj/Union/Transport/chuan_3/GoblinButton", "wait 1",
            "click TransSelectTargetPanel/GbBg/CommonBtnUI/button_H", "wait 2", "click jiantou", "wait 3",
            "click FightResultMeths/CommonBtnUI/button_H", "wait 2", "click TransSelectTargetPanel/GbBg/ZhaoMuUI/botton_guanbi", "wait 0.5",
            "click UnionTransportPage/CommonBtnUI/button_H", "wait 2",
            "click " + reward + "#2/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 0.5", "show",
            "click " + reward + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 2");
        // The trailing space matches the first tab only, not Tab#2. Its last occurrence begins the
        // final screen, so the text before it holds the refused exchange and the text after it the
        // granted one.
        int exchanged = screen.LastIndexOf("TransRankPanel/CommonBtnUI/Tab ");
        // 8 supplies from the rob: the stones cost 30, the pills 5.
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionTransport_LackOfZiZhong\"", screen.Substring(0, exchanged));
        Assert.DoesNotContain("BaoXiang", screen.Substring(0, exchanged));
        Assert.Contains("TransRankPanel/BaoXiang/showPrentObj/name \"Energy Pill  x2\"", screen.Substring(exchanged));
    }

    [Fact]
    public void UpgradingAGuildWithEnoughExperience()
    {
        // The new guild starts with 1200 experience, past the 1000 level 1 needs.
        var commands = ToCreate("Phoenix");
        // Set before registration so the guild starts with more experience than level 1 needs.
        commands.Insert(0, "data warlevel");
        string screen = Play(commands, "click UnionPage/ComObj/CommonBtnUI/half_button#2", "wait 2");
        Assert.Contains("UnionUpgradePage/upgradeDataListDataItem \"UnionInfo_Level   1 -> COMMON_GREEN2\"", screen);
        Assert.Contains("UnionUpgradePage/upgradeDataListDataItem#2 \"UnionInfo_MemberLimit   20 -> COMMON_GREEN25\"", screen);
    }

    [Fact]
    public void TortoiseHaulStartsForTheGuildAndIsNotQueuedTwice()
    {
        // wuguiback starts the tortoise haul through a confirm dialog; the second press comes
        // while it runs.
        string screen = Play(ToCreate("Phoenix"), "click btn_yunliang", "wait 2", "click wuguiback", "wait 0.5",
            "click UnionTransportPage/Dialog/CommonBtnUI/button_H", "wait 2", "show", "click wuguiback", "wait 0.5");
        Assert.Contains("Union/Transport/wuguiback/WuGuiText \"Tester\"", screen);
        Assert.Contains("topBg/YuanBao \"50\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"UnionTransport_WuGui_InExecute\"", screen);
    }

    [Fact]
    public void MainPageCallsTheGuildToTheWarWhileItIsOn()
    {
        // The account logs in inside the daily war hours; the guild made, back on the main page.
        var commands = ToCreate("Phoenix");
        // Set before registration, so the login happens while the war is on and the return to the
        // main page raises the call to war.
        commands.Insert(0, "data warin");
        // Leaving the guild page for the main page brings up the dialog; its confirm button goes
        // straight to the war page.
        string screen = Play(commands, "click UnionPage/ComObj/CommonBtnUI/half_button", "wait 2", "show",
            "click PagesRoot/Dialog/CommonBtnUI/button_H", "wait 2");
        Assert.Contains("PagesRoot/Dialog/contentText \"UnionBattle_CanZhan_Text\"", screen);
        Assert.Contains("UnionBattlePage/Union/Battle/vs_bg/enemy union \"[#5FCEFC]Wolves\"", screen);
    }

    [Fact]
    public void CollectingSuppliesFromThePlayersOwnCart()
    {
        // The player's raft is out with its click cooldown over (data set transrun).
        var commands = ToCreate("Phoenix");
        // Set before registration so the player's own cart, TransTool#3, is already under way when
        // the transport page opens.
        commands.Insert(0, "data transrun");
        string screen = Play(commands, "click btn_yunliang", "wait 2",
            "click TransTool#3/ToolObj/Union/Transport/chuan_1/GoblinButton", "wait 1");
        Assert.Contains("TransTool#3/ToolObj/FirstName \"[#00ff00]P\"", screen);
        Assert.Contains("TransTool#3/BaoXiang/showPrentObj/name \"UnionTransport_ZiZhong  1\"", screen);
    }

    [Fact]
    public void RobbingWhileTheRobCoolsDownOffersToClearItForIngots()
    {
        // The page opens with the rob cooling down (data set transrun); the clear costs 5 of the 100 ingots.
        var commands = ToCreate("Phoenix");
        commands.Insert(0, "data transrun");
        // With the cooldown running, the rob button raises a clearing dialog; confirming it pays
        // the ingots and starts the battle against Lu.
        string screen = Play(commands, "click btn_yunliang", "wait 2",
            "click TransTool#2/ToolObj/Union/Transport/chuan_3/GoblinButton", "wait 1",
            "click TransSelectTargetPanel/GbBg/CommonBtnUI/button_H", "wait 0.5", "show",
            "click Dialog/CommonBtnUI/button_H", "wait 2");
        string[] shows = screen.Split("guideDisableInputBtn");
        Assert.Contains("UnionTransportPage/Union/Transport/top/CoolDown \"UnionTransport_BattleCDFormat ZERO4:", shows[1]);
        Assert.Contains("UnionTransportPage/Dialog/contentText \"UnionTrans_ClearQDCd 5\"", shows[1]);
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Lu\"", shows[2]);
    }
}
