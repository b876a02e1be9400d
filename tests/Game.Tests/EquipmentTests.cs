/*
 * Plays the game through scripted command lists and checks the text screens it prints. Each test
 * either calls GameRun.PlayFromMainPage or builds its own list from a "data" command plus
 * GameRun.ToMainPage, then asserts on lines of the form path "text" or path [button] "label". The
 * covered features are recruiting, the shop, the bag, selling, the furnace, appraising, refining,
 * strengthening, composing, wearing equipment and city traps. Where a test needs several snapshots
 * from one run, it inserts "--" commands and splits the output on the "unknown command: --" text
 * those commands leave behind. Row and PlayTraps build row paths and command lists that several
 * tests reuse.
 */
using System.Linq;
using Xunit;

// Equipment, smelting, recruiting, items and shops, played through the Player.
public class EquipmentTests
{
    /// <summary>
    /// The path of the list row (ShangDianItem, DaoJuNode...) whose item name is name on a screen, as the
    /// shared sample data may add items before it.
    /// </summary>
    static string Row(string screen, string row, string name)
    {
        // Takes the first screen line ending in a daoJuName or Name label equal to name. If no
        // line matches, First throws and the test fails there.
        string line = screen.Split('\n').First(l => l.EndsWith("/daoJuName \"" + name + "\"") || l.EndsWith("/Name \"" + name + "\""));
        // Skips the slash so that the result starts at the row's own name, including any "#n"
        // suffix.
        int start = line.IndexOf("/" + row) + 1;
        // Cuts from the row name up to its "/ListSource". For
        // "DaoJuPanel/list/Mover/DaoJuNode#3/ListSource/liebiao_item/daoJuName \"Energy Pill\""
        // with row DaoJuNode this returns "DaoJuNode#3", which callers join with "/ListSource/..."
        // to click that row.
        return line.Substring(start, line.IndexOf("/ListSource", start) - start);
    }

    /// <summary>
    /// Walks through the free common recruit and its confirm dialog, then shows the screen both
    /// while the gain page is up and after tapping it away.
    /// </summary>
    [Fact]
    public void RecruitingForFreeShowsTheNewGeneral()
    {
        // The second show comes after shouyeBg is tapped, so the screen holds the text of both
        // shows.
        string screen = GameRun.PlayFromMainPage("click ico_5", "wait 2",
            "click Mover/ZhaoMuItem/ZhaoMuUI/shili_bg/CommonBtnUI/button_H", "wait 2",
            "click ZhaoMuYuanBaoPanel/CommonBg/MsgBoxBg_Big/CommonBtnUI/button_H", "wait 6", "show",
            "click GainWuJiangPage/ShouYe/shouyeBg", "wait 2", "show");
        // The gain page names the recruited general under the wu kingdom's list source.
        Assert.Contains("GainCardPage/PanelRoot/GainWuJiangPage/TextBg/ListSource/wu/CardNameValue \"Sun Quan\"", screen);
        // Tapping on leaves the new general for the recruit panel again.
        Assert.Contains("ZhaoMuItem/ZhaoMuUI/shili_bg/desc \"Common recruits\"", screen);
    }

    /// <summary>
    /// Makes three recruit attempts in one run, and the "--" commands split their output into three
    /// parts. The first part tries the second recruit item with no token of that kind, the second
    /// part uses a held token, and the third part tries again once the roster is full.
    /// </summary>
    [Fact]
    public void RecruitingWithATokenGivesItsGeneralAndIsRefusedWithoutTheTokenOrRoom()
    {
        // recruittoken: room for one more general (MaxCardNum 9 with 8 held) and userItem.useItem's reply for a recruit token.
        string screen = GameRun.Play(new[] { "data recruittoken" }.Concat(GameRun.ToMainPage).Concat(new[] { "click ico_5", "wait 2", "show",
            "click Mover/ZhaoMuItem#2/ZhaoMuUI/shili_bg/CommonBtnUI/button_H#2", "wait 1", "show", "--",
            "click Mover/ZhaoMuItem/ZhaoMuUI/shili_bg/CommonBtnUI/button_H#2", "wait 1", "show",
            "click ZhaoMuItemPanel/BtnObj/CommonBtnUI/button_H#2", "wait 3", "show", "--",
            "click GainWuJiangPage/ShouYe/shouyeBg", "wait 2", "click Mover/ZhaoMuItem/ZhaoMuUI/shili_bg/CommonBtnUI/button_H#2", "wait 1",
            "click ZhaoMuItemPanel/BtnObj/CommonBtnUI/button_H", "wait 1", "show" }).ToArray());
        // Every "--" command produces this unknown-command text, so there are exactly three parts,
        // one per attempt.
        string[] part = screen.Split("unknown command: --");
        Assert.Contains("ZhaoMuItem/ZhaoMuUI/shili_bg/desc \"Common recruits\"", part[0]);
        // The second recruit item's button carries the name of the token it needs.
        Assert.Contains("ZhaoMuItem#2/ZhaoMuUI/shili_bg/CommonBtnUI/button_H#2 [button] \"Good Recruit Token\"", part[0]);
        // Without that token only a tip appears, and the assert below confirms that no general is
        // gained.
        Assert.Contains("TipManager/Tip/BiaoTi \"ZhaoMuLing_BuZu\"", part[0]);
        Assert.DoesNotContain("GainWuJiangPage", part[0]);
        // The two Recruit Tokens held: one is used, and the new general (the reply's "ID") is shown.
        Assert.Contains("ZhaoMuItemPanel/CommonBg/MsgBoxBg_Big/YuanBaoObj/YuanBaoNum \"x2\"", part[1]);
        // After the token is confirmed, the gain page names the general from the reply.
        Assert.Contains("GainCardPage/PanelRoot/GainWuJiangPage/TextBg/ListSource/wu/CardNameValue \"Sun Quan\"", part[1]);
        // The roster is now full: the last token is refused.
        Assert.Contains("ZhaoMuItemPanel/CommonBg/MsgBoxBg_Big/YuanBaoObj/YuanBaoNum \"x1\"", part[2]);
        // The refusal comes as a dialog on the token panel rather than as a tip.
        Assert.Contains("ZhaoMuItemPanel/Dialog/contentText \"ZHAO_MU_WU_JIANG_YI_MANG\"", part[2]);
        // No gain page appears in the third part, so the full roster stops the recruit before any
        // general is given.
        Assert.DoesNotContain("GainWuJiangPage", part[2]);
    }

    /// <summary>
    /// Runs the shop twice: once only to find the Energy Pill row and once to buy it.
    /// </summary>
    [Fact]
    public void BuyingAnItemInTheShopTakesTheYuanBao()
    {
        // The first run exists only to find the pill's row path, because the sample data can place
        // other items before it. The buying run starts again from a fresh game.
        string pill = Row(GameRun.PlayFromMainPage("click ico_5", "wait 2", "click Tab#2", "wait 2", "show"), "ShangDianItem", "Energy Pill");
        string screen = GameRun.PlayFromMainPage("click ico_5", "wait 2", "click Tab#2", "wait 2",
            "click " + pill + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 1",
            "click bottonjia", "wait 1",
            "click cQueRenPage/CommonBg/MsgBoxBg_Big/CommonBtnUI/button_H", "wait 2",
            "click shouyeBg", "wait 2", "show");
        // The plus button (bottonjia) raises the count before the confirm dialog is accepted.
        // After the purchase, the second YinLiang label's text ends in 280.
        Assert.Contains("tiaotiao_bg/YinLiang#2 \"COMMON_TIP_COLORDANGQIAN_YUANBAO280\"", screen);
    }

    [Fact]
    public void TheShopRefusesABuyWithNothingChosenOrTooLittleYuanBao()
    {
        // Reads the shop once to find both rows, then makes two refused buys in a single fresh
        // run.
        string shop = GameRun.PlayFromMainPage("click ico_5", "wait 2", "click Tab#2", "wait 2", "show");
        // The Bronze Chest row is found the same way as the pill row, so its "#n" position is
        // never hard-coded.
        string pill = Row(shop, "ShangDianItem", "Energy Pill"), chest = Row(shop, "ShangDianItem", "Bronze Chest");
        // Confirms the pill purchase without pressing the plus button, closes the dialog with its
        // second button, and then tries to buy the chest.
        string screen = GameRun.PlayFromMainPage("click ico_5", "wait 2", "click Tab#2", "wait 2",
            "click " + pill + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 1",
            "click cQueRenPage/CommonBg/MsgBoxBg_Big/CommonBtnUI/button_H", "wait 1", "show",
            "click cQueRenPage/CommonBg/MsgBoxBg_Big/CommonBtnUI/button_H#2", "wait 1",
            "click " + chest + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 1", "show");
        // Confirming with no quantity added gives only this tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"QING_XUAN_ZE_DAO\"", screen);
        // The chest's price is more yuan bao than the player has, so its own row shows the refusal
        // dialog.
        Assert.Contains(chest + "/Dialog/contentText \"YUAN_BAO_BU_ZU\"", screen);
        // Neither attempt reaches the purchase result page.
        Assert.DoesNotContain("CheckResultPage", screen);
    }

    /// <summary>
    /// The bag is opened from the recruit screen's title half button, and the first run locates the
    /// pill's DaoJuNode row.
    /// </summary>
    [Fact]
    public void TheBagListsItemsAndUsesAnEnergyPill()
    {
        // The row is found in a separate run so that the clicking run starts from an unchanged
        // bag.
        string pill = Row(GameRun.PlayFromMainPage("click ico_5", "wait 2", "click Title/CommonBtnUI/half_button", "wait 2", "show"), "DaoJuNode", "Energy Pill");
        string screen = GameRun.PlayFromMainPage("click ico_5", "wait 2", "click Title/CommonBtnUI/half_button", "wait 2",
            "click " + pill + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 2", "show");
        // The pill stays listed after it is used, so at least one remains in the bag.
        Assert.Contains("DaoJuPanel/list/Mover/" + pill + "/ListSource/liebiao_item/daoJuName \"Energy Pill\"", screen);
        // Using the pill shows the energy-use tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"TI_LI_SHI_YONG_TIP\"", screen);
    }

    /// <summary>
    /// Opens three chests in one run: a keyed chest without its key, the keyless chest, and the
    /// gold chest with its key. A final show then checks what is left in the bag.
    /// </summary>
    [Fact]
    public void TheBagOpensTheStagesChestWithItsKeyAndRefusesAChestWhoseKeyIsNotHeld()
    {
        // data/bagchest: the account also holds a keyless chest, whose reply (userItem.useItem) is one reward.
        string[] open = new[] { "data bagchest" }.Concat(GameRun.ToMainPage).Concat(new[] { "click ico_5", "wait 2", "click Title/CommonBtnUI/half_button", "wait 2" }).ToArray();
        // This run only reads the bag, to find the three chest rows before the real run starts.
        string bag = GameRun.Play(open.Concat(new[] { "show" }).ToArray());
        // All three row paths come from the same bag screen, so they match the bag that the open
        // commands lead to.
        string bronze = Row(bag, "DaoJuNode", "Bronze Chest"), gold = Row(bag, "DaoJuNode", "Gold Chest"), soul = Row(bag, "DaoJuNode", "Soul Chest");
        // data/campchest: opening the gold chest (userItem.useItem) gives its reward and spends the chest and its key.
        string[] shows = GameRun.Play(open.Concat(new[] {
            "click " + bronze + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 1", "show", "--",
            "click " + soul + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 2", "show", "--",
            "click BaoXiang/ShouYe/shouyeBg", "wait 1", "data campchest",
            "click " + gold + "/ListSource/liebiao_item/CommonBtnUI/button_H", "wait 2", "show", "--",
            "click BaoXiang/ShouYe/shouyeBg", "wait 1", "show" }).ToArray()).Split("unknown command: --");
        // The bronze chest needs its own key, though the gold key is held.
        Assert.Contains(gold + "/ListSource/liebiao_item/numYaoShiText \"1\"", shows[0]);
        // The bronze chest is refused even though the gold key count on the gold row is 1, which
        // shows that keys are matched per chest.
        Assert.Contains("TipManager/Tip/BiaoTi \"YAO_SHI_BU_ZU\"", shows[0]);
        // The refused chest opens no reward panel.
        Assert.DoesNotContain("BaoXiang/", shows[0]);
        // The soul chest needs no key, and its reward panel lists the reply's item. The double
        // space before the count is part of the label.
        Assert.Contains("DaoJuPage/BaoXiang/showPrentObj/name \"Energy Pill  x2\"", shows[1]);
        // The gold chest's reward comes from the campchest data, which the run loads just before
        // the click. The shouyeBg tap before that closes the previous reward panel.
        Assert.Contains("DaoJuPage/BaoXiang/showPrentObj/name \"TONG_QIAN  500\"", shows[2]);
        // Only the unopened bronze chest is still in the bag at the end.
        Assert.Contains("/daoJuName \"Bronze Chest\"", shows[3]);
        // The opened soul chest is gone from the bag.
        Assert.DoesNotContain("Soul Chest", shows[3]);
        // The opened gold chest is gone as well.
        Assert.DoesNotContain("Gold Chest", shows[3]);
        // Opening the gold chest also spent its key.
        Assert.DoesNotContain("Gold Key", shows[3]);
    }

    /// <summary>
    /// Selects Leather Armour on the sale page, presses sell and accepts the popup, and then checks
    /// the list that remains.
    /// </summary>
    [Fact]
    public void SellingChosenEquipmentTakesItOffTheList()
    {
        // The sale list row is looked up in a separate run, because its "#n" index depends on the
        // sample data.
        string armour = Row(GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H#2", "wait 2", "show"), "SelectEquipNodeItem", "Leather Armour");
        // The Select button marks the row, the second BtnObj button sells, and the popup's first
        // button confirms the sale.
        string screen = GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H#2", "wait 2",
            "click " + armour + "/ListSource/liebiao_small/CommonBtnUI/Select", "wait 1",
            "click BtnObj/CommonBtnUI/button_H#2", "wait 1",
            "click PopWindowRoot/Dialog/CommonBtnUI/button_H", "wait 2", "show");
        // The sale succeeds and the list is refreshed.
        Assert.Contains("TipManager/Tip/BiaoTi \"CHU_SHOW_CHENG_GONG\"", screen);
        // Unchosen equipment stays on the list.
        Assert.Contains("/ListSource/liebiao_small/Name \"Wooden Shield\"", screen);
        // The sold piece appears nowhere on the screen afterwards.
        Assert.DoesNotContain("Leather Armour", screen);
    }

    /// <summary>
    /// Opens the sort panel from the sale title, picks the second sort choice and confirms it, then
    /// presses sell without choosing anything.
    /// </summary>
    [Fact]
    public void TheSaleListSortsAndSellingWithNothingChosenIsRefused()
    {
        // No "wait" follows the choose#2 click, so the confirm button is pressed in the same
        // moment.
        string screen = GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H#2", "wait 2",
            "click SaleEquipPage/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 1", "click PaiBtnsObj/CommonBtnUI/choose#2",
            "click SortEquipFilterAndTaxisPage/CommonBg/MsgBoxBg_Big/CommonBtnUI/button_H", "wait 1",
            "click BtnObj/CommonBtnUI/button_H#2", "wait 1", "show");
        // Sorted by grade from low to high, the grade 1 Bronze Sword leads the sale list again.
        Assert.Contains("SaleEquipPage/ScrollList/Mover/SelectEquipNodeItem/ListSource/liebiao_small/Name \"Bronze Sword\"", screen);
        // Confirming the sort closes the sort panel.
        Assert.DoesNotContain("SortEquipFilterAndTaxisPage", screen);
        // Sorting reorders the list but does not remove any pieces from it.
        Assert.Contains("/ListSource/liebiao_small/Name \"Leather Armour\"", screen);
        // Selling with no selection gives only a tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"QING_XUAN_ZHUANG_BEI\"", screen);
        // No sell confirmation popup opens when nothing is chosen.
        Assert.DoesNotContain("PopWindowRoot/Dialog", screen);
    }

    /// <summary>
    /// The furnace's second button fills the slot (the slot then shows Bronze Sword), and
    /// button_PVP_2 smelts whatever is in it.
    /// </summary>
    [Fact]
    public void TheFurnaceSmeltsTheChosenEquipmentForGold()
    {
        // The first show captures the filled slot and the second captures the reward panel.
        string screen = GameRun.PlayFromMainPage("click mid_botton_8", "wait 2",
            "click LianHuaLuPage/CommonBtnUI/button_H#2", "wait 1", "show",
            "click LianHuaLuPage/CommonBtnUI/button_PVP_2", "wait 2", "show");
        // The slot button's label is the name of the chosen piece.
        Assert.Contains("LianHuaLuPage/ZhuangBei/kuang [button] \"Bronze Sword\"", screen);
        // Smelting the sword pays the copper coin reward shown in the panel.
        Assert.Contains("BaoXiang/showPrentObj/name \"TONG_QIAN  500\"", screen);
    }

    /// <summary>
    /// Presses smelt on an empty furnace slot.
    /// </summary>
    [Fact]
    public void TheFurnaceRefusesToSmeltNothing()
    {
        // Nothing has been put in the slot before button_PVP_2 is pressed.
        string screen = GameRun.PlayFromMainPage("click mid_botton_8", "wait 2",
            "click LianHuaLuPage/CommonBtnUI/button_PVP_2", "wait 1", "show");
        // With an empty slot, smelting only shows this tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"NotSelectLianHuaItem\"", screen);
        // No reward panel appears.
        Assert.DoesNotContain("BaoXiang", screen);
    }

    /// <summary>
    /// Puts the first listed equipment into the appraisal slot and presses the third BtnsObj button
    /// to appraise it.
    /// </summary>
    [Fact]
    public void AppraisingTheChosenEquipmentRevealsItsGeneralAndSkill()
    {
        // The second Equip tab opens appraisal, and clicking the kuang slot opens the equipment
        // chooser used by the following click.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H#2", "wait 2",
            "click BaseInfoObj/ZhuangBei/kuang", "wait 2",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click BtnsObj/CommonBtnUI/button_H#3", "wait 3", "show");
        // The panel reports that the appraisal succeeded.
        Assert.Contains("ChuiZiPanel/Kuang/WnaCheng \"JianDing_ChengGong\"", screen);
        // The general revealed by the appraisal is shown with a colour key before the name.
        Assert.Contains("ChuiZiPanel/equipGeneralObj/WuJiang#2 \"COMMON_YELLOW_3Cao Cao\"", screen);
        // The skill text is shown as a colour code, then the skill name, then its star level.
        Assert.Contains("ChuiZiPanel/equipSkillObj/XiaoGuo#2 \"[#74f038]Fierce StrikeXing 1\"", screen);
    }

    /// <summary>
    /// Presses appraise on the appraisal tab before any equipment has been chosen.
    /// </summary>
    [Fact]
    public void AppraisingWithNoEquipmentChosenIsRefused()
    {
        // Skips the slot and chooser clicks that the previous test uses.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H#2", "wait 2",
            "click BtnsObj/CommonBtnUI/button_H#3", "wait 1", "show");
        // With nothing chosen, only this tip appears.
        Assert.Contains("TipManager/Tip/BiaoTi \"QING_XUAN_JIAN_ZHUANG\"", screen);
        // The appraisal result panel never opens.
        Assert.DoesNotContain("ChuiZiPanel", screen);
    }

    /// <summary>
    /// Refines, accepts, and then refines again and discards, taking a snapshot after each step.
    /// Three parts come out of the split.
    /// </summary>
    [Fact]
    public void RefiningShowsTheNewAttributesToAcceptOrDiscard()
    {
        // The third Equip tab opens refining, and EmptyObj's slot opens the chooser for the first
        // piece.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H#3", "wait 2",
            "click EmptyObj/ZhuangBei/kuang", "wait 2",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click OneBtnObj/CommonBtnUI/button_H", "wait 2", "show", "--",
            "click TwoBtnObj/CommonBtnUI/button_H", "wait 2", "show", "--",
            // Refined again, the new result is discarded (the data set refinediscard: its reply only clears it).
            "click OneBtnObj/CommonBtnUI/button_H", "wait 2", "data refinediscard", "click TwoBtnObj/CommonBtnUI/button_H#2", "wait 2", "show");
        // Part 0 is the pending refine, part 1 follows the accept, and part 2 follows the discard.
        string[] part = screen.Split("unknown command: --");
        // The first chooser row is Leather Armour at level 1.
        Assert.Contains("XiLianPage/AttrObj/AttrTextObj/EquipName \"Leather Armour(Lv1)\"", part[0]);
        // The pending change is shown as a coloured +50 next to the attribute.
        Assert.Contains("MinorBg/Attr1/AttrValue1/AttrAdd1 \"[#00ff00]+50\"", part[0]);
        // The pending potential cost is shown as a coloured -1.
        Assert.Contains("MinorBg/Potential/PotentialValue/PotentialAdd \"[#ff0000]-1\"", part[0]);
        // While a result is pending, the second button reads as accept.
        Assert.Contains("XiLianPage/TwoBtnObj/CommonBtnUI/button_H [button] \"XiLian_JieShou\"", part[0]);
        // Accepted (userEquip.equipXilianConfirm): the attribute takes the +50, the potential pays 1, the refine exp grows.
        foreach (string after in new[] { part[1], part[2] })
        {
            // The attribute keeps the accepted +50 in both later parts. This shows that the later
            // discard did not undo the earlier accept.
            Assert.Contains("MinorBg/Attr1/AttrValue1 \"50\"", after);
            // Potential stays at 9 after the one point spent, and the discard does not give any
            // back.
            Assert.Contains("MinorBg/Potential/PotentialValue \"9\"", after);
            // No pending change is left on screen after either accepting or discarding.
            Assert.DoesNotContain("AttrAdd1", after);
            // The first button reads refine again, ready for another round.
            Assert.Contains("XiLianPage/OneBtnObj/CommonBtnUI/button_H [button] \"XiLian\"", after);
        }
        // The refine exp value is checked only in the part after the accept.
        Assert.Contains("AttrTextObj/XiLianExpValue \"10%\"", part[1]);
    }

    /// <summary>
    /// Picks the second chooser row, which is Iron Sword, and tries to refine it.
    /// </summary>
    [Fact]
    public void RefiningEquipmentWithoutPotentialIsRefused()
    {
        // EquipChooseNodeItem#2 selects the second row of the chooser instead of the first.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H#3", "wait 2",
            "click EmptyObj/ZhuangBei/kuang", "wait 2",
            "click EquipChooseNodeItem#2/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click OneBtnObj/CommonBtnUI/button_H", "wait 1", "show");
        // The chosen piece is the level 1 Iron Sword.
        Assert.Contains("XiLianPage/AttrObj/AttrTextObj/EquipName \"Iron Sword(Lv1)\"", screen);
        // A piece with no potential is refused with this tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"XiLian_BuNengXiLian\"", screen);
        // No accept or discard buttons appear, so no refine result is pending.
        Assert.DoesNotContain("TwoBtnObj", screen);
    }

    /// <summary>
    /// Opens the second Compose tab to see the equipment-piece exchanges, then exchanges the first
    /// one.
    /// </summary>
    [Fact]
    public void ComposingEnoughPiecesGivesTheEquipment()
    {
        // Clicking ZhaoMuUI/duihuan without an index hits the first exchange row.
        string screen = GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Compose/CommonBtnUI/button_H#2", "wait 2", "show",
            "click ZhaoMuUI/duihuan", "wait 6", "show");
        // The first exchange button is enabled and has an empty label.
        Assert.Contains("EquipSuiPianNode/comm/HuFuBg/ZhaoMuUI/duihuan [button] \"\"", screen);
        // Four pieces of the ten needed: the page leaves that exchange disabled.
        Assert.Contains("EquipSuiPianNode/comm/HuFuBg#2/ZhaoMuUI/duihuan [button, disabled] \"\"", screen);
        // The gain page names the equipment that was composed.
        Assert.Contains("GainCardPage/PanelRoot/GainEquipPanel/TextBg/CardNameValue \"Iron Sword\"", screen);
    }

    /// <summary>
    /// Opens the first Compose tab, the tiger tallies, and trades on the first row.
    /// </summary>
    [Fact]
    public void TradingTigerTalliesGivesTheGeneral()
    {
        // As in the pieces test, the first duihuan click uses the first row.
        string screen = GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Compose/CommonBtnUI/button_H", "wait 2", "show",
            "click ZhaoMuUI/duihuan", "wait 6", "show");
        // The first row shows 30 tallies held, with the number after a colour key.
        Assert.Contains("HuFuNode/comm/HuFuBg/Num \"YONG_YOU_SHU: COMMON_GREEN30\"", screen);
        // Five tallies of the twenty needed: that trade stays disabled.
        Assert.Contains("HuFuNode/comm/HuFuBg#2/ZhaoMuUI/duihuan [button, disabled] \"\"", screen);
        // The general gained through the trade is listed under shu.
        Assert.Contains("GainCardPage/PanelRoot/GainWuJiangPage/TextBg/ListSource/shu/CardNameValue \"Liu Bei\"", screen);
    }

    /// <summary>
    /// Buys the first mystical shop good and closes the reward panel, then refreshes the shop
    /// through its button and the confirm dialog.
    /// </summary>
    [Fact]
    public void TheMysticalShopListsBuysAndRefreshes()
    {
        // The furnace screen's second title half button opens the mystical shop.
        string screen = GameRun.PlayFromMainPage("click mid_botton_8", "wait 2", "click Title/CommonBtnUI/half_button#2", "wait 3",
            "click MysticalShopItem/bg/CommonBtnUI/button_H", "wait 2", "show",
            "click shouyeBg", "wait 1",
            "click MysticalShopPage/CommonBtnUI/button_H", "wait 1",
            "click MysticalShopPage/Dialog/CommonBtnUI/button_H", "wait 2", "show");
        // Before the refresh, the first good is Energy Pill x 2.
        Assert.Contains("MysticalShopPage/list/Mover/MysticalShopItem/bg/daoJuName \"Energy Pill x 2\"", screen);
        // The reward panel from the buy lists the pill, with a double space before the count.
        Assert.Contains("BaoXiang/showPrentObj/name \"Energy Pill  x2\"", screen);
        // After the buy, the soul jade count shown is 90.
        Assert.Contains("MysticalShopPage/hunyu_num \"90\"", screen);
        // Confirming the refresh dialog shows this success tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"ShuaXinChengGong\"", screen);
        // After the refresh, a coloured Wooden Shield takes the first slot.
        Assert.Contains("MysticalShopPage/list/Mover/MysticalShopItem/bg/daoJuName \"[#6DDAFF]Wooden Shield x 1\"", screen);
    }

    /// <summary>
    /// Tries to buy the second mystical shop good, which costs more soul jade than the player has.
    /// </summary>
    [Fact]
    public void TheMysticalShopRefusesAGoodThePlayerCannotPayFor()
    {
        // The shop is opened the same way as in the previous test, and the click goes to the
        // second item's button.
        string screen = GameRun.PlayFromMainPage("click mid_botton_8", "wait 2", "click Title/CommonBtnUI/half_button#2", "wait 3",
            "click MysticalShopItem#2/bg/CommonBtnUI/button_H", "wait 1", "show");
        // The second good is a coloured Leather Armour x 1.
        Assert.Contains("MysticalShopItem#2/bg/daoJuName \"[#6DDAFF]Leather Armour x 1\"", screen);
        // The missing soul jade is reported with a tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"HunYuBuZu\"", screen);
        // No reward panel appears after the refused purchase.
        Assert.DoesNotContain("BaoXiang", screen);
    }

    /// <summary>
    /// Chooses a main piece for strengthening, selects a piece to feed into it from the middle
    /// list, strengthens, and closes the effect panel.
    /// </summary>
    [Fact]
    public void StrengtheningFeedsTheChosenPieceIntoTheMainEquipment()
    {
        // The first Equip tab opens strengthening (RongLianPage), and its kuang slot opens the
        // chooser for the main piece.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H", "wait 2",
            "click RongLianPage/ZhuangBei/kuang", "wait 2",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click MiddleBtnList/Mover/UIListItemContainer/EquipCommon/CommonBtnUI/select_big", "wait 1", "show",
            "click RongLianPage/CommonBtnUI/button_H", "wait 3", "show",
            "click shouyeBg", "wait 2", "show");
        // The name on the selected feed card is shortened with an ellipsis.
        Assert.Contains("RongLianPage/MiddleBtnList/Mover/UIListItemContainer/EquipCommon/CardName \"Bronze Sw...\"", screen);
        // The required cost label ends in 380.
        Assert.Contains("RongLianPage/YinLiangObj/suoxuyinliang \"SUOXU_TONGQIANTIAOZHAN_ORANGE380\"", screen);
        // The strengthening effect panel opens with its close button.
        Assert.Contains("RonglianEffect/ShouYe/shouyeBg [button]", screen);
        // After strengthening, the current copper label ends in 49700.
        Assert.Contains("RongLianPage/YinLiangObj/dangqianyinlian \"DANGQIAN_TONGQIANTIAOZHAN_ORANGE49700\"", screen);
    }

    /// <summary>
    /// Presses strengthen with no main piece chosen.
    /// </summary>
    [Fact]
    public void StrengtheningWithNoMainEquipmentIsRefused()
    {
        // Nothing is placed in RongLianPage's slot before the press.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H", "wait 2",
            "click RongLianPage/CommonBtnUI/button_H", "wait 1", "show");
        // Without a main piece, only this tip appears.
        Assert.Contains("TipManager/Tip/BiaoTi \"Select_Main_WuQi\"", screen);
        // The strengthening effect panel never opens.
        Assert.DoesNotContain("RonglianEffect", screen);
    }

    /// <summary>
    /// Puts a piece on the second general's second slot and removes the first general's first-slot
    /// piece, then wears that removed piece again after loading equipagain data.
    /// </summary>
    [Fact]
    public void WearingAndRemovingEquipmentOnAGeneral()
    {
        // EquipInfoUI's second button and DressEquipPage's button together take the first
        // general's piece off. The split gives two parts.
        string[] screen = GameRun.PlayFromMainPage("click ico_1", "wait 2",
            "click ZhenRongItem#2/EquipObj#2/EquipCommon/card/GoblinButton", "wait 2",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click ZhenRongItem/EquipObj/EquipCommon/card/GoblinButton", "wait 2",
            "click EquipInfoUI/button/CommonBtnUI/button_H#2", "wait 2",
            "click DressEquipPage/CommonBtnUI/button_H", "wait 2", "show", "--",
            // data/equipagain: the removed Iron Sword is worn again on the general it came off (CardOldID is that general).
            "data equipagain", "click ZhenRongItem/EquipObj/EquipCommon/card/GoblinButton", "wait 2",
            "click EquipChooseNodeItem#2/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show").Split("unknown command: --");
        // The chosen Wooden Shield is now shown in the second general's second slot.
        Assert.Contains("ZhenRongItem#2/EquipObj#2/EquipBG/namebg_3/Name \"Wooden Shield  Lv 1\"", screen[0]);
        // The removed Iron Sword is not shown anywhere in the first part.
        Assert.DoesNotContain("Iron Sword", screen[0]);
        // After the change, the first general's attack reads a coloured 103.
        Assert.Contains("ZhenRongItem/MainInfoBg/WenZi/gong/Attack \"[#00ff00]103\"", screen[0]);
        // Once worn again, the sword is back in the first general's first slot.
        Assert.Contains("ZhenRongItem/EquipObj/EquipBG/namebg_1/Name \"Iron Sword  Lv 1\"", screen[1]);
    }

    /// <summary>
    /// Opens an empty slot's chooser and presses its button without choosing anything.
    /// </summary>
    [Fact]
    public void RemovingFromAnEmptySlotIsRefused()
    {
        // The second general's second slot is empty on the start account.
        string screen = GameRun.PlayFromMainPage("click ico_1", "wait 2",
            "click ZhenRongItem#2/EquipObj#2/EquipCommon/card/GoblinButton", "wait 2",
            "click DressEquipPage/CommonBtnUI/button_H", "wait 1", "show");
        // The chooser stays open and still lists the Wooden Shield.
        Assert.Contains("DressEquipPage/ScrollList/Mover/EquipChooseNodeItem/ListSource/liebiao_small/Name \"Wooden Shield\"", screen);
        // With nothing in the slot, this tip refuses the action.
        Assert.Contains("TipManager/Tip/BiaoTi \"MeiYou_ZhuangBei\"", screen);
    }

    /// <summary>
    /// Presses auto appraise before and after appraising the chosen piece.
    /// </summary>
    [Fact]
    public void AutoAppraisalOpensOnlyForAnAppraisedPiece()
    {
        // The auto appraise button (button_H#2) is pressed first. The piece is then appraised with
        // button_H#3, the result panel is closed, and auto appraise is pressed again.
        string screen = GameRun.PlayFromMainPage("click mid_botton_2", "wait 2", "click Equip/CommonBtnUI/button_H#2", "wait 2",
            "click BaseInfoObj/ZhuangBei/kuang", "wait 2",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click BtnsObj/CommonBtnUI/button_H#2", "wait 1", "show",
            "click BtnsObj/CommonBtnUI/button_H#3", "wait 3", "click ChuiZiPanel/ShouYe/shouyeBg", "wait 1",
            "click BtnsObj/CommonBtnUI/button_H#2", "wait 2", "show");
        // Before the piece is appraised, auto appraise only shows this tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"JianDing_AutoCondition\"", screen);
        // Once the piece has been appraised, the auto appraisal dialog opens.
        Assert.Contains("AutoJianDingPage/CommonBg/MsgBoxBg_Big/Title \"JianDing_Auto\"", screen);
    }

    /// <summary>
    /// Locks Leather Armour from its info panel, then tries to select it on the sale page.
    /// </summary>
    [Fact]
    public void LockedEquipmentCannotBeChosenForSale()
    {
        // The armour row is found in a separate run, and the same path is used after the sale page
        // is reopened.
        string armour = Row(GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H#2", "wait 2", "show"), "SelectEquipNodeItem", "Leather Armour");
        // The card's GoblinButton opens EquipInfoUI, and ico_unlock there locks the piece. The
        // title half button closes the panel before the sale page is opened again.
        string screen = GameRun.PlayFromMainPage("click ico_kapai", "wait 2", "click Sale/CommonBtnUI/button_H#2", "wait 2",
            "click " + armour + "/ListSource/liebiao_small/EquipCommon/card/GoblinButton", "wait 2",
            "click EquipInfoUI/comm/ico_unlock", "wait 1",
            "click EquipInfoUI/CommonBg/titlebg/Title/CommonBtnUI/half_button", "wait 2",
            "click Sale/CommonBtnUI/button_H#2", "wait 2",
            "click " + armour + "/ListSource/liebiao_small/CommonBtnUI/Select", "wait 1", "show");
        // The locked piece stays on the sale list.
        Assert.Contains(armour + "/ListSource/liebiao_small/Name \"Leather Armour\"", screen);
        // Selecting the locked piece for sale shows this tip.
        Assert.Contains("TipManager/Tip/BiaoTi \"LockTip Sale\"", screen);
    }
    /// <summary>
    /// Opens the furnace's general picker, chooses the first general, smelts it, and reopens the
    /// picker.
    /// </summary>
    [Fact]
    public void TheFurnaceSmeltsAGeneralChosenInItsPicker()
    {
        // The screen holds three shows: the picker, the reward, and the reopened picker.
        string screen = GameRun.PlayFromMainPage("click mid_botton_8", "wait 2",
            "click LianHuaLuPage/ZhuangBei/kuang", "wait 2", "show",
            "click WuJiangChooseItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click LianHuaLuPage/CommonBtnUI/button_PVP_2", "wait 2", "show",
            "click shouyeBg", "wait 1", "click LianHuaLuPage/ZhuangBei/kuang", "wait 2", "show");
        // The picker leaves out generals in the formation (Cao Cao) and below grade 3 (Yellow Turban).
        Assert.Contains("LianHuaWuJiangPage/ScrollList/Mover/WuJiangChooseItem/ListSource/liebiao_small/ListSource/shu/Name \"Sun Quan\"", screen);
        // Cao Cao is absent from the whole screen, including both picker shows.
        Assert.DoesNotContain("Cao Cao", screen);
        // Yellow Turban is likewise absent from every picker show.
        Assert.DoesNotContain("Yellow Turban", screen);
        // Furnace.card takes Sun Quan and gives Soul Jade.
        Assert.Contains("BaoXiang/showPrentObj/name \"Soul Jade  x20\"", screen);
        // From the reward panel onward, Sun Quan is gone from the reopened picker, so the smelted
        // general has left the roster. The earlier Contains guarantees that IndexOf finds the
        // panel and does not return -1.
        Assert.DoesNotContain("Sun Quan", screen.Substring(screen.IndexOf("BaoXiang/showPrentObj")));
    }

    /// <summary>
    /// Switches the furnace picker's tabs, chooses pieces from two kinds of equipment, and reopens
    /// the slot to see which kind of page it opens.
    /// </summary>
    [Fact]
    public void TheFurnaceTabsListEachKindAndTheSlotReopensTheChosenKind()
    {
        // Tab_1 on the general picker switches to the weapon page. After another piece is chosen
        // through Tab_1#3, reopening the slot is shown before and after pressing that tab again.
        string screen = GameRun.PlayFromMainPage("click mid_botton_8", "wait 2",
            "click LianHuaLuPage/ZhuangBei/kuang", "wait 2", "click LianHuaWuJiangPage/CommonBtnUI/Tab_1", "wait 2", "show",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2", "show",
            "click LianHuaLuPage/ZhuangBei/kuang", "wait 2", "click CommonBtnUI/Tab_1#3", "wait 2",
            "click EquipChooseNodeItem/ListSource/liebiao_small/CommonBtnUI/button_H", "wait 2",
            "click LianHuaLuPage/ZhuangBei/kuang", "wait 2", "show", "click CommonBtnUI/Tab_1#3", "wait 2", "show");
        // The worn Iron Sword is not offered.
        Assert.Contains("LianHuaWuQiPage/ScrollList/Mover/EquipChooseNodeItem/ListSource/liebiao_small/Name \"Bronze Sword\"", screen);
        // Iron Sword appears nowhere in any show.
        Assert.DoesNotContain("Iron Sword", screen);
        // After the weapon is chosen, the slot is labelled with it.
        Assert.Contains("LianHuaLuPage/ZhuangBei/kuang [button] \"Bronze Sword\"", screen);
        // The treasure page lists Leather Armour somewhere in the run.
        Assert.Contains("LianHuaBaoWuPage/ScrollList/Mover/EquipChooseNodeItem/ListSource/liebiao_small/Name \"Leather Armour\"", screen);
        // The armour page lists Wooden Shield somewhere in the run.
        Assert.Contains("LianHuaFangJuPage/ScrollList/Mover/EquipChooseNodeItem/ListSource/liebiao_small/Name \"Wooden Shield\"", screen);
    }

    /// <summary>
    /// The path prefix of the first trap row's setting controls. Tests append the button or label
    /// path to it, and asserts put "SetFuBingUIMeths/" in front.
    /// </summary>
    const string Trap = "TrapList/Mover/TrapListItem/ListSource/liebiao_small/XianJingSettingControll/";
    /// <summary>
    /// The same prefix for the second trap row, with "#2" marking it.
    /// </summary>
    const string Trap2 = "TrapList/Mover/TrapListItem#2/ListSource/liebiao_small/XianJingSettingControll/";

    /// <summary>The trap settings of the city war's first area, on the equiptrap account (level 16, two traps, one set).</summary>
    static string PlayTraps(params string[] commands)
    {
        // The data command comes first, so the whole run uses the equiptrap account.
        var all = new System.Collections.Generic.List<string> { "data equiptrap" };
        all.AddRange(GameRun.ToMainPage);
        // Walks from the main page to the city war tab and opens the trap settings of its first
        // area.
        all.AddRange(new[] { "click MainBtn/CommonBtnUI/ico_3", "wait 2", "click Tab_1", "wait 2", "click xianjin/DaoJu/xianjing", "wait 2" });
        // The caller's commands run once the trap page is open.
        all.AddRange(commands);
        // Returns the screen text from all of the run's show commands.
        return GameRun.Play(all.ToArray());
    }

    /// <summary>
    /// Adds a trap on the first city, closes the page to save, and reopens it.
    /// </summary>
    [Fact]
    public void SettingATrapOnACityIsSavedOnClosing()
    {
        // There are three shows: after the plus press, after closing, and after reopening.
        string screen = PlayTraps("click " + Trap + "CommonBtnUI/bottonjia", "wait 1", "show",
            "click close_titleBg/CommonBg/close", "wait 2", "show",
            "click xianjin/DaoJu/xianjing", "wait 2", "show");
        // The city already had one trap set, and the plus press raises it to 2.
        Assert.Contains("SetFuBingUIMeths/" + Trap + "FuBingNum/fuBingNumValue \"2\"", screen);
        // userItem.useItem stores the traps; the page opened again reads them back.
        Assert.Contains("TipManager/Tip/BiaoTi \"XIAN_JING_SHE_ZHI_CHENG_GONG\"", screen);
        // Everything after the success tip belongs to the page opened again.
        string reopened = screen.Substring(screen.IndexOf("XIAN_JING_SHE_ZHI_CHENG_GONG"));
        // The reopened page reads back the 2 traps that were saved.
        Assert.Contains("SetFuBingUIMeths/" + Trap + "FuBingNum/fuBingNumValue \"2\"", reopened);
        // One of the two held traps is left after the one press: x1.
        Assert.Contains("SetFuBingUIMeths/TrapCount \"x1\"", reopened);
    }
    /// <summary>
    /// Presses plus on the second city, then twice on the first city, and checks the limits.
    /// </summary>
    [Fact]
    public void ATrapIsRefusedForACityNotHeldAndAtMostThreeGoOnACity()
    {
        // The first city starts with one trap set, so the two presses on it aim for three.
        string screen = PlayTraps("click " + Trap2 + "CommonBtnUI/bottonjia", "wait 1", "show",
            "click " + Trap + "CommonBtnUI/bottonjia", "wait 1", "click " + Trap + "CommonBtnUI/bottonjia", "wait 1", "show");
        // City 2 has no occupation (PentAll 0): its plus button only tells so.
        Assert.Contains("TipManager/Tip/BiaoTi \"BU_NENG_SHE_ZHI_XIAN_JING\"", screen);
        // The refused press leaves the second city at zero traps.
        Assert.Contains("SetFuBingUIMeths/" + Trap2 + "FuBingNum/fuBingNumValue \"0\"", screen);
        // With one trap already set plus two presses, the first city holds three.
        Assert.Contains("SetFuBingUIMeths/" + Trap + "FuBingNum/fuBingNumValue \"3\"", screen);
        // At three traps, the first city's plus button is disabled.
        Assert.Contains("SetFuBingUIMeths/" + Trap + "CommonBtnUI/bottonjia [button, disabled]", screen);
        // The two presses used up both held traps, so the count is zero.
        Assert.Contains("SetFuBingUIMeths/TrapCount \"x0\"", screen);
    }
}
