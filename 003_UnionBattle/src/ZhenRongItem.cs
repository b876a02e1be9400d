/*
 * Shows one card as a list item, with its main image and name, three equipment slots, and a panel
 * of attack, defence, HP and skill text. Start2 and RedreshMainInfo both run MainCardImg,
 * EquipInfo and MainInfo in that order. Each of these builds its widgets only while the backing
 * field is still null, then fills text and colours from cardInfo, so later calls reuse the same
 * objects. Clicking a slot with a card set opens the equipment info page or the dress page.
 * Wearing sends an "equipWear" request and then calls the owner's changEquipAct; the other
 * dress-page callback either calls changEquipAct or rebuilds the slots and stats here.
 */
using System;
using UnityEngine;
using LitJson;

class ZhenRongItem : UIListItemContainer
{
    // 卡牌信息.
    public OneCardInfo cardInfo = null;

    //用于修改对应索引
    public int listIndex;

    // 重新初始化装备信息
    public System.Action ResetInfo = null;

    // 查看武将信息.
    public System.Action<OneCardInfo> changeWuJiangAct = null;

    // 装备替换回调.
    public System.Action changEquipAct;

    // 武将详细信息列表
    public UIScrollList detailList = null;

    // 武将主图.
    Card317 mainImg;

    // 武将名.
    DJText wuJiangName;

    // 1.主要信息背景
    Goblin mainInfoBg;

    // 1.攻击 2.防御 3.血量 4.技能.
    Goblin gong, fang, xue, ji;

    // 1.攻击 2.防御 3.血量 4.技能的值.
    SpriteText gongValue, fangValue, xueValue, jiValue;

    // 3个物品的星级
    Goblin[][] equipStars = new Goblin[3][];

    // 3个装备.
    EquipCommon[] equips = new EquipCommon[3];

    // 装备名背景.
    Goblin[] equipNames = new Goblin[3];

    // 装备名称.
    SpriteText[] equipNameValues = new SpriteText[3];

    /// <summary>
    /// The base setup runs first, then the three builders fill the item from whatever cardInfo
    /// holds at this point, which may be null.
    /// </summary>
    public override void Start2()
    {
        base.Start2();

        MainCardImg();
        EquipInfo();
        MainInfo();
    }

    // 武将主图
    private void MainCardImg()
    {
        // The image, the tip text and the name label are created once; later calls only
        // re-initialise the image and rewrite the name.
        if (mainImg == null)
        {
            // 武将主图
            mainImg = ComUICtrl.CreateComponent<Card317>(this.transform, new Vector3(-20.58573f, 17.35927f, -1f));

            ComUICtrl.CreatText(this.mainImg.gameObject,
                new Vector3(0f, 41.34401f), "Tip",
                MLString.DianJi_TuPian_GengHuan, Color.white,
                FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,

                SpriteText.Alignment_Type.Left, 100, 0f, true);


            // 名字底板
            Goblin nameBg1 = Goblin.CreateSimple(this.transform, new Vector3(-57.46351f, -27.18614f, -1f), "comm/name_bg", null, GBE_Anchor.MiddleLeft);
            this.wuJiangName = ComUICtrl.CreateTextDJ(nameBg1.gameObject, new Vector3(0f, 0f, -1f), "Name", string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left,
                SpriteText.Alignment_Type.Left, 100, 0f);
        }

        // Runs on every call, including when cardInfo is null, so the image always matches the
        // current field.
        mainImg.Init(cardInfo, true);

        // 查看武将基本信息
        mainImg.HeadAct = delegate()
        {
            // The closure reads the cardInfo field when clicked, not when assigned, so after
            // RedreshMainInfo it reports the new card.
            if (changeWuJiangAct != null) changeWuJiangAct(cardInfo);
        };
        
        if (cardInfo != null)
        {

            // The camp colour tag comes first, then "[#ffffff]" switches the name back to white.
            // Level is stored zero-based, so Level 0 displays as "Lv 1".
            wuJiangName.Text = ZhenYing.getColorName(cardInfo.ZhengYing) + " [#ffffff]" + cardInfo.Name + " Lv " + (cardInfo.Level + 1);
        }
        else
        {
            wuJiangName.Text = string.Empty;
        }
    }


    /// <summary>
    /// 选择卡牌主信息背景
    /// </summary>
    static public GB_Goblin_Info SelectInfo(OneCardInfo cardInfo)
    {
        // The argument is ignored; every card gets the same background info.
        return gbd_comm.CommonCard_B;
    }

    /// <summary>
    /// 选择装备主信息背景
    /// </summary>
    static public GB_Goblin_Info SelectInfo(OneEquipInfo equipInfo)
    {
       // Ignores the equipment as well and returns the same info as the card overload.
       return gbd_comm.CommonCard_B;
    }

    //装备信息
    public void EquipInfo()
    {
        //第一个装备位置
        Vector3 tempPos = new Vector3(43.73914f, 48.33504f);
        // Slots are stacked downward by this step, giving y values of about 48.34, 17.25 and
        // -13.84.
        float offset = 31.08887f;

        if (cardInfo == null)
        {
            // The slot type differs from the array index: index 0 uses type 1, index 1 uses type 3
            // and index 2 uses type 2. With no card, all three slots are drawn empty.
            CreateEquip(null, 1, tempPos, 0);
            CreateEquip(null, 3, new Vector3(tempPos.x, tempPos.y - offset * 1), 1);
            CreateEquip(null, 2, new Vector3(tempPos.x, tempPos.y - offset * 2), 2);
        }
        else
        {
            // Expects cardInfo.Equips to hold at least three entries; a null entry is drawn as an
            // empty slot.
            CreateEquip(cardInfo.Equips[0], 1, tempPos, 0);
            CreateEquip(cardInfo.Equips[1], 3, new Vector3(tempPos.x, tempPos.y - offset * 1), 1);
            CreateEquip(cardInfo.Equips[2], 2, new Vector3(tempPos.x, tempPos.y - offset * 2), 2);
        }

        // Fires after every slot refresh, including the one that follows an unequip in OnClick, so
        // the owner can re-read equipment state.
        if (ResetInfo != null) ResetInfo();
    }

    // 装备界面
    void OnClick(int type)
    {
        // With no card set, clicking a slot does nothing.
        if (cardInfo != null)
        {
            // 获得选中的装备.
            OneEquipInfo oneEquipInfo = cardInfo.Equips[OneEquipInfo.GetIndex(type)];

            // 界面回调
            var act_Temp = new Action<PageBase>(tempPage =>
            {
                // 销毁装备装卸界面 并返回当前界面.
                Action act = delegate()
                {
                    if (tempPage != null) MonoBehaviour.Destroy(tempPage.gameObject);
                };

                // 进入装备装卸界面.
                DressEquipPage equipPage = PagesRoot.CreatePage<DressEquipPage>(false);

                // The equipment is looked up again here from the card, so the dress page gets the
                // slot's contents as they are when it opens.
                equipPage.Init(
                    cardInfo.Equips[OneEquipInfo.GetIndex(type)],
                    type,

                    // 装备回调
                    delegate(OneEquipInfo equipInfo_S)
                    {
                        // Sends CardID, EquipID and Site (the slot type). In the response handler
                        // it closes the dress page and the info page, then leaves refreshing to
                        // changEquipAct; the item does not redraw itself on this path.
                        new WebRequest("userEquip", "equipWear", delegate(JsonData msg)
                        {
                            // 销毁装备装卸界面 并返回当前界面.
                            MonoBehaviour.Destroy(equipPage.gameObject);
                            act();

                            // 替换装备回调
                            if (changEquipAct != null) changEquipAct();

                            // While the tutorial guide is running, presses the second main-menu
                            // button to move the guide on.
                            if (GuidePage.isGuiding) MainMenuMeths.Inst.zhuYeBtnArr[1].ButtonCallBack();

                        },

                            // 参数
                            "CardID",
                            cardInfo.ID.ToString(),
                            "EquipID",
                            equipInfo_S.ID.ToString(),
                            "Site",
                            type.ToString()
                        );
                    },

                    delegate()
                    {
                        // 销毁装备装卸界面 并返回当前界面.
                        MonoBehaviour.Destroy(equipPage.gameObject);
                        // Closes the info page, if one was opened, after the dress page.
                        act();

                        CalAttribute.ResetSkillGroup();

                        // For slot type 2 the owner handles the refresh through changEquipAct. For
                        // other types, or when no callback is set, the item rebuilds its own slots
                        // and stats.
                        if (type == 2 && changEquipAct != null)
                        {
                            changEquipAct();
                        }
                        else
                        {
                            EquipInfo();
                            MainInfo();
                        }
                    }
                    );
            });

            // 进入装备界面查看装备信息
            if (oneEquipInfo == null)
            {
                // An empty slot skips the info page and opens the dress page directly.
                act_Temp(null);
            }
            else
            {
                // A filled slot shows the info page first; its callback opens the dress page and
                // hands over the info page so both close together later.
                EquipInfoUI equipInfoPage = PagesRoot.CreatePage<EquipInfoUI>(false);
                equipInfoPage.Init(oneEquipInfo,
                    delegate(OneEquipInfo equip_S)
                    {
                        act_Temp(equipInfoPage);
                    }
                );
            }
        }
    }

    /// <summary>
    /// 武将装备
    /// </summary>

    void CreateEquip(OneEquipInfo equipInfo, int type, Vector3 pos, int index)
    {
        // 装备类型 
        // 1:Weapon  2:Armor 3:Horse
        if (equips[index] == null)
        {
            // Builds the slot once per index: a container at pos, the scaled equipment view with
            // its empty-frame sprite for the type, and a name background and label. Both the
            // sprite and the background are chosen by type.
            GameObject tempObj = ComUICtrl.CreateObj(this.gameObject, pos, "EquipObj");

            equips[index] = ComUICtrl.CreateComponent<EquipCommon>(tempObj.transform, Vector3.zero);
            equips[index].transform.localScale = new Vector3(0.8529f, 0.8529f, 1f);

            // 装备方框
            equips[index].JianYing = "EquipBG/empty_" + type;

            // 名字背景
            equipNames[index] = Goblin.CreateSimple(tempObj.transform, new Vector3(0, -14.94167f, 2f), "EquipBG/namebg_" + type, null);

            // 名字
            equipNameValues[index] = ComUICtrl.CreatText(equipNames[index].gameObject, new Vector3(0, -0.6091309f, -1f), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left, 100, 0, true);

            // Thai text is drawn with tighter character spacing.
            if (GameConfig.Language == LanguageType.TH)
            {
                equipNameValues[index].characterSpacing = 0.85f;
            }
            equips[index].HeadAct = delegate()
            {
                // The closure captures this slot's type, so each slot opens its own equipment
                // site.
                OnClick(type);
            };
        }

        if (equipInfo == null)
        {
            // An empty slot gets a darkened name background and no name.
            equipNames[index].SetBlack();
            equipNameValues[index].Text = string.Empty;

            // The guide button is added only while the equipment guide is active, for the first
            // slot (type 1), on the item whose listIndex is 1. It is added on every call that
            // meets these conditions.
            if (GuidePage.CurGuideType == (int)GuidePage.GuideType.Equip_Type && index == 0 && this.listIndex == 1)  //进入引导界面
            {
                ImageButton imageButton = ComUICtrl.CreateImageButton(equips[index].transform.parent.gameObject, new Vector3(0, 0, 2), "EquipBG/empty_1", delegate()
                  {
                      OnClick(type);
                  }, string.Empty);
                imageButton.transform.localScale = new Vector3(0.42f, 0.42f);
                // Registers the new button as the target of the equipment guide step.
                GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Type, imageButton, null);
            }
        }
        else
        {
            // Unlike the card name, the equipment level is shown as stored, with no +1.
            equipNames[index].SetCommon();
            //装备名
            equipNameValues[index].Text = equipInfo.Name + "  Lv " + equipInfo.Level;

        }

        //装备信息
        equips[index].Init(equipInfo,true);
    }

    //星级信息
    void CreateEquipStar(Transform parent, OneEquipInfo equipInfo, int index)
    {
        //创建星级信息
        if (parent != null && equipStars[index] == null)
        {
            // Seven stars are created once per index, each 4.15818 to the right of the last, so x
            // runs from -10.4209 to about 14.53.
            equipStars[index] = new Goblin[7];
            float startX = -10.4209f;

            for (int i = 0; i < equipStars[index].Length; i++)
            {
                //星星位置
                Vector3 pos = new Vector3(startX, -10.29746f, -10f);
                equipStars[index][i] = Goblin.CreateSimple(parent, pos, "comm/star_Main", null);

                startX += 4.15818f;
            }
        }

        //获取等级
        int showCount = 0;
        // Grade sets how many stars show; a null item shows none.
        if (equipInfo != null) showCount = equipInfo.Grade;

        //显示星级
        for (int i = 0; i < equipStars[index].Length; i++)
        {
            // Stars are hidden by a clear colour rather than destroyed. For example, Grade 3 shows
            // stars 0 to 2 and clears 3 to 6, and any Grade of 7 or more shows all seven.
            if (i < showCount)
                equipStars[index][i].SetCellColor(Color.white);
            else
                equipStars[index][i].SetCellColor(Color.clear);
        }
    }

    /// <summary>
    /// 选择武将的装备位置.
    /// </summary>

    int SelectSite(int type)
    {
        // Swaps 2 and 3 and maps every other value to 1, e.g. 2→3, 3→2, 1→1, 5→1.
        switch(type)
        {
            case 2:
                return 3;
            case 3:
                return 2;
            default:
                return 1;
        }
    }

    /// <summary>
    /// 装备名背景
    /// </summary>

    GB_Goblin_Info SelectEquipGBInfo(OneEquipInfo equipInfo)
    {
 
        // The argument is ignored; the same info is always returned.
        return gbd_comm.CommonCard;
    }

    /// <summary>
    /// 武将主要信息
    /// </summary>

    public void MainInfo()
    {
        //武将主要信息背景
        if (mainInfoBg == null)
        {
            // The 610×134 background is built once, with a semi-transparent white 602×128 layer
            // over it.
            mainInfoBg = Goblin.CreateSimple(this.transform, gbd_comm.TextBG1,
                new Rect(0, 0, 610, 134), "MainInfoBg");

            mainInfoBg.transform.localPosition = new Vector3(0, -47.70251f);

            Goblin tBG = Goblin.CreateSimple(mainInfoBg.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 602, 128), "comm/bg_Fang4");
            tBG.SetCellColor(new Color(1, 1, 1, 0.21568628f));

        }

        //攻击力.
        int cardAttack = CalAttribute.getAttrSum(cardInfo,"AttackAndAdd");
        // Totals come from CalAttribute and are computed before the null check below, so this also
        // runs when cardInfo is null.
        int cardDefenece = CalAttribute.getAttrSum(cardInfo, "DefenceAndAdd");
        int cardHP = CalAttribute.getAttrSum(cardInfo, "HPAndAdd");



        //x坐标.
        float sx = -54.95992f;
        // sy is used as the horizontal gap between each label sprite and its value text, not as a
        // y coordinate.
        float sy = 3f;

        //y坐标.
        float sy_S = 10f;

        //偏移量.
        float offsety = 7.5f;

        //攻击.

        if (gong == null)
        {
            // Rows sit offsety apart at y 10, 2.5 and -5. Each value starts after its label: the
            // label's first cell width, converted to local units by dividing by
            // ScreenPos2LocalPos, plus sy.
            gong = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(sx, sy_S, -1f), "WenZi/gong", null, GBE_Anchor.TopLeft);
            gongValue = ComUICtrl.CreatText(gong.gameObject, new Vector3(gong.M_GBInfo.Cells[0].SrcRect.width / UIManager.ScreenPos2LocalPos + sy, 0.7603378f), "Attack",
                 string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        }

        //防御力.
        if (fang == null)
        {
            fang = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(sx, sy_S - offsety, -1f), "WenZi/fang", null, GBE_Anchor.TopLeft);
            fangValue = ComUICtrl.CreatText(fang.gameObject, new Vector3(fang.M_GBInfo.Cells[0].SrcRect.width / UIManager.ScreenPos2LocalPos + sy, 0.7603378f), "Defense",
                string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        }

        //血量.
        if (xue == null)
        {
            xue = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(sx, sy_S - offsety * 2, -1f), "WenZi/xue", null, GBE_Anchor.TopLeft);
            xueValue = ComUICtrl.CreatText(xue.gameObject, new Vector3(xue.M_GBInfo.Cells[0].SrcRect.width / UIManager.ScreenPos2LocalPos + sy, 0.7603378f), "Hp",
                  string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        }

        //技能.
        if (ji == null)
        {
            // The skill label shares the attack row's y but sits further right. Its text is
            // created with its own width and spacing arguments because it can span several lines.
            ji = Goblin.CreateSimple(mainInfoBg.transform, new Vector3(-5.707031f, sy_S, -1f), "WenZi/ji", null, GBE_Anchor.TopLeft);
            jiValue = ComUICtrl.CreatText(ji.gameObject, new Vector3(ji.M_GBInfo.Cells[0].SrcRect.width / UIManager.ScreenPos2LocalPos + sy, 0.7603378f), "JiNengDescr",
                string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left,50, -1.3f, true);
        }

        //赋值.
        if (cardInfo == null)
        {
            // With no card, the labels are hidden by a clear colour and the values are emptied.
            gong.SetCellColor(Color.clear);
            fang.SetCellColor(Color.clear);
            xue.SetCellColor(Color.clear);
            ji.SetCellColor(Color.clear);

            gongValue.Text = string.Empty;
            fangValue.Text = string.Empty;
            xueValue.Text = string.Empty;
            jiValue.Text = string.Empty;
        }
        else
        {
            gong.SetCellColor(Color.white);
            fang.SetCellColor(Color.white);
            xue.SetCellColor(Color.white);
            // A total above the base stat is shown in green, otherwise in white. For example, a
            // base Attack of 100 with a total of 120 gives "[#00ff00]120", while a total of 100
            // stays white.
            gongValue.Text = (cardAttack > cardInfo.Attack ? "[#00ff00]" : "[#ffffff]") + cardAttack;
            fangValue.Text = (cardDefenece > cardInfo.Defence ? "[#00ff00]" : "[#ffffff]") + cardDefenece;
            xueValue.Text = (cardHP > cardInfo.HP ? "[#00ff00]" : "[#ffffff]") + cardHP;
          string  ret = PreferSkillStr();
          // The skill label is hidden whenever the composed text is empty.
          if (!string.IsNullOrEmpty(ret))
          {
              ji.SetCellColor(Color.white);
              jiValue.Text = ret;
          }
          else
          {
              ji.SetCellColor(Color.clear);
              jiValue.Text = string.Empty;
          }
        }
    }

    private string PreferSkillStr()
    {
        // The first line is the card's own skill or a grey "nothing" text. One more line follows
        // for each equipment item that carries a skill.
        string ret = string.Empty;
  
        if (cardInfo != null)
        {
            //技能
            if (cardInfo.SkillInfo1 != null)
            {
                // For example, a skill at level 3 with a cap of 10 reads "Name(3/10)".
                ret += string.Format("{0}({1}/{2})", cardInfo.SkillInfo1.Name, cardInfo.SkillLevel1, cardInfo.SkillInfo1.LevelCap);
            }
            else
            {
                ret += MLString.COMMON_GRAY + MLString.NOTHING;
            }

            //获取装备上技能
            foreach (var ii in cardInfo.Equips)
            {
                if (ii != null && ii.SkillInfo != null)
                {
                    string colorChar = string.Empty;
                    // The skill is coloured by its level only when CheckFateCard passes for this
                    // card; otherwise it is greyed.
                    if (ii.CheckFateCard(cardInfo))
                    {
                        colorChar = ComUICtrl.SwitchSkillColor(ii.SkillLevel);
                    }
                    else
                    {
                        colorChar = MLString.COMMON_GRAY;
                    }

                    ret += "\n" + string.Format(MLString.HUO_DE_CARD_1, colorChar + ii.SkillInfo.Name, ii.SkillLevel);
                }
            }
        }
    
        return ret;
    }

    /// <summary>
    /// 更新武将主要信息
    /// </summary>

    public void RedreshMainInfo(OneCardInfo cardInfo)
    {
        // Replaces the card and reruns the three builders. Because the widgets already exist, only
        // their contents change, and ResetInfo fires again through EquipInfo.
        this.cardInfo = cardInfo;

        //武将主图
        MainCardImg();

        //装备信息
        EquipInfo();

        //主要信息
        MainInfo();
    }

    //武将主界面
    void ShowWuJiang()
    {
        // Does the same thing as clicking the card image.
        if (changeWuJiangAct != null) changeWuJiangAct(cardInfo);
    }
}
