/*
 * Builds one row of a card comparison list: a scaled card picture, the card's faction-coloured
 * name, its level, and an equipment-info button whose click hands the row's BattleCardInfo back to
 * the owner's callback. SetData must run before Start2, because Start2 reads cardInfo for the card
 * lookup, the level text and the button's enabled state. EquipImage can also lay out the card's
 * equipment icons with names and enhancement levels, but only when asked to draw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class CompareItem : UIListItemContainer
{
    private BattleCardInfo cardInfo;
    public ImageButton equipInfoBtn;
    Action<BattleCardInfo> btnCallback;

    /// <summary>
    /// Left edge and top line of the text column; z is the shared depth used for the card picture
    /// and every text in the row.
    /// </summary>
    private float x_Start = -3.48279f;
    private float y_Start = 12.72457f;
    private float z = -1f;
    /// <summary>
    /// Labels indexed by equipment Type; EquipImage only ever collects types 1 to 3, so index 0
    /// stays empty.
    /// </summary>
    private string[] equipType = { string.Empty, MLString.EQUIP_ATTACKWEAPON, MLString.BAO_WU, MLString.EQUIP_DEFENSEWEAPON };
    public void SetData(BattleCardInfo cardInfo, Action<BattleCardInfo> BtnCallback)
    {
        this.cardInfo = cardInfo;
        this.btnCallback = BtnCallback;
    }

    public override void Start2()
    {
        base.Start2();

        // Builds a display copy from the global card table by CID, then copies the battle card's
        // ComN onto it before CardCommon.Init reads it.
        OneCardInfo tmpCard = GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardInfo.CID]);
        tmpCard.ComN = cardInfo.ComN;
        var ui = ComUICtrl.CreateComponent<CardCommon>(this.transform, new Vector3(-16.75922f, 0, z));
        ui.Init(tmpCard, true, false);
        ui.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        float textY = 7.6f;
        float descY = 2.4f;
        // Thai text uses different baselines for the second and third text lines.
        if (GameConfig.Language == LanguageType.TH)
        {
            textY = 5.0857f;
            descY = 0.1371f;
        }
        string curCardName = ZhenYing.getColorName(tmpCard.ZhengYing) + " " + MLString.COMMON_WHITE + tmpCard.Name;
        ComUICtrl.CreatText(this.gameObject, new Vector3(x_Start, y_Start, z), "Name", curCardName, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        SpriteText nameTxt = ComUICtrl.CreatText(this.gameObject, new Vector3(x_Start, textY, z), "Name", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left,SpriteText.Alignment_Type.Left, 35f);
        ComUICtrl.CreatText(this.gameObject, new Vector3(x_Start, descY, z), "Level", MLString.DENG_JI + MLString.MAO_HAO + cardInfo.Level, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left);
        int fontSize = 30;

        TexButton equipInfo = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(9.266821f, -7.387848f, -6f), BattleCardBtnAction, MLString.ZhuangBei_XinXi, "CommonBtnUI/button_H",SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center,FontSize.None,fontSize);
        equipInfo.Btn.transform.localScale = new Vector3(0.6836832f, 0.6836832f, 1f);
        // Button label scale depends on language: about 1.17 for English, 1.2 for Thai and about
        // 1.755 for every other language.
        if (GameConfig.Language == LanguageType.EN)
            equipInfo.spriteText.LocalScale = new Vector3(1.1701326f, 1.1701326f, 1f);
        else if (GameConfig.Language == LanguageType.TH)
        {
            equipInfo.spriteText.LocalScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            equipInfo.spriteText.LocalScale = new Vector3(1.755199f, 1.755199f, 1f);
        }
        // The button is disabled for cards with no equipment.
        equipInfo.controlIsEnabled = cardInfo.Equip.Count == 0 ? false : true;
        EquipImage();
    }

    void BattleCardBtnAction()
    {
        // Repeats the equipment check, so the callback never receives a card whose Equip
        // dictionary is empty.
        if (cardInfo.Equip.Count == 0)
        {
            return;
        }
        else
        {
            btnCallback(cardInfo);
        }
    }

    public void EquipImage( bool isDrawEquip = false)
    {
        // Nothing is drawn unless the caller passes true.
        if(!isDrawEquip)
        {
            return;
        }
        // 卡牌的装备图标位置
        List<OneEquipInfo> equipInfoList = new List<OneEquipInfo>();
        // Scanning every equip entry once for each type 1, 2 and 3 groups the list by type and
        // drops equipment of any other type; each entry's key selects the equipment definition and
        // its value becomes the displayed level.
        for (int equipType = 1; equipType < 4;equipType++ )
        {
            foreach (var card in cardInfo.Equip)
            {
                var orgEquipInfo = GameDataMng.GameInfo.Equip[card.Key];
                OneEquipInfo equipInfo = GameInfoHelp.GetOneEquipInfo(orgEquipInfo);
                equipInfo.Level = card.Value;
                if(equipType == equipInfo.Type)
                    equipInfoList.Add(equipInfo);
            }
        }
        // Reorders by OneEquipInfo.GetIndex of each type; List.Sort is not stable, so entries with
        // the same index may change their relative order.
        equipInfoList.Sort(delegate(OneEquipInfo equip_1, OneEquipInfo equip_2)
        {
            int equipType_1 = OneEquipInfo.GetIndex(equip_1.Type);
            int equipType_2 = OneEquipInfo.GetIndex(equip_2.Type);
            return equipType_1 - equipType_2; }
        );
        for (int i = 0; i < equipInfoList.Count;i++)
        {
            OneEquipInfo oneEquip = equipInfoList[i];
            // Rows stack downward 20 units apart starting at y = -24: the first at -24, the second
            // at -44, the third at -64.
            var equigoo = ComUICtrl.CreateComponent<EquipCommon>(this.transform, new Vector3(-15, -24 + i*-20, -6));
            equigoo.transform.localScale = new Vector3(0.6f, 0.6f);
            // 生成具体的装备图像
            equigoo.Init(oneEquip, true);
            // 创建装备的名字
            ComUICtrl.CreatText(equigoo.gameObject, new Vector3(18f, 4), "equip", (GameConfig.Language == LanguageType.EN ? string.Empty : equipType[oneEquip.Type] + "：") + oneEquip.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
            //创建装备的强化等级
            ComUICtrl.CreatText(equigoo.gameObject, new Vector3(18f, -2), "equip", MLString.KAPAI_XUNLIAN_INIT2+ oneEquip.Level, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        }

    }
}
