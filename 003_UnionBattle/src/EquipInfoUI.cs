/*
 * Shows one equipment item's details as a full page: a title with a back button, the card image, a
 * level and experience bar with a lock toggle, the main and minor attributes, the skill, the bound
 * card, the drop text and the action buttons. Init, in either form, and the public Enabled flag
 * must be set before Start, which reads both. When Enabled is false, the lock, upgrade and second
 * action buttons are not built. ShowAttr first creates the attribute and Yuan texts empty and then
 * calls ResetSkill and ResetAttribute to fill them, so those two calls must come after the texts
 * exist. The lock button sends a request, and lockCallback updates the icon from the reply.
 */
using UnityEngine;
using System;

internal class EquipInfoUI : PageBase
{
    private OneEquipInfo _equipInfo;
    private SpriteText _attribute;
    private SpriteText _yuan;

    private SpriteText _minorAttr1;
    private SpriteText _minorAttr2;
    /// <summary>
    /// When this is set, the second action button passes the shown item to it; when it is null,
    /// that button opens the identify page instead. Together with Identify, it also decides whether
    /// the skill area links to JianDingPage.
    /// </summary>
    private Action<OneEquipInfo> _changeAct;
    /// <summary>
    /// Read only by ShowLevel and ShowAttr during Start, so changing it afterwards does not alter
    /// the built page.
    /// </summary>
    public bool Enabled = true;
    /// <summary>
    /// Created only when Enabled was true at Start; lockCallback uses it to swap the icon.
    /// </summary>
    private ImageButton mLockBtn;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public void Init(OneEquipInfo equipInfo, Action<OneEquipInfo> changeAct = null)
    {
        _equipInfo = equipInfo;
        _changeAct = changeAct;
    }

    public void Init(EquipOrgAttr equipInfo, Action<OneEquipInfo> changeAct = null)
    {
        // Converts the raw attribute record into a OneEquipInfo and delegates to the other
        // overload, so both forms leave the page in the same state.
        Init(GameInfoHelp.GetOneEquipInfo(equipInfo), changeAct);
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200, _equipInfo.Name, string.Empty, null, MLString.FAN_HUI, DestroySelf,
                               FontSize.TITLE);
        ShowCard();
        ShowLevel();
        ShowAttr();
    }

    private void ShowCard()
    {
        var cardUI = ComUICtrl.CreateComponent<Equip317>(transform, new Vector3(-23.01715f, 46.63073f, -1));
        cardUI.Init(_equipInfo);
    }

    private void ShowLevel()
    {
        var levelGb = ComUICtrl.CreateObj(gameObject, new Vector3(-18.213f, -1.7215f, -5), "LevelObj");
        levelGb.transform.localScale = new Vector3(0.9214121f, 0.9060869f, 1);
        if (Enabled)
        {
            var icon = ComUICtrl.gUnlockIcon;
            // The icon reflects the current lock state. A click sends 0 when the item is locked
            // and 1 when it is unlocked, so each press requests the opposite state.
            if (_equipInfo.LockState) icon = ComUICtrl.gLockIcon;

            mLockBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(51.4f, -1.7215f, -20), icon,
                    delegate
                    {
                        WebRequestHelper.equipLock(_equipInfo.ID, _equipInfo.LockState ? 0 : 1, lockCallback);
                    });
            mLockBtn.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
        var gb = Goblin.CreateSimple(levelGb.transform, new Vector3(7.329959f, 0, 1), "comm/expbar",
            null, GBE_Anchor.MiddleCenter);

        var numSprite = ComUICtrl.CreateNumSprite(gb.gameObject, new Vector3(-45.00957f, -0.496457f, -1),
            "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
        numSprite.SetNumber(_equipInfo.Level.ToString());
        numSprite.transform.localScale = new Vector3(0.6644286f, 0.7568906f, 1);

        float percent;
        // At the level cap the bar is full. Below the cap, only the remainder of Exp divided by
        // 100 counts: Exp 250 gives 0.5, a bar 221.5 wide out of 443 and the text 50%, while Exp
        // 300 gives 0 and 0%.
        if (_equipInfo.Level == _equipInfo.EquipOrgAttr.LevelCap)
        {
            percent = 1;
        }
        else
        {
            percent = (_equipInfo.Exp%100)/100f;
        }

        var progressBar = new Rect(0, 0, 443*percent, 14);
        var bar = Goblin.CreateSimple(gb.transform, new Vector3(-37.27271f, -2.100139f, -1), progressBar,
            "comm/jindutiao");
        bar.transform.localScale = new Vector3(0.965f, 1.2234f, 1);

        var percentText = ComUICtrl.CreateTextDJ(gb.gameObject, new Vector3(6.9f, 0, -1), "Percent", string.Empty, Color.white, FontSize.SML,
                                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        // Below the cap, percent is at most 0.99, so MAX appears only at the cap. The shown
        // percentage is truncated, not rounded.
        percentText.Text = Mathf.Approximately(percent, 1) ? "MAX" : ((int) (percent*100) + "%");
    }

    private void ShowAttr()
    {
        var attrGb = ComUICtrl.CreateObj(gameObject, new Vector3(-1.1919f, -55.484f, -1), "AttrObj");
        var mainAttrGb = ComUICtrl.CreateObj(attrGb, new Vector3(-7.424315f, 13.72397f), "MainAttrObj");
        var gb = Goblin.CreateSimple(mainAttrGb.transform, new Vector3(45.47156f, 88.26125f, 1), "comm/txtbg1");
        gb.transform.localScale = new Vector3(0.8434971f, 0.8434971f, 1);

        // delta raises the three text lines together. They share one x and are 7.5 apart, at y
        // 116, 108.5 and 101.
        var delta = 3.5f;
        var xPosTxt = 30.6f;
        _attribute = ComUICtrl.CreatText(mainAttrGb, new Vector3(xPosTxt, 112.5f + delta), "Attribute", string.Empty,
                   Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAttr1 = ComUICtrl.CreatText(mainAttrGb, new Vector3(xPosTxt, 105 + delta), "MinorAttr1", string.Empty,
                   Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _minorAttr2 = ComUICtrl.CreatText(mainAttrGb, new Vector3(xPosTxt, 97.5f + delta), "MinorAttr2", string.Empty,
                  Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        var gb2 = Goblin.CreateSimple(mainAttrGb.transform, new Vector3(33, 67), "WenZi/shenjia", null,
            GBE_Anchor.MiddleLeft);
        ComUICtrl.CreatText(gb2.gameObject, new Vector3(12.78064f, 0), "WeiWangValue", ": " + _equipInfo.Price, Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        _yuan = ComUICtrl.CreatText(mainAttrGb, new Vector3(xPosTxt, 88), "Yuan", string.Empty,
          Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 30, 0, true);
        
        ComUICtrl.CreateButtonText(mainAttrGb, new Vector3(44.5f, 58.5f, -1), delegate
        {
            string descr = string.Empty;
            // The dialog scales each minor value by its config's Rate and formats it with "F"
            // before inserting it into the config's Format string; with two default decimals, a
            // value of 150 and a Rate of 100 becomes 1.50. The list texts filled in ResetAttribute
            // show the raw value instead.
            var minorConfig1 = _equipInfo.MinorAttr1.GetMinorAttr1();
            descr += MLString.COMMON_YELLOW + minorConfig1.Name + ":[#ffffff]" +
                string.Format(minorConfig1.Format, ((float)_equipInfo.MinorAttrValue1 / (float)minorConfig1.Rate).ToString("F")) + "\n";
            var minorConfig2 = _equipInfo.MinorAttr2.GetMinorAttr1();
            descr += MLString.COMMON_YELLOW + minorConfig2.Name + ":[#ffffff]" +
                string.Format(minorConfig2.Format, ((float)_equipInfo.MinorAttrValue2 / (float)minorConfig2.Rate).ToString("F")) + "\n";
            ComUICtrl.CreateDialogTip(gameObject, descr,null,null, MLString.XiLian_XiLiangShuXing);
        }, MLString.XiLian_XiLiangShuXing, Color.yellow, FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle);

        if (Enabled)
        {
            var go = new GameObject("button");
            go.transform.parent = transform;
            var rongLianBtn = ComUICtrl.CreateTexButton(go.gameObject, new Vector3(-30f, -57.13655f), delegate
                {
                    // The upgrade button is greyed out when CanUpgrade is false but still reacts
                    // to clicks; a click then shows a tip instead of opening RongLianPage.
                    if (_equipInfo.CanUpgrade())
                    {
                        var page = PagesRoot.CreatePageAtRoot<RongLianPage>();
                        page.Init(_equipInfo, null);
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.Lev_Skill_Hight_Card);
                    }
                }, MLString.RONG_LIAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center);
            if(!_equipInfo.CanUpgrade())
            {
                rongLianBtn.SetGray();
            }
            // The change and identify buttons both sit at x 30, and only one of them is built,
            // depending on whether a change callback was given.
            if (_changeAct != null)
            {
                ComUICtrl.CreateTexButton(go.gameObject, new Vector3(30f, -57.13655f), delegate
                {
                    _changeAct(_equipInfo);
                }, MLString.GEN_HUAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center);
            }
            else
            {
                var jianDing = ComUICtrl.CreateTexButton(go.gameObject, new Vector3(30f, -57.13655f), delegate
                                                                                {
                                                                                    var page = PagesRoot.CreatePageAtRoot<JianDingPage>();
                                                                                    page.Init(_equipInfo, null);
                                                                                }, MLString.JIAN_DING,
                                                                        "CommonBtnUI/button_H",
                                                                        SpriteText.Anchor_Pos.Middle_Center);
                // The identify button is enabled only when Identify equals 1.
                jianDing.controlIsEnabled = _equipInfo.Identify == 1;
            }
        }

        ResetSkill();
        ResetAttribute();
    }

    private void ResetSkill()
    {
        var left = -54.79305f;
        var parent = ComUICtrl.CreateObj(gameObject, new Vector3(0, -29.31006f), "EquipDescObj", true);
        var back = Goblin.CreateSimple(parent.transform, gbd_comm.TextBG1, new Rect(0, 0, 610, 179), "MainInfoBg");
        back.transform.localPosition = new Vector3(0, 0, 0);
        var go = ComUICtrl.CreateObj(parent, new Vector3(0, 0, -1), "EquipDesc", true);

        SpriteText text;
        // The skill area is built as a vertical stack inside go. Each text is placed at curY -
        // delta, and delta grows by that text's height plus 1, so items follow one another
        // downward.
        var curY = 0f;
        var delta = 0f;

        // The link to the identify page appears only when there is a change callback and Identify
        // is 1; otherwise the same spot opens a tip dialog. Because delta is still 0 here, the
        // link shares the top row with the skill name.
        if (_changeAct != null && (_equipInfo.Identify == 1))
        {
            text = ComUICtrl.CreateButtonText(go.gameObject, new Vector3(45f, curY - delta), delegate
                    {
                        var page = PagesRoot.CreatePageAtRoot<JianDingPage>();
                        page.Init(_equipInfo, null);
                    }, MLString.QianWang_JianDing, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left);
        
        }
        else
        {
            text = ComUICtrl.CreateButtonText(go.gameObject, new Vector3(45f, curY - delta), delegate
                                                                                                {
                                                                                                    ComUICtrl.CreateDialogTip(gameObject, MLString.Equip_Up_Tip,null,null,string.Empty);
                                                                                                }, MLString.XIAO_TI_SHI, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Left);

        }


        // Underline for the link. Its x scale is set to the text's width so it spans the whole
        // label.
        var line = Goblin.CreateSimple(text.transform, new Vector3(0, -5.983799f, -1), "comm/bg_Fang4",
            null, GBE_Anchor.MiddleCenter);
        line.SetCellColor(Color.yellow);
        line.transform.localScale = new Vector3(text.boundary.x, 0.2f, 0);


        var skillName = MLString.COMMON_YELLOW_3 + MLString.ZhuanJin_JI + MLString.COMMON_WHITE;

        EquipSkillInfo equipSkillInfo;
        if (GameDataMng.GameInfo.EquipSkill.TryGetValue(_equipInfo.SkillID, out equipSkillInfo))
        {
            string star = null;
            // Skill levels 1 to 5 each pick a colour. Any other level leaves star null, which
            // concatenates as an empty string, so the name keeps the white colour set just before.
            switch (_equipInfo.SkillLevel)
            {
                case 1:
                    star = MLString.COMMON_GREEN;
                    break;
                case 2:
                    star = MLString.COMMON_BlUE;
                    break;
                case 3:
                    star = MLString.COMMON_ZI;
                    break;
                case 4:
                    star = MLString.COMMON_GOLD;
                    break;
                case 5:
                    star = MLString.TIAOZHAN_ORANGE;
                    break;
            }
            skillName += star + equipSkillInfo.Name + string.Format(MLString.Xing, _equipInfo.SkillLevel) + MLString.COMMON_WHITE;
            var name = ComUICtrl.CreatText(go.gameObject, new Vector3(left, curY - delta, -1), "SkillInfo", skillName,
                                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left,
                                    SpriteText.Alignment_Type.Left, 100, 0, true);
            delta += name.boundary.y + 1;

            var skillDescr = EquipEffect.GetSkillDescr(_equipInfo);
            // The description wraps at width 120 for English and at 94 for other languages.
            var descr = ComUICtrl.CreatText(go.gameObject, new Vector3(left, curY - delta, -1), "SkillDescr", skillDescr,
                 Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left,
                 SpriteText.Alignment_Type.Left, GameConfig.Language == LanguageType.EN ? 120 : 94, 0, true);
            delta += descr.boundary.y + 1;
        }
        else
        {
            // When the skill is not found, the line reads KeJianDing if Identify is 1 and NOTHING
            // otherwise.
            if (_equipInfo.Identify == 1)
            {
                skillName += MLString.KeJianDing;
            }
            else
            {
                skillName += MLString.NOTHING;
            }
            var name = ComUICtrl.CreatText(go.gameObject, new Vector3(left, curY - delta, -1), "SkillInfo", skillName,
                                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left,
                                    SpriteText.Alignment_Type.Left, 100, 0, true);
            delta += name.boundary.y + 1;
        }

        var yuanText = MLString.TIAOZHAN_ORANGE + MLString.ZhuanJin_WuJiang + "\n";
        // The bound card's name is shown when there is one. Without one, KeJianDing is added only
        // when Identify is 1; otherwise only the heading shows.
        if (_equipInfo.FateCard != null)
        {
            yuanText += MLString.COMMON_WHITE + _equipInfo.FateCard.Name;
        }
        else
        {
            if (_equipInfo.Identify == 1)
            {
                yuanText += MLString.COMMON_GREEN + MLString.KeJianDing;
            }
        }
        _yuan.Text = yuanText;

        var drop = _equipInfo.EquipOrgAttr.EquipDrop;
        // The drop line is added only when EquipDrop has text, so its height adds to delta only in
        // that case.
        if (!string.IsNullOrEmpty(drop))
        {
            drop = MLString.COMMON_YELLOW_3 + MLString.ChuangGuanDrop + MLString.COMMON_WHITE + drop;
            var info = ComUICtrl.CreatText(go.gameObject, new Vector3(left, curY - delta, -1), "DropDesc", drop,
                                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left,
                                    SpriteText.Alignment_Type.Left, 120, 0, true);
            delta += info.boundary.y + 1;
        }

        // Moving the stack up by half its total height centres it on the background. For example,
        // a name 8 high and a description 20 high give a delta of 30 and an offset of 15.
        go.transform.localPosition = new Vector3(0, delta / 2, -1);
    }

    private void ResetAttribute()
    {
        // The main attribute label depends on the item's Type. The minor attribute names come from
        // their configs and are joined to their values with a full-width colon; the values are
        // shown unscaled.
        var attrName = EquipEffect.GetAttrStr_1(_equipInfo.Type);
        var attrInfo = MLString.COMMON_YELLOW_3 + attrName + ": " + MLString.COMMON_WHITE + _equipInfo.Attribute;
        _attribute.Text = attrInfo;

        _minorAttr1.Text = MLString.COMMON_YELLOW_3 + _equipInfo.MinorAttr1.GetMinorAttr1().Name + "：[#ffffff]" + _equipInfo.MinorAttrValue1;
        _minorAttr2.Text = MLString.COMMON_YELLOW_3 + _equipInfo.MinorAttr2.GetMinorAttr1().Name + "：[#ffffff]" + _equipInfo.MinorAttrValue2;
    }

    private void CreatStar(Transform parent, int num)
    {
        // Places num stars 7 units apart, starting at x -31.48. A num of zero or less adds
        // nothing.
        if (num > 0)
        {
            var xPos = -31.48355f;
            for (int i = 0; i < num; i++)
            {
                var pos = new Vector3(xPos, -30.27364f, -10);
                Goblin.CreateSimple(parent, pos, "CardGroupItem/Star2");
                xPos += 7f;
            }
        }
    }

    private void lockCallback(LitJson.JsonData msg)
    {
        // Any result other than Succeed leaves the icon unchanged. On success the icon is
        // re-derived from _equipInfo.LockState rather than from the value sent, so it changes only
        // if that field was updated before this callback runs.
        if ("Succeed" != (string)msg["result"]) return;
        var icon = ComUICtrl.gUnlockIcon;
        if (_equipInfo.LockState) icon = ComUICtrl.gLockIcon;

        mLockBtn.SetTextureDynamic(icon);
    }
}
