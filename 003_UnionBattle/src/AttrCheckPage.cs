/*
 * Builds a breakdown panel of the player's stats in three stacked boxes: totals from the cards in
 * use, totals from the equipment those cards wear, and a remainder box. Start creates the title
 * and separators, then calls the three part builders in a fixed order. That order is needed
 * because the first two store percent_Card and percent_Equip in fields and the third derives its
 * own share from both. CreateItemInfo lays out each box's value, share and attack/defence/HP text.
 * CreateWuJiangPart with CreateAttr lays out a separate card summary from the same sums.
 */
using UnityEngine;
using System.Collections.Generic;

internal class AttrCheckPage : PageBase
{
    private Goblin GB_Bg;
    /// <summary>
    /// Share of total power held by cards, in whole percent; set by CreateGeneralPart (and
    /// CreateWuJiangPart) and read by CreateOtherPart.
    /// </summary>
    private int percent_Card;
    /// <summary>
    /// Share of total power held by equipment, in whole percent; set by CreateEquipPart and read by
    /// CreateOtherPart.
    /// </summary>
    private int percent_Equip;

    public override void Start()
    {
        base.Start();

        // The close button calls DestroySelf, so closing removes the whole page with all three
        // boxes.
        ComUICtrl.CreateTitleWithCloseBtn(base.gameObject, new Vector3(0, 69.158f, -1f), MLString.SHU_XING_XIANG_XI, DestroySelf, FontSize.MID);

        Goblin topBg = Goblin.CreateSimple(base.transform, new Vector3(0, 25.58f - 1, -1),"CommonBg/Separator");
        Goblin botBg = Goblin.CreateSimple(base.transform, new Vector3(0, -13, -1),"CommonBg/Separator");

        // Order matters: CreateOtherPart reads both percent fields, so running it first would show
        // 100 minus two zeros.
        CreateGeneralPart();
        CreateEquipPart();
        CreateOtherPart();
    }

    private void CreateGeneralPart()
    {
        // Sums every card in usedCards with the AndAdd values taken as read; an empty list leaves
        // all four totals at 0.
        int value = 0, attack = 0, defence = 0, hp = 0;
        foreach (OneCardInfo card in GameDataMng.UserInfo.usedCards)
        {
            value += card.Price;
            attack += card.AttackAndAdd;
            defence += card.DefenceAndAdd;
            hp += card.HPAndAdd;
        }

        // The power ratio is scaled to percent and rounded, e.g. a ratio of 0.426 gives 42.6 and
        // then 43; an exact half goes to the even neighbour under Mathf.RoundToInt.
        percent_Card = Mathf.RoundToInt(((cMainPlayerInfo.Inst.zhanLi_Card  / cMainPlayerInfo.Inst.zhanLi) * 100));

        // Top box at y 41; the equipment and remainder boxes use the same size at y 1.78 and
        // -37.15.
        Goblin itemBg = Goblin.CreateSimple(base.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 543, 119), "CommonBg/MsgBoxBgTextBg");
        itemBg.transform.localPosition = new Vector3(0, 41, -1f);
        SpriteText itemTxt = ComUICtrl.CreatText(itemBg.gameObject, new Vector3(-41, 17), "Item_General", MLString.WU_JIANG, Color.white);
        ComUICtrl.CreateFadeBg(itemTxt.gameObject, 30, 6.5f);
        // ModifyZhanLi turns the summed price into the display string passed on as value.
        CreateItemInfo(itemBg.gameObject, ComUICtrl.ModifyZhanLi(value), percent_Card, attack, defence, hp);
    }

    private void CreateWuJiangPart()
    {

        // Builds its own child object holding a label, the price line, attribute rows and a
        // divider, instead of a boxed item like the other parts.
        GameObject wuJiangObj = ComUICtrl.CreateObj(base.gameObject, new Vector3(0, 53.6751f, -1f), "WuJiangObj");
        ComUICtrl.CreatText(wuJiangObj, new Vector3(-44.78623f, 2.73513f), "WuJiang", MLString.WU_JIANG, Color.white, FontSize.BIG);

        int value = 0, attack = 0, defence = 0, hp = 0;
        foreach (OneCardInfo card in GameDataMng.UserInfo.usedCards)
        {
            value += card.Price;
            attack += card.AttackAndAdd;
            defence += card.DefenceAndAdd;
            hp += card.HPAndAdd;
        }

        Goblin shengJia = Goblin.CreateSimple(wuJiangObj.transform, new Vector3(-45.1284f, -9.230591f), "WenZi/shenjia", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(wuJiangObj, new Vector3(-45.1284f, -9.230591f), "ShengJia", ":" + ComUICtrl.ModifyZhanLi(value), Color.white, FontSize.SML);

        // Same formula as CreateGeneralPart, so it writes the same value into percent_Card.
        percent_Card = Mathf.RoundToInt(((cMainPlayerInfo.Inst.zhanLi_Card  / cMainPlayerInfo.Inst.zhanLi) * 100));
        CreateAttr(wuJiangObj, percent_Card, attack, defence, hp);
        Goblin note = Goblin.CreateSimple(wuJiangObj.transform, gbd_comm.oneNote, new Rect(0, 0, 620, 4), "Note");
        note.transform.localPosition = new Vector3(0.6f * 0.998282f - 0.3706547f, -24.47819f + 3.077627f, 1);

    }
    private void CreateEquipPart()
    {
        int value = 0;
        // Attribute totals are kept as double and truncated toward zero by the int casts at the
        // end, so 12.9 attack shows as 12.
        double attack = 0, defence = 0, hp = 0;
        foreach (KeyValuePair<int, OneEquipInfo> item in GameDataMng.UserInfo.userEquip)
        {
            OneEquipInfo equip = item.Value;

            // Counts only gear with a non-zero Site that is bound to a card which is itself in
            // usedCards; every other entry adds neither price nor stats.
            if (equip.Site == 0 || equip.EquipCard == null || !GameDataMng.UserInfo.usedCards.Contains(equip.EquipCard))
            {
                continue;
            }
            value += equip.Price;
            // Type 1 adds attack, 2 adds HP and 3 adds defence; any other type still adds its
            // Price to value but no stat.
            if (equip.Type == 1)
            {
                attack += equip.Attribute;
            }
            else if (equip.Type == 2)
            {
                hp += equip.Attribute;
            }
            else if (equip.Type == 3)
            {
                defence += equip.Attribute;
            }
        }

        // Same rounding as the card share, using the equipment part of total power.
        percent_Equip = Mathf.RoundToInt(((cMainPlayerInfo.Inst.zhanLi_Equip  / cMainPlayerInfo.Inst.zhanLi) * 100));

        Goblin itemBg = Goblin.CreateSimple(base.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 543, 119), "CommonBg/MsgBoxBgTextBg");
        itemBg.transform.localPosition = new Vector3(0, 1.78f, -1f);
        SpriteText itemTxt = ComUICtrl.CreatText(itemBg.gameObject, new Vector3(-41, 17), "Item_Equip", MLString.EQUIP, Color.white);
        ComUICtrl.CreateFadeBg(itemTxt.gameObject, 30, 6.5f);
        CreateItemInfo(itemBg.gameObject, ComUICtrl.ModifyZhanLi(value), percent_Equip, (int)attack, (int)defence, (int)hp);
    }

    private void CreateOtherPart()
    {
        Goblin itemBg = Goblin.CreateSimple(base.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 543, 119), "CommonBg/MsgBoxBgTextBg");
        itemBg.transform.localPosition = new Vector3(0, -37.15f, -1f);
        SpriteText otherTxt = ComUICtrl.CreatText(itemBg.gameObject, new Vector3(-41, 17), "Item_Other", MLString.ZA_XIANG, Color.white);
        ComUICtrl.CreateFadeBg(otherTxt.gameObject, 30, 6.5f);

        // English text is longer, so the share label starts further left there.
        float otherPos0X = -48f;

        if (GameConfig.Language == LanguageType.EN)
        {
            otherPos0X = -54.4472f;
        }

        // The remainder is 100 minus the two rounded shares, e.g. 38 for cards and 45 for
        // equipment shows 17.
        ComUICtrl.CreatText(itemBg.gameObject, new Vector3(otherPos0X, 0, -1f), "ForcePercentage", string.Format(MLString.Force_Percentage, 100 - percent_Equip - percent_Card), Color.white);

        float otherPos1X = -6f;

        if (GameConfig.Language == LanguageType.EN)
        {
            otherPos1X = 1.902714f;
        }

        // Left-anchored description wrapped at width 60; English shrinks it to 90% and Thai
        // tightens its line spacing.
        SpriteText tip = ComUICtrl.CreatText(itemBg.gameObject, new Vector3(otherPos1X, 0, -1f), "OtherDescr", MLString.ZA_XIANG_DESCR, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,SpriteText.Alignment_Type.Left, 60);

        if (GameConfig.Language == LanguageType.EN)
        {
            tip.transform.localScale = new Vector3(.9f, .9f, 1f);
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            tip.SetLineSpacing(.6f);
        }
    }

    private void CreateAttr(GameObject parent, int percent, int attack, int defence, int hp)
    {
        // Despite its name, xBeg is the starting y: rows sit at y 10, 2, -6 and -14, with labels
        // at x -16.12 and right-anchored values ending at x 30.
        float xBeg = 10, yStep = 8, xQianZhui = -16.11973f, xHouZhui = 30;
        ComUICtrl.CreatText(parent, new Vector3(xQianZhui, xBeg), "Percent", string.Format(MLString.ZHAN_LI_ZHAN_BI, percent), Color.white, FontSize.SML);

        ComUICtrl.CreatText(parent, new Vector3(xQianZhui, xBeg - yStep), "TotalAttack", MLString.ZONG_GONG_JI, Color.white, FontSize.SML);
        ComUICtrl.CreatText(parent, new Vector3(xHouZhui, xBeg - yStep), "TotalAttackValue", attack.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

        ComUICtrl.CreatText(parent, new Vector3(xQianZhui, xBeg - yStep * 2), "TotalDefence", MLString.ZONG_FANG_YU, Color.white, FontSize.SML);
        ComUICtrl.CreatText(parent, new Vector3(xHouZhui, xBeg - yStep * 2), "TotalDefenceValue", defence.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

        ComUICtrl.CreatText(parent, new Vector3(xQianZhui, xBeg - yStep * 3), "TotalHP", MLString.ZONG_XUE_LIANG, Color.white, FontSize.SML);
        ComUICtrl.CreatText(parent, new Vector3(xHouZhui, xBeg - yStep * 3), "TotalHPValue", hp.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
    }

    private void CreateItemInfo(GameObject parent, string value, int percent, int attack, int defence, int hp)
    {

        // Left column: the value line at y 7 and the share line at y -7.
        ComUICtrl.CreatText(parent, new Vector3(-48, 7, -1f), "Value", MLString.Value + "\t" + value, Color.white);
        ComUICtrl.CreatText(parent, new Vector3(-48, -7, -1f), "ForcePercentage", string.Format(MLString.Force_Percentage, percent), Color.white);

        float otherPos0X = 10;

        // Thai labels need more room, so the right column moves from x 10 to about -2.43.
        if (GameConfig.Language == LanguageType.TH)
        {
            otherPos0X -= 12.42553f;
        }


        // Right column rows at y 7, 0 and -7, each a label and its number split by a tab.
        ComUICtrl.CreatText(parent, new Vector3(otherPos0X, 7, -1f), "TotalAttack", MLString.ZONG_GONG_JI + "\t" + attack.ToString(), Color.white);
        ComUICtrl.CreatText(parent, new Vector3(otherPos0X, 0, -1f), "TotalDefence", MLString.ZONG_FANG_YU + "\t" + defence.ToString(), Color.white);
        ComUICtrl.CreatText(parent, new Vector3(otherPos0X, -7, -1f), "TotalHP", MLString.ZONG_XUE_LIANG + "\t" + hp.ToString(), Color.white);
    }
}
