/*
 * Drives a floor-by-floor PVP stage page. Start builds the title, award popup and background, then
 * SelectEvent dispatches on the server-side event code of the current boss map. Depending on that
 * code it shows an advance view (progress and energy bars plus an advance button), an opponent
 * picker with attack buttons, a floor-clear reward request, or a flag panel. Update feeds two
 * frame-driven paths: UpdateEnemyUI replays the opponent layout step by step from a shared frame
 * counter, and UpdateNoEvent refreshes timers and fades out the advance view. Several sequences
 * continue through iTween onComplete callbacks that name methods of this component by string, and
 * finished events call SelectEvent again to pick the next one.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 战役 PVP
/// </summary>
class ZhanYiPage_PVP : PageBase
{
    private const string mainPath = "TiaoZhan/PVP/";
    /// <summary>
    /// Codes compared against UserBossMap.Event in SelectEvent; PVP_COMM and PVP_ST both open the
    /// opponent picker, and any code not listed here falls to the error log in SelectEvent.
    /// </summary>
    private enum EventTypes
    { 
        NoEvent = 0,
        PVP_COMM = 4,
        PVP_ST = 5,
        FloorClear = 6,
        GoblinFlag = 7,
    };
    /// <summary>
    /// Holder for the flag panel; CreateEventObj replaces it on every flag event.
    /// </summary>
    GameObject flagObj;
    #region 竞技场

    // 布局都在此回合刷新
    private bool _mUpdateEnemy;
    // 此回合只做部分更改
    private bool _mUpdateEnemyPart;

    /// <summary>
    /// Raised each time an opponent layout is requested (PVP_Comm and RefreashAct); compared with
    /// _enemyUpdateCntLast in ResetEnemyPart.
    /// </summary>
    private int _enemyUpdateCnt;
    /// <summary>
    /// Raised each time a vice-card sequence finishes; partial updates stay on while it lags behind
    /// _enemyUpdateCnt.
    /// </summary>
    private int _enemyUpdateCntLast;

    void GoblinFlagEvent()
    {
        // p.BaoXaing receives the BaoXiang value from before this event, and BaoXiang is then set
        // so later events see true. When the panel ends, its holder is destroyed and SelectEvent
        // dispatches again on whatever event code is current.
        flagObj = CreateEventObj(gameObject, flagObj);
        GoblinFlagPanel p = CreatePanel<GoblinFlagPanel>(flagObj.transform, new Vector3(0, 0, -8));
        p.BaoXaing = BaoXiang;
        BaoXiang = true;
        p.EndAct = () =>
        {
            Destroy(flagObj);
            SelectEvent();
        };
    }

    void FloorCleared()
    {
        // Asks the BossMap service to enter the next floor for the current map ID; the reply goes
        // to FloorClearCallback.
        WebRequest request = new WebRequest("BossMap", "enterNextFloor", FloorClearCallback, "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString());
    }

    void FloorClearCallback(JsonData msg)
    {
        // The reply's TowerReward node is read as a bagReward and shown on the floor reward page,
        // whose end action returns to the home panel.
        bagReward reward = GameDataMng.JsonToObject<bagReward>(msg["TowerReward"]);

        TiaoZhanRewardPage page = (TiaoZhanRewardPage)selectAction(TiaoZhanPanel.FloorReward);
        page.Init(TiaoZhanRewardType.LeiTaiReward, reward, () =>
        {
            // 回主场景
            selectAction(TiaoZhanPanel.Home);
        });
    }

    /// <summary>
    /// Reading is true if either the full or the partial layout update is active; writing sets both
    /// flags to the same value.
    /// </summary>
    private bool UpdateEnemy { get { return _mUpdateEnemy || _mUpdateEnemyPart; } set { _mUpdateEnemy = _mUpdateEnemyPart = value; } }

    /// <summary>
    /// Opponent count, used for the right arrow and for the "n of m" opponent text.
    /// </summary>
    private int maxIndex { get { return GameDataMng.UserInfo.PlayerInfo.Count; } }
    UnityEngine.GameObject _pvpEventObj;
    int _framePvP = 0;

    UIScrollList _cardList;

    int _curIndex;

    Goblin _leftArrow;
    Goblin _rightArrow;

    /// <summary>
    /// PlayerInfo is looked up with _curIndex as the key, so this assumes its keys run 0..Count-1
    /// in the same order the scroll list was filled.
    /// </summary>
    PVPUserInfo EnemyInfo { get { return GameDataMng.UserInfo.PlayerInfo[_curIndex]; } }

    GameObject _enemyInfoObj;
    float _kuangHeight;
    Goblin _kuang;
    Goblin _kuangBg;
    Goblin _infoBg;
    float _infoHeight;
    int _viceCnt;
    GameObject _viceObj;
    Goblin _mainCard;

    void PVP_Comm()
    {
        // Recreating _pvpEventObj destroys every widget parented under it, so the Unity null
        // checks in UpdateKuang, UpdateInfoBg, CreateCurJunLing and CreateOneBtn become true again
        // and the whole layout is rebuilt.
        _pvpEventObj = CreateEventObj(gameObject, _pvpEventObj);

        _enemyInfoObj = CreateEventObj(_pvpEventObj, _enemyInfoObj);

        _cardList = ComUICtrl.CreateScrollList(_pvpEventObj, new Vector3(0, 31.5f, -5f), "CardList",
            new Vector2(180f, 100f), false, UIScrollList.ORIENTATION.HORIZONTAL, 90f);

        // One list item per opponent, in PlayerInfo enumeration order, each showing the main card
        // image of that opponent.
        foreach (var info in GameDataMng.UserInfo.PlayerInfo)
        {
            UIListItemContainer ele = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            MyDebug.Log("MainCardID : " + info.Value.MainCardID);

            Goblin card = Goblin.CreateSimple(ele.transform, new Vector3(-18.55064f, -1.801971f, 0), "Cards/" + GameInfoHelp.GetOneCardInfo(
                info.Value.MainCardID).Image, null, GBE_Anchor.BottomCenter);

            _cardList.AddItem(ele);
        }
        // Snapping makes ItemSnapDelegate the single place where the selected opponent changes.
        _cardList.snap = true;
        _cardList.AddItemSnappedDelegate(ItemSnapDelegate);


        GameObject arrowObj = ComUICtrl.CreateObj(_pvpEventObj, Vector3.zero, "ArrowObj");
        arrowObj.gameObject.AddComponent<FadeInAndOut>();
        _leftArrow = Goblin.CreateSimple(arrowObj.transform, new Vector3(-60.5f, 8f, -1f), "CommonBtnUI/jiantou_2");
        _leftArrow.transform.Rotate(0, 0, 180);
        _rightArrow = Goblin.CreateSimple(arrowObj.transform, new Vector3(60.5f, 8f, -1f), "CommonBtnUI/jiantou_2");

        // 此值表示动作类型
        _framePvP = 0;
        // Resetting the frame counter and both flags restarts the staged layout: UpdateEnemyUI
        // waits two frames, then calls UpdateFrame with 0, 1, 2, and so on.
        _viceCnt = 0;
        UpdateEnemy = true;

        // Scrolls straight to the previously selected opponent, so re-entering the picker keeps
        // the same selection.
        _cardList.ScrollToItem(_curIndex, 0);

        _enemyUpdateCnt++;
        // Starts the countdown that UpdateHuiFuTimer shows under the attack-count row.
        _junLingTimer.Seconds = ComUICtrl.CalculateHuiFuTime();
    }

    void ItemSnapDelegate(IUIListObject obj)
    {
        // A new index rebuilds only the opponent-specific widgets; the arrows are refreshed on
        // every snap. Example: 3 opponents at index 2 shows the left arrow and hides the right
        // one.
        if (_curIndex != obj.Index)
        {
            _curIndex = obj.Index;

            RefreashAct();
        }

        _leftArrow.gameObject.SetActive(_curIndex > 0);
        _rightArrow.gameObject.SetActive(_curIndex < maxIndex - 1);
    }

    void RefreashAct()
    {
        // Replacing _enemyInfoObj drops the old vice cards and info text, and their Unity null
        // checks let them be created again for the new opponent.
        _enemyInfoObj = CreateEventObj(_pvpEventObj, _enemyInfoObj);

        _enemyUpdateCnt++;

        // Setting the counter to 4 makes the next Update pass frame 2 to UpdateFrame, so the first
        // vice card (frame 6) appears four frames later instead of after the full intro.
        _framePvP = 4;
        _viceCnt = 0;
        _mUpdateEnemyPart = true;
    }

    void ResetEnemyEvent(ImageButton btn)
    {
        // Runs when the third attack button finishes its slide; clearing the full-update flag
        // stops UpdateFixedPart from being called again for this layout.
        _mUpdateEnemy = false;

        // 需要新手指引
        GuidePage.CheckGuide(null, GuidePage.GuideType.MeetBoss, null, () =>
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.MengJi, btn);
        });
    }

    void ResetEnemyPart()
    {
        // Called by the last vice card's tween. Example: after one request the counters are 1 and
        // 0; this makes them 1 and 1 and stops partial updates. If another request came in
        // meanwhile, they stay unequal and partial updates continue.
        _enemyUpdateCntLast++;

        _mUpdateEnemyPart = (_enemyUpdateCnt != _enemyUpdateCntLast);
    }

    #region 竞技场更新

    void UpdateEnemyUI()
    {
        UpdateHuiFuTimer();

        // UpdateHuiFuTimer runs first so the countdown text keeps updating after the layout
        // animation is finished.
        if (!UpdateEnemy)
            return;

        _framePvP++;

        // Update calls 1 and 2 after a reset do nothing; call 3 passes frame 0.
        if (_framePvP < 3)
            return;

        UpdateFrame(_framePvP - 3);
    }

    void UpdateFrame(int frame)
    {
        UpdateFixedPart(frame);
        UpdateEnemyInfo(frame);
    }

    /// <summary>
    /// 更新固定不会变化的布局
    /// </summary>
    /// <param name="frame">帧数</param>
    void UpdateFixedPart(int frame)
    {
        // Fixed schedule by frame: frame frame by frame the frame grows from frame 0, the info
        // background starts at frame 10, the attack-count row appears at frame 17, and the buttons
        // at frames 23, 26 and 29.
        if (!_mUpdateEnemy)
            return;

        UpdateKuang(frame);

        if (frame >= 10)
            UpdateInfoBg(frame - 10);

        if (frame == 17)
            CreateCurJunLing();

        if (frame >= 23)
            CreateBtns(frame - 23);
    }

    /// <summary>
    /// 更新敌人信息
    /// </summary>
    /// <param name="frame">帧数</param>
    void UpdateEnemyInfo(int frame)
    {
        if (!_mUpdateEnemyPart)
            return;

        // Vice cards appear at frames 6, 9, 12, ... 27, because UpdateViceCard raises _viceCnt and
        // moves the next target three frames later.
        if (frame == 6 + _viceCnt * 3)
            UpdateViceCard();

        if (frame >= 4)
            UpdateMainCard();

        // Called every frame, but PlayerInfo builds the text only once per _infoObj and not before
        // the info background exists.
        PlayerInfo();
    }

    private void UpdateEnemyToast()
    {
        ToastBuffItem toast;

        // The icon for the opponent's ZuiJiu buff is added only when it is found in the ToastBuff
        // table and the info holder exists.
        if (_infoObj != null && GameDataMng.GameInfo.ToastBuff.TryGetValue(EnemyInfo.ZuiJiu, out toast))
        {
            Goblin icon = Goblin.CreateSimple(_infoObj.transform, new Vector3(-7.900223f, 14.78728f, -8f), "MainPageInfo/ico_" + toast.ID);
            icon.transform.localScale = new Vector3(0.7195258f, 0.7195258f, 1f);
        }
    }

    #endregion

    /// <summary>
    /// The first call creates the frame at height 9; later calls grow it by 6 times the frame
    /// number, capped at 227. Example: frames 1 to 8 reach 225, and frame 9 caps the height at 227.
    /// </summary>
    void UpdateKuang(int frame)
    {
        if (_kuang == null)
        {
            _kuangHeight = 9f;
            _kuang = Goblin.CreateSimple(_pvpEventObj.transform, gbd_TiaoZhan.Kuang_PVP,
                new Rect(0, 0, 527f, _kuangHeight), "MainFrame");
            _kuang.transform.localPosition = new Vector3(0, 7.8125f, -10f);
            _kuang.SetFadeInTime(0);

            _kuangBg = Goblin.CreateSimple(_kuang.transform, gbd_CommonBg.singleColor,
                new Rect(0, 0, 527f, _kuangHeight), "kuang_bg");
            _kuangBg.transform.localPosition = Vector3.forward;
            _kuangBg.SetFadeInTime(0);

            _kuangBg.SetCellColor(new Color(1, 1, 1, 0.2f));
        }
        else if (_kuangHeight < 227f)
        {
            _kuangHeight = Math.Min(_kuangHeight + frame * 6, 227f);
            _kuang.SetCellSizeRect(new Rect(0, 0, 527f, _kuangHeight));
            _kuangBg.SetCellSizeRect(new Rect(0, 0, 527f, _kuangHeight));
        }
    }

    /// <summary>
    /// Same pattern as UpdateKuang: the first call (global frame 10) creates the background at
    /// height 10, then it grows by 5 times the local frame, capped at 180; local frame 7 gives 150
    /// and local frame 8 caps it at 180.
    /// </summary>
    void UpdateInfoBg(int frame)
    {
        if (_infoBg == null)
        {
            _infoHeight = 10f;
            _infoBg = Goblin.CreateSimple(_pvpEventObj.transform, gbd_comm.TextBackRight,
                new Rect(0, 0, 300f, _infoHeight), "comm/bg_Fang", GBE_Anchor.MiddleLeft);
            _infoBg.SetCellColor(new Color(1, 1, 1, 0.2f));

            _infoBg.transform.localPosition = new Vector3(66.6311f, 63.3333f, -1f);

            ComUICtrl.CreateTextDJ(_infoBg.gameObject, new Vector3(-121.6659f, -26.27524f, -10f), "ShouJiangZhengRong", MLString.PVP_ShouJiang_ZhengRong,
                Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        }
        else if (_infoHeight < 180f)
        {
            _infoHeight = Math.Min(_infoHeight + frame * 5, 180f);
            _infoBg.SetCellSizeRect(new Rect(0, 0, 300f, _infoHeight), 0, GBE_Anchor.MiddleLeft);
        }
    }

    GameObject _infoObj;
    void PlayerInfo()
    {
        // Waits for the info background and builds the text block once; when _enemyInfoObj is
        // replaced on a new selection, _infoObj reads as null again and the block is rebuilt for
        // the new opponent.
        if (_infoBg == null || _infoObj != null)
            return;

        _infoObj = ComUICtrl.CreateObj(_enemyInfoObj, new Vector3(66.6311f, 63.3333f, -5f), "InfoObj");

        float _left = -59.59376f;
        float top = 10.12591f;
        float dis = 8.205f;

        //玩家昵称
        ComUICtrl.CreateTextDJ(_infoObj.gameObject, new Vector3(_left, top, -1f), "Name",
            ComUICtrl.ColorTransform(105, 255, 52) + string.Format(MLString.PVP_ShouJiang, EnemyInfo.NickName),
            Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        top -= dis;
        //玩家等级
        ComUICtrl.CreateTextDJ(_infoObj.gameObject, new Vector3(_left, top, -1f), "Level", "Lv " + EnemyInfo.Level,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        JunXianInfo jxInfo;
        if (GameDataMng.GameInfo.MILITARYRANK != null && GameDataMng.GameInfo.MILITARYRANK.TryGetValue(EnemyInfo.MilitaryRank, out jxInfo))
        {
            //玩家军衔
            ComUICtrl.CreateTextDJ(_infoObj.gameObject, new Vector3(_left, -4.410778f, -1f), "JunXian", string.Format(MLString.PVP_JunXian2, jxInfo.Name),
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        }

        //玩家8个阵营的总战功
        ComUICtrl.CreateTextDJ(_infoObj, new Vector3(_left, -11.55917f, -1f), "JiShaZhanGong",
            string.Format(MLString.PVP_JiSha_ZhanGong, EnemyInfo.allExploit + ToastAdd(EnemyInfo.ZuiJiu)),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        //当前可挑战的玩家信息
        ComUICtrl.CreateTextDJ(_infoObj.gameObject, new Vector3(_left, -18.55945f, -1f), "Name", string.Format(MLString.TiaoZhan_Opponent, _curIndex + 1, maxIndex),
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        //玩家神魂
        Goblin shenjia = Goblin.CreateSimple(_infoObj.transform, new Vector3(-59.40138f, -26.75742f, -1f), "WenZi/shenjia", null, GBE_Anchor.MiddleLeft);
        // The soul value is placed to the right of the label sprite: the sprite's source width
        // divided by ScreenPos2LocalPos gives its width in local units.
        ComUICtrl.CreateTextDJ(shenjia.gameObject, new Vector3(shenjia.M_GBInfo.Cells[0].SrcRect.width / UIManager.ScreenPos2LocalPos, 0.5620155f, -1f), "ShenJia", EnemyInfo.Soul.ToString(),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);

        UpdateEnemyToast();
    }

    /// <summary>
    /// Builds the suffix appended to the exploit total: ids 1, 2 and 3 add x1.5, x2 and x3 after
    /// the orange tag. Any other id adds just the tag and a space. Example: total 1200 with id 2
    /// shows "1200" followed by the tag and " x2".
    /// </summary>
    string ToastAdd(int id)
    {
        string lable = MLString.TIAOZHAN_ORANGE + " ";
        switch (id)
        {
            case 1:
                lable += "x1.5";
                break;
            case 2:
                lable += "x2";
                break;
            case 3:
                lable += "x3";
                break;
            default:
                break;
        }
        return lable;
    }

    void UpdateViceCard()
    {
        // At most eight vice slots, laid out four per row.
        if (_viceCnt >= 8)
            return;

        if (_viceObj == null)
            _viceObj = ComUICtrl.CreateObj(_enemyInfoObj, new Vector3(0, 7.8125f, -10f), "ViceObj");

        float left = -37.69645f;
        float top = 11f;

        float width = 25.131f;
        float height = 22f;
        Vector3 scale = new Vector3(0.7353f, 0.7353f, 1);
        Vector2 vector = new Vector2(-15f, 15f);

        // Grid cell for slot n is column n % 4 and row n / 4, shifted by (-15, +15) so the card
        // can slide in. Example: n = 5 starts at (-27.56545, 4) and the MoveBy below brings it to
        // (-12.56545, -11).
        CardCommon card = ComUICtrl.CreateComponent<CardCommon>(_viceObj.transform,
            new Vector3(left + _viceCnt % 4 * width + vector.x, top - _viceCnt / 4 * height + vector.y, -1f));

        List<int> keys = new List<int>(EnemyInfo.CardGroupID.Keys);

        OneCardInfo info = null;

        // Slots past the opponent's card groups keep a null info and are still shown as
        // silhouettes.
        if (_viceCnt < keys.Count)
        {
            int groupID = EnemyInfo.CardGroupID[keys[_viceCnt]];

            info = GameInfoHelp.GetOneCardInfo(groupID);
        }
        card.IsSilhouette = true;
        card.Init(info, false);
        card.transform.localScale = scale;
        iTween.ScaleFrom(card.gameObject, iTween.Hash("x", 1.5f, "y", 1.5f,
            "time", 0.1f, "easeType", iTween.EaseType.linear));

        // Only the eighth card's tween calls back into ResetEnemyPart, which ends the partial
        // update.
        if (_viceCnt == 7)
            iTween.MoveBy(card.gameObject, iTween.Hash("x", -vector.x, "y", -vector.y,
                "time", 0.1f, "onComplete", "ResetEnemyPart", "onCompleteTarget", gameObject, "easetype", iTween.EaseType.linear));
        else
            iTween.MoveBy(card.gameObject, iTween.Hash("x", -vector.x, "y", -vector.y,
                "time", 0.1f, "easetype", iTween.EaseType.linear));

        _viceCnt++;
    }

    void UpdateMainCard()
    {
    }

    GameObject _junLingObj;
    /// <summary>
    /// Sized once, when the page is constructed, from the AttackNumMax value at that time.
    /// </summary>
    Goblin[] _junLings = new Goblin[GameDataMng.UserInfo.AttackNumMax];
    CountdownTimer _junLingTimer = new CountdownTimer();
    bool _isJunLingFreshed = true;

    void CreateCurJunLing()
    {
        if (_junLingObj != null)
            return;

        // One ball per AttackNumMax slot, spaced 11.78 apart. Balls at or above AttackNum are made
        // transparent. Example: max 5 and 3 left shows balls 0 to 2. The row then slides in from x
        // = 100, and CreateRefreashBtn runs when the slide ends.
        _junLingObj = ComUICtrl.CreateObj(_pvpEventObj, new Vector3(0f, -31.88015f), "JunLingObj");

        Goblin bg = Goblin.CreateSimple(_junLingObj.transform, new Vector3(0, 0, -5f), "TiaoZhan/PVP/qi_bg");
        Goblin.CreateSimple(bg.transform, new Vector3(-36.68908f, 0, -1f), "WenZi/qi");

        float left = -19.04175f;
        float setWidth = 11.78f;

        for (int i = 0; i < GameDataMng.UserInfo.AttackNumMax; i++)
        {
            Goblin bgOne = Goblin.CreateSimple(bg.transform, new Vector3(left, 4.575285f, -1f), "TiaoZhan/PVP/ball_Empty");
            _junLings[i] = Goblin.CreateSimple(bgOne.transform, Vector3.back, "TiaoZhan/PVP/ball");

            if (i >= GameDataMng.UserInfo.AttackNum)
                _junLings[i].SetCellColor(Color.clear);

            left += setWidth;
        }

        iTween.MoveFrom(_junLingObj, iTween.Hash("x", 100, "time", 0.4f,
            "onComplete", "CreateRefreashBtn", "onCompleteTarget", gameObject, "easetype", iTween.EaseType.linear));
    }

    SpriteText _huiFuTimer;
    int _autoState;

    void CreateRefreashBtn()
    {
        // The streak text turns red when the win streak is above zero; English uses a different
        // position and anchor.
        string redColor = GameDataMng.UserInfo.PVPWin > 0 ? "[#ff0000]" : string.Empty;

        if (GameConfig.Language == LanguageType.EN)
        {
            ComUICtrl.CreatText(_junLingObj, new Vector3(-62.75761f, -7.668396f, -1f), "LianSheng", redColor + string.Format(MLString.LIAN_SHENG, GameDataMng.UserInfo.PVPWin),
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f, true);

        }
        else
        {
            ComUICtrl.CreatText(_junLingObj, new Vector3(-57.54024f, 0, -1f), "LianSheng", redColor + string.Format(MLString.LIAN_SHENG, GameDataMng.UserInfo.PVPWin),
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
        }

        _huiFuTimer = ComUICtrl.CreatText(_junLingObj, new Vector3(0, 10.8568f, -1f), "HuiFuTimer", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);

        //自动恢复按钮
        _autoState = UserSetting.getCurUserSetting().GetInt("autoBtn", 1, string.Empty);
        StateButton autoBtn = ComUICtrl.CreateStateButton(_junLingObj, new Vector3(59.878318f, 1.560013f, -5f), "CommonBtnUI/Select");
        autoBtn.SetButtonState(_autoState);
        autoBtn.ButtonCallBack = () =>
        {
            // Each press flips between 1 and 2, then the button and the stored setting are both
            // updated.
            _autoState = autoBtn.getState() == 1 ? 2 : 1;
            autoBtn.SetButtonState(_autoState);
            UserSetting.getCurUserSetting().SetInt("autoBtn", _autoState);
        };
        ComUICtrl.CreatText(autoBtn.gameObject, new Vector3(4.822086f, -7.280247f, -1f), "AutoRestore", MLString.ZI_DONG_HUI_FU,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f, true);

    }

    void UpdateHuiFuTimer()
    {
        if (_huiFuTimer != null)
        {
            int timer = GameDataMng.UserInfo.AttackNumNextUpdateTimer;
            int timeNow = (int)_junLingTimer.Seconds;

            // While a refill is pending (timer not -1) and the countdown is above zero, the
            // remaining time is shown. Once it runs out, the text is cleared and the balls are
            // redrawn. _isJunLingFreshed makes that redraw happen once per expiry instead of every
            // frame.
            if (timer != -1 && _junLingTimer.Seconds > 0)
            {
                _huiFuTimer.Text = ChangeTimeForm.SetTimeInfo(timeNow) + MLString.HUI_MAN;

                _isJunLingFreshed = false;
            }
            else
            {
                _huiFuTimer.Text = string.Empty;

                if (!_isJunLingFreshed)
                {
                    RefreshJunLing();
                    _isJunLingFreshed = true;
                }
            }
        }
    }

    void RefreshJunLing()
    {
        // Opaque for the first AttackNum balls and transparent for the rest, matching the initial
        // layout in CreateCurJunLing.
        for (int i = 0; i < _junLings.Length; i++)
        {
            if (i < GameDataMng.UserInfo.AttackNum)
                _junLings[i].SetCellColor(Color.white);
            else
                _junLings[i].SetCellColor(Color.clear);
        }
    }

    void CreateBtns(int frame)
    {
        float _bottom = -30f;
        int _dis = 3;

        // Buttons 1, 2 and 3 are created at local frames 0, 3 and 6 (global 23, 26 and 29).
        if (frame == 0)
            CreateOneBtn(new Vector3(-43.04216f, _bottom), 1, _bottom);
        else if (frame == _dis)
            CreateOneBtn(new Vector3(0f, _bottom), 2, _bottom);
        else if (frame == _dis * 2)
            CreateOneBtn(new Vector3(43.04216f, _bottom), 3, _bottom);
    }

    GameObject _attackObj;
    /// <summary>
    /// cnt is the attack multiplier, selects the name in _attackName (cnt - 1), and is the count
    /// shown in the cost text. Each button starts at y = -30 and moves up by 30 to y = 0.
    /// </summary>
    void CreateOneBtn(Vector3 pos, int cnt, float distance)
    {
        if (_attackObj == null)
            _attackObj = ComUICtrl.CreateObj(_pvpEventObj, new Vector3(0f, -53.21152f), "AttackObj");

        ImageButton btn =
            ComUICtrl.CreateImageButton(_attackObj, pos, "CommonBtnUI/button_PVP", () => { Attack(cnt); });

        string effectStr = "TiaoZhan/PVP/effect_" + cnt;
        // The effect sprite is added only when its texture can be created, so a missing effect
        // image just leaves the button plain.
        if (GoblinRes.Inst.CreateTexture(effectStr, false) != 0)
            Goblin.CreateSimple(btn.transform, new Vector3(12.08022f, 6.425724f, -2f), effectStr);

        ComUICtrl.CreatText(btn.gameObject, new Vector3(0f, 3.341385f, -1f), "AttackName", _attackName[cnt - 1],
            Color.white, GameConfig.Language == LanguageType.EN ? FontSize.TITLE - 3 : FontSize.TITLE - 8, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
        ComUICtrl.CreatText(btn.gameObject, new Vector3(0f, -3.34137f, -1f), "AttackConsume", string.Format(MLString.PVP_XiaoHao_JunLing, cnt),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);

        // The third button's arrival calls ResetEnemyEvent with that button as the parameter,
        // which ends the fixed layout and runs the guides.
        if (cnt == 3)
            iTween.MoveBy(btn.gameObject, iTween.Hash("y", -distance, "time", 0.2f, "onComplete",
                "ResetEnemyEvent", "onCompleteParams", btn, "onCompleteTarget", gameObject, "easetype", iTween.EaseType.linear));
        else
            iTween.MoveBy(btn.gameObject, iTween.Hash("y", -distance, "time", 0.2f,
                "easetype", iTween.EaseType.linear));
    }

    void Attack(int attackTimes = 1)
    {
        // Sends the attack with the multiplier and the selected opponent ID; the reply goes to
        // AttackCallback with the same multiplier.
        System.Action attackRequest = () =>
        {
            WebRequest request = new WebRequest("PVPAttack", "myPVPAttack", msg => { AttackCallback(msg, attackTimes); },
                "AttackTimes", attackTimes.ToString(), "enemyID", EnemyInfo.ID.ToString());
        };

        int count;
        // count stays 0 when the player has no such item.
        GameDataMng.UserInfo.userItem.TryGetValue((int)DaoJuID.XingJunLing, out count);

        // The check needs AttackNum to be at least the per-attack cost times the multiplier.
        // Example: cost 1, multiplier 3 and 2 left fails the check.
        if (GameDataMng.UserInfo.AttackNum < GameDataMng.GameInfo.chanllengeAttactNumUsed * attackTimes)
        {
            //是否自动恢复 && 还有星军令道具
            if (_autoState == 2 && count > 0)
            {
                // With auto mode on and at least one item, an item is spent first, then the balls
                // are redrawn and the attack is sent without checking the count again.
                WebRequestHelper.AutoUseXingJunLing(GameDataMng.UserInfo.ID, (int)DaoJuID.XingJunLing, (msg) =>
                {
                    RefreshJunLing();

                    attackRequest();
                });
                return;
            }

            // Otherwise the shortage panel opens and the balls are redrawn through its callback;
            // no attack is sent.
            ComUICtrl.createLackTipPanel(gameObject, DaoJuID.XingJunLing, RefreshJunLing);
            return;
        }

        attackRequest();
    }

    void AttackCallback(JsonData msg, int attackTimes)
    {
        RefreshJunLing();

        BattleInfo attackBossResult = GameDataMng.JsonToObject<BattleInfo>(msg);

        // The battle page's end action runs the reward chain built in GetAwardPanelAction.
        // Multipliers 2 and 3 set the LianJi and MengJi flags.
        BattlePage page = PagesRoot.CreatePage<BattlePage>(false);
        page.init(attackBossResult, () => { GetAwardPanelAction(attackBossResult)(); }, FightFromType.PVP, true);
        page.IsLianJi = attackTimes == 2;
        page.IsMengJi = attackTimes == 3;
    }

    System.Action GetAwardPanelAction(BattleInfo attackBossResult)
    {
        System.Action afterAwardAction = () =>
        {
            // The last step returns to this PVP panel. A win sets OrgProChange to -1 and a loss
            // with a previous streak sets it to +1, so the new page's progress bar starts one
            // floor off and animates to the real floor.
            ZhanYiPage_PVP p = (ZhanYiPage_PVP)selectAction(TiaoZhanPanel.ZhanYi_PVP);

            if (attackBossResult.IsWin())
            {
                p.OrgProChange = -1;
            }
            else if (attackBossResult.reward.LastStreakNum > 0)
            {
                p.OrgProChange = 1;
            }
        };
        System.Action back = () => { afterAwardAction(); };

        // The chain is built backwards. With a point reward, the points panel is placed before the
        // return, so the order becomes points panel, then return.
        if (attackBossResult.IntergralReward != 0)
        {
            //先弹出下一个界面
            System.Action tempAction = back;
            back = () =>
            {
                JiFenAwardPanel p = (JiFenAwardPanel)selectAction(TiaoZhanPanel.JiFen);
                p.Init(attackBossResult, tempAction);
            };
        }
        // A win with a streak reward adds the gift panel in front: gift panel, then points panel
        // if any, then return to this panel.
        System.Action b = (attackBossResult).IsWin() && (attackBossResult).MultipleReward != null //连胜奖励
            ? ((System.Action)(() =>
            {
                LiBaoPanel p = (LiBaoPanel)selectAction(TiaoZhanPanel.LiBao);
                p.EndAct = back;
                p.TexPath = "TiaoZhan/PVP/lianshenjiangli";
                p.reward = attackBossResult.MultipleReward;
            }))
            : back;

        return b;
    }

    #endregion

    UnityEngine.GameObject noEventObj;
    void NoEvent()
    {
        // Advance view: a progress bar for floors and an energy bar with the advance button, both
        // in one replaceable holder.
        noEventObj = CreateEventObj(gameObject, noEventObj);
        CreateProgress();
        CreateEneryBar();
    }

    bool m_UpdateNoEvent = false;

    void UpdateNoEvent()
    {
        UpdateDoubleTimer();
        UpdateToastBuffer();

        // Set when the energy bar finishes after an advance. The progress group fades and drops 40
        // units after one second, the energy group 0.2 seconds later, and ResetNoEvent then
        // destroys both.
        if (m_UpdateNoEvent)
        {
            m_UpdateNoEvent = false;

            float delay = 1f;

            iTween.ColorTo(proObj, iTween.Hash("a", 0, "time", .5f, "delay", delay));
            iTween.MoveBy(proObj, iTween.Hash("y", -40, "time", .5f, "delay", delay, "easeType", iTween.EaseType.linear));

            iTween.ColorTo(eneryObj, iTween.Hash("a", 0, "time", .5f, "delay", .2f + delay));
            iTween.MoveBy(eneryObj, iTween.Hash("y", -40, "time", .5f, "delay", .2f + delay,
                "onComplete", "ResetNoEvent", "onCompleteTarget", gameObject, "easeType", iTween.EaseType.linear));
        }
    }

    void UpdateDoubleTimer()
    {
        if (doubleTip != null)
        {
            if (UserInfoUtils.IsActivityOpen((int)Activity.ActivityType.AT_PVPTIME))
            {
                // Shifts CurrentTime by eight hours and takes it modulo a day, giving the seconds
                // left until the day boundary. Example: 79200 seconds into the shifted day gives
                // 7200.
                int nowTimeSec = 24 * 3600 - (GameDataMng.UserInfo.CurrentTime + 8 * 3600) % (24 * 3600);

                foreach (var pair in GameDataMng.UserInfo.Activity.Config.ZhanyiPVPTime)
                {
                    Activity.ZhanyiPVP pvp = pair.Value;

                    // For each configured window with nowTimeSec at most MaxShowTime, leftTime
                    // grows as the day passes. Example: MaxShowTime 10000, Delay 3600, Continue
                    // 1800 and nowTimeSec 7200 give leftTime 2800, so the "coming" text shows 800
                    // seconds. The first window that matches stops the loop; a window with no
                    // match clears the text and the loop moves on.
                    if (nowTimeSec <= pvp.MaxShowTime)
                    {
                        int leftTime = pvp.MaxShowTime - nowTimeSec;
                        if (leftTime <= pvp.DelayTime)
                        {
                            doubleTip.Text = MLString.PVP_ActivityComing + "  " + ChangeTimeForm.SetTimeInfo(pvp.DelayTime - leftTime);
                            break;
                        }
                        else if (leftTime <= pvp.DelayTime + pvp.ContinueTime)
                        {
                            doubleTip.Text = MLString.PVP_ActivityContinue + "  " + ChangeTimeForm.SetTimeInfo((pvp.DelayTime + pvp.ContinueTime) - leftTime);
                            break;
                        }
                        else
                        {
                            doubleTip.Text = string.Empty;
                            continue;
                        }
                    }
                    doubleTip.Text = string.Empty;
                }
            }
            else
            {
                doubleTip.Text = string.Empty;
            }
        }
    }

    GameObject proObj;
    SpriteText doubleTip;
    ProChanged proChange;

    SpriteText jinDuTxt;

    void CreateProgress()
    {
        proObj = ComUICtrl.CreateObj(noEventObj.gameObject, new Vector3(0f, -15.87367f), "JinDu");

        doubleTip = ComUICtrl.CreatText(proObj, new Vector3(0f, -7.54333f, -1f), "JingYingCome", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);

        ImageProgressBar pro = ComUICtrl.CreatUIProgressBarBtn(proObj, new Vector3(0, 0, -1f), "RenWu/jindu", 0f, ProgressBarType.blue);

        pro.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
       
        proChange = proObj.AddComponent<ProChanged>();
        
        // The bar starts at Floor + OrgProChange; ResetProgress then sets the target to the real
        // floor, so a nonzero offset shows up as a one-floor animation.
        proChange.Init(pro, CalculateComplete(GameDataMng.UserInfo.UserBossMap.Floor + OrgProChange), speed: 1f);

        jinDuTxt = ComUICtrl.CreatText(proObj, new Vector3(0f, 7.815414f, -1f), "JinDuTxt",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);

        ResetProgress();
    }

    float CalculateComplete(int input)
    {
        // The floor is clamped to 0..MaxFloor before dividing. Example: floor 12 with MaxFloor 10
        // gives 1.0, and floor 4 gives 0.4.
        input = Mathf.Clamp(input, 0, LeiTaiInfo.MaxFloor);
       
        return (float)input / LeiTaiInfo.MaxFloor;
    }

    void ResetProgress()
    {
        // Calling endAct here shows the offset floor and clears the offset. The same action is
        // also handed to proChange, so running it again later shows the plain floor.
        Action endAct = () =>
        {
            jinDuTxt.Text = string.Format(MLString.PVP_JinDu, GameDataMng.UserInfo.UserBossMap.Floor + OrgProChange, LeiTaiInfo.MaxFloor);
            OrgProChange = 0;
        };

        proChange.PerEnd = CalculateComplete(GameDataMng.UserInfo.UserBossMap.Floor);
        proChange.EndAct = endAct;

        endAct();
    }

    /// <summary>
    /// Set by GetAwardPanelAction on the page it returns to, and reset to 0 by ResetProgress once
    /// it has been used.
    /// </summary>
    public int OrgProChange = 0;

    GameObject eneryObj;
    bool processBtnEnable;

    ProChanged tiLiChange;

    SpriteText curTiLi;

    void CreateEneryBar()
    {
        eneryObj = ComUICtrl.CreateObj(noEventObj, new Vector3(0f, -45.55717f), "EneryObj");

        // The advance costs ActionPoint times the season type in energy. processBtnEnable lets one
        // request through per advance view, because ComWebCallback clears it. Input is briefly
        // disabled before the BossMap execute request.
        ImageButton btn = ComUICtrl.CreateImageButton(eneryObj, new Vector3(0f, 0f, -1f),
            "TiaoZhan/PVP/button", () => { CheckTiLi(() => { if (processBtnEnable) { MainMenuMeths.Inst.CreateTempDisableInputBtn(); MyWebRequest(ComWebCallback); } },
                        GameDataMng.GameInfo.BossSeasonData.BossSeasonType); });

        Goblin bgTXT = Goblin.CreateSimple(btn.transform, new Vector3(0f, 0.9185028f, -1), "TiaoZhan/PVP/zi_qianjin");
        GuidePage.CheckGuide(null, GuidePage.GuideType.QianJin, btn);

        processBtnEnable = true;

        GuidePage.CheckGuide(this, GuidePage.GuideType.ChiBi_QianJin, btn);

        Goblin eneryBg = Goblin.CreateSimple(eneryObj.transform, new Vector3(0f, -14.5248f, -5f), "TiaoZhan/PVP/tilibarbg");

        ImageProgressBar pro = ComUICtrl.CreatUIProgressBarBtn(eneryBg.gameObject, new Vector3(-0.3433094f, 3.318665f, -1f), "TiaoZhan/PVP/tilibar", 0f, ProgressBarType.blue);

        tiLiChange = eneryObj.AddComponent<ProChanged>();
        // Starts at the current energy ratio; ResetTiLiBar later sets the target after the server
        // reply.
        tiLiChange.Init(pro, (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax, speed: 1f);

        curTiLi = ComUICtrl.CreatText(eneryBg.gameObject, new Vector3(0, -0.9476395f, -1f), "CurTiLi", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);

        ResetTiLiBar();
    }

    ToastBuffItem toastInfo;
    Goblin toastIco;
    SpriteText toastTimer;

    void UpdateToastBuffer()
    {
        if (proObj == null)
            return;

        // Runs only while a buff is active with a nonzero ID. Its table entry is cached in
        // toastInfo, the first frame creates the icon with empty text, and later frames write the
        // remaining time. An ID missing from the table removes the icon.
        if (GameDataMng.UserInfo.Toast.UpdateTimer > 0 && GameDataMng.UserInfo.Toast.ID != 0)
        {
            if (toastInfo != null || GameDataMng.GameInfo.ToastBuff.TryGetValue(GameDataMng.UserInfo.Toast.ID, out toastInfo))
            {
                if (toastIco == null)
                {
                    toastIco = Goblin.CreateSimple(proObj.transform, new Vector3(-65.56224f, 11.73217f, -8f),
                        "MainPageInfo/ico_" + toastInfo.ID, null, GBE_Anchor.BottomLeft);

                    toastTimer = ComUICtrl.CreatText(toastIco.gameObject, new Vector3(1.244873f, 3.9836f, -1f), "ToastTimer",
                        string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0f, true);
                }
                else
                    toastTimer.Text = MLString.TIAOZHAN_ORANGE + ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.Toast.UpdateTimer);
            }
            else
            {
                if (toastIco != null)
                    Destroy(toastIco.gameObject);
            }
        }
    }

    void ComWebCallback(JsonData msg)
    {
        // Clears the button guard, retargets both bars to the updated values, and queues the
        // fade-out for when the energy bar finishes. NextStage starts the background move right
        // away.
        processBtnEnable = false;

        ResetProgress();
        ResetTiLiBar(() =>
        {
            m_UpdateNoEvent = true;
        });

        NextStage();
    }

    void ResetTiLiBar(System.Action endAct = null)
    {
        // Float division keeps a fractional ratio. Example: 30 of 120 energy gives 0.25.
        tiLiChange.PerEnd = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        tiLiChange.EndAct = endAct;
        curTiLi.Text = string.Format(MLString.PVP_TiLi, GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
    }

    void ResetNoEvent()
    {
        Destroy(eneryObj);
        Destroy(proObj);
    }

    LeiTaiTowerInfo leiTaiInfo;

    private LeiTaiTowerInfo LeiTaiInfo
    {
        get
        {
            // Found by matching each LeiTaiTower entry's ID with the map's BigID and cached for
            // the life of the page; if nothing matches it stays null and the search repeats on the
            // next access.
            if (leiTaiInfo == null)
            {
                foreach (var info in GameDataMng.GameInfo.LeiTaiTower)
                {
                    if (info.Value.ID == GameDataMng.UserInfo.UserBossMap.BigID)
                    {
                        leiTaiInfo = info.Value;
                        break;
                    }
                }
            }

            return leiTaiInfo;
        }
    }

    System.Action nextStage;

    System.Action NextStage
    {
        get
        {
            // Built once and reused. It sets BaoXiang, plays the background move twice, then stops
            // the bobbing and dispatches the next event.
            if (nextStage == null)
                nextStage = () =>
                {
                    BaoXiang = true;

                    MoveToward(2, () =>
                    {
                        if (moveUpDown != null)
                            moveUpDown.BeStart = false;

                        SelectEvent();
                    });
                };

            return nextStage;
        }
    }

    /// <summary>
    /// Must run before the title buttons, the floor-clear callback or the reward chain use
    /// selectAction.
    /// </summary>
    public void Init(Func<TiaoZhanPanel, MyPanelBase> selectAction)
    {
        this.selectAction = selectAction;
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override void Start()
    {
        base.Start();
        // Everything below reads UserBossMap, so the page expects it to be loaded before Start.
        MyDebug.Assert(GameDataMng.UserInfo.UserBossMap != null, "Assert error!");

        SetBackground();

        SelectEvent();
    }

    protected override void Update()
    {
        base.Update();
        UpdateEnemyUI();
        UpdateNoEvent();
    }

    private Func<TiaoZhanPanel, MyPanelBase> selectAction;

    public bool BaoXiang;

    SpriteText floorText;

    private GameObject towardObj;

    Goblin picToward;

    SpriteText showBtn;

    void SetBackground()
    {
        CreateTitle();

        CreateOtherUI();

        towardObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 11.222f), "TowardObj");
        // Path such as "JingYingFuben/bg_pvp_3" for LeiTai ID 3, because color holds only the
        // "pvp_" prefix.
        picToward = Goblin.CreateSimple(towardObj.transform,
            new Vector3(0f, 24.82947f, -1), "JingYingFuben/bg_" + color[0] + LeiTaiInfo.ID);
        picToward.transform.localScale = new Vector3(2, 2, 1);
    }

    void CreateTitle()
    {
        BossStageInfo curInfo = GameDataMng.UserInfo.UserBossMap;

        ComUICtrl.CreateTitle2(
            gameObject,
            -10f,               //标题Y方向的偏移调整值
            LeiTaiInfo.Name,    //标题文字信息
            MLString.Jiang_li,  //左侧按钮的文字
            () => { ShowNextCallback(); },
            MLString.FAN_HUI,   //右侧按钮的文字
            () => { selectAction(TiaoZhanPanel.Home); },  //右侧按钮触发的点击事件，设置的是返回
            FontSize.TITLE);   //字号
    }

    private SpriteText needInt;
    private SpriteText txtRank;
    private Goblin awardBG;

    private BossSeasionReward minUpper;
    private BossSeasionReward minUpperTrue;
    private BossSeasionReward curLevel;

    private GameObject otherObj;

    /// <summary>
    /// Static, so it is shared by every instance of this page. It is true when the award popup was
    /// last left open, so a new page reopens it; CreateAwardUI sets it to false, and the toggle in
    /// ShowNextCallback then makes it true again.
    /// </summary>
    public static bool AwardState = true;

    //该obj是其它布局的载体
    void CreateOtherUI()
    {
        otherObj = ComUICtrl.CreateObj(gameObject, Vector3.zero, "OtherObj");

        // English text needs the whole group slightly shrunk and shifted.
        if (GameConfig.Language == LanguageType.EN)
        {
            otherObj.transform.localScale = new Vector3(.9f, .85f, 1);
            otherObj.transform.localPosition = new Vector3(-7.961956f, 15.10817f, 0);
        }

        //小宝箱
        CreateAwardUI(otherObj);

        // The daily bonus text appears only when the bonus is positive.
        if (GameDataMng.UserInfo.BossDailyAddAttr > 0)
        {
            ComUICtrl.CreatText(otherObj, new Vector3(0f, -49.30237f), "Buffer",
                string.Format(MLString.Rank_JiaCheng, GameDataMng.UserInfo.BossDailyAddAttr),
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
        }
    }

    void ResetBarInfo()
    {
        ResetTiLiBar();
    }

    void CreateAwardUI(GameObject parent)
    {
        minUpper = null;
        minUpperTrue = null;
        curLevel = GameInfoHelp.GetCurIntergralLevel();
        List<BossSeasionReward> upperList = GameInfoHelp.GetUpperIntergrals();
        // Ascending by points, so the loops below find the lowest threshold above the player's
        // points.
        upperList.Sort(delegate(BossSeasionReward x, BossSeasionReward y)
        {
            if (x.Intergral > y.Intergral)
                return 1;
            if (x.Intergral < y.Intergral)
                return -1;
            return 0;
        });
        // minUpper is the lowest threshold above the current points that also appears in
        // BossIntergralRewardShow. Example: 120 points, thresholds 100, 150 and 200, and only 200
        // listed gives 200.
        for (int i = 0; i < upperList.Count; i++)
        {
            // 必须是没领取的
            if (upperList[i].Intergral > GameDataMng.UserInfo.BossIntergral
                && GameDataMng.GameInfo.BossIntergralRewardShow != null
                && GameDataMng.GameInfo.BossIntergralRewardShow.ContainsValue(upperList[i].Intergral))
            {
                minUpper = upperList[i];
                break;
            }
        }
        // minUpperTrue ignores that list; in the same example it is 150.
        for (int i = 0; i < upperList.Count; i++)
        {
            if (upperList[i].Intergral > GameDataMng.UserInfo.BossIntergral)
            {
                minUpperTrue = upperList[i];
                break;
            }
        }

        if (AwardState)
        {
            AwardState = false;
            ShowNextCallback();
        }
    }

    void TextEnable(SpriteText text, bool isEnabled)
    {
        UIButton btn = text.GetComponent<UIButton>();
        if (isEnabled)
        {
            text.SetColor(Color.white);
        }
        else
        {
            text.SetColor(Color.gray);
        }
        if (btn)
            btn.controlIsEnabled = isEnabled;
    }

    void ShowNextCallback()
    {
        // The flag flips on each call. A missing awardBG (never made, or destroyed by
        // DestroyAwardPanel) means open: the popup grows from zero at the moveDis offset and then
        // fills in. Otherwise it shrinks back toward that offset and is destroyed.
        AwardState = !AwardState;
        Vector2 moveDis = new Vector2(-66.5945f, 88.85999f);
        if (awardBG == null)
        {
            awardBG = Goblin.CreateSimple(otherObj.transform, new Vector3(-49.2799f, 68.7944f, -25f), "TiaoZhan/shezhi_bg");
            iTween.ScaleFrom(awardBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f,
                "onComplete", "CreateAwardPanel", "onCompleteTarget", gameObject));
            iTween.MoveFrom(awardBG.gameObject, iTween.Hash("x", moveDis.x, "y", moveDis.y, "time", 0.3f));
        }
        else
        {
            iTween.ScaleTo(awardBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f,
                "onComplete", "DestroyAwardPanel", "onCompleteTarget", gameObject));
            iTween.MoveTo(awardBG.gameObject, iTween.Hash("x", moveDis.x, "y", moveDis.y, "time", 0.2f));
        }
    }

    void CreateAwardPanel()
    {
        // With no unclaimed threshold left, the popup shows the season-complete text instead of a
        // reward.
        if (minUpper == null)
        {
            ComUICtrl.CreatText(awardBG.gameObject, new Vector3(0, 0, -1f), "AllGet", MLString.SaiJi_WanCheng,
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 20, 0f, true);
            return;
        }
        ShowAward(minUpper.Reward);
    }

    void DestroyAwardPanel()
    {
        Destroy(awardBG.gameObject);
    }

    bool ShowAward(bagReward bagReward)
    {
        // Returns true only when there is no popup to draw into; otherwise it returns false.
        if (null == awardBG)
        {
            MyDebug.LogError("Empty bag reward!");
            return true;
        }
        //gen some show things//
        Vector3 numScale = new Vector3(0.6394395f, 0.6394395f, 1f);
        int num = 0;
        // Only the first non-empty category is used, in this order: cards, card shards, items,
        // gold ingots, silver. Within it, the first entry found in its data table is drawn. If a
        // non-empty category has no known entry, the later categories are not tried and num stays
        // 0.
        if (bagReward.Card != null && bagReward.Card.Count != 0)
        {
            foreach (var element in bagReward.Card)
            {
                CardOrgAttr card_1 = null;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(element.Key, out card_1))
                {
                    CardBig cardSmall = ComUICtrl.CreateComponent<CardBig>(awardBG.transform, new Vector3(0, 1.028671f, -1f));
                    cardSmall.Init(GameInfoHelp.getOneCardInfo(card_1), true, false);
                    cardSmall.transform.localScale = new Vector3(0.6686711f, 0.6686711f, 1);
                    num = element.Value;
                    break;
                }
            }
        }
        else if (bagReward.CShred != null && bagReward.CShred.Count != 0)
        {
            foreach (var element in bagReward.CShred)
            {
                CardOrgAttr card_2 = null;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(element.Key, out card_2))
                {
                    CardBig cardSmall = ComUICtrl.CreateComponent<CardBig>(awardBG.transform, new Vector3(0, 1.028671f, -1f));
                    cardSmall.Init(GameInfoHelp.getOneCardInfo(card_2), true, false);
                    cardSmall.transform.localScale = new Vector3(0.6686711f, 0.6686711f, 1);
                    num = element.Value;
                    break;
                }
            }
        }
        else if (bagReward.Item != null && bagReward.Item.Count != 0)
        {
            foreach (var element in bagReward.Item)
            {
                OneItemInfo item_1 = null;
                if (GameDataMng.GameInfo.Item.TryGetValue(element.Key, out item_1))
                {
                    Goblin goblin = Goblin.CreateSimple(awardBG.transform, new Vector3(0, 1 + 1.004837f, -1f), "DaoJu/" + item_1.Image);

                    num = element.Value;
                    break;
                }
            }
        }
        else if (bagReward.YuanBao > 0)
        {
            Goblin goblin = Goblin.CreateSimple(awardBG.transform, new Vector3(0, 3.991959f, -1f), "DaoJu/YuanBao");
            num = bagReward.YuanBao;
            numScale = new Vector3(0.3748854f, 0.3748854f, 1);
        }
        else if (bagReward.Gold > 0)
        {
            Goblin goblin = Goblin.CreateSimple(awardBG.transform, new Vector3(0, 3.991959f, -1f), "DaoJu/YinLiang");
            num = bagReward.Gold;
            numScale = new Vector3(0.3748854f, 0.3748854f, 1);
        }

        // 需要下一个奖励
        if (num != 0)
        {
            // The count, points still needed and rank appear only when a reward was drawn. The
            // needed value is minUpper.Intergral minus the current points, which is positive
            // because minUpper was chosen above them.
            NumberSprite numSprite = ComUICtrl.CreateNumSprite(awardBG.gameObject, new Vector3(10.63316f, -9.215469f, -2f), "ImageNum/LevelNum", 37, NumberSprite.Align.Right);
            numSprite.transform.localScale = numScale;
            numSprite.SetNumber("x" + num);

            needInt = ComUICtrl.CreatText(awardBG.gameObject, new Vector3(0, 19.6925f, -1f), "NeedInt",
                string.Format(MLString.HaiXu_ZhanGong, minUpper.Intergral - GameDataMng.UserInfo.BossIntergral),
                Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 100, -1.5f, true);

            txtRank = ComUICtrl.CreatText(awardBG.gameObject, new Vector3(0, -14.92645f, -1f), "Rank",
                string.Format(MLString.ZongPaiMing, GameDataMng.UserInfo.BossRank),
                Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
            if (GameConfig.Language == LanguageType.EN)
            {
                txtRank.transform.localScale = new Vector3(.9f, .9f, 1);
            }
        }

        return false;
    }

    void SelectEvent()
    {
        // Runs at Start and again after each flag panel and each advance, so the page follows
        // whatever event code the data holds at that moment.
        switch (GameDataMng.UserInfo.UserBossMap.Event)
        {
            case (int)EventTypes.NoEvent:
                NoEvent();
                break;
            case (int)EventTypes.PVP_COMM:
                PVP_Comm();
                break;
            case (int)EventTypes.PVP_ST:
                PVP_Comm();
                break;
            case (int)EventTypes.FloorClear:
                FloorCleared();
                break;
            case (int)EventTypes.GoblinFlag:
                GoblinFlagEvent();
                break;
            default:
                MyDebug.LogError("Wrong event type! " + GameDataMng.UserInfo.UserFuBenData.Event);
                break;
        }
    }

    /// <summary>
    /// Indexed by attack multiplier minus one, so buttons 1, 2 and 3 read entries 0, 1 and 2.
    /// </summary>
    string[] _attackName = new string[] { MLString.PVP_GongJi, MLString.PVP_LianJi, MLString.PVP_MengJI };
    /// <summary>
    /// A one-element prefix list, so the random pick in MoveToward always takes "pvp_".
    /// </summary>
    private string[] color = new string[] { "pvp_" };

    private void CheckTiLi(System.Action act, int multiplier = 1)
    {
        // Example: ActionPoint 5 with multiplier 2 needs 10 energy. Too little energy opens the
        // shortage panel, which refreshes the energy bar through ResetBarInfo.
        int leftTili = GameDataMng.UserInfo.UserBossMap.ActionPoint * multiplier;

        if (leftTili > GameDataMng.UserInfo.Energy)
        {
            ComUICtrl.createLackTipPanel(gameObject, DaoJuID.TiLi, ResetBarInfo);
        }
        else
        {
            if (act != null)
            {
                if (leftTili > 0)
                {
                    GameObject tiliObj = ComUICtrl.CreateObj(gameObject, Vector3.zero, "TiLiObj");
                    tiliObj.gameObject.AddComponent<ShowReward>().ShowRewardEffect("MainPageInfo/top_ico_ti", MLString.COMMON_RED + "-" + leftTili,
                        new Vector3(33.83346f, -56.39146f, -20f), new Vector3(1, 1, 1), new Vector3(0f, -0.5372314f), () => { Destroy(tiliObj); });
                }
                // The action still runs when the cost is zero; only the floating "-cost" effect is
                // skipped.
                act();
            }
        }
    }

    bool CheckHuoDongEnd()
    {
        if (GameDataMng.GameInfo.BossSeasonData.EndTime <= GameDataMng.UserInfo.CurrentTime)
        {
            CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.HuoDong_JieShu, 2.5f);
            MainMenuMeths.Inst.SetBtnMainZhuYe();
            return true;
        }
        return false;
    }

    GameObject CreateEventObj(GameObject parent, GameObject obj)
    {
        // Destroys the previous holder and all its children, and returns a fresh one that the
        // caller must store. Unity removes the old object at the end of the frame.
        if (obj != null)
        {
            Destroy(obj);
        }
        return ComUICtrl.CreateObj(parent, Vector3.zero, "EventObj");
    }

    void DisplayZhanGong(System.Action act)
    {
        act();
    }

    void MoveToward(int repeat, System.Action action)
    {
        // A new MoveToward component plays the transition repeat times and then runs action. The
        // MoveUpDown bob on towardObj is reused when present and started with sound; NextStage's
        // end action stops it.
        MoveToward moveToward = picToward.gameObject.AddComponent<MoveToward>();
        moveToward.rate = 1.5f;
        moveToward.SetData(repeat, action, "JingYingFuben/bg_" + color[UnityEngine.Random.Range(0, color.Length)] + LeiTaiInfo.ID);
        moveUpDown = towardObj.GetComponent<MoveUpDown>();
        if (moveUpDown == null)
        {
            moveUpDown = towardObj.AddComponent<MoveUpDown>();
            moveUpDown.CenterPos = new Vector3(0f, 11.222f);
        }
        moveUpDown.needSound = true;
        moveUpDown.BeStart = true;
    }

    MoveUpDown moveUpDown;

    public static void MyWebRequest(Action<JsonData> callback, string method = "execute")
    {
        // Static so other code can send a BossMap request for the current map ID; the method
        // defaults to execute.
        WebRequest request = new WebRequest("BossMap", method, callback, "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString());
    }

    void DestroyObj(GameObject obj)
    {
        Destroy(obj);
    }
}
