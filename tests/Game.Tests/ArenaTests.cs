/*
 * Exercises the arena, the challenge tower with its boss map, and PVP by scripting the game
 * through GameRun and checking the text it returns. Each test passes commands: click with an
 * object path, wait with seconds, show to dump the screen, data to pick a reply set. It gets back
 * one string holding every dump in order. Assertions match lines shaped path "text", where
 * [button] marks clickable objects and #n tells same-named siblings apart. Several tests cut the
 * string at a marker, either "--" (reported as an unknown command) or the guideDisableInputBtn
 * line, so a check sees one moment.
 */
using System.Linq;
using Xunit;

// The arena, the challenge (boss maps, ranks, rewards) and PVP.
public class ArenaTests
{
    /// <summary>
    /// Prefix of every arena path; the expected strings are built as Arena plus the rest, so they
    /// must match the full path from the root.
    /// </summary>
    const string Arena = "SNSCardApp/PagesRoot/ArenaPage/";

    [Fact]
    public void ArenaListsTheOpponentsAndAttackingOnePlaysTheBattle()
    {
        // Four dumps are taken in order: the opponent list, the battle one second after attacking,
        // the result four seconds later, and the arena again after the result's button is pressed.
        string screen = GameRun.PlayFromMainPage("click mid_botton_4", "wait 2", "show",
            "click ArenaOpponentItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show", "wait 4", "show",
            "click FightResultMeths/CommonBtnUI/button_H", "wait 2", "show");
        // Rows are checked by position: the first ArenaOpponentItem must hold the first opponent
        // and ArenaOpponentItem#2 the second, so a change in the reply's order fails these lines.
        Assert.Contains(Arena + "ArenaHomePage/battlePersonList/Mover/ArenaOpponentItem/ListSource/liebiao_small/Name \"Lu Bu\"", screen);
        // Key and value sit side by side as rendered, and the match is exact, spaces included.
        Assert.Contains(Arena + "ArenaHomePage/battlePersonList/Mover/ArenaOpponentItem/ListSource/liebiao_small/Rank \"RANK2 1\"", screen);
        Assert.Contains(Arena + "ArenaHomePage/battlePersonList/Mover/ArenaOpponentItem/ListSource/liebiao_small/level \"DENG_JI3 12\"", screen);
        Assert.Contains(Arena + "ArenaHomePage/battlePersonList/Mover/ArenaOpponentItem#2/ListSource/liebiao_small/Name \"Diao Chan\"", screen);
        // The row's own button, pressed by the first click of the script.
        Assert.Contains(Arena + "ArenaHomePage/battlePersonList/Mover/ArenaOpponentItem/ListSource/liebiao_small/CommonBtnUI/button_H [button] \"TIAOZHAN\"", screen);
        // arena.arenaAttack's battle: the opponent and the player face each other.
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Lu Bu\"", screen);
        // SelfName sits bottom-left for the player's side; OtherName above sits top-right for the
        // opponent.
        Assert.Contains("BattlePage/BattleUI/bottom_left/SelfName \"Tester\"", screen);
        // Then its result, with the reply's rewards.
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV \"FIGHTRESULT_GAINGOLD         [#71d000]100\"", screen);
        // The gaps between the key and the colour tag are part of the rendered text; one space
        // more or less fails the match.
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV#2 \"FIGHTRESULT_GAINEXPLOIT      [#71d000]20\"", screen);
        // Confirming the result goes back to the arena.
        string after = screen.Substring(screen.LastIndexOf("PagesRoot/guideDisableInputBtn"));
        // LastIndexOf picks the final dump, taken after confirming; if the marker were missing,
        // Substring(-1) would throw instead of failing an assertion.
        Assert.Contains(Arena + "ArenaHomePage/battlePersonList/Mover/ArenaOpponentItem/ListSource/liebiao_small/Name \"Lu Bu\"", after);
        // Absence is checked in the final dump only, since the earlier dumps do hold the result
        // panel.
        Assert.DoesNotContain("FightResultMeths", after);
    }

    [Fact]
    public void ArenaRankAndHistoryListTheRepliesEntries()
    {
        // The first TabObj button opens the rank list; the third row's button opens a player's
        // info, which is closed before the second tab button opens the history, with a dump at
        // each stage.
        string screen = GameRun.PlayFromMainPage("click mid_botton_4", "wait 2", "click TabObj/CommonBtnUI/button_H", "wait 2", "show",
            "click ArenaOpponentItem#3/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show",
            "click LookPlayerInfoPage/CommonBg/close_titleBg/CommonBg/close", "wait 1", "show",
            "click close_titleBg/CommonBg/close", "wait 1", "click TabObj/CommonBtnUI/button_H#2", "wait 2", "show");
        // The rank list reuses ArenaOpponentItem rows under ArenaRankPage; row #2 holds the
        // reply's second entry.
        Assert.Contains(Arena + "ArenaRankPage/battlePersonList/Mover/ArenaOpponentItem#2/ListSource/liebiao_small/Name \"Zhao Yun\"", screen);
        // On this tab the row's button reads CHA_KAN, where the home list's reads TIAOZHAN.
        Assert.Contains(Arena + "ArenaRankPage/battlePersonList/Mover/ArenaOpponentItem#3/ListSource/liebiao_small/CommonBtnUI/button_H [button] \"CHA_KAN\"", screen);
        // CHA_KAN shows the player; closing him shows the ranks again.
        string[] shows = screen.Split("PagesRoot/guideDisableInputBtn");
        // Split leaves the text before the first marker in shows[0], so shows[1] is the rank dump,
        // shows[2] the dump with the player opened and shows[3] the one after closing him.
        Assert.Contains("PagesRoot/LookPlayerInfoPage/CommonBg/close_titleBg/Title \"PlayerInfoTitle\"", shows[2]);
        Assert.Contains(Arena + "ArenaRankPage/CommonBg/close_titleBg/Title \"ArenaRank2 0\"", shows[3]);
        // Absence is checked in that one dump only; the whole string still holds the info page
        // from shows[2].
        Assert.DoesNotContain("LookPlayerInfoPage", shows[3]);
        // Only the existence of a Record row is checked here; the next two lines check the texts.
        Assert.Contains("ArenaHistoryPage/List/Mover/UIListItemContainer/Record", screen);
        // The colour key is joined to the text with no separator, and the closing quote pins the
        // end so a longer sentence would not match.
        Assert.Contains("COMMON_WHITELu Bu defeated you\"", screen);
        Assert.Contains("COMMON_WHITEYou defeated Diao Chan\"", screen);
    }

    [Fact]
    public void ArenaShopUpgradesATalentAndRefusesOneBeyondTheExploit()
    {
        // The third tab button opens the talent shop, and its first talent's button is pressed
        // once.
        string screen = GameRun.PlayFromMainPage("click mid_botton_4", "wait 2", "click TabObj/CommonBtnUI/button_H#3", "wait 2",
            "click ArenaTalentItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show");
        // The talent now shows 1 of 5 after the upgrade.
        Assert.Contains("ArenaTalentItem/ListSource/liebiao_small/Name \"Sharp Blades (1/5)\"", screen);
        // Score#2 is the exploit in the top bar: 400 here against 500 in the refused run below, so
        // this upgrade took 500 - 400 = 100.
        Assert.Contains(Arena + "comm/Top_BG/Score#2 \"400\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"UPGRADE_SUCCESS\"", screen);

        // The second tab's talent costs 1000 exploit; the player has 500, so the page refuses it itself.
        screen = GameRun.PlayFromMainPage("click mid_botton_4", "wait 2", "click TabObj/CommonBtnUI/button_H#3", "wait 2",
            "click TabObj/CommonBtnUI/Tab#2", "wait 1", "click ArenaTalentItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show");
        // Granaries still at 0 of 5 shows the tab switch reached the second list and nothing was
        // bought.
        Assert.Contains("ArenaTalentItem/ListSource/liebiao_small/Name \"Granaries (0/5)\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"ArenaTalentLackOfScore\"", screen);
        // Still 500: the refused upgrade spends nothing.
        Assert.Contains(Arena + "comm/Top_BG/Score#2 \"500\"", screen);
    }
    /// <summary>
    /// Same value as Pvp below, both seasons sharing TiaoZhanPage.
    /// </summary>
    const string Challenge = "SNSCardApp/PagesRoot/TiaoZhanPage/TabPanelsRoot/";

    [Fact]
    public void ChallengeShowsTheTowerAndBossMapAndAttackingTheBossHitsIt()
    {
        // zhanchangbg enters the boss map, the event's button reaches the boss, and the first
        // btn_attack strikes once.
        string screen = GameRun.PlayFromMainPage("click tianti_bg/GoblinButton", "wait 2", "show", "click zhanchangbg", "wait 2", "show",
            "click EventObj/CommonBtnUI/button_H", "wait 2", "click AttackObj/TiaoZhan/btn_attack", "wait 1", "show");
        // TiaoZhanPage opens its home panel (the season and tower) once BossMap.getBossMapData answers.
        Assert.Contains(Challenge + "TiaoZhanHomePanel/CommonBg/titlebg/Title \"Season 1\"", screen);
        // The tower name carries a colour tag ahead of the text.
        Assert.Contains(Challenge + "TiaoZhanHomePanel/bar1/Tower \"[#93CDDD]Red Cliff Tower\"", screen);
        // The boss map's floor holds the boss of the reply.
        Assert.Contains(Challenge + "ZhanYiPage/EventObj/BossName \"Hua Xiong  JI10\"", screen);
        // BossAttack.bossKill unlocks the boss; BossAttack.myAttack's harm is taken from its health.
        Assert.Contains(Challenge + "CurTiaoZhanPanel/PanelRoot/BossObj/TiaoZhan/hp/HPText \"4700/5000\"", screen);
        Assert.Contains(Challenge + "CurTiaoZhanPanel/PanelRoot/HarmObj/Damage \"FA_DONG_GONG_JI\"", screen);
        // The text goes on past a newline, so the expected string stops there without a closing
        // quote and matches the first line only; the 300 here is why the health above reads 5000 -
        // 300 = 4700.
        Assert.Contains(Challenge + "CurTiaoZhanPanel/PanelRoot/HarmObj/HarmAndEcploit \"[#ff0000]ZAO_CHENG_N_SHANG_HAI 300\n", screen);
    }

    [Fact]
    public void ChallengeRefusesAnAttackBeyondTheAttemptsLeft()
    {
        // Three strikes cost 3 x 4 attempts; the player has 10, so the panel offers the refill item instead.
        string screen = GameRun.PlayFromMainPage("click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 2",
            "click EventObj/CommonBtnUI/button_H", "wait 2", "click AttackObj/TiaoZhan/btn_attack#3", "wait 1", "show");
        // The tip opens under CurTiaoZhanPanel itself, with the refill item's title.
        Assert.Contains(Challenge + "CurTiaoZhanPanel/RefresherLackTip/CommonBg/MsgBoxBg_Big/titleText \"Refresher_Lack\"", screen);
        Assert.Contains("RefresherLackTip/CommonBg/MsgBoxBg_Big/MidInfoObj/ItemDesc \"Restores attack attempts.\"", screen);
        // Full health, 5000/5000, shows the refused attack sent no hit.
        Assert.Contains(Challenge + "CurTiaoZhanPanel/PanelRoot/BossObj/TiaoZhan/hp/HPText \"5000/5000\"", screen);
    }

    [Fact]
    public void ChallengeFriendHelpIsRefusedAtFullHealthThenListsTheFriends()
    {
        // The help button (zi_yuan) is pressed at full health and dumped, then the boss is hit and
        // the button pressed again, with "--" between the two states; the later 3500/5000 follows
        // from the player's 300 (5000 to 4700) and a friend's hit of 1200.
        string screen = GameRun.PlayFromMainPage("click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 2",
            "click EventObj/CommonBtnUI/button_H", "wait 2", "click junlingbg/TiaoZhan/zi_yuan", "wait 1", "show",
            "click AttackObj/TiaoZhan/btn_attack", "wait 3", "click junlingbg/TiaoZhan/zi_yuan", "wait 2", "--", "show",
            // bosshelped: the friend invited now is the day's last helper (three of chanllengFriendInvite).
            "data bosshelped", "click MyFriendItemForTiaozhanPageImp/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 3", "show",
            "click junlingbg/TiaoZhan/zi_yuan", "wait 2", "click MyFriendItemForTiaozhanPageImp/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1", "show");
        // before holds only the dumps ahead of the marker, the full-health attempt; without the
        // marker IndexOf gives -1 and Substring(0, -1) throws.
        string before = screen.Substring(0, screen.IndexOf("unknown command: --"));
        Assert.Contains("SNSCardApp/TipManager/Tip/BiaoTi \"ManXueBoss_YuanZhu_Tip\"", before);
        // No friend list opened while the boss was untouched.
        Assert.DoesNotContain("LeiguPage", before);
        // Once hit, userFriends.friendHelpList's friends are offered (LeiguPage).
        Assert.Contains("SNSCardApp/PagesRoot/LeiguPage/list/Mover/MyFriendItemForTiaozhanPageImp/ListSource/liebiao_small/Name \"Guan Yu\"", screen);
        // Each friend row has its own invite button; #2 is the second friend's.
        Assert.Contains("SNSCardApp/PagesRoot/LeiguPage/list/Mover/MyFriendItemForTiaozhanPageImp#2/ListSource/liebiao_small/CommonBtnUI/button_H [button] \"YAO_QING\"", screen);
        // Inviting one sends BossAttack.friendAttack: the friend's hit lowers the boss's health.
        Assert.Contains(Challenge + "CurTiaoZhanPanel/PanelRoot/BossObj/TiaoZhan/hp/HPText \"3500/5000\"", screen);
        // With the day's invites used up, the next invite is refused.
        Assert.Contains("SNSCardApp/TipManager/Tip/BiaoTi \"LEIGU_HAOYOU_SHANGXIAN_TISHI 3\"", screen);
    }

    [Fact]
    public void ChallengeDailyAndSeasonRanksListTheRepliesEntries()
    {
        // tiaotiao_bg opens the daily rank and tiaotiao_bg#2 the season rank, each closed with the
        // title's half_button; the home panel's button then opens the merit rewards.
        string screen = GameRun.PlayFromMainPage("click tianti_bg/GoblinButton", "wait 2", "click tiaotiao_bg", "wait 2", "show",
            "click titlebg/Title/CommonBtnUI/half_button", "wait 1", "click tiaotiao_bg#2", "wait 2", "show",
            "click titlebg/Title/CommonBtnUI/half_button", "wait 1", "click TiaoZhanHomePanel/CommonBtnUI/button_H", "wait 2", "show");
        // The first container's row holds first place.
        Assert.Contains(Challenge + "DailyRankPanel/list/Mover/UIListItemContainer/TiaoZhan/jiangli_1/Name \"Lu Bu\"", screen);
        // The player's own row is marked.
        Assert.Contains(Challenge + "DailyRankPanel/list/Mover/UIListItemContainer#2/TiaoZhan/jiangli_2/Name \"COMMON_YELLOWTester\"", screen);
        Assert.Contains(Challenge + "BossRankPage/PanelsRoot/list/Mover/BossRankListItem#2/ListSource/liebiao_small/Name \"Zhao Yun\"", screen);
        // The first row's StraightWin field shows the reply's 9800.
        Assert.Contains(Challenge + "BossRankPage/PanelsRoot/list/Mover/BossRankListItem/StraightWin \"9800\"", screen);
        // The merit rewards list the player's own group's tiers (group 1), not the other group's.
        Assert.Contains(Challenge + "ZhanGongAwardPanel/list/Mover/UIListItemContainer#2/text \"TONG_QIAN X 500\"", screen);
        // Checked over the whole run: the other group's tier text must appear nowhere, the
        // trailing quote keeping a longer text from matching.
        Assert.DoesNotContain("YUAN_BAO X 20\"", screen);
    }
    [Fact]
    public void ChallengeFloorRewardIsClaimedOnTheWayUp()
    {
        // Retreat from the boss, refresh the player met (BossMap.PVPRefurbish), then take the stairs:
        // BossMap.enterNextFloor hands the floor's reward, which the chest gives when tapped.
        string screen = GameRun.PlayFromMainPage("click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 2",
            "click EventObj/CommonBtnUI/button_H#2", "wait 3", "click EventObj/CommonBtnUI/button_H#2", "wait 3", "show",
            "click EventObj/CommonBtnUI/button_H", "wait 2", "click ShouYe/shouyeBg", "wait 2", "show",
            "click BaoXiang/ShouYe/shouyeBg", "wait 3", "--", "show");
        // After retreating and refreshing, the event button reads JinRu_XiaYiCeng, which the next
        // click uses to go up.
        Assert.Contains(Challenge + "ZhanYiPage/EventObj/CommonBtnUI/button_H [button] \"JinRu_XiaYiCeng\"", screen);
        // The chest shows the floor's reward, two spaces between key and amount, before it is
        // tapped.
        Assert.Contains("SNSCardApp/PagesRoot/TiaoZhanRewardPage/BaoXiang/showPrentObj/name \"TONG_QIAN  1000\"", screen);
        // The chest's own button, tapped next to claim it.
        Assert.Contains("TiaoZhanRewardPage/BaoXiang/ShouYe/shouyeBg [button] \"DIAN_JI_LING_QU\"", screen);
        // Claimed: the chest is gone and the next floor waits with no event.
        string after = screen.Substring(screen.IndexOf("unknown command: --"));
        // after starts at the "--" marker, so only the last dump counts here.
        Assert.DoesNotContain("TiaoZhanRewardPage", after);
        // The same event button now carries QIAN_JIN.
        Assert.Contains(Challenge + "ZhanYiPage/EventObj/CommonBtnUI/button_H [button] \"QIAN_JIN\"", after);
    }

    [Fact]
    public void PvpOpponentOnTheBossMapIsPickedAndAttacked()
    {
        // Leaving the boss (BossMap.bossRetreat) brings a player on the map; BossAttack.PVPKill lists the opponents.
        string screen = GameRun.PlayFromMainPage("click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 2",
            "click EventObj/CommonBtnUI/button_H#2", "wait 3", "show", "click EventObj/CommonBtnUI/button_H", "wait 2", "show",
            "click AttackObj/CommonBtnUI/button_PVP", "wait 4", "show");
        // The player who appears after the retreat, shown on the map's event.
        Assert.Contains(Challenge + "ZhanYiPage/EventObj/PlayerName \"Zhao Yun  JI11\"", screen);
        // The PVP list's names carry a colour tag; PVPScroItem#2 is the second opponent.
        Assert.Contains(Challenge + "PVPAttackPage/PanelRoot/PlayerList/Mover/PVPScroItem/comm/bg_Fang/Name \"[#69FF34]Zhao Yun\"", screen);
        Assert.Contains(Challenge + "PVPAttackPage/PanelRoot/PlayerList/Mover/PVPScroItem#2/comm/bg_Fang/Name \"[#69FF34]Diao Chan\"", screen);
        // The list's attack button, pressed next to start the battle.
        Assert.Contains(Challenge + "PVPAttackPage/PanelRoot/AttackObj/CommonBtnUI/button_PVP [button] \"PVP_GongJi\"", screen);
        // PVPAttack.myPVPAttack's battle ends on its result.
        Assert.Contains("SNSCardApp/PagesRoot/FightResultMeths/CommonBg/MsgBoxBg_Big/getV \"FIGHTRESULT_GAINEXPLOIT      [#71d000]15\"", screen);
    }
    [Fact]
    public void PvpRaidListsThePlayersRefusesTheCityWarBelowItsLevelAndPlaysTheBattle()
    {
        // ico_3 opens the raid page and Tab_1 its first tab; the first player's button starts the
        // fight, with five seconds for the battle to reach its result.
        string screen = GameRun.PlayFromMainPage("click MainBtn/CommonBtnUI/ico_3", "wait 2", "click Tab_1", "wait 1", "show",
            "click FightPersonListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 5", "show");
        // userFighting.showFightingUser's players.
        Assert.Contains("SNSCardApp/PagesRoot/GeRenZhanPage/FightPersonList/Mover/FightPersonListItem/ListSource/liebiao_small/Name \"Yuan Shao\"", screen);
        Assert.Contains("SNSCardApp/PagesRoot/GeRenZhanPage/FightPersonList/Mover/FightPersonListItem#2/ListSource/liebiao_small/Name \"Dong Zhuo\"", screen);
        // The city war opens at level 15; the player is 9.
        Assert.Contains("SNSCardApp/TipManager/Tip/BiaoTi \"GONGCHENGZHAN_OPEN_LEVEL 15\"", screen);
        // The refusal comes as a tip only; the city war page never shows in the run.
        Assert.DoesNotContain("GongChengZhanPage", screen);
        // userFighting's battle ends on its result.
        Assert.Contains("SNSCardApp/PagesRoot/FightResultMeths/CommonBg/MsgBoxBg_Big/getV \"FIGHTRESULT_GAINGOLD         [#71d000]800\"", screen);
        // This key is GAINEXP, not the exploit key of the arena, with its own padding.
        Assert.Contains("SNSCardApp/PagesRoot/FightResultMeths/CommonBg/MsgBoxBg_Big/getV#2 \"FIGHTRESULT_GAINEXP         [#71d000]40\"", screen);
    }

    // A PVP season (data set pvpseason: BossSeasonData.BossSeasonType 1) turns the challenge into the PVP tournament.
    const string Pvp = "SNSCardApp/PagesRoot/TiaoZhanPage/TabPanelsRoot/";

    /// <summary>
    /// Builds the whole command list itself: "data pvpseason" first, then GameRun.ToMainPage's
    /// steps, then the caller's commands, so the season's reply set is chosen before the main page
    /// is reached.
    /// </summary>
    static string PlayInPvpSeason(params string[] commands)
    {
        return GameRun.Play(new[] { "data pvpseason" }.Concat(GameRun.ToMainPage).Concat(commands).ToArray());
    }

    [Fact]
    public void PvpSeasonOpensTheTournamentHomeAndListsTheStreakRewards()
    {
        // The home panel's second button opens the streak reward list.
        string screen = PlayInPvpSeason("click tianti_bg/GoblinButton", "wait 2", "show",
            "click PVPHomePanel/CommonBtnUI/button_H#2", "wait 2", "show");
        // The season home is PVPHomePanel, where the normal season shows TiaoZhanHomePanel; the
        // check below confirms the latter never appears.
        Assert.Contains(Pvp + "PVPHomePanel/CommonBg/titlebg/Title \"Tournament 1\"", screen);
        Assert.Contains(Pvp + "PVPHomePanel/bar1/Tower \"[#93CDDD]Hulao Pass\"", screen);
        Assert.Contains(Pvp + "PVPHomePanel/HuoDongTime/HuoDongTime \"11/14 - 11/21\"", screen);
        Assert.DoesNotContain("TiaoZhanHomePanel", screen);
        // GameInfo.PVPWinReward: three wins give gold, five an item and ingots.
        Assert.Contains(Pvp + "StreakRewardPanel/ScrollList/Mover/UIListItemContainer#2/text \"TONG_QIAN X 1000\"", screen);
        Assert.Contains(Pvp + "StreakRewardPanel/ScrollList/Mover/UIListItemContainer#4/text \"Energy Pill X 2\"", screen);
        // The normal season's merit test forbids this same text; here it is expected, each run
        // having its own data.
        Assert.Contains(Pvp + "StreakRewardPanel/ScrollList/Mover/UIListItemContainer#5/text \"YUAN_BAO X 20\"", screen);
    }

    [Fact]
    public void PvpSeasonAttackPlaysTheBattleAndTheStreakGiftIsClaimed()
    {
        // Enters the PVP map, attacks, confirms the result, opens the gift from LiBaoPanel and
        // claims it with the chest, then marks "--" before the last dump.
        string screen = PlayInPvpSeason("click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 3", "show",
            "click AttackObj/CommonBtnUI/button_PVP", "wait 1", "show", "wait 4", "show",
            "click FightResultMeths/CommonBtnUI/button_H", "wait 2", "click LiBaoPanel/ShouYe/shouyeBg", "wait 2", "show",
            "click BaoXiang/ShouYe/shouyeBg", "wait 3", "--", "show");
        // BossMap.getBossMapData's first opponent.
        Assert.Contains(Pvp + "ZhanYiPage_PVP/EventObj/EventObj/InfoObj/Level \"Lv 12\"", screen);
        Assert.Contains(Pvp + "ZhanYiPage_PVP/EventObj/EventObj/InfoObj/WenZi/shenjia/ShenJia \"800\"", screen);
        // PVPAttack.myPVPAttack's battle and result.
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Ma Chao\"", screen);
        // The PVP win's result uses the same FightResultMeths panel as the arena's.
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV \"FIGHTRESULT_GAINEXPLOIT      [#71d000]20\"", screen);
        // A win with a streak reward opens its gift.
        Assert.Contains(Pvp + "LiBaoPanel/BaoXiang/showPrentObj/name \"TONG_QIAN  1000\"", screen);
        // after begins at the marker, so these checks see only the state once the gift is claimed.
        string after = screen.Substring(screen.IndexOf("unknown command: --"));
        Assert.DoesNotContain("LiBaoPanel", after);
        // With the gift gone, the map's attack button is back.
        Assert.Contains(Pvp + "ZhanYiPage_PVP/EventObj/AttackObj/CommonBtnUI/button_PVP [button] \"PVP_GongJi\"", after);
        // The gold in the top bar once the gift's 1000 TONG_QIAN is claimed.
        Assert.Contains("topBg/JinQian \"51000\"", after);
    }

    [Fact]
    public void PvpSeasonDailyRankListsTheRanksAndItsTitleButtonTheRankTitles()
    {
        // Opens the daily PVP rank, then the title's half_button opens the rank-title panel.
        string screen = PlayInPvpSeason("click tianti_bg/GoblinButton", "wait 2", "click PVPHomePanel/CommonBg/tiaotiao_bg", "wait 2", "show",
            "click DailyRankPVPPanel/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 1", "show");
        // PVPSeasonRank.PVPEveryDayRank's ranks, the player's own row marked.
        Assert.Contains(Pvp + "DailyRankPVPPanel/list/Mover/UIListItemContainer/TiaoZhan/jiangli_1/Name \"Ma Chao\"", screen);
        // The COMMON_YELLOW prefix marks the player's row; its Intergral field holds 120.
        Assert.Contains(Pvp + "DailyRankPVPPanel/list/Mover/UIListItemContainer#2/TiaoZhan/jiangli_2/Intergral \"COMMON_YELLOW120\"", screen);
        Assert.Contains(Pvp + "DailyRankPVPPanel/list/Mover/UIListItemContainer#3/TiaoZhan/jiangli_3/Name \"Huang Zhong\"", screen);
        // JunXianPanel: the rank titles by bonus, largest first; one with no bonus gets no row.
        Assert.Contains(Pvp + "JunXianPanel/list/Mover/UIListItemContainer/CommonBg/tiaotiao_bg/Name \"General\"", screen);
        // Captain, with a bonus of 100, comes second, below General.
        Assert.Contains(Pvp + "JunXianPanel/list/Mover/UIListItemContainer#2/CommonBg/tiaotiao_bg/Name \"Captain\"", screen);
        Assert.Contains(Pvp + "JunXianPanel/list/Mover/UIListItemContainer#2/CommonBg/tiaotiao_bg/ZhanGong \"100\"", screen);
        // Quoted on both sides so that only a row named exactly Private would match.
        Assert.DoesNotContain("\"Private\"", screen);
    }

    [Fact]
    public void PvpSeasonRefusesAStrikeBeyondTheAttemptsLeftAndALockedTower()
    {
        // A fierce strike costs 3 x 4 attempts; the player has 10, so the page offers the refill item instead.
        string screen = PlayInPvpSeason("click tianti_bg/GoblinButton", "wait 2", "click zhanchangbg", "wait 3",
            "click AttackObj/CommonBtnUI/button_PVP#3", "wait 1", "show",
            "click RefresherLackTip/CommonBg/MsgBoxBg_Big/CommonBtnUI/button_H", "wait 1",
            "click ZhanYiPage_PVP/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 2",
            "click PVPHomePanel/CommonBtnUI/jiantou_small#2", "wait 2", "click PVPHomePanel/TiaoZhan/zhanchangbg", "wait 1", "--", "show");
        // The refill tip opens inside ZhanYiPage_PVP; its button then closes it before the towers
        // are browsed.
        Assert.Contains(Pvp + "ZhanYiPage_PVP/RefresherLackTip/CommonBg/MsgBoxBg_Big/titleText \"Refresher_Lack\"", screen);
        // No battle started anywhere in the run, so the refused strike began nothing.
        Assert.DoesNotContain("BattlePage", screen);
        // The second tower is above the one unlocked.
        string after = screen.Substring(screen.IndexOf("unknown command: --"));
        // jiantou_small#2 moves the home panel on to the next tower.
        Assert.Contains(Pvp + "PVPHomePanel/bar1/Tower \"[#93CDDD]Chengdu\"", after);
        // The tip names the unlocked tower and then the locked one.
        Assert.Contains("SNSCardApp/TipManager/Tip/BiaoTi \"TiaoZhan_TaLock Hulao Pass Chengdu\"", after);
        // Clicking the locked tower's zhanchangbg leaves its map unopened.
        Assert.DoesNotContain("ZhanYiPage_PVP", after);
    }
}
