using System.Linq;
using Xunit;

// The campaign (maps, stages, events, boss fights, sweep) and the battle with its result, played through the Player.
public class CampaignTests
{
    // From the main page to the stage list of the chapter the player has reached.
    static readonly string[] ToStages = { "click ico_2", "wait 1", "click cMapMainUI/RenWu/map/BottomObj/CommonBtnUI/button_H", "wait 1" };

    // On the stage list: the first stage of the last area, then its play or sweep button.
    static readonly string[] ToFirstStage = ToStages.Concat(new[] { "click MidCrossItem#5/RenWu/state_0", "wait 1" }).ToArray();

    [Fact]
    public void TheMapListsTheChaptersAndEnteringShowsTheirStages()
    {
        string screen = GameRun.PlayFromMainPage(ToStages.Take(2).Concat(new[] { "show" }).Concat(ToStages.Skip(2)).Concat(new[] { "show" }).ToArray());
        Assert.Contains("cMapMainUI/RenWu/map/Tasks/cMapMainUiTask/taskName \"Yellow Turbans\"", screen);
        Assert.Contains("cMapMainUI/RenWu/map/Tasks/cMapMainUiTask#2/taskName \"Hulao Pass\"", screen);
        Assert.Contains("cMapMainUI/Equips/1/EquipName \"Iron Sword\"", screen);
        Assert.Contains("ChuangGuanPage/CommonBg/titlebg/Title \"DI_JI_ZHANG 1 Yellow Turbans\"", screen);
        Assert.Contains("PanelList/Mover/StageListItemNormal/stageInfoName \"1-5-1 Stage 1-25\"", screen);
        Assert.Contains("PanelList/Mover/StageListItemBoss/RenWu/txt_bg/CommonBtnUI/button_H [button] \"Zhan\"", screen);
    }

    [Fact]
    public void EnteringAStageMeetsAFriendWhoseGreetingGivesEnergy()
    {
        string screen = GameRun.PlayFromMainPage(ToFirstStage.Concat(new[] {
            "click StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H", "wait 3", "show",
            "click XieHouPanel/XieHou/CommonBtnUI/button_H", "wait 1", "show" }).ToArray());
        Assert.Contains("ChuangGuanPage/XieHouPanel/XieHou/name \"Liu Bei\"", screen);
        Assert.Contains("ChuangGuanPage/XieHouPanel/XieHou/CommonBtnUI/button_H [button] \"WEN_HOU\"", screen);
        Assert.Contains("TipManager/Tip/BiaoTi \"ZENG_JIA_TI_LI_FRIEND 2\"", screen);
    }

    [Fact]
    public void ABossFightPlaysTheBattleAndEndsOnTheRewards()
    {
        string screen = GameRun.PlayFromMainPage("click ico_2", "wait 1", "click BossBtn/head", "wait 1", "show",
            "click BossListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show", "wait 10", "show");
        Assert.Contains("BossChallengePage/list/Mover/BossListItem/ListSource/liebiao_small/BossName \"Sun Quan\"", screen);
        Assert.Contains("BattlePage/BattleUI/top_right/OtherName \"Sun Quan\"", screen);
        Assert.Contains("BattlePage/BattleUI/bottom_left/SelfName \"Tester\"", screen);
        // Round 1 casts Cao Cao's skill (CSID 1): SkillPanel's banner spells its name, a letter each.
        Assert.Contains("BattlePage/BattleUI/SkillPanel/BattlePage/txtbg/S0 \"S\"", screen);
        Assert.Contains("BattlePage/BattleUI/SkillPanel/BattlePage/txtbg/16 \"1\"", screen);
        // The round counter: a round of the reply's two.
        Assert.Matches("BattlePage/BattleUI/round \"HUI_HE [0-2] 2\"", screen);
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV \"FIGHTRESULT_GAINGOLD         [#71d000]300\"", screen);
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV#2 \"FIGHTRESULT_GAINEXP         [#71d000]60\"", screen);
    }

    [Fact]
    public void SweepingShowsTheRunsRewardsAndStopsOnTheEnergyTip()
    {
        string screen = GameRun.PlayFromMainPage(ToFirstStage.Concat(new[] {
            "click StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H#2", "wait 1",
            "click ChuangGuan_SaoDang/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 4", "show" }).ToArray());
        Assert.Contains("List/Mover/UIListItemContainer#2/Exp&Gold \"JING_YAN:20    YIN_LIANG_N 150\"", screen);
        Assert.Contains("List/Mover/UIListItemContainer#2/Extra \"ChuangGuan_SaoDang_HaoYou Liu Bei 2\"", screen);
        Assert.Contains("ChuangGuan_SaoDang/CommonBg/gonggongkuang_2/TiLiValue \"3/100\"", screen);
        Assert.Contains("ChuangGuan_SaoDang/EnergyLackTip/CommonBg/MsgBoxBg_Big/titleText \"Energy_Lack\"", screen);
    }

    [Fact]
    public void EnteringAStageWithNoEnergyLeftShowsTheEnergyTip()
    {
        string screen = GameRun.PlayFromMainPage(ToFirstStage.Concat(new[] {
            "click StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H", "wait 3",
            "click XieHouPanel/XieHou/CommonBtnUI/button_H", "wait 3",
            "click StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H", "wait 1", "show" }).ToArray());
        Assert.Contains("ChuangGuanPage/EnergyLackTip/CommonBg/MsgBoxBg_Big/titleText \"Energy_Lack\"", screen);
        Assert.Contains("ChuangGuanPage/EnergyLackTip/CommonBg/MsgBoxBg_Big/TopInfoObj/mLackInfo \"TI_LI_BU_ZU_TALK\"", screen);
        Assert.DoesNotContain("XieHouPanel", screen);
    }

    [Fact]
    public void AChapterAboveThePlayersLevelRefusesWithItsUnlockTip()
    {
        string screen = GameRun.PlayFromMainPage("click ico_2", "wait 1", "click cMapMainUiTask#2/CityFightUIInfo/cheng_4", "wait 1", "show");
        Assert.Contains("TipManager/Tip/BiaoTi \"ChuangGuan_Unlock 20\"", screen);
        // The chapter info stays on the chapter the player could enter.
        Assert.Contains("cMapMainUI/TaskInfoObj/renwuName \"DI_JI_ZHANG 1  Yellow Turbans\"", screen);
    }

    [Fact]
    public void SkippingTheBattleGoesStraightToTheResultWhoseConfirmReturnsToTheBosses()
    {
        string screen = GameRun.PlayFromMainPage("click ico_2", "wait 1", "click BossBtn/head", "wait 1",
            "click BossListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 1.5",
            "click BattleUI/CommonBtnUI/jiantou", "wait 1", "show",
            "click FightResultMeths/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("FightResultMeths/CommonBg/MsgBoxBg_Big/getV \"FIGHTRESULT_GAINGOLD         [#71d000]300\"", screen);
        Assert.DoesNotContain("BattlePage/BattleUI", screen);
        // The boss list was hidden under the battle, so it shows only after the result is confirmed.
        string afterConfirm = screen.Substring(screen.LastIndexOf("FightResultMeths"));
        Assert.Contains("BossChallengePage/list/Mover/BossListItem/ListSource/liebiao_small/BossName \"Sun Quan\"", afterConfirm);
    }

    [Fact]
    public void ATreasureOnTheStageGivesItsGeneral()
    {
        // data/camptreasure: the stage's event is a treasure (TroveEvent) whose eventProcess reply names a general.
        string screen = GameRun.PlayFromMainPage(new[] { "data camptreasure" }.Concat(ToFirstStage).Concat(new[] {
            "click StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H", "wait 7", "show",
            "click GainWuJiangPage/ShouYe/shouyeBg", "wait 2", "show" }).ToArray());
        Assert.Contains("GainCardPage/PanelRoot/GainWuJiangPage/TextBg/ListSource/qun/CardNameValue \"Turban Elite\"", screen);
        Assert.DoesNotContain("XieHouPanel", screen);
        // Tapping on goes back to the stage list.
        string after = screen.Substring(screen.LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg [button]"));
        Assert.DoesNotContain("GainCardPage", after);
        Assert.Contains("PanelList/Mover/StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H [button] \"ZHI_XING\"", after);
    }

    [Fact]
    public void ARaidIntoATrapShowsTheTrapNoticeWhoseButtonOffersAmbushTroops()
    {
        // data/camptrap: the raid's userFighting reply is an ambush (Ambush 1) that cost 800 gold.
        string screen = GameRun.PlayFromMainPage("data camptrap", "click MainBtn/CommonBtnUI/ico_3", "wait 2", "click Tab_1", "wait 1",
            "click FightPersonListItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 3", "show",
            "click TrappedPanel/CommonBg/gonggongkuang_2/CommonBtnUI/button_H", "wait 1", "show");
        Assert.Contains("TrappedPanel/CommonBg/gonggongkuang_2/Title \"FIGHTRESULT_XIANJING_OCCUR\"", screen);
        Assert.Contains("TrappedPanel/CommonBg/gonggongkuang_2/CommonBtnUI/button_H [button] \"GET_FUBING\"", screen);
        Assert.Contains("topBg/JinQian \"49200\"", screen);
        Assert.DoesNotContain("BattlePage", screen);
        Assert.Contains("cQueRenPage/CommonBg/MsgBoxBg_Big/ItemInfoObj/ItemName \"Ambush Troops\"", screen);
    }

    [Fact]
    public void AChestOnTheStageIsStoredInTheBagOrOpensWithItsKeyWhichIsThenSpent()
    {
        // data/campchest: the stage's event is a gold chest (JinBaoXiangEvent), won after the bandit; the
        // sample account holds its gold key, which opening it (userItem.useItem) spends.
        string[] enter = { "click StageListItemNormal/RenWu/txt_bg/CommonBtnUI/button_H", "wait 6" };
        string[] shows = GameRun.PlayFromMainPage(new[] { "data campchest" }.Concat(ToFirstStage).Concat(enter).Concat(new[] {
            "show", "click BaoXiangPanel/kuang/CommonBtnUI/button_H#2", "wait 1", "show", "--" }).Concat(enter).Concat(new[] {
            "click BaoXiangPanel/kuang/CommonBtnUI/button_H", "wait 2", "show", "click BaoXiang/ShouYe/shouyeBg", "wait 1", "--" }).Concat(enter).Concat(new[] {
            "click BaoXiangPanel/kuang/CommonBtnUI/button_H", "wait 1", "show" }).ToArray()).Split("unknown command: --");
        Assert.Contains("ChuangGuanPage/BaoXiangPanel/kuang/baoxiang \"Gold Chestx1\"", shows[0]);
        Assert.Contains("ChuangGuanPage/BaoXiangPanel/kuang/CommonBtnUI/button_H [button] \"KAI_QI\"", shows[0]);
        string stored = shows[0].Substring(shows[0].LastIndexOf("cMainPlayerInfo/maininfo/CommonBg/topBg [button]"));
        Assert.Contains("TipManager/Tip/BiaoTi \"TI_SHI_FANG_RU_BEI_BAO Gold Chest\"", stored);
        Assert.DoesNotContain("BaoXiangPanel", stored);
        // With the key: the reply's reward is shown.
        Assert.Contains("ChuangGuanPage/BaoXiangPanel/BaoXiang/showPrentObj/name \"TONG_QIAN  500\"", shows[1]);
        // The key spent, the next gold chest is refused with the missing key's tip and goes to the bag.
        Assert.Contains("TipManager/Tip/BiaoTi \"REN_WU_YAO_SHI_BU_ZU Gold Key\nTI_SHI_FANG_RU_BEI_BAO Gold Chest\"", shows[2]);
        Assert.DoesNotContain("BaoXiangPanel", shows[2]);
    }
}
