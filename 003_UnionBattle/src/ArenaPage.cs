/*
 * Hosts the arena screen. Start lets the first instance register as the static Inst, build the top
 * status bar, open the home panel and check two guides. SwitchPanel creates one of four child
 * panels, and the CurrentPanel setter destroys the previous panel, so only one panel exists at a
 * time. FillTopUIs writes rank, exploit, BP and an item count from GameDataMng.UserInfo, and
 * Update rewrites the cooldown text every frame. DestroySelf clears Inst so a later ArenaPage can
 * register.
 */
using UnityEngine;
using System;

class ArenaPage : PageBase
{

  
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override string BG_Name
    {
        get
        {
            return "QiangHua/bg";
        }
    }

    /// <summary>
    /// The setter destroys the old panel's GameObject before storing the new one. Child panels use
    /// this to replace each other through SwitchPanel.
    /// </summary>
    private PageBase CurrentPanel
    {
        get
        {
            return _currentPanel;
        }
        set
        {
            if (_currentPanel != null)
            {
                UnityEngine.Object.Destroy(_currentPanel.gameObject);
                _currentPanel = null;
            }

            _currentPanel = value;
        }
    }

    private PageBase _currentPanel;

    #region Static

    /// <summary>
    /// Child panels reach this page through Inst to switch panels and to refresh the top bar.
    /// </summary>
    public static ArenaPage Inst;

    #endregion

    #region Field

    public ArenaOpponentInfo ArenaOpponentInfo;

    DJText
        _arenaRank,
        _arenaScore,
        _arenaItemNum;

    SpriteText
        _arenaCD,
        _arenaLeft;

    #endregion

    #region Base
    public override void Start()
    {
        base.Start();
        // A second instance stops here after base.Start. Inst keeps the first page, and this one
        // builds no top bar or panel.
        if (Inst != null)
        {
            return;
        }
        Inst = this;

        CreateTopUIs(this.gameObject);
        SwitchPanel(ArenaPanel.Home,ArenaOpponentInfo);

        GuidePage.CheckGuide(this, GuidePage.GuideType.JingJiChang_JieShao, null, MainMenuMeths.Inst.GotoArenaCallback);
        GuidePage.CheckGuide(this, GuidePage.GuideType.JingJiChang_TuiChu, null, MainMenuMeths.Inst.GotoArenaCallback);
    }

    public override void DestroySelf()
    {
        base.DestroySelf();

        // Cleared so that the next ArenaPage's Start registers itself instead of returning early.
        Inst = null;
    }
    #endregion

    #region Function

    #region UI

    private void CreateTopUIs(GameObject parent)
    {
        // Anchored at the top. The y of 480 screen units is converted to local units.
        var topBg = Goblin.CreateSimple(parent.transform, new Vector3(0f, 480f/UIManager.ScreenPos2LocalPos, -200f), "comm/Top_BG", null, GBE_Anchor.TopCenter);

        float Y = -8.81855f;
        float Y2 = -18.50494f;

        float X=-43.69963f;

        float textWidth = 100f;
        float textWidth2 = 100f;

        if(GameConfig.Language ==LanguageType.EN)
        {
            X = -39.40477f;
        }

        // VN and TH narrow the rank and score labels to widths of about 18 or 19.
        if (GameConfig.Language == LanguageType.VN)
        {
            textWidth = 19f;
            textWidth2 = 18f;
        }

        if (GameConfig.Language == LanguageType.TH)
        {
            textWidth = 18f;
            textWidth2 = 19f;
        }

        string rankInfo = MLString.ArenaRank;
        string shanJiaInfo = MLString.ArenaScore;

        if (GameConfig.Language == LanguageType.TH)
        {
            rankInfo = MLString.RANK;
            shanJiaInfo = MLString.TALENT_UPDATE_EXPLOIT;
        }

        var rank= ComUICtrl.CreatText(topBg.gameObject, new Vector3(X, Y, -1f), "Rank", rankInfo,
           Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, textWidth);

        var score = ComUICtrl.CreatText(topBg.gameObject, new Vector3(X, Y2, -1f), "Score", shanJiaInfo,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, textWidth2);

        if (GameConfig.Language == LanguageType.TH)
        {
            rank.SetLineSpacing(0.5f);
            score.SetLineSpacing(0.5f);
        }

        if (GameConfig.Language == LanguageType.VN)
        {
            rank.SetLineSpacing(0.9f);
            score.SetLineSpacing(0.9f);
        }

        float TimeX = 3.429926f;
        float TimeX2 = 26.62f ;

        if(GameConfig.Language ==LanguageType.EN)
        {
            TimeX = 1.395493f;
            TimeX2 = 28.81389f;
        }

        (Goblin.CreateSimple(topBg.transform, new Vector3(TimeX, -8.639542f, -1f), "DaoJu/taofaling", null, GBE_Anchor.MiddleCenter)).transform.localScale = new Vector3(0.3245281f, 0.3245281f, 1);
        var time=
        ComUICtrl.CreatText(topBg.gameObject, new Vector3(TimeX2, Y, -1f), "CD", MLString.ArenaCD,
           Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.MiddleLeft, 24);

        // "00:00" shows only until the first Update writes the formatted battle timer.
        _arenaCD = ComUICtrl.CreatText(topBg.gameObject, new Vector3(62.5584f, Y, -1f), "CDValue", "00:00",
          Color.gray, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, 100);

        if (GameConfig.Language == LanguageType.EN)
        {
            rank.transform.localScale = new Vector3(0.76f, 1f, 1f);
            score.transform.localScale = new Vector3(0.76f, 1f, 1f);
            time.transform.localScale = new Vector3(0.76f, 1f, 1f);
            _arenaCD.transform.localScale = new Vector3(0.8f, 1f, 1f);

        }

        _arenaLeft = ComUICtrl.CreatText(topBg.gameObject, new Vector3(61.9831f, Y2, -1f), "LeftTimes"
, string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, 100);

        if (GameConfig.Language == LanguageType.TH)
        {
            _arenaLeft.characterSpacing = 0.89f;
        }

        _arenaRank = ComUICtrl.CreateTextDJ(topBg.gameObject, new Vector3(-21.83804f, Y, -1f), "Rank",
            string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.MiddleLeft, 100);

        _arenaScore = ComUICtrl.CreateTextDJ(topBg.gameObject, new Vector3(-21.83804f, Y2, -1f), "Score",
            string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.MiddleLeft, 100);

        float milixX = 24.26548f;

        if(GameConfig.Language ==LanguageType.EN)
        {
            milixX = 19.51879f;
        }

        _arenaItemNum = ComUICtrl.CreateTextDJ(topBg.gameObject, new Vector3(milixX, Y, -1f), "ItemNum",
            string.Empty, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, 100);

        // Fills the values right after the labels exist. Other callers, such as the BP refill
        // panel, call it again later.
        FillTopUIs();
    }

    #endregion

    #region Public

    /// <summary>
    /// Each case replaces the current panel with a new one at the page origin. A panel type not
    /// listed leaves the current panel in place.
    /// </summary>
    public void SwitchPanel(ArenaPanel panelType, params object[] param)
    {
        switch (panelType)
        {
            case ArenaPanel.Home:
                CurrentPanel = 
                    MyPanelBase.CreatePanel<ArenaHomePage>(this.transform, Vector3.zero);
                break;

            case ArenaPanel.Shop:
                CurrentPanel = 
                    MyPanelBase.CreatePanel<ArenaShopPage>(this.transform, Vector3.zero);
                break;

            case ArenaPanel.History:

                CurrentPanel = MyPanelBase.CreatePanel<ArenaHistoryPage>(this.transform, Vector3.zero);
                break;

            case ArenaPanel.Rank:
                CurrentPanel = MyPanelBase.CreatePanel<ArenaRankPage>(this.transform, Vector3.zero);
                break;
        }
    }

    public void FillTopUIs()
    {
        // A rank of 0 is shown as the NOTHING text rather than "0".
        _arenaRank.Text = (GameDataMng.UserInfo.ArenaRank == 0 ? MLString.NOTHING :
            GameDataMng.UserInfo.ArenaRank.ToString());
        _arenaScore.Text = GameDataMng.UserInfo.Exploit.ToString();
        // Current BP gets the red color markup, followed by BPMax.
        _arenaLeft.Text = string.Format(MLString.ArenaTimeLeft,
            "[#ff0000]" + GameDataMng.UserInfo.BP, GameDataMng.UserInfo.BPMax);
        int itemNum;
        // TryGetValue leaves itemNum at 0 when key 6 is missing, so the count shows "0".
        GameDataMng.UserInfo.userItem.TryGetValue(6, out itemNum);

        _arenaItemNum.Text = itemNum.ToString();
    }
    #endregion

    #region override
    protected override void Update()
    {
        base.Update();

        // An instance whose Start returned early has no _arenaCD. This check keeps its Update from
        // using the null text.
        if (_arenaCD != null)
        {
            // The battle timer is cast to int seconds before formatting.
            _arenaCD.Text = ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.BattleTimer);
        }
    }
    #endregion
    #endregion
}
