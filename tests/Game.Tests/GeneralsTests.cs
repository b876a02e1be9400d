using System.Linq;
using Xunit;

// The generals, the formation, growing generals and the catalogue, through the Player.
public class GeneralsTests
{
    static string Play(params string[] commands)
    {
        return GameRun.PlayFromMainPage(commands.Concat(new[] { "show" }).ToArray());
    }

    /// <summary>What the last `show` printed (each starts with the main page's guide blocker).</summary>
    static string LastScreen(string screen)
    {
        return screen.Substring(screen.LastIndexOf("PagesRoot/guideDisableInputBtn"));
    }

    [Fact]
    public void GeneralsListShowsTheAccountsGeneralsAndSortsThemByLevel()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", "click Title/CommonBtnUI/half_button", "wait 1",
            "click TaxisBtnsObj#2/CommonBtnUI/choose#2", "click MsgBoxBg_Big/CommonBtnUI/button_H", "wait 1");
        Assert.Contains("AllWuJiangPage/CommonBg/titlebg/Title \"WU_JIANG_YI_LAN\"", screen);
        Assert.DoesNotContain("WuJiangFilterAndTaxisPage", screen);
        // Lowest level first: the Exp 0 and 100 Turbans, then Sun Quan (Exp 500), then a Liu Bei (600); six are shown.
        int sun = screen.IndexOf("/Name \"Sun Quan\""), liu = screen.IndexOf("/Name \"Liu Bei\"");
        Assert.True(screen.IndexOf("/Name \"Turban Elite\"") < sun && screen.IndexOf("/Name \"Yellow Turban\"") < sun && sun < liu, screen);
    }

    [Fact]
    public void CardInfoShowsTheGeneralsAttributesFromTheTables()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", "click WuJiangItem#2/ListSource/liebiao_small/CardCommon/card/GoblinButton", "wait 2");
        Assert.Contains("CardInfoPage/CommonBg/titlebg/Title \"[#69E53DFF]SHU [#ffffff]Liu Bei\"", screen);
        // Attack 110 + (11 - 110) / 60 * level 8, defence alike, HP 950 + (95 - 950) / 60 * 8; worth its Price.
        Assert.Contains("GONG_1:[#FFFFFF]97 ", screen);
        Assert.Contains("XUE_1:[#FFFFFF]835 ", screen);
        Assert.Contains("WEI_WANG:[#FFFFFF]1000 ", screen);
        Assert.Contains("CardInfoPanel/comm/ico_unlock [button]", screen);
        // His skill at level 3 of 10: chance 50 + 2 * 1, effect 10 + 2 * 1.
        Assert.Contains("MainInfoBg/SkillInfo \"COMMON_YELLOW_3WUJIANG_INFO5:[#ffffff]Skill 1(3/10)\"", screen);
        Assert.Contains("MainInfoBg/SkillDescr \"52% chance to deal 12% more damage\"", screen);
    }

    [Fact]
    public void MoreRoomIsBoughtOnceThenRefusedForWantOfGold()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", "click AllWuJiangPage/CommonBtnUI/button_H", "wait 1",
            "click Dialog/CommonBtnUI/button_H", "wait 1", "show", "click AllWuJiangPage/CommonBtnUI/button_H", "wait 1");
        Assert.Contains("\"KaBaoKuoChong_Success\"", screen);
        // After the first expansion the button shows the price of the next one.
        Assert.Contains("AllWuJiangPage/CommonBtnUI/button_H [button] \"KuoChong_KaBao 200\"", screen);
        // The second step costs 200 and the account has 150 left: the page offers recharge instead.
        Assert.Contains("KuoChongkaBao_BuZu", screen);
    }

    [Fact]
    public void SellingRefusesAnEmptyChoiceThenSellsTheChosenGeneral()
    {
        string screen = Play("click MainPageInfo/ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H", "wait 2",
            "click BtnObj/CommonBtnUI/button_H#2", "wait 1", "show",
            "click WuJiangSelectItem#5/ListSource/liebiao_small/CommonBtnUI/select_big", "wait 1", "click BtnObj/CommonBtnUI/button_H#2", "wait 2");
        Assert.Contains("\"QING_XUAN_WU_JIANG\"", screen);
        Assert.Contains("\"CHU_SHOW_CHENG_GONG\"", screen);
        string after = LastScreen(screen);
        Assert.Single(after.Split('\n').Where(l => l.Contains("/Name \"Yellow Turban\"")));
        Assert.Contains("/Name \"Sun Quan\"", after);
    }

    [Fact]
    public void ALockedGeneralCannotBeChosenForSale()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", "click WuJiangItem#4/ListSource/liebiao_small/CardCommon/card/GoblinButton", "wait 2",
            "click CardInfoPanel/comm/ico_unlock", "wait 1", "click CardInfoPage/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 1",
            "click MainPageInfo/ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H", "wait 2",
            "click WuJiangSelectItem#2/ListSource/liebiao_small/CommonBtnUI/select_big", "wait 1");
        Assert.Contains("SaleWuJiangPage/ScrollList/Mover/WuJiangSelectItem#2/ListSource/liebiao_small/ListSource/shu/Name \"Sun Quan\"", screen);
        Assert.Contains("Tip/BiaoTi \"LockTip Sale\"", screen);
    }

    [Fact]
    public void ChangingAGeneralSendsTheLineUpAndShowsTheNewOne()
    {
        string screen = Play("click MainBtn/CommonBtnUI/ico_1", "wait 2", "click ZhenRongItem#3/Card317/card/GoblinButton", "wait 2",
            "click WuJiangChooseItem#2/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2");
        Assert.Contains("ZhenRongPage/CommonBg/titlebg/Title \"ZHEN_RONG\"", screen);
        Assert.Contains("ZhenRongItem#3/comm/name_bg/Name \"[#11A3F7FF]WU [#ffffff]Sun Quan Lv 6\"", screen);
        Assert.DoesNotContain("ChangeWuJiangPage", LastScreen(screen));
    }

    [Fact]
    public void RemovingRefusesAnEmptySlotAndTheMainGeneral()
    {
        string screen = Play("click MainBtn/CommonBtnUI/ico_1", "wait 2", "click ZhenRongItem#3/Card317/card/GoblinButton", "wait 2",
            "click ChangeWuJiangPage/CommonBtnUI/button_H", "wait 1", "show", "click ChangeWuJiangPage/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 1",
            "click ZhenRongItem/Card317/card/GoblinButton", "wait 2", "click CardInfoPanel/button/CommonBtnUI/button_H#2", "wait 2",
            "click ChangeWuJiangPage/CommonBtnUI/button_H", "wait 1");
        Assert.Contains("\"MeiYou_WuJiang\"", screen);
        Assert.Contains("\"BuNeng_YiChu_ZhuJiang\"", screen);
    }

    const string Cell = "JiuGongGe/comm/JiuGongGe_Pos";
    const string Picked = "FormationPage/CardItem/ListSource/liebiao_small/ListSource/shu/Name ";

    [Fact]
    public void DraggingAGeneralOnTheNineGridAndConfirmingSendsTheNewOrderToTheLineUp()
    {
        // The cells, from the top left: Pos, Pos#2 ... Pos#9. Cao Cao, the main general, stands in the middle (#5), Liu Bei
        // left of him (#4); a press on a cell picks its general, one on an empty cell picks no one.
        string screen = Play("click MainBtn/CommonBtnUI/ico_1", "wait 2", "click ZhenRongPage/CommonBtnUI/button_PVP#2", "wait 2", "show", "--",
            // Liu Bei over the top left cell and back to his own; Cao Cao onto the empty top middle cell.
            "drag " + Cell + "#4 " + Cell + " " + Cell + "#4", "drag " + Cell + "#5 " + Cell + "#2", "wait 1",
            "drag " + Cell + "#4", "drag " + Cell + "#5", "show", "--",
            "click FormationPage/CommonBtnUI/button_H#2", "wait 2", "show", "--",
            "click ZhenRongPage/CommonBtnUI/button_PVP#2", "wait 2", "drag " + Cell + "#4", "drag " + Cell + "#2");
        string[] screens = screen.Split("unknown command: --\n");
        Assert.Contains("FormationPage/CommonBg/titlebg/Title \"ZHEN_XING\"", screens[0]);
        Assert.Contains(Picked + "\"Cao Cao\"", screens[0]);
        // Liu Bei is back in his cell and the middle one is empty.
        Assert.Contains(Picked + "\"Liu Bei\"", screens[1]);
        Assert.Contains("ZhenRongPage/CommonBg/titlebg/Title \"ZHEN_RONG\"", screens[2]);
        Assert.DoesNotContain("FormationPage", screens[2]);
        // replaceCardsFormation sent the order 1,3,5,0,4,...; opened again, the grid has Cao Cao at the top.
        Assert.Contains(Picked + "\"Cao Cao\"", screens[3]);
    }

    [Fact]
    public void CatalogueShowsGeneralsAndEquipmentFromTheTablesAndEachPageClosesBackToItsOpener()
    {
        string generals = Play("click MainPageInfo/ico_tujian", "wait 2", "click TuJianPage/Atlas/ico_wujiang2", "wait 2", "click TabObj/CommonBtnUI/Tab#2", "wait 1",
            "click UIListItemContainer/CardCommon/card/GoblinButton", "wait 2", "show",
            "click CardInfoPage/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 1", "show",
            "click WuJiangTuJianPage/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 1");
        string equipment = Play("click MainPageInfo/ico_tujian", "wait 2", "click TuJianPage/Atlas/ico_zhuangbei2", "wait 2",
            "click UIListItemContainer/EquipCommon/card/GoblinButton", "wait 2", "show",
            "click EquipInfoUI/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 1", "show",
            "click ZhuangBeiTuJianPage/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 1", "show",
            "click TuJianPage/Atlas/ico_zhuhe", "wait 2", "click ZuHeTuJianPage/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 1");
        // The Wei tab holds Cao Cao, shown at level 0 from his table row.
        Assert.Contains("CardInfoPage/CommonBg/titlebg/Title \"[#FF3E24FF]WEI [#ffffff]Cao Cao\"", generals);
        Assert.Contains("GONG_1:[#FFFFFF]120 ", generals);
        Assert.Contains("EquipInfoUI/CommonBg/titlebg/Title \"Iron Sword\"", equipment);
        Assert.Contains("EquipInfoUI/AttrObj/MainAttrObj/Attribute \"COMMON_YELLOW_3GONG_1: COMMON_WHITE50\"", equipment);
        // Each show's pages follow the guide blocker: closing the info page shows its list again, closing a list the catalogue.
        string[] g = generals.Split("PagesRoot/guideDisableInputBtn"), e = equipment.Split("PagesRoot/guideDisableInputBtn");
        const string Catalogue = "PagesRoot/TuJianPage/CommonBg/titlebg/Title \"TU_JIAN_DA_QUAN\"";
        Assert.Contains("PagesRoot/WuJiangTuJianPage/CommonBg/titlebg/Title \"PHOTO\"", g[2]);
        Assert.DoesNotContain("CardInfoPage", g[2]);
        Assert.Contains(Catalogue, g[3]);
        Assert.DoesNotContain("WuJiangTuJianPage", g[3]);
        Assert.Contains("PagesRoot/ZhuangBeiTuJianPage/CommonBg/titlebg/Title \"ZHUANG_BEI_TU_JIAN\"", e[2]);
        Assert.DoesNotContain("EquipInfoUI", e[2]);
        Assert.Contains(Catalogue, e[3]);
        Assert.DoesNotContain("ZhuangBeiTuJianPage", e[3]);
        Assert.Contains(Catalogue, e[4]);
        Assert.DoesNotContain("ZuHeTuJianPage", e[4]);
    }

    [Fact]
    public void ClaimingACompleteSetMovesItToTheFinishedSets()
    {
        string screen = Play("click MainPageInfo/ico_tujian", "wait 2", "click TuJianPage/Atlas/ico_zhuhe", "wait 2",
            "click PhotoListItemWujiang/CommonBtnUI/button_H", "wait 1", "show",
            "click ZuHeTuJianPage/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 1");
        Assert.Contains("Tip/BiaoTi \"PHOTO_REWARD_FINISH :[#FF0000FF]Three Lords[#FFFFFFFF]PHOTO_REWARD_GAINTONG_QIAN+500\"", screen);
        Assert.Contains("ZuHeTuJianPage/PhotoList/Mover/UIListItemContainer/tip \"MEI_YOU_WU_JIANG\"", screen);
        Assert.Contains("PhotoListItemWujiang/CommonBtnUI/button_H [button, disabled] \"FINISH\"", LastScreen(screen));
    }

    [Fact]
    public void TheAreaRewardGivesAGeneralThenShowsThePromotion()
    {
        var commands = new System.Collections.Generic.List<string> { "data genarea" };
        commands.AddRange(GameRun.ToMainPage);
        commands.AddRange(new[] { "click MainBtn/CommonBtnUI/ico_3", "wait 2", "click Tab_1", "wait 3", "show",
            "click GainWuJiangPage/ShouYe/shouyeBg", "wait 3", "show", "--", "click FightJinShengPage/ShouYe/shouyeBg", "wait 2", "show", "--",
            "click cityPartObj/CityFightUIInfo/GoToLeft", "wait 2", "show" });
        string[] shows = GameRun.Play(commands.ToArray()).Split("unknown command: --");
        string screen = shows[0];
        // Area 1 is taken and its reward unclaimed: award.getAreaAward gives Cao Cao, then the rank of Area 1 (+1%).
        Assert.Contains("GainCardPage/PanelRoot/GainWuJiangPage/TextBg/ListSource/wei/CardNameValue \"Cao Cao\"", screen);
        string after = LastScreen(screen);
        Assert.DoesNotContain("GainCardPage", after);
        Assert.Contains("FightJinShengPage/jinShengText \"GONG_XI_ZHU_GONG_JIN_SHENG\"", after);
        Assert.Contains("FightJinShengPage/upgradeDataListDataItem \"JIAN_TOUCOMMON_YELLOWArea 1\"", after);
        Assert.Contains("FightJinShengPage/upgradeDataListDataItem#2 \"Taofa_QuanTiGongJi_2   0PERCENTJIAN_TOUCOMMON_GREEN1PERCENT\"", after);
        // Then Area 2: City 3, not in the player's cities, shows none of its 3 taken and can be attacked.
        Assert.Contains("GongChengZhanPage/cityPartObj/CityPartItemControll/zhanlidu \"ZHAN 0 3\"", shows[1]);
        Assert.Contains("GongChengZhanPage/cityPartObj/CityPartItemControll/CityFightUIInfo/city_3#2 [button] \"\"", shows[1]);
        // Area 1 rebuilt from area 2 holds one trap row, the old one gone with the old city part.
        string area1 = LastScreen(shows[2]);
        Assert.Contains("GongChengZhanPage/cityPartObj/xianjin/DaoJu/xianjing [button]", area1);
        Assert.DoesNotContain("xianjin#2", area1);
    }

    const string LiuBeiInfo = "click WuJiangItem#2/ListSource/liebiao_small/CardCommon/card/GoblinButton";

    [Fact]
    public void TrainingRefusesNoMaterialThenStrengthensWithTheChosenGeneral()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", LiuBeiInfo, "wait 2", "click CardInfoPanel/button/CommonBtnUI/button_H", "wait 2",
            "click XunLianPage/CommonBtnUI/button_H", "wait 1", "show",
            "click UIListItemContainer/CardCommon#3/CommonBtnUI/select_big", "wait 1", "click XunLianPage/CommonBtnUI/button_H", "wait 3");
        Assert.Contains("XunLianPage/CommonBg/titlebg/Title \"XUN_LIAN\"", screen);
        Assert.Contains("\"QIANG_HUA_BIAO_TI_TIP\"", screen);
        Assert.Contains("XunlianEffect/ShouYe/shouyeBg [button] \"DIAN_JI_PING_MU_JI_XU\"", LastScreen(screen));
    }

    [Fact]
    public void AwakeningSendsTheChosenCopyAndShowsTheResult()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", LiuBeiInfo, "wait 2", "click CardInfoPanel/button/CommonBtnUI/button_H#2", "wait 2", "show",
            "click BtnObj/CommonBtnUI/button_H", "wait 1", "show", "click Dialog/CommonBtnUI/button_H", "wait 3");
        Assert.Contains("JueXingPage/BG/CardList/Mover/JueXingViceNode/ViceDescr \"Liu Bei", screen);
        // Neither card is at its top level, so the page asks first.
        Assert.Contains("JueXingPage/Dialog/contentText \"JueXing_ManJi\"", screen);
        string after = LastScreen(screen);
        Assert.Contains("JueXingResult/Obj/ShouYe/shouyeBg [button] \"DIAN_JI_PING_MU_JI_XU\"", after);
        // The reply makes him the awakened Liu Bei (2201) at level 0: attack and defence 130 against 110, HP 1150 against 950.
        Assert.Contains("jinhua(Clone)/Plane24/InputBox/ListSource/shu/CardNameValue \"Liu Bei\"", after);
        Assert.Matches("Plane24/InputBox/GongJi \".*\\+\\[#8fff21\\]20\"", after);
        Assert.Matches("Plane24/InputBox/ShengMing \".*\\+\\[#8fff21\\]200\"", after);
    }

    [Fact]
    public void AwakeningAndBreakingThroughRefuseWhenNothingIsChosen()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", "click WuJiangItem#4/ListSource/liebiao_small/CardCommon/card/GoblinButton", "wait 2",
            "click CardInfoPanel/button/CommonBtnUI/button_H#2", "wait 2", "click BtnObj/CommonBtnUI/button_H", "wait 1", "show",
            "click JueXingPage/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 2", "click General/CommonBtnUI/button_H#3", "wait 2",
            "click TuPoPage/BtnObj/CommonBtnUI/button_H", "wait 1");
        // Sun Quan has no copy to awaken with; the break-through page has no general chosen.
        Assert.Contains("JueXingPage/BG/CardList/Mover/JueXingViceNode/yangpingka \"SuCai_BuZuo\"", screen);
        Assert.Contains("\"COMBINATION_VICECARDSELECT_NOTSELECTCAR\"", screen);
        Assert.Contains("TuPoPage/CommonBg/titlebg/Title \"TuPo\"", screen);
        Assert.Contains("\"TuPo_MeiYouZuKa\"", screen);
    }

    [Fact]
    public void BreakingThroughSendsTheChosenGeneralAndMaterial()
    {
        string screen = Play("click MainPageInfo/kuang", "wait 2", LiuBeiInfo, "wait 2", "click CardInfoPanel/button/CommonBtnUI/button_H", "wait 2",
            "click XunLianPage/CommonBg/titlebg/Title/CommonBtnUI/half_button#2", "wait 2", "click General/CommonBtnUI/button_H#3", "wait 2",
            "click TuPoPage/MaincardObj/ZhuangBei/kuang", "wait 2", "show", "click WuJiangChooseItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "data genbreak", "click TuPoPage/BtnObj/CommonBtnUI/button_H", "wait 1", "show", "click Dialog/CommonBtnUI/button_H", "wait 3");
        // Only the awakened Turbans (ComN 4) can break through; the other one is the material the table asks for.
        Assert.Contains("TuPoListPage/ScrollList/Mover/WuJiangChooseItem/ListSource/liebiao_small/juexing \"Ke_TuPo\"", screen);
        Assert.Contains("TuPoPage/CardList/Mover/JueXingViceNode/ViceDescr \"Turban Elite", screen);
        Assert.Contains("TuPoPage/Dialog/contentText \"TuPo_WeiManJi\"", screen);
        string after = LastScreen(screen);
        Assert.Contains("JueXingResult/Obj/ShouYe/shouyeBg [button] \"DIAN_JI_PING_MU_JI_XU\"", after);
        // The reply takes him to ComN 5: his name and the card after it carry +1.
        Assert.Contains("jinhua(Clone)/Plane24/InputBox/ListSource/qun/CardNameValue \"Turban Elite+1\"", after);
        Assert.Contains("jinhua(Clone)/Plane105/Xunliancard#2/Card317/shenka \"+1\"", after);
        // The gains carry ComHighSys (20%) of his own stats and ComLowSys (10%) of the material's, each stat its own.
        Assert.Contains("jinhua(Clone)/Plane24/InputBox/FangYu \"GAIN_CARD_FANG [#5DFE38]43[#ffffff]+[#8fff21]17\"", after);
        Assert.Contains("jinhua(Clone)/Plane24/InputBox/ShengMing \"GAIN_CARD_MING [#5DFE38]421[#ffffff]+[#8fff21]179\"", after);
    }

    [Fact]
    public void FavourShowsTheNewValueAfterEachGift()
    {
        string screen = Play("click MainPageInfo/ico_haogan", "wait 2", "click DaoJu/40", "wait 1", "show",
            "data giftcrit", "click DaoJu/41", "wait 1");
        // Cao Cao, 0 of the 10 his first level needs: Wine gives 5, then Tea (1) hits triple.
        Assert.Contains("ControlObj/ProgressObj/ProgressValue \"5/10\"", screen);
        Assert.Contains("FavorableNumUpObj/FavorUpValue \"[img(Favor/heart:-1.5,0,1,1)] + 5\"", screen);
        string after = LastScreen(screen);
        Assert.Contains("ControlObj/ProgressObj/ProgressValue \"8/10\"", after);
        Assert.Contains("FavorableNumUpObj/FavorUpValue \"[img(Favor/heart:-1.5,0,1,1)][#ffb910]TripleBAO_JI + 3\"", after);
        // The last Tea is gone from the gifts.
        Assert.DoesNotContain("GiftName \"Tea\"", after);
    }
}
