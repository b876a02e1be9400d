/*
 * Abstract base for one stage entry in a scrolling stage list. setStageInfo must supply the stage
 * before Start2 runs, because Start2 builds a text background and three rows under it, and the
 * bottom row reads the stage's cost and rewards. The top row holds the energy and experience bars,
 * the middle row is supplied by subclasses and the bottom row shows the cost and rewards.
 * UpdateData pushes the current energy and experience to every item in the same list and enables
 * or disables the go button and list scrolling together. OnEnable reloads the experience needed
 * for the player's level, which the experience bar uses as its divisor.
 */
using System;
using UnityEngine;

internal abstract class StageListItemBase : UIListItemContainer
{
    protected const string MainPath = "RenWu/";

    /// <summary>
    /// The experience needed for the current level, loaded in OnEnable and used as the divisor for
    /// the experience bar.
    /// </summary>
    private int MaxExp;

    private enum FindCardType
    {
        NO_FIND = 0,
        CARD = 1,
        TREASSUE = 2,
    }

    protected int bigMapID;
    protected int midMapID;
    protected int stageID;
    protected ChuangGuanPage parent;

    protected OneStageInfo stageInfo;
    protected OneStageCrossingInfo crossingInfo;
    public bool drawGuideArrow;
    protected ChuangGuanPage chuangGuanPage;
    protected bool goldDouble;
    protected bool expDouble;

    protected Goblin textBg;

    protected ProChanged energyChanged;
    protected DJText energyText;

    protected ProChanged expChanged;
    protected DJText expText;

    /// <summary>
    /// Finds the owning ChuangGuanPage in the hierarchy on first use and caches it. This is
    /// separate from chuangGuanPage, which setStageInfo sets.
    /// </summary>
    protected ChuangGuanPage Parent
    {
        get
        {
            if (parent == null)
            {
                parent = PageBase.GetParent<ChuangGuanPage>(gameObject);
            }
            return parent;
        }
    }

    protected Action<bool> enableAct;
    public void SetEnableAct(Action<bool> enableAct)
    {
        this.enableAct = enableAct;
    }

    protected Action<UIButton> guideAction;
    public void SetGuideAction(Action<UIButton> guideAction)
    {
        this.guideAction = guideAction;
    }

    protected ImageButton goBtn;
    public ImageButton BtnChuang
    {
        get { return goBtn; }
    }

    protected SpriteText stageDescr;
    /// <summary>
    /// Writes only; it throws until ShowTextValue has created stageDescr.
    /// </summary>
    protected string Descr
    {
        set
        {
            stageDescr.Text = value;
        }
    }

    public virtual void CheckGuide()
    {

    }

    protected Goblin fieldBG;
    public override void Start2() {
        base.Start2();

        // The background must exist first, because ShowTextValue places its rows under textBg.
        createBg();

        ShowTextValue();

        // The arrow is added only when one was requested, the stage is not finished (no record, or
        // Complete below 100), the player is at level 1 or lower and no guide is already running.
        if (drawGuideArrow && (crossingInfo == null || crossingInfo.Complete < 100) && GameDataMng.UserInfo.Level <= 1 && !GuidePage.isGuiding)
        {
            GuidePage.AddArrowToButton(transform, goBtn, 0, -500);
        }
    }

    private void createBg()
    {
        textBg = Goblin.CreateSimple(transform, new Vector3(0, -32, 0), "RenWu/txt_bg");
    }

    private void ShowTextValue()
    {
        ShowTextValue(textBg.gameObject);
    }

    /// <summary>
    /// Chooses the layout by language. The default is font BETWEEN, spacing -1.5 and width 120;
    /// English uses None, -1.8 and 125; Thai moves the description to y 24.2348, uses width 123 and
    /// sets line spacing to 0.72.
    /// </summary>
    protected void ShowTextValue( GameObject parent)
    {
        FontSize fontSize = FontSize.BETWEEN;
        float wordSpace = -1.5f;
        float boundaryX = 120;
        if (GameConfig.Language == LanguageType.EN)
        {
            fontSize = FontSize.None;
            wordSpace = -1.8f;
            boundaryX = 125;
        }
        float desrY = 26.5764f;
        if (GameConfig.Language == LanguageType.TH)
        {
            desrY = 24.2348f;
            boundaryX = 123;
        }
        //关卡名
        stageDescr = ComUICtrl.CreatText(parent, new Vector3(-60.6086f, desrY, -3f), "stageInfoDescr",
            string.Empty, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, boundaryX, wordSpace);
        if (GameConfig.Language == LanguageType.TH)
        {
            stageDescr.SetLineSpacing(0.72f);
        }

        //条内的底图
        fieldBG = Goblin.CreateSimple(parent.transform, gbd_Union.InputFrame, new Rect(0, 0, 600, 61), "Field_BG", GBE_Anchor.MiddleLeft);
        fieldBG.transform.localPosition = new Vector3(-62.5536f, 25.5176f, -2.5f);
        fieldBG.transform.localScale = new Vector3(1, 1.1f, 1);

        float firstLineY = 16.276243f;
        float midDis = 10.0f;
        float textLeftX = -60 - 2;
        float textRightX = 62;
        float z = -1;

        // The rows sit 10 apart at y 16.28, 6.28 and -3.72, and the bottom row is narrowed by 20
        // on each side (x -42 to 42). The rows are attached to textBg whatever parent was passed
        // in.
        FirstLineInfo(textBg.gameObject, firstLineY, textLeftX, textRightX, z);

        MidLineInfo(textBg.gameObject, firstLineY - midDis, textLeftX, textRightX, z);

        BottomLineInfo(textBg.gameObject, firstLineY - midDis * 2, textLeftX + 20, textRightX - 20, z);
    }

    /// <summary>
    /// x and y are not used; the group sits at a fixed (-50, 8.7045). The label is anchored on its
    /// right, and the bar is anchored on its left, so the label ends where the bar begins.
    /// </summary>
    private void EneryBar(GameObject parent, float x, float y, float z)
    {
        GameObject staminaBar = ComUICtrl.CreateObj(parent, new Vector3(-50, 8.7045f, z), "TiLiObj", false);

        float textX = -1.72f;
        float barX = 0;
        if (GameConfig.Language == LanguageType.EN)
        {
            textX = 0.8535156f;
            barX = 2.350708f;
        }
        else if (GameConfig.Language == LanguageType.TH) {
            textX = 0.07f;
        }
        DJText textTemp = ComUICtrl.CreateTextDJ(staminaBar, new Vector3(textX, 0), "TiLiBar", MLString.STAGE_XINGDONGLI, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);
        Goblin barBgTemp = Goblin.CreateSimple(staminaBar.transform, new Vector3(barX, 0), "RenWu/bar_short", null, GBE_Anchor.MiddleLeft);

        // Half of the bar's on-screen width, converted to local units, so that the fill and the
        // value text are centred on a bar anchored at its left edge.
        float barPlayer2IconWidth = barBgTemp.SizeRect.width / UIManager.ScreenPos2LocalPos / 2.0f;
        ImageProgressBar barTemp = ComUICtrl.CreatUIProgressBarBtn(barBgTemp.gameObject, new Vector3(barPlayer2IconWidth, 0, -2), "RenWu/bar_yellow", 50, ProgressBarType.red);
        energyChanged = barBgTemp.gameObject.AddComponent<ProChanged>();
        energyChanged.Init(barTemp, 0, 1, 1);
        energyText = ComUICtrl.CreateTextDJ(barBgTemp.gameObject, new Vector3(barPlayer2IconWidth, 5.701517f), "TiLiValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        SetEnergyInfo(true);
    }

    /// <summary>
    /// The fill is Energy / EnergyMax; for example, 30 of 60 gives 0.5. During setup only this item
    /// is set, and instantly. Otherwise the value is pushed to every item in the list, and each one
    /// is cast to this class, so a list item of another type would throw InvalidCastException.
    /// </summary>
    public void SetEnergyInfo(bool isInit=false) {
        float percent = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        if (isInit)
        {
            energyChanged.Init(percent, percent, 1);
            energyText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
        }
        else {
            UIScrollList list = GetScrollList();
            for (int i = 0; i < list.Count; i++)
            {
                StageListItemBase item = (StageListItemBase)list.GetItem(i);
                item.SetEnergyInfo(percent);
            }
        }
    }

    private void SetEnergyInfo(float percent) {
        // Only the end value of the bar's ProChanged is set here; the start value is left as it
        // was.
        energyChanged.PerEnd = percent;
        energyText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
    }

    /// <summary>
    /// Mirrors the energy bar on the right. The bar is anchored on its right edge at x 62, so the
    /// fill and the text are offset by minus half of its width.
    /// </summary>
    private void ExpBar(GameObject parent, float x, float y, float z)
    {
        GameObject staminaBar = ComUICtrl.CreateObj(parent, new Vector3(62, 8.7045f, z), "ExpObj", false);

        Goblin barBgTemp = Goblin.CreateSimple(staminaBar.transform, new Vector3(0, 0), "RenWu/bar_short", null, GBE_Anchor.MiddleRight);

        float r2lWidth = barBgTemp.SizeRect.width / UIManager.ScreenPos2LocalPos;
        ImageProgressBar barTemp = ComUICtrl.CreatUIProgressBarBtn(barBgTemp.gameObject, new Vector3(-r2lWidth / 2, 0, -2), "RenWu/bar_blue", 50, ProgressBarType.red);
        expChanged = barBgTemp.gameObject.AddComponent<ProChanged>();
        expChanged.Init(barTemp, 0, 1, 1);
        expText = ComUICtrl.CreateTextDJ(barBgTemp.gameObject, new Vector3(-r2lWidth / 2, 5.701517f), "ExpValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        ComUICtrl.CreateTextDJ(staminaBar, new Vector3(-49.5f, 0), "ExpBar", MLString.JING_YAN, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0);

        SetExpInfo(true);
    }

    /// <summary>
    /// This may run from OnEnable before ExpBar has built the bar, so a missing bar is skipped in
    /// setup. Outside setup, a missing scroll list is skipped.
    /// </summary>
    private void SetExpInfo(bool isInit = false)
    {
        float percent = (float)GameDataMng.UserInfo.Exp / (float)MaxExp;
        if (isInit)
        {
            if (expChanged == null) {
                return; 
            }
            expChanged.Init(percent, percent, 1);
            expText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Exp, MaxExp);
        }
        else
        {
            UIScrollList list = GetScrollList();
            if (list == null)
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                StageListItemBase item = (StageListItemBase)list.GetItem(i);
                
                item.SetExpInfo(percent);
            }
        }
    }

    private void SetExpInfo(float percent) {
        expChanged.PerEnd = percent;
        expText.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Exp, MaxExp);
    }

    /// <summary>
    /// The cost is shown in red with a leading "-". Experience shows " X2" when doubling is on.
    /// Gold shows a range when the minimum and maximum differ, for example "+50~80", and a single
    /// value such as "+50" when they match.
    /// </summary>
    private void ConsumeAndIncome(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
        GameObject totalCAI = ComUICtrl.CreateObj(parent, new Vector3(0, -8.8358f, z), "CAIObj", false);

        float width = 2;

        // ICON
        Goblin tiIcon = Goblin.CreateSimple(totalCAI.transform, new Vector3(x_Left, y - 0.433565f), "MainPageInfo/top_ico_ti", null, GBE_Anchor.MiddleLeft);
        ComUICtrl.CreatText(totalCAI, new Vector3(x_Left + tiIcon.SizeRect.width / UIManager.ScreenPos2LocalPos + width, y), "tiLiValue", "-" + stageInfo.ActionPoint,
            Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        float expLeftX = -13.215f;
        //经验
        Goblin expIcon = Goblin.CreateSimple(totalCAI.transform, new Vector3(expLeftX, y - 0.84f), "RenWu/exp", null);
        ComUICtrl.CreatText(totalCAI, new Vector3(expLeftX + expIcon.SizeRect.width / UIManager.ScreenPos2LocalPos / 2 + width, y), "expValue", MLString.COMMON_GREEN + "+" + stageInfo.Empirical + MLString.TIAOZHAN_YELLOW + (expDouble ? " X2" : string.Empty),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        //创建金币图标
        string goldStr = ComUICtrl.ColorTransform(255, 217, 40) + "+";
        if (stageInfo.GoldMin != stageInfo.GoldMax)
        {
            goldStr += string.Format("{0}~{1}", stageInfo.GoldMin, stageInfo.GoldMax);
        }
        else
        {
            goldStr += stageInfo.GoldMin;
        }

        SpriteText goldValue = ComUICtrl.CreatText(totalCAI, new Vector3(x_Right, y), "GoldValue", goldStr + MLString.TIAOZHAN_YELLOW + (goldDouble ? " X2" : string.Empty), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);

        // The coin icon is anchored on its right and placed the gold text's width plus a gap of 2
        // to the left of the right-anchored text.
        Goblin.CreateSimple(totalCAI.transform, new Vector3(x_Right - goldValue.boundary.x - width, y - 0.54693f), "RenWu/money", null, GBE_Anchor.MiddleRight);
    }

    public void setStageInfo(OneStageInfo stageInfo, ChuangGuanPage chuangGuanPage, bool goldDouble, bool expDouble, Action<bool> enableAct = null)
    {
        this.stageInfo = stageInfo;
        bigMapID = stageInfo.BigMapID;
        // Maps the map ID onto 1 to 5 in a repeating cycle; for example, MapID 7 gives 2 and MapID
        // 5 gives 5.
        midMapID = (stageInfo.MapID - 1) % 5 + 1;
        stageID = stageInfo.ID;
        this.chuangGuanPage = chuangGuanPage;
        this.goldDouble = goldDouble;
        this.expDouble = expDouble;

        // crossingInfo stays null for a stage the player has never played.
        GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID, out crossingInfo);
        MyDebug.Log("Stage ID: " + stageInfo.ID);

        SetEnableAct(enableAct);
    }

    public virtual void UpdateData(bool enableChuang)
    {
        int crossingState = crossingInfo != null ? crossingInfo.Complete : 0;
        if (crossingState == 100 && crossingInfo.BossDefeated == 0)
        {
            crossingState = 99;
        }
        // Refreshes the bars of every item in the list, not just this one.
        SetEnergyInfo(false);
        SetExpInfo(false);

        // The go button and list scrolling are switched together, and the enableAct hook is told
        // the same state.
        goBtn.controlIsEnabled = enableChuang;
        GetScrollList().touchScroll = enableChuang;
        if (enableAct != null)
        {
            enableAct(enableChuang);
        }
    }

    public OneStageInfo getStageInfo()
    {
        return stageInfo;
    }

    /// <summary>
    /// Subclasses draw the middle row themselves.
    /// </summary>
    protected abstract void MidLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z);

    /// <summary>
    /// The base rows ignore the parent argument and attach to textBg.
    /// </summary>
    protected virtual void FirstLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
        EneryBar(textBg.gameObject, x_Left, y, z);
        ExpBar(textBg.gameObject, x_Right, y, z);
    }

    protected virtual void BottomLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
        ConsumeAndIncome(textBg.gameObject, y, x_Left, x_Right, z);
    }

    public override void OnEnable()
    {
        base.OnEnable();
        // UserLevelExpMax is indexed by the player's level. Reading it on each enable keeps the
        // divisor current after a level-up, and the refresh that follows does nothing until ExpBar
        // has run.
        MaxExp = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
        SetExpInfo(true);
    }
}
