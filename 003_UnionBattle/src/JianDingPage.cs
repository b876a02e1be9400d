/*
 * Drives the equipment identification screen: the player picks a piece of equipment and an
 * identification stone, sends identify requests, compares the current bound hero and skill (left
 * panel) with the newly rolled ones (right panel), and confirms the new result. Start builds all
 * widgets, then ResetEquipInfo fills them from the chosen equipment and refreshes the stone list.
 * The stone list's snap delegate keeps _needNum, _holdNum and _jianDingShiID current, and
 * ResetBtncallback reads them before each request. An auto mode, driven by the AutoStart property
 * and Update, repeats identify requests every TimeDelay seconds until a new result matches a
 * target hero at or above a skill level threshold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

internal class JianDingPage : PageBase
{
    /// <summary>
    /// Display names for the auto-mode skill level threshold, indexed by threshold minus one, so
    /// SetAutoTarget only accepts thresholds 1 to 5.
    /// </summary>
    public string[] Labels = new[]
    {
        MLString.JianDing_LevelThreshold1,
        MLString.JianDing_LevelThreshold2,
        MLString.JianDing_LevelThreshold3,
        MLString.JianDing_LevelThreshold4,
        MLString.JianDing_LevelThreshold5
    };

    /// <summary>
    /// 鉴定石的ID
    /// </summary>
    private int _jianDingShiID = (int)DaoJuID.GUANG_DIAN_YI;

    private const string MainPath = "ZhuangBei/";

    //left
    private EquipCommon _image;
    private SpriteText _equipName;
    private SpriteText _beforeSkill;
    private SpriteText _beforeWujiang;
    private SpriteText _afterSkill;
    private SpriteText _skillTipCur;
    private SpriteText _skillTip;
    private Goblin _skillTipUnderline;
    private Goblin _skillTipUnderlineCur;
    private SpriteText _afterWuJiang;
    private SpriteText _attribute;

    private SpriteText _curEffect;
    private bool _canIdentify;
    private TexButton _confirmBtn;
    private TexButton _resetBtn;
    private TexButton _autoBtn;
    private GameObject _gbBg;
    private OneEquipInfo _equipInfo;

    private ImageButton _imageBtn;
    private int _needNum;
    private int _holdNum;
    private Action _returnAct;
    private UIScrollList _jianDingShiList;
    private Goblin _leftArrow;
    private Goblin _rightArrow;
    private Dictionary<int, ZhenYingType> _config;

    private Goblin _add;
    private SpriteText _tempText;

    /// <summary>
    /// Places the page background at the main top offset shared by pages.
    /// </summary>
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// Must be called before Start runs, because Start reads _equipInfo to fill the page; returnAct
    /// replaces the default back navigation.
    /// </summary>
    public void Init(OneEquipInfo equip, Action returnAct = null)
    {
        this._equipInfo = equip;
        this._returnAct = returnAct;
    }

    /// <summary>
    /// 鉴定石与珍影的对应的配置
    /// </summary>
    public Dictionary<int, ZhenYingType> Config
    {
        get
        {
            // Built lazily on first use. It maps each of the four faction stones to its faction,
            // and CheckJianDingShiType uses it to reject a faction stone when no target card
            // belongs to that faction. GUANG_DIAN_YI is not in the map, so callers must handle it
            // before indexing.
            if (this._config == null)
            {
                this._config = new Dictionary<int, ZhenYingType>();
                this._config.Add((int)DaoJuID.WEI_GUAN, ZhenYingType.wei);
                this._config.Add((int)DaoJuID.SHU_GUAN, ZhenYingType.shu);
                this._config.Add((int)DaoJuID.WU_GUAN, ZhenYingType.wu);
                this._config.Add((int)DaoJuID.QUN_GUAN, ZhenYingType.qun);
            }
            return this._config;
        }
    }

    public override void Start()
    {
        base.Start();
        // The title bar has a help button that opens the help dialog and a back button that runs
        // the caller's return action or, when none was given, opens XunLianSelect.
        ComUICtrl.CreateTitle2(this.gameObject, -10, MLString.JIAN_DING, MLString.QIU_ZHU,
            delegate
            {
                ComUICtrl.CreateDialogTip(this.gameObject, MLString.JianDingHelp);
            },
            MLString.FAN_HUI,
            delegate
            {
                if (this._returnAct != null)
                {
                    this._returnAct.Invoke();
                }
                else
                {
                    this.CreatePage<XunLianSelect>(true);
                }
            });
        // Every panel below is parented to this background so that the auto-setup panel can hide
        // the whole page by deactivating it alone.
        this._gbBg = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, 16.40675f, 0), "BG");
        // Order matters: the widgets, the stone list and the buttons must all exist before
        // ResetEquipInfo, which sets _confirmBtn, writes to the text fields and scrolls
        // _jianDingShiList.
        this.CreateEquipInfo();
        this.CreateEquipYuan();
        this.CreateJianDingShiInfo();
        this.CreateBtns();
        this.ResetEquipInfo(this._equipInfo);

        // The three guide steps are chained through completion callbacks, so each one is checked
        // only after the previous one ends.
        GuidePage.CheckGuide(this, GuidePage.GuideType.JianDing_Info1, null, delegate()
        {
            GuidePage.CheckGuide(this, GuidePage.GuideType.JianDing_Info2, null, delegate()
            {
                GuidePage.CheckGuide(this, GuidePage.GuideType.JianDing_Info3);

            });
        });

    }



    /// <summary>
    /// 创建左侧装备本体信息
    /// </summary>
    private void CreateEquipInfo()
    {
        var tobj = ComUICtrl.CreateObj(this._gbBg.gameObject, new Vector3(0, 45.62198f, -1), "BaseInfoObj");
        // Thai text gets a smaller font (21 instead of 36) for the button prompt.
        int fontSize = GameConfig.Language == LanguageType.TH ? 21 : 36;

        //装备
        this._imageBtn = ComUICtrl.CreateImageButton(tobj, new Vector3(-37.40698f, 0), MainPath + "kuang", ImageBtnCallback, MLString.DIAN_JI_XUAN_ZE_ZHUANG_BEI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle_Center, fontSize);

        // Lowers the "tap to choose equipment" prompt and makes it blink until equipment is
        // loaded.
        this._imageBtn.spriteText.transform.localPosition += new Vector3(0, -10);
        this._imageBtn.spriteText.gameObject.AddComponent<BlinkSprite>();

        // Plus icon shown over the empty slot; ResetEquipInfo destroys it once equipment is shown.
        this._add = Goblin.CreateSimple(this._imageBtn.transform, new Vector3(0, 0, -5), "MainPageInfo/icon_Add");

        this._equipName = ComUICtrl.CreatText(this._imageBtn.gameObject, new Vector3(0f, -24f), "NameText",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.UpperLeft, 100);

        // The attribute line starts as the equipment's attribute name and value, or the plain
        // attribute caption when no equipment was passed to Init; ResetEquipInfo rewrites it
        // later.
        string tmpStr;
        if (this._equipInfo != null)
        {
            var attrName = EquipEffect.GetAttrStr_1(this._equipInfo.Type);
            tmpStr = MLString.COMMON_YELLOW_3 + attrName + ": " + MLString.COMMON_WHITE;
            tmpStr += this._equipInfo.Attribute;
        }
        else
        {
            tmpStr = MLString.SHU_XING;
        }
        float height = -14.96f;
        this._attribute = ComUICtrl.CreatText(tobj, new Vector3(height, 13.5f), "CurYuanEffect", tmpStr,
            Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        this._curEffect = ComUICtrl.CreatText(tobj, new Vector3(height, 4.5f), "CurYuanEffectValue",
            string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        // Hidden single-line helper capped at width 30. SetAutoTarget writes the joined target
        // hero names into it and uses its DisplayString, not its Text, for the visible label.
        this._tempText = ComUICtrl.CreatText(this.gameObject, Vector3.zero, "TempText", string.Empty);
        this._tempText.multiline = false;
        this._tempText.maxWidth = 30;
        this._tempText.Hide(true);

        var label = ComUICtrl.CreatText(tobj, new Vector3(height, -4.5f), "TargetCardLabel", MLString.JianDing_AutoTargetCardLabel, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);
        // Placed to the right of its caption by offsetting by the caption's width.
        this._targetCardText = ComUICtrl.CreatText(label.gameObject, new Vector3(label.boundary.x, 0), "TargetCardText",
            string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        // Starts with the threshold placeholder filled with an empty string; SetAutoTarget fills
        // in a Labels entry.
        this._levelThresholdText = ComUICtrl.CreatText(tobj, new Vector3(height, -13.5f), "LevelThresholdText",
            string.Format(MLString.JianDing_AutoTargetLevel, string.Empty), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

    }
    /// <summary>
    /// 创建装备左侧的元武将和元技能
    /// </summary>
    private void CreateEquipYuan()
    {
        // Left panel (before identification) is created first, then the right panel (after
        // identification).
        this.CreateYuanWuJiang();
        this.CreateSkill();
    }

    private Rect _mInfoRectSize = new Rect(0, 0, 263f, 266);
    private Goblin _leftBg;
    private Goblin _rightBg;
    private EquipSkillInfo _skillInfo;
    private Goblin _leftKuang;
    private Goblin _rightKuang;

    /// <summary>
    /// 创建元武将
    /// </summary>
    private void CreateYuanWuJiang()
    {
        // Left panel: current bound hero and current skill, plus a button that describes the
        // current skill.
        var tobj = ComUICtrl.CreateObj(this._gbBg.gameObject, new Vector3(-14f, -11, -1), "CurObj");

        this._leftBg = Goblin.CreateSimple(tobj.transform, gbd_HuoDong.BlackLace, this._mInfoRectSize, "BlackBg");
        this._leftBg.transform.localPosition = new Vector3(-18.41293f, 0);

        // 变更之前
        ComUICtrl.CreatText(this._leftBg.gameObject, new Vector3(0f, 21.3f, -1), "jiandingqian", MLString.JianDing_Qian,
            Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.UpperLeft, 100);

        // 武将
        SpriteText label = ComUICtrl.CreatText(this._leftBg.gameObject, new Vector3(-23, 13.5f, -1), "YuanWuJiang",
            MLString.ZhuanJin_WuJiang, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        // Value text is placed under its caption by the caption's height plus a 2-unit gap.
        this._beforeWujiang = ComUICtrl.CreatText(label.gameObject, new Vector3(0f, -label.boundary.y - 2f), "WuJiang",
            string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        // 技能
        label = ComUICtrl.CreatText(this._leftBg.gameObject, new Vector3(-23, -5.5f, -1), "Yuanji", MLString.ZhuanJin_JI,
            Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        this._beforeSkill = ComUICtrl.CreatText(label.gameObject, new Vector3(0f, -label.boundary.y - 2f), "beforeSkill",
            string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 65, -1.5f);

        // The description button sits 20 units right of the skill caption, except in English,
        // where it moves to a fixed spot below it.
        Vector3 skillTipPos = new Vector3(label.boundary.x + 20, 0);
        if (GameConfig.Language == LanguageType.EN)
        {
            skillTipPos = new Vector3(25.6f, -18.6f, 0);
        }
        //技能说明
        _skillTipCur = ComUICtrl.CreateButtonText(label.gameObject, skillTipPos, SkillInfoCur, MLString.Shuo_Ming, Color.yellow);
        _skillTipUnderlineCur = Goblin.CreateSimple(_skillTipCur.transform, new Vector3(0f, -2.59f), "comm/bg_Fang4");
        // The underline is stretched horizontally to the button text's width; ResetSkill shows or
        // hides it by switching its colour.
        _skillTipUnderlineCur.transform.localScale = new Vector3(_skillTipCur.boundary.x, 0.2f);
    }

    /// <summary>
    /// Shows the current skill's description only when a skill is loaded and the button is visible.
    /// Values grow linearly with level: Pro 10, ProGrowth 2 and SkillLevel 3 give 10 + 2 × 2 = 14.
    /// </summary>
    private void SkillInfoCur()
    {
        if (this._skillInfo != null && this._skillTipCur.gameObject.activeInHierarchy)
        {
            int pro = this._skillInfo.Pro + (this._equipInfo.SkillLevel - 1) * this._skillInfo.ProGrowth;
            int effect = this._skillInfo.Effect + (this._equipInfo.SkillLevel - 1) * this._skillInfo.EffectGrowth;
            ComUICtrl.CreateDialogTip(this.gameObject,
                string.Format(this._skillInfo.Descr, pro, effect) + "\n" + MLString.EquipAppraisalDesc);
        }
    }

    /// <summary>
    /// 检查已上阵的武将中是否有与该武将同组的
    /// </summary>
    /// <param name="cardInfo"></param>
    private bool CheckWuJiang(CardOrgAttr cardInfo)
    {
        // Returns true when a deployed card is in the same group as cardInfo. Both IDs must share
        // the same thousands block, and their difference must be a multiple of 200. Example: 12345
        // and 12545 match (12 = 12, difference 200); 12345 and 12445 do not (difference 100).
        // Identical IDs also match. A null card never matches.
        if (cardInfo == null)
        {
            return false;
        }
        // 是否有相同组的
        foreach (var cardRepositoryInfo in GameDataMng.UserInfo.usedCards)
        {
            if (cardRepositoryInfo == null)
            {
                continue;
            }

            // Integer division by 1000 compares the thousands block of the two IDs.
            if (cardRepositoryInfo.OrgCardID / 1000 == cardInfo.ID / 1000)
            {
                // 符合同组条件
                if (Math.Abs(cardRepositoryInfo.OrgCardID - cardInfo.ID) % 200 == 0)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Fills the left skill text and both hero texts. It relies on ResetEquipInfo having set
    /// _skillInfo first.
    /// </summary>
    private void ResetWuJiang()
    {
        if (this._equipInfo == null)
        {
            this._beforeSkill.Text = string.Empty;
            this._beforeWujiang.Text = string.Empty;
            return;
        }
        //技能
        if (this._equipInfo == null || this._equipInfo.FateCard == null || this._equipInfo.SkillInfo == null)
        {
            this._beforeSkill.Text = MLString.COMMON_YELLOW_3 + MLString.NOTHING;
            this._skillInfo = null;
        }
        else
        {
            // The colour prefix depends on the skill level, and the level is appended through the
            // MLString.Xing format.
            var str = ComUICtrl.SwitchSkillColor(this._equipInfo.SkillLevel);
            //技能名字
            this._beforeSkill.Text = str + this._skillInfo.Name + string.Format(MLString.Xing, this._equipInfo.SkillLevel);
        }
        //武将
        string yuanCard = MLString.COMMON_YELLOW_3 + MLString.NOTHING;
        string afterCard = string.Empty;
        // In the dev build, hero texts show the grade in parentheses with a grade colour, and each
        // text is written only when its card exists. Otherwise both texts are always overwritten,
        // with the yellow "none" text for a missing current card and an empty string for a missing
        // new card.
        if (GameConfig.IsFHDev())
        {
            if (this._equipInfo.FateCard != null)
            {
                this._beforeWujiang.Text =
                    string.Format(
                        "{0}{1} ({2}星)",
                        UserInfoUtils.GetColorByGrade(this._equipInfo.FateCard.Grade),
                        this._equipInfo.FateCard.Name,
                        this._equipInfo.FateCard.Grade);
            }

            if (this._equipInfo.SFateCard != null)
            {
                this._afterWuJiang.Text =
                    string.Format(
                        "{0}{1} ({2}星)",
                        UserInfoUtils.GetColorByGrade(this._equipInfo.SFateCard.Grade),
                        this._equipInfo.SFateCard.Name,
                        this._equipInfo.SFateCard.Grade);
            }
        }
        else
        {
            if (this._equipInfo.FateCard != null)
            {
                yuanCard = MLString.COMMON_YELLOW_3 + this._equipInfo.FateCard.Name;
            }
            if (this._equipInfo.SFateCard != null)
            {
                afterCard = MLString.COMMON_YELLOW_3 + this._equipInfo.SFateCard.Name;
            }

            this._beforeWujiang.Text = yuanCard;
            this._afterWuJiang.Text = afterCard;
        }
    }

    /// <summary>
    /// Switches auto identification on or off, and the setter also updates the buttons. Turning it
    /// on forces a group check on the first request, zeroes the delay so Update sends a request on
    /// the next frame, and locks the reset and confirm buttons. Turning it off clears the
    /// pending-request flag and unlocks the buttons. When _autoPause is set, the targets are kept
    /// and only the flag is cleared; otherwise the targets are dropped.
    /// </summary>
    private bool AutoStart
    {
        get { return this._autoStart; }
        set
        {
            // The assignment inside the condition stores the new value and branches on it in one
            // step.
            if ((this._autoStart = value))
            {
                this._forceCheckGroup = true;
                this._durTime = 0;
                this._resetBtn.controlIsEnabled = false;
                this._confirmBtn.controlIsEnabled = false;
                this._autoBtn.Text = MLString.JianDing_AutoCanceledBtn;
            }
            else
            {
                this._webRequested = false;
                this._resetBtn.controlIsEnabled = true;
                this._confirmBtn.controlIsEnabled = true;
                this._autoBtn.Text = MLString.JianDing_Auto;

                if (!this._autoPause)
                {
                    this._resetBtn.Text = MLString.CHONG_ZHI_WU_JIANG;
                    this.SetAutoTarget(null);
                }
                else
                {
                    this._autoPause = false;
                }
            }
        }
    }

    /// <summary>
    /// Target heroes and threshold for auto mode; a non-empty list makes the reset button start
    /// auto mode instead of doing one identification.
    /// </summary>
    private List<OneCardInfo> _targetCards;
    private bool _autoStart;
    private bool _autoPause;
    private SpriteText _targetCardText;
    private SpriteText _levelThresholdText;

    private int _levelThreshold = 1;

    /// <summary>
    /// Public entry used to set or clear the auto targets; it also re-shows the page background
    /// hidden when the auto-setup panel was opened. levelThreshold must be 1 to 5 whenever cards is
    /// non-empty.
    /// </summary>
    public void SetAutoTarget(List<OneCardInfo> cards, int levelThreshold = 1)
    {
        this._gbBg.gameObject.SetActive(true);
        this._targetCards = cards;
        this._levelThreshold = levelThreshold;

        if (cards != null && cards.Count > 0)
        {
            this._tempText.Text = string.Empty;
            foreach (var info in cards)
            {
                // Names are joined with trailing spaces, for example "A B "; the label then shows
                // the truncated display form and the count.
                this._tempText.Text += info.BaseCard.Name + " ";
            }

            this._targetCardText.Text = string.Format(MLString.JianDing_AutoTargetCard, this._tempText.DisplayString, cards.Count);
            this._levelThresholdText.Text = string.Format(MLString.JianDing_AutoTargetLevel, Labels[levelThreshold - 1]);
            this._resetBtn.Text = MLString.JianDing_AutoStart;
        }
        else
        {
            this._targetCardText.Text = string.Empty;
            this._levelThresholdText.Text = string.Format(MLString.JianDing_AutoTargetLevel, string.Empty);
            this._resetBtn.Text = MLString.CHONG_ZHI_WU_JIANG;
        }
    }

    /// <summary>
    /// Shows the "auto cancelled" tip only if auto mode was actually running, then always turns it
    /// off. Because the setter is called with _autoPause normally false, targets are cleared too.
    /// </summary>
    public void AutoCanceled()
    {
        if (this.AutoStart)
        {
            ComUICtrl.CreatePopTip(MLString.JianDing_AutoCanceled);
        }
        this.AutoStart = false;
    }

    /// <summary>
    /// 创建左侧第二行-技能
    /// </summary>
    private void CreateSkill()
    {
        // Right panel: new hero and new skill from the latest identification, with a description
        // button that stays hidden until a new skill exists.
        var tobj = ComUICtrl.CreateObj(this._gbBg.gameObject, new Vector3(33, -11), "SkillObj");

        this._rightBg = Goblin.CreateSimple(tobj.transform, gbd_HuoDong.BlackLace, this._mInfoRectSize, "BlackBg");
        this._rightBg.transform.localPosition = new Vector3(0, 0);

        // 变更之后
        ComUICtrl.CreatText(this._rightBg.gameObject, new Vector3(0f, 21.3f, -1), "jiandingqian", MLString.JianDing_Hou,
            Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.UpperLeft, 100);

        SpriteText label = ComUICtrl.CreatText(this._rightBg.gameObject, new Vector3(-23, 13.5f, -1), "YuanWuJiang",
            MLString.ZhuanJin_WuJiang, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        this._afterWuJiang = ComUICtrl.CreatText(label.gameObject, new Vector3(0f, -label.boundary.y - 2f), "afterWujiang", string.Empty, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 65, -1.5f);

        label = ComUICtrl.CreatText(this._rightBg.gameObject, new Vector3(-23, -5.5f, -1), "Yuanji", MLString.ZhuanJin_JI,
            Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        this._afterSkill = ComUICtrl.CreatText(label.gameObject, new Vector3(0f, -label.boundary.y - 2f), "WuJiang", string.Empty,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 100);

        Vector3 skillTipPos = new Vector3(label.boundary.x + 20, 0);
        if (GameConfig.Language == LanguageType.EN)
        {
            skillTipPos = new Vector3(25.6f, -18.6f, 0);
        }
        //技能说明
        this._skillTip = ComUICtrl.CreateButtonText(label.gameObject, skillTipPos, this.SkillInfo, MLString.Shuo_Ming, Color.yellow);
        // Hidden, and its underline made transparent, until ResetSkill finds a new skill.
        this._skillTip.gameObject.SetActive(false);
        this._skillTipUnderline = Goblin.CreateSimple(this._skillTip.transform, new Vector3(0f, -2.59f), "comm/bg_Fang4");
        this._skillTipUnderline.SetCellColor(Color.clear);
        this._skillTipUnderline.transform.localScale = new Vector3(this._skillTip.boundary.x, 0.2f);
    }

    /// <summary>
    /// Same linear growth formula as SkillInfoCur, but uses the new skill and NewSkillLevel.
    /// </summary>
    private void SkillInfo()
    {
        if (this._equipInfo != null && this._equipInfo.NewSkillInfo != null && this._skillTip.gameObject.activeInHierarchy)
        {
            EquipSkillInfo info = this._equipInfo.NewSkillInfo;
            int pro = info.Pro + (this._equipInfo.NewSkillLevel - 1) * info.ProGrowth;
            int effect = info.Effect + (this._equipInfo.NewSkillLevel - 1) * info.EffectGrowth;
            ComUICtrl.CreateDialogTip(this.gameObject, string.Format(info.Descr, pro, effect) + "\n" + MLString.EquipAppraisalDesc);
        }
    }

    /// <summary>
    /// 重置技能
    /// </summary>
    private void ResetSkill()
    {
        // With no current skill, every skill text and both description buttons are hidden, and the
        // reset button reads as plain identify. Otherwise the current skill button is shown, and
        // the new skill line appears only when a new skill exists.
        if (this._skillInfo == null)
        {
            this._afterSkill.Text = string.Empty;
            this._afterWuJiang.Text = string.Empty;
            this._skillTip.gameObject.SetActive(false);
            this._skillTipUnderline.SetCellColor(Color.clear);
            this._skillTipCur.gameObject.SetActive(false);
            this._skillTipUnderlineCur.SetCellColor(Color.clear);
            this._resetBtn.Text = MLString.JIAN_DING;
        }
        else
        {
            this._skillTipCur.gameObject.SetActive(true);
            this._skillTipUnderlineCur.SetCellColor(Color.yellow);
            if (this._equipInfo != null && this._equipInfo.NewSkillInfo != null)
            {
                var str = ComUICtrl.SwitchSkillColor(this._equipInfo.NewSkillLevel);
                this._afterSkill.Text = str + this._equipInfo.NewSkillInfo.Name +
                    string.Format(MLString.Xing, this._equipInfo.NewSkillLevel);
                this._skillTip.gameObject.SetActive(true);
                this._skillTipUnderline.SetCellColor(Color.yellow);
            }
            else
            {
                this._afterSkill.Text = string.Empty;
                this._skillTip.gameObject.SetActive(false);
                this._skillTipUnderline.SetCellColor(Color.clear);
            }
        }
    }

    /// <summary>
    /// Seconds left before Update sends the next auto request; set to TimeDelay after each
    /// unmatched result.
    /// </summary>
    private float _durTime = 0;

    /// <summary>
    /// 是否已经发送过请求
    /// </summary>
    private bool _webRequested = false;

    /// <summary>
    /// Makes the next auto request run the same-group confirmation; set when auto mode starts and
    /// cleared by the first batch result, so only the first auto request can raise the group
    /// dialog.
    /// </summary>
    private bool _forceCheckGroup = false;

    /// <summary>
    /// Central refresh after any change of equipment or identify result. It stores the equipment,
    /// recomputes whether it can be identified, enables confirm only outside auto mode when a new
    /// hero exists, redraws the icon and texts, then refreshes the hero panels, skill panels and
    /// stone list in that order.
    /// </summary>
    private void ResetEquipInfo(OneEquipInfo equipInfo)
    {
        this._equipInfo = equipInfo;
        // Cleared first because GetRangCard only ever ORs into it.
        this._canIdentify = false;
        this._confirmBtn.controlIsEnabled = !this.AutoStart && equipInfo != null && equipInfo.SFateCard != null;
        if (equipInfo == null)
        {
            if (this._image != null)
            {
                this._image.SetColor(Color.clear);
            }
            this._equipName.Text = string.Empty;
        }
        else
        {
            if (this._image == null)
            {
                this._image = ComUICtrl.CreateComponent<EquipCommon>(this._imageBtn.transform, new Vector3(0f, 0f, -2f));
                this._image.transform.localScale = new Vector3(1.405153f, 1.422718f, 1f);
            }	

            if (this._add != null)
            {
                // Destroy is called on every refresh with equipment; after the first one, Unity's
                // overloaded null check makes the guard skip it.
                Destroy(this._add.gameObject);
            }

            this._image.Init(equipInfo, true, false);
            this._equipName.Text = MLString.COMMON_YELLOW_3 + equipInfo.Name;
        }

        this._curEffect.Text = MLString.COMMON_YELLOW_3 + MLString.ZhuanJin_Card + MLString.COMMON_WHITE;
        // _skillInfo is looked up only when a current hero exists; a missing hero or unknown
        // SkillID leaves it null, and ResetBtncallback, ResetSkill and the result callbacks use
        // that null to mean the equipment has no skill yet.
        if (equipInfo == null || equipInfo.FateCard == null ||
            !GameDataMng.GameInfo.EquipSkill.TryGetValue(equipInfo.SkillID, out this._skillInfo))
        {
            this._skillInfo = null;
        }
        // Appends the allowed-hero range text, or nothing when no equipment is loaded.
        this._curEffect.Text += equipInfo == null ? string.Empty : GetRangCard(equipInfo, ref this._canIdentify);

        string tmpStr = MLString.COMMON_YELLOW_3;
        if (equipInfo != null)
        {
            var attrName = EquipEffect.GetAttrStr_1(equipInfo.Type);
            tmpStr = tmpStr + attrName + ": " + MLString.COMMON_WHITE;
            tmpStr += equipInfo.Attribute;
        }
        else
        {
            tmpStr += MLString.SHU_XING;
        }
        this._attribute.Text = tmpStr;
        this.ResetWuJiang();
        this.ResetSkill();
        this.ResetJianDingShi();
    }

    /// <summary>
    /// Builds the allowed-hero text from the equipment's fate ranges and sets canIdentify when any
    /// range yields text. Type 1 gives qualities, 2 troop types, 3 factions and 4 named heroes;
    /// other types add nothing. Example: faction params {1, 3} give the Wei and Wu names, each
    /// followed by ";", and the trailing ";" is then removed. With no text at all, the result is
    /// the "all" text and canIdentify is forced true.
    /// </summary>
    public static string GetRangCard(OneEquipInfo equipInfo, ref bool canIdentify)
    {
        string str = string.Empty;
        if (equipInfo != null && equipInfo.EquipOrgAttr.Fate != null)
        {
            foreach (var dic in equipInfo.EquipOrgAttr.Fate)
            {
                YuanCardRange cardRange = dic.Value;
                switch (cardRange.Type)
                {
                    case 1://品质
                        str += GetPinZhi(cardRange.Params);
                        // str accumulates across ranges, so once any earlier range added text,
                        // later cases also count as identifiable.
                        canIdentify = canIdentify || !string.IsNullOrEmpty(str);
                        break;
                    case 2://兵种
                        str += GetBingZhong(cardRange.Params);
                        canIdentify = canIdentify || !string.IsNullOrEmpty(str);
                        break;
                    case 3://珍影
                        str += GeiZhenYing(cardRange.Params);
                        canIdentify = canIdentify || !string.IsNullOrEmpty(str);
                        break;
                    case 4://武将
                        str += GetWuJiang(cardRange.Params);
                        // For hero ranges, the check looks for the ";" separator in the text
                        // instead of any non-empty text.
                        canIdentify = canIdentify || str.Contains(";");
                        break;
                }
            }
        }
        // Only one trailing ";" is stripped; separators between entries stay.
        if (str.EndsWith(";"))
        {
            str = str.Remove(str.Length - 1);
        }
        else if (string.IsNullOrEmpty(str))
        {
            str = MLString.SuoYou;
            canIdentify = true;
        }
        return str;

    }

    /// <summary>
    /// Joins the quality values with commas and appends the star suffix, for example values 5 and 6
    /// give "5,6" followed by XING. Null or empty params give an empty string.
    /// </summary>
    private static string GetPinZhi(Dictionary<int, int> Params)
    {
        string str = string.Empty;
        if (Params != null && Params.Count != 0)
        {
            foreach (var dic in Params)
            {
                str += (dic.Value + ",");
            }
            if (str.EndsWith(","))
            {
                str = str.Remove(str.Length - 1) + MLString.XING;
            }
        }
        return str;
    }

    /// <summary>
    /// Concatenates the troop-type names with no separator; unknown values add nothing.
    /// </summary>
    private static string GetBingZhong(Dictionary<int, int> Params)
    {
        string str = string.Empty;
        if (Params != null && Params.Count != 0)
        {
            foreach (var dic in Params)
            {
                str += (GetOneBingZhong(dic.Value));
            }
        }
        return str;
    }

    /// <summary>
    /// Maps 1, 2 and 3 to the three troop-type names; any other value gives an empty string.
    /// </summary>
    private static string GetOneBingZhong(int type)
    {
        if (type == 1)
        {
            return MLString.BU;
        }
        else if (type == 2)
        {
            return MLString.GONG;
        }
        else if (type == 3)
        {
            return MLString.CE;
        }
        return string.Empty;
    }

    /// <summary>
    /// Concatenates faction names, each already ending in ";".
    /// </summary>
    private static string GeiZhenYing(Dictionary<int, int> Params)
    {
        string str = string.Empty;
        if (Params != null && Params.Count != 0)
        {
            foreach (var dic in Params)
            {
                str += (GetOneZhenYing(dic.Value));
            }
        }
        return str;
    }

    /// <summary>
    /// Maps 1 to 4 to the four faction names with a trailing ";"; any other value gives an empty
    /// string and so adds no separator.
    /// </summary>
    private static string GetOneZhenYing(int type)
    {
        if (type == 1)
        {
            return MLString.WEI + ";";
        }
        else if (type == 2)
        {
            return MLString.SHU + ";";
        }
        else if (type == 3)
        {
            return MLString.WU + ";";
        }
        else if (type == 4)
        {
            return MLString.QUN + ";";
        }
        return string.Empty;
    }

    /// <summary>
    /// Concatenates the names found for each hero ID in params.
    /// </summary>
    private static string GetWuJiang(Dictionary<int, int> Params)
    {
        string str = string.Empty;
        if (Params != null && Params.Count != 0)
        {
            foreach (var dic in Params)
            {
                str += (GetSuchWuJiang(dic.Value));
            }
        }
        return str;
    }

    /// <summary>
    /// Scans every fate card entry and appends the name plus ";" for each entry whose ID equals the
    /// given value, so duplicates appear once per entry and an unknown ID gives an empty string.
    /// </summary>
    private static string GetSuchWuJiang(int type)
    {
        string str = string.Empty;
        foreach (var dic in GameDataMng.GameInfo.EquipFateCard)
        {
            if (dic.Value.ID == type)
            {
                str += (dic.Value.Name + ";");
            }
        }
        return str;
    }

    /// <summary>
    /// 重置鉴定石
    /// </summary>
    private void ResetJianDingShi()
    {
        // Re-scrolls to the snapped stone after equipment or counts change; _needNum and _holdNum
        // are only ever set in the snap delegate.
        this._jianDingShiList.ScrollToItem(this._jianDingShiList.SnappedItem, 0.5f);
    }

    /// <summary>
    /// 创建鉴定石选择信息
    /// </summary>
    private void CreateJianDingShiInfo()
    {
        // Horizontal, snapping list of the five stone types with bobbing arrows on both sides.
        var tobj = ComUICtrl.CreateObj(this._gbBg.gameObject, new Vector3(0, -51.5f, -1), "YuanBaoObj");
        var bg = Goblin.CreateSimple(tobj.transform, new Vector3(0, 0, 1), "ListSource/ListBgCyan");
        bg.transform.localScale = new Vector3(1, 0.65f, 1);
        //左侧箭头
        this._leftArrow = Goblin.CreateSimple(tobj.transform, new Vector3(-58, 0, -1), "CommonBtnUI/jiantou_small");
        // The same arrow sprite is rotated 180 degrees so it points left.
        this._leftArrow.transform.Rotate(0, 0, 180);
        this._leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        //右侧箭头
        this._rightArrow = Goblin.CreateSimple(tobj.transform, new Vector3(58, 0, -1), "CommonBtnUI/jiantou_small");
        this._rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        this._jianDingShiList = ComUICtrl.CreateScrollList(tobj, new Vector3(0, 0), "JianDinShiList",
            new Vector2(133.3f, 10), false, UIScrollList.ORIENTATION.HORIZONTAL);
        this._jianDingShiList.AddItemSnappedDelegate(this.JianDingShiListSnapDelegate);
        this._jianDingShiList.snap = true;

        this.AddJianDingShi(DaoJuID.GUANG_DIAN_YI);
        this.AddJianDingShi(DaoJuID.WEI_GUAN);
        this.AddJianDingShi(DaoJuID.SHU_GUAN);
        this.AddJianDingShi(DaoJuID.WU_GUAN);
        this.AddJianDingShi(DaoJuID.QUN_GUAN);
        // Starts on the general stone, index 0, which matches the initial _jianDingShiID.
        this._jianDingShiList.ScrollToItem(0);

        ComUICtrl.CreatText(tobj, new Vector3(-59, -11, -1), "BlinkTip", MLString.CanChangeAppraisaType, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.UpperLeft, 120);
    }

    private void AddJianDingShi(DaoJuID daoJuID)
    {
        // Items are created without a parent; AddItem places them in the list.
        var jianDingShiItem = ComUICtrl.CreateComponent<JianDingShiItem>(null, Vector3.zero);
        jianDingShiItem.ID = daoJuID;
        this._jianDingShiList.AddItem(jianDingShiItem);
    }

    /// <summary>
    /// Runs whenever a stone snaps into place. It stops the arrow on an end of the list, restarts
    /// arrows that can move, and mirrors the right arrow's position and speed from the left one so
    /// both bob in step. It then recomputes the stones needed for the loaded equipment and the held
    /// count for the snapped stone.
    /// </summary>
    private void JianDingShiListSnapDelegate(IUIListObject obj)
    {
        var leftMove = this._leftArrow.GetComponent<MoveUpDown>();
        var rightMove = this._rightArrow.GetComponent<MoveUpDown>();
        if (obj.Index <= 0)
        {
            leftMove.isStop = true;
        }
        else
        {
            leftMove.BeStart = true;
            this._leftArrow.SetCellColor(Color.white);
        }
        if (obj.Index >= this._jianDingShiList.Count - 1)
        {
            rightMove.isStop = true;
        }
        else if (rightMove)
        {
            rightMove.BeStart = true;
            this._rightArrow.SetCellColor(Color.white);
        }
        // Mirroring only when both arrows move keeps them symmetric: left x of -3 puts right at 3,
        // moving the opposite way.
        if (!leftMove.isStop && !rightMove.isStop)
        {
            rightMove.transform.localPosition = new Vector3(-leftMove.transform.localPosition.x,
                leftMove.transform.localPosition.y, leftMove.transform.localPosition.z);
            rightMove.speed = -leftMove.speed;
        }

        var jianDingShiItem = obj as JianDingShiItem;

        if (this._equipInfo != null)
        {
            // Cost is the grade's base count plus the equipment's own IdentifyNum; a grade missing
            // from the table contributes 0 because TryGetValue writes the default. Example: base 2
            // and IdentifyNum 3 give 5.
            GameDataMng.GameInfo.InentifyItemNum.TryGetValue(this._equipInfo.Grade, out this._needNum);
            this._needNum += this._equipInfo.IdentifyNum;
        }
        else
        {
            // A zero need later makes ResetBtncallback show the "choose equipment" tip.
            this._needNum = 0;
        }
        if (jianDingShiItem != null)
        {
            // SetItem receives the needed count and returns how many of that stone the player
            // holds; the snapped item's ID becomes the stone sent with each request.
            this._holdNum = jianDingShiItem.SetItem(this._needNum);
            this._jianDingShiID = jianDingShiItem.ItemInfo.ID;
        }
    }

    /// <summary>
    /// 创建按钮栏
    /// </summary>
    private void CreateBtns()
    {
        // Three buttons: reset or start on the left, auto setup in the middle, confirm on the
        // right.
        var tobj = ComUICtrl.CreateObj(this._gbBg.gameObject, new Vector3(0, -75, -1), "BtnsObj");
        //确认鉴定
        this._confirmBtn = ComUICtrl.CreateTexButton(tobj, new Vector3(40, 0), this.QueDingCallback, MLString.QUE_REN_JIAN_DING);

        // The auto button needs loaded equipment with a current hero. While auto mode runs, it
        // cancels instead. Otherwise it hides the page and opens the setup panel with the current
        // equipment, threshold, stone and targets.
        this._autoBtn = ComUICtrl.CreateTexButton(tobj, new Vector3(0, 0), () =>
        {
            if (this._equipInfo == null)
            {
                ComUICtrl.CreatePopTip(MLString.QING_XUAN_JIAN_ZHUANG);
            }
            else if (this._equipInfo.FateCard == null)
            {
                ComUICtrl.CreatePopTip(MLString.JianDing_AutoCondition);
            }
            else if (this.AutoStart)
            {
                this.AutoCanceled();
            }
            else
            {
                this._gbBg.gameObject.SetActive(false);
                var panle = MyPanelBase.CreatePanel<AutoJianDingPage>(this.transform, Vector3.zero);
                panle.EquipInfo = this._equipInfo;
                panle.LevelThreshold = this._levelThreshold;
                panle.ItemID = this._jianDingShiID;
                panle.Page = this;
                panle.TargetCards = this._targetCards;
            }
        }, MLString.JianDing_Auto);
        //重置武将
        this._resetBtn = ComUICtrl.CreateTexButton(tobj, new Vector3(-40, 0), null, MLString.CHONG_ZHI_WU_JIANG);
        // With targets set, the button starts auto mode after the stone passes the faction check.
        // Without targets, it sends one identify request with the group check.
        this._resetBtn.ButtonCallBack = () =>
        {
            if (this._targetCards != null && this._targetCards.Count != 0)
            {
                if (this.CheckJianDingShiType())
                {
                    this.AutoStart = true;
                }
                else
                {
                    ComUICtrl.CreatePopTip(MLString.JianDingShi_BuPiPei);
                }
            }
            else
            {
                this.ResetBtncallback(true, this.reset0BtnCallback);
            }
        };
    }

    /// <summary>
    /// 检查鉴定石能否用在该页面
    /// </summary>
    /// <returns></returns>
    private bool CheckJianDingShiType()
    {
        // The general stone fits any targets. A faction stone fits only when at least one target
        // card has that stone's faction.
        if (this._jianDingShiID == (int) DaoJuID.GUANG_DIAN_YI)
        {
            return true;
        }
        var zhenying = this.Config[this._jianDingShiID];
        foreach (var card in this._targetCards)
        {
            if (card.ZhengYing == zhenying)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 重置框
    /// </summary>
    private void ResetKuang()
    {
        // Hides both highlight frames without destroying them.
        if (this._leftKuang != null)
        {
            this._leftKuang.gameObject.SetActive(false);
        }
        if (this._rightKuang != null)
        {
            this._rightKuang.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 打开左侧高亮
    /// </summary>
    private void ActiveLeftKuang()
    {
        // The frame is created on first use as a fading border over the left panel, reused
        // afterwards, and the right frame is hidden so only one highlight shows.
        if (this._leftKuang == null)
        {
            _leftKuang = Goblin.CreateSimple(this._leftBg.transform, gbd_CommonBg.HighLightBorder, this._mInfoRectSize, "LeftKuang");
            _leftKuang.transform.localPosition = new Vector3(0f, 0f, -0.1f);
            _leftKuang.gameObject.AddComponent<FadeInAndOut>().speed = 5f;
        }
        else
        {
            this._leftKuang.gameObject.SetActive(true);
        }

        if (this._rightKuang != null)
        {
            this._rightKuang.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 打开右侧高亮
    /// </summary>
    private void ActiveRightKuang()
    {
        // Mirror of ActiveLeftKuang for the right panel.
        if (this._rightKuang == null)
        {
            _rightKuang = Goblin.CreateSimple(this._rightBg.transform, gbd_CommonBg.HighLightBorder, this._mInfoRectSize, "RighrKuang");
            _rightKuang.transform.localPosition = new Vector3(0f, 0f, -0.1f);
            _rightKuang.gameObject.AddComponent<FadeInAndOut>().speed = 5f;
        }
        else
        {
            this._rightKuang.gameObject.SetActive(true);
        }
        if (this._leftKuang != null)
        {
            this._leftKuang.gameObject.SetActive(false);
        }
    }

    #region callbacks

    //选择装备
    private void ImageBtnCallback()
    {
        // Opens the equipment picker with the current selection. On pick, auto mode is cancelled
        // and highlights are hidden before the new equipment is loaded, then the picker page is
        // destroyed.
        var page = this.CreatePage<JianDingEquipPage>(false);
        page.SelectCard = this._equipInfo;
        page.Init(delegate(OneEquipInfo equipinfo)
                    {
                        this.AutoCanceled();
                        this.ResetKuang();

                        this.ResetEquipInfo(equipinfo);
                        Destroy(page.gameObject);
                    });
    }

    /// <summary>
    /// Shared gate before an identify request, checked in order. No cost means no equipment, so a
    /// tip is shown. Equipment with a skill but no valid range cannot continue. Too few stones
    /// opens the shortage panel, which pauses auto mode and keeps its targets. When checkGroup is
    /// set and the new hero shares a group with a deployed card, a confirmation dialog runs first.
    /// Otherwise the request is sent. webCallback handles the reply.
    /// </summary>
    private void ResetBtncallback(bool checkGroup, Action<JsonData> webCallback)
    {
        Action act = delegate
        {
            new WebRequest("userEquip", "equipIdentify", webCallback,
                            "EquipID", this._equipInfo.ID.ToString(),
                            "JianDingShiID", this._jianDingShiID.ToString());
        };
        if (this._needNum == 0)
        {
            ComUICtrl.CreatePopTip(MLString.QING_XUAN_JIAN_ZHUANG);
        }
        else if (!this._canIdentify && this._skillInfo != null)
        {
            ComUICtrl.CreatePopTip(MLString.BU_NENG_JI_XU_JIAN_DING);
        }
        else if (this._needNum > this._holdNum)
        {
            // Closing the shortage panel sets the pause flag before turning auto off, so the
            // setter keeps the targets and the reset button text.
            ComUICtrl.createLackTipPanel(this.gameObject, (DaoJuID)this._jianDingShiID, delegate{
                this._autoPause = true;
                this.AutoStart = false;
                this.ResetJianDingShi();
            });
        }
        else if (checkGroup && this.CheckWuJiang(this._equipInfo.SFateCard))
        {
            ComUICtrl.CreateDialog(this.gameObject, MLString.JianDingTip, MLString.QUE_DING, act, null);
        }
        else
        {
            act();
        }
    }

    /// <summary>
    /// 最简单的鉴定重置
    /// </summary>
    private void reset0BtnCallback(JsonData msg)
    {
        // Result handler for a single identification. With no skill yet, the hammer animation
        // plays first and the left panel is then highlighted; otherwise the right panel is
        // highlighted with a sound. Both paths then refresh the page and restore the reset button
        // text.
        Action act = delegate
        {
            this.ResetEquipInfo(this._equipInfo);
            this.ResetJianDingShi();
            this._resetBtn.Text = MLString.CHONG_ZHI_WU_JIANG;
        };
        if (this._skillInfo == null)
        {
            var chuizi = MyPanelBase.CreatePanel<ChuiZiPanel>(this.transform, new Vector3(0, 0, -400));
            chuizi.EndAct = delegate
                {
                    this.ActiveLeftKuang();
                    act();
                };
            chuizi.equipInfo = this._equipInfo;
        }
        else
        {
            this.ActiveRightKuang();
            SEManager.playSE("jianding");
            act();
        }
    }

    /// <summary>
    /// 批量鉴定回调
    /// </summary>
    /// <param name="msg"></param>
    private void batchResetBtnCallback(JsonData msg)
    {
        // Result handler for each auto iteration, with the same two display paths as
        // reset0BtnCallback. After the refresh, a new hero that equals any target card with
        // NewSkillLevel at or above the threshold stops auto mode through the pause path, keeping
        // the targets. Otherwise the pending flag is cleared and the next request waits TimeDelay
        // seconds. Example: threshold 3 and new level 2 keep going.
        this._forceCheckGroup = false;
        Action act = delegate
        {
            this.ResetEquipInfo(this._equipInfo);
            this.ResetJianDingShi();

            foreach (var card in this._targetCards)
            {
                if (this._equipInfo.SFateCardID == card.BaseCard.ID && this._equipInfo.NewSkillLevel >= this._levelThreshold)
                {
                    ComUICtrl.CreatePopTip(MLString.JianDing_AutoSuccess);
                    this._autoPause = true;
                    this.AutoStart = false;
                    return;
                }
            }

            // When a check in ResetBtncallback fails without sending a request, this line is never
            // reached, so _webRequested stays set and Update sends nothing more until auto mode is
            // turned off.
            this._webRequested = false;
            this._durTime = TimeDelay;
        };
        if (this._skillInfo == null)
        {
            var chuizi = MyPanelBase.CreatePanel<ChuiZiPanel>(this.transform, new Vector3(0, 0, -400));
            chuizi.EndAct = delegate
                {
                    this.ActiveLeftKuang();
                    act();
                };
            chuizi.equipInfo = this._equipInfo;
        }
        else
        {
            this.ActiveRightKuang();
            SEManager.playSE("jianding");
            act();
        }
    }

    /// <summary>
    /// Confirms the new result. It needs equipment and a new hero, and asks first when the current
    /// hero shares a group with a deployed card. On reply, the equipment is looked up again by ID
    /// in the user's equipment, so the page shows the updated record, and the left panel is
    /// highlighted.
    /// </summary>
    private void QueDingCallback()
    {
        Action act = delegate
        {
            new WebRequest("userEquip", "confirmIdentify", (JsonData msg) =>
            {
                foreach (var item in GameDataMng.UserInfo.userEquip)
                {
                    if (item.Value.ID == this._equipInfo.ID)
                    {
                        this._equipInfo = item.Value;
                        break;
                    }
                }
                this.ResetEquipInfo(this._equipInfo);
                this.ActiveLeftKuang();
        }, string.Empty, this._equipInfo.ID.ToString());
        };
        if (this._equipInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.QING_XUAN_JIAN_ZHUANG);
        }
        else if (this._equipInfo.SFateCard == null)
        {
            ComUICtrl.CreatePopTip(MLString.QING_XIAN_JIAN_DING);
        }
        else if (this.CheckWuJiang(this._equipInfo.FateCard))
        {
            ComUICtrl.CreateDialog(this.gameObject, MLString.JianDingTip2, MLString.QUE_DING, act, null);
        }
        else
        {
            act();
        }
    }

    #endregion

    /// <summary>
    /// Seconds between auto identify requests.
    /// </summary>
    private const float TimeDelay = 1.5f;

    /// <summary>
    /// Auto loop: counts the delay down frame by frame, then sends at most one request at a time,
    /// guarded by _webRequested, which the batch result clears.
    /// </summary>
    protected override void Update()
    {
        if (this.AutoStart)
        {
            if (this._durTime > 0)
            {
                this._durTime -= Time.deltaTime;
            }
            else if (!this._webRequested)
            {
                this._webRequested = true;
                this.ResetBtncallback(this._forceCheckGroup, this.batchResetBtnCallback);
            }
        }
    }
}
