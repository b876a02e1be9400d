/*
 * Builds the home screen of a tower-challenge mode and keeps its attack counter current. Start
 * reads the season data and a countdown in seconds, then createInfo builds everything: a title
 * bar, an entry button, a text bar for the chosen tower, a horizontal snapping tower list with
 * arrow buttons, a row of ball icons for remaining attacks, season dates and scores, and reward
 * and rank buttons. Snapping the list runs TowerSnappedDelegate, which sets curTowerID and
 * refreshes the entry button, the text bar and the arrows. Every frame updateHuiFuTimer shows the
 * countdown and redraws the balls when an attack comes back. Every move to another sub-panel goes
 * through selectAction, so init must be called before any of these buttons is pressed.
 */
using System;
using UnityEngine;
using LitJson;

class TiaoZhanHomePanel : PageBase {

    #region 私有成员
    UIScrollList scrollList;

    OneBossSeason bossSeasonInfo;

    Func<TiaoZhanPanel, MyPanelBase> selectAction;

    // 主目录：
    string mainPath = "TiaoZhan/";

    // 气球图标：（表示还剩多少次挑战次数）
    Goblin[] gb_Qi = new Goblin[GameDataMng.UserInfo.AttackNumMax];

    // 在血条上面下滑的气
    Goblin ball_bg;

    // 进度显示：（下滑）
    SpriteText huiFuTime;

    /// <summary>
    /// Starts one above the attack count at construction. updateHuiFuTimer waits for AttackNum to
    /// reach this value before redrawing the balls. Example: AttackNum 3 gives 4; once AttackNum
    /// becomes 4, the balls are redrawn and this becomes 5.
    /// </summary>
    int curAttackNum = GameDataMng.UserInfo.AttackNum + 1;

    /// <summary>
    /// Set in Start and reset in updateHuiFuTimer. A value above zero is read as a countdown that
    /// is still running.
    /// </summary>
    CountdownTimer timer = new CountdownTimer();

    Goblin leftArrow;
    Goblin rightArrow;
    ImageButton _leftBtn;
    ImageButton _rightBtn;
    #endregion

    #region 上透明版的成员

    SpriteText txtJinDu;
    SpriteText txtXiaoHao;
    SpriteText txtZhanLi;
    SpriteText txtTower;

    /// <summary>
    /// A tower ID counted from 1. It maps to list index curTowerID - 1 when the list is scrolled.
    /// </summary>
    int curTowerID;

    int nextTime;

    ImageButton zhanChangBg;

    #endregion

    public TiaoZhanHomePanel()
    {
    }

    /// <summary>
    /// Places this page's background top at the shared MAIN_TOP value.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Stores the callback that switches to the sub-panel given by a TiaoZhanPanel value and
    /// returns the panel it made. Every navigation button on this page calls it.
    /// </summary>
    public void init(Func<TiaoZhanPanel, MyPanelBase> selectAction)
    {
        this.selectAction = selectAction;
    }

    /// <summary>
    /// bossSeasonInfo must be set before createInfo runs, because the title reads its Name and
    /// DateAndExploit reads its Dates.
    /// </summary>
    public override void Start()
    {
        base.Start();

        this.bossSeasonInfo = GameDataMng.GameInfo.BossSeasonData;
        this.timer.Seconds = GameDataMng.UserInfo.AttackNumNextUpdateTimer;

        // The countdown time was read just above, so the first Update already shows the remaining
        // time.
        createInfo();
    }

    protected override void Update()
    {
        // Runs every frame so the recovery text and the ball icons follow the server's attack
        // count.
        base.Update();

        // 回复体力进度相关
        updateHuiFuTimer();

        return;
    }

    #region 初始化

    void createInfo()
    {
        // The first title button opens a tip dialog. The second goes back to the main page through
        // MainMenuMeths.
        ComUICtrl.CreateTitle2(
            this.gameObject,
            -20f,
            bossSeasonInfo.Name,
            MLString.QIU_ZHU,
            () =>
            {
                ComUICtrl.CreateDialogTip(this.gameObject, MLString.Tip_ZhanYi, null, null, string.Empty);
            },
            MLString.FAN_HUI,
            MainMenuMeths.Inst.SetBtnMainZhuYe,
            FontSize.TITLE);

        // The entry button, the text bar and both arrows are built before the scroll list. The
        // initial ScrollToItem below can run TowerSnappedDelegate, which reads zhanChangBg, the
        // bar texts and the arrows' MoveUpDown components.
        createZhanChangBtn();

        // 透明部分：
        createBar1();
        
        {
            float line = 59.301f;

            // These callbacks read scrollList only when clicked, so it can be assigned after them.
            this._leftBtn = ComUICtrl.CreateImageButton(
            /*父结点*/ this.gameObject,
            /*位置*/ new Vector3(-63.9f, line, -5f),
            /*图片路径*/ "CommonBtnUI/jiantou_small",
            /*回调函数*/ () =>
            {
                // Scrolls to the item before the snapped one, taking one second.
                this.scrollList.ScrollToItem(this.scrollList.SnappedItem.Index - 1, 1f);
            });
            // Uses the same arrow image as the right button, turned 180 degrees so it points left.
            this._leftBtn.transform.Rotate(0f, 0f, 180f);
            // MoveUpDown makes the arrow move side to side. TowerSnappedDelegate starts or stops
            // it.
            this._leftBtn.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

            this._rightBtn = ComUICtrl.CreateImageButton(
            /*父结点*/ this.gameObject,
            /*位置*/ new Vector3(63.9f, line, -5f),
            /*图片路径*/ "CommonBtnUI/jiantou_small",
            /*回调函数*/ () =>
            {
                this.scrollList.ScrollToItem(this.scrollList.SnappedItem.Index + 1, 1f);
            });
            this._rightBtn.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
        }

        // Dividing 640 by ScreenPos2LocalPos turns a 640-pixel screen width into local units, so
        // the list spans the screen.
        this.scrollList = CreateScrollList(this.gameObject, new Vector3(0f, 59.87219f, 0f), "ta",
            new Vector2(640f / UIManager.ScreenPos2LocalPos, 40f), false, UIScrollList.ORIENTATION.HORIZONTAL, 0f);

        // Adds one list item for each ZhanYiTower entry, in the dictionary's enumeration order.
        foreach (var item in GameDataMng.GameInfo.ZhanYiTower.Values)
        {
            TowerListItem component = ComUICtrl.CreateComponent<TowerListItem>(null, Vector3.zero);
            component.Init(item);
            this.scrollList.AddItem(component);
        }
        // Snapping and the snapped delegate are set after the items are added. This way the scroll
        // below can select the user's current tower and fill the text bar.
        this.scrollList.snap = true;
        this.scrollList.AddItemSnappedDelegate(TowerSnappedDelegate);

        this.curTowerID = GameDataMng.UserInfo.UserBossMap.BigID;
        // BigID is a 1-based tower ID. Subtracting one gives the list index, and the 0-second
        // duration makes the jump instant.
        this.scrollList.ScrollToItem(this.curTowerID - 1, 0f);

        // 气：
        this.ball_bg = Goblin.CreateSimple(this.scrollList.transform, new Vector3(0f, -24.69718f, -1f), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
        // The balls are made as children of ball_bg, which hangs under the scroll list.
        this.RefreshQi(this.ball_bg.gameObject);

        // 当前活动和挑战的时间：
        this.DateAndExploit();

        ComUICtrl.CreateTexButton(
                this.gameObject, new Vector3(-40.09615f, -14.78996f), () =>
                {
                    // Opens the reward sub-panel. The returned panel is not used.
                    this.selectAction.Invoke(TiaoZhanPanel.ZhanGongJiangLi);
                }, MLString.JIFEN_JIANGLI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);

        //添加粒子按钮。
        GameObject particle1 = UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
        // Places the ring effect at almost the same x and y as the reward button above, well in
        // front of it on z.
        particle1.transform.localPosition = new Vector3(-39.785f, -14.7427f, -30f);
        particle1.transform.parent = base.transform;
        ComUICtrl.CreateTexButton(
                this.gameObject, new Vector3(7.981541f, -14.78996f), () =>
                {
                    // The returned panel is cast to BossRankAwardPanel and given a callback that
                    // brings back the Home sub-panel.
                    MyPanelBase baseTmp = this.selectAction.Invoke(TiaoZhanPanel.PaiMingJiangLi);
                    (baseTmp as BossRankAwardPanel).Init(() =>
                    {
                        this.selectAction.Invoke(TiaoZhanPanel.Home);
                    });
                }, MLString.PAIMING_JIANGLI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);

        //添加粒子按钮。
        GameObject particle2 = UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
        particle2.transform.localPosition = new Vector3(8.188f, -14.7427f, -30f);
        particle2.transform.parent = base.transform;

        // This extra button exists only when GameConfig.IsFHDev() is true. It opens PvESaoDangPage
        // in front of this page.
        if (GameConfig.IsFHDev())
        {
            ComUICtrl.CreateTexButton(
                    this.gameObject, new Vector3(7.981541f, 0f), () =>
                    {
                        MyPanelBase.CreatePanel<PvESaoDangPage>(this.transform, new Vector3(0, 0, -100));
                    }, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        }

        this.RankBtns();

        BackDoors();
    }

    /// <summary>
    /// Adds a button only when MainMenuMeths.Inst.BackDoor is above zero. Its label shows that
    /// count.
    /// </summary>
    void BackDoors()
    {
        if (MainMenuMeths.Inst.BackDoor > 0)
        {
            ComUICtrl.CreateTexButton(
                this.gameObject, new Vector3(4.665606f, 10), () =>
                {
                    if (GameDataMng.UserInfo.UserBossMap.Unlock > 1)
                    {
                        // The two CheckTower requests are nested: tower 2 first, then tower 1 from
                        // the first request's callback. The tip shows only after both callbacks
                        // run.
                        WebRequestHelper.CheckTower(2, msg =>
                        {
                            WebRequestHelper.CheckTower(1, msg2 =>
                            {
                                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData("Has recover!", 2.5f);
                            });
                        });
                    }
                    else
                    {
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData("Can not to floor 2!", 2.5f);
                    }
                }, string.Format("Recover({0})", MainMenuMeths.Inst.BackDoor), "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        }
    }

    /// <summary>
    /// Runs each time the list snaps to an item. It makes that item's tower the current one, grays
    /// the entry button if the tower is not unlocked yet, rewrites the text bar, and starts or
    /// stops the arrows.
    /// </summary>
    void TowerSnappedDelegate(IUIListObject item)
    {
        TowerListItem towerListItem = item as TowerListItem;
        ZhanYiTowerInfo towerInfo = towerListItem.getTowerInfo();
        this.curTowerID = towerInfo.ID;

        // Unlock is compared with the tower ID. Example: Unlock 2 with tower 3 grays the button;
        // tower 2 or lower shows it normally.
        if (GameDataMng.UserInfo.UserBossMap.Unlock < this.curTowerID)
        {
            ComUICtrl.SetGray(zhanChangBg.gameObject);
        }
        else
        {
            ComUICtrl.SetComm(zhanChangBg.gameObject);
        }

        this.UpdateBar1(towerInfo);

        MoveUpDown upBtn = this._leftBtn.GetComponent<MoveUpDown>();
        MoveUpDown nextBtn = this._rightBtn.GetComponent<MoveUpDown>();
        // At index 0 the left arrow stops; on any other item it moves again.
        if (item.Index == 0)
        {
            upBtn.isStop = true;
        }
        else
        {
            upBtn.BeStart = true;
        }
        // The right arrow stops on the last item, index Count - 1.
        if (item.Index == this.scrollList.Count - 1)
        {
            nextBtn.isStop = true;
        }
        else
        {
            nextBtn.BeStart = true;
        }

        // When both arrows move, the right arrow copies the left one's position mirrored in x and
        // uses the opposite speed, so the two swing in step as a mirror pair.
        if (!upBtn.isStop && !nextBtn.isStop)
        {
            nextBtn.transform.localPosition = new Vector3(-upBtn.transform.localPosition.x, upBtn.transform.localPosition.y, upBtn.transform.localPosition.z);
            nextBtn.speed = -upBtn.speed;
        }
    }

    /// <summary>
    /// Fills the four texts that createBar1 left empty. Only the tower whose ID equals BigID shows
    /// the user's floor; every other tower shows 0. Example: BigID 2, Floor 5, MaxFloor 30 gives 5
    /// and 30 for tower 2, and 0 and 30 for tower 3.
    /// </summary>
    void UpdateBar1(ZhanYiTowerInfo towerInfo)
    {
        var bossMapInfo = GameDataMng.UserInfo.UserBossMap;
        if (towerInfo.ID == bossMapInfo.BigID)
        {
            this.txtJinDu.Text = string.Format(MLString.TiaoZhan_DangQianJinDu, bossMapInfo.Floor, towerInfo.MaxFloor);
        }
        else
        {
            this.txtJinDu.Text = string.Format(MLString.TiaoZhan_DangQianJinDu, 0, towerInfo.MaxFloor);
        }

        this.txtXiaoHao.Text = string.Format(MLString.TiaoZhan_XiaoHaoTiLi, towerInfo.XiaoHaoTiLi);
        this.txtZhanLi.Text = string.Format(MLString.TiaoZhan_TuiJianZhanLi, towerInfo.TuiJianZhanLi);
        // ColorTransform returns a color prefix placed before the tower name.
        this.txtTower.Text = ComUICtrl.ColorTransform(147, 205, 221) + towerInfo.Name;
    }

    /// <summary>
    /// Builds a second bar at y 33 with the shared background and a single fixed text.
    /// </summary>
    void createBar2()
    {
        GameObject bar2 = new GameObject("bar2");
        bar2.transform.parent = this.transform;
        bar2.transform.localPosition = new Vector3(0f, 33f, -1f);
        createBar(bar2);
        ComUICtrl.CreatText(bar2, new Vector3(0f, 0f, -1f), "TiaoZhan_TongTaBiaoYu", MLString.TiaoZhan_TongTaBiaoYu, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);

    }

    /// <summary>
    /// Builds the upper bar: a background and four empty texts that UpdateBar1 fills. The default
    /// positions, widths, anchors and line spacing are replaced for KR, TH and EN. Any other
    /// language keeps the defaults.
    /// </summary>
    void createBar1()
    {
        var bar1 = new GameObject("bar1");
        bar1.transform.parent = this.transform;
        bar1.transform.localPosition = new Vector3(0f, 85f, -21);
        createBar(bar1);

        float height = -2.881516f;
        float leftWidth = -54.1206f;
        float rightWidth = -52.7516f;
        float line2 = 6f;
        float line3 = 65f;
        float zitijianju = 1.2f;
        float width1 = 40f;
        float width2 = 40f;
        float width3 = 40;
        float width4 = 40;
        SpriteText.Anchor_Pos leftAlign = SpriteText.Anchor_Pos.Middle_Right;
        SpriteText.Anchor_Pos align2 = SpriteText.Anchor_Pos.Middle_Left;
        SpriteText.Anchor_Pos align3 = SpriteText.Anchor_Pos.Up_Left;
        SpriteText.Anchor_Pos align4 = SpriteText.Anchor_Pos.Middle_Right;

        if (GameConfig.Language == LanguageType.KR)
        {
            leftWidth = -49.244f;
            rightWidth = -45.03f;
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            height = 0f;
            leftWidth = -62.6312f;
            rightWidth = -43.5118f;
            line2 = -6.3161f;
            line3 = 62.7002f;
            zitijianju = 0.6f;
            width1 = 20f;
            width2 = 35f;
            width3 = 35f;
            width4 = 30;
            leftAlign = SpriteText.Anchor_Pos.Middle_Left;
            align2 = SpriteText.Anchor_Pos.Middle_Left;
            align3 = SpriteText.Anchor_Pos.Middle_Left;
            align4 = SpriteText.Anchor_Pos.Up_Left;
        }
        else if (GameConfig.Language == LanguageType.EN)
        {
            height = 0f;
            leftWidth = -62.6312f;
            rightWidth = -40f;
            line2 = 0f;
            line3 = 62.7002f;
            zitijianju = 1f;
            width1 = 20f;
            width2 = 35f;
            width3 = 35f;
            width4 = 25;
            leftAlign = SpriteText.Anchor_Pos.Middle_Left;
            align2 = SpriteText.Anchor_Pos.Middle_Left;
            align3 = SpriteText.Anchor_Pos.Middle_Left;
            align4 = SpriteText.Anchor_Pos.Up_Left;
        }

        txtTower = ComUICtrl.CreatText(bar1, new Vector3(leftWidth, height, -1f), "Tower", string.Empty, Color.white, FontSize.ENMIDTOONE, leftAlign, SpriteText.Alignment_Type.Left, width1, 0f, true);
        txtZhanLi = ComUICtrl.CreatText(bar1, new Vector3(rightWidth, 0f, -1f), "zhanli", string.Empty, Color.white, FontSize.None, align2, SpriteText.Alignment_Type.Left, width2, 0f, true);
        txtJinDu = ComUICtrl.CreatText(bar1, new Vector3(line2, height, -1f), "jindu", string.Empty, Color.white, FontSize.ENMIDTOONE, align3, SpriteText.Alignment_Type.Left, width3, 0f, true);
        txtXiaoHao = ComUICtrl.CreatText(bar1, new Vector3(line3, height, -1f), "xiaohao", string.Empty, Color.white, FontSize.ENMIDTOONE, align4, SpriteText.Alignment_Type.Left, width4, 0f, true);
        txtTower.SetLineSpacing(zitijianju);
        txtZhanLi.SetLineSpacing(zitijianju);
        txtJinDu.SetLineSpacing(zitijianju);
        txtXiaoHao.SetLineSpacing(zitijianju);
    }

    /// <summary>
    /// Adds only the shared strip background, centred on the given bar.
    /// </summary>
    static void createBar(GameObject bar1)
    {
        Goblin.CreateSimple(bar1.transform, new Vector3(0f, 0f), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
    }

    /// <summary>
    /// Lays out one empty-ball slot with a ball on top for each of AttackNumMax attacks, starting
    /// at x -53.6 and stepping 8. A null parent does nothing. Balls are created only for empty
    /// array slots, so later calls only recolor them. Example: max 5 and AttackNum 2 shows balls 0
    /// and 1 and makes balls 2 to 4 transparent.
    /// </summary>
    void RefreshQi(GameObject parent = null)
    {
        if (parent == null)
        {
            return;
        }
        else
        {
            var bg0 = parent.transform;
            float x = -53.61684f;
            for (int i = 0; i < GameDataMng.UserInfo.AttackNumMax; i++)
            {
                if (this.gb_Qi[i] == null)
                {
                    var bg = Goblin.CreateSimple(bg0, new Vector3(x, 3.655041f, -1), this.mainPath + "PVP/ball_Empty", null, GBE_Anchor.MiddleCenter);
                    bg.transform.localScale = new Vector3(0.9217157f, 0.9217157f, 1f);
                    this.gb_Qi[i] = Goblin.CreateSimple(bg.transform, Vector3.back, this.mainPath + "PVP/ball", null, GBE_Anchor.MiddleCenter);
                }

                // Transparent balls leave only the empty-slot image showing, so the visible balls
                // count the attacks left.
                if (i >= GameDataMng.UserInfo.AttackNum)
                {
                    this.gb_Qi[i].SetCellColor(Color.clear,0,0);
                }
                else
                {
                    this.gb_Qi[i].SetCellColor(Color.white,0,0);
                }
  
                x += 8f;
            }
            return;
        }
    }

    /// <summary>
    /// While the countdown is above zero, it creates the time text if needed and shows the
    /// remaining seconds. After that, once AttackNum reaches curAttackNum, it redraws the balls and
    /// restarts the countdown from the server value, unless that value is -1. If attacks are full,
    /// it destroys the text. A destroyed Unity object compares equal to null, so a new countdown
    /// makes the text again.
    /// </summary>
    void updateHuiFuTimer()
    {
        if (this.timer.Seconds > 0f)
        {
            if (this.huiFuTime == null)
            {
                this.huiFuTime = ComUICtrl.CreatText(
                    this.ball_bg.gameObject, new Vector3(-0.7001557f, -1.540876f, -10),
                    "HuiFuShiJian", string.Empty, Color.gray, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            }
            // Casting to int drops the fractional part of the seconds before formatting.
            this.huiFuTime.Text = ChangeTimeForm.SetTimeInfo((int)this.timer.Seconds);
            return;
        }
        if (this.curAttackNum == GameDataMng.UserInfo.AttackNum)
        {
            // Read before the redraw so the countdown can restart from the server's next recovery
            // time.
            int nextSecond = GameDataMng.UserInfo.AttackNumNextUpdateTimer;
            ++this.curAttackNum;
            this.RefreshQi(this.ball_bg.gameObject);
            if (nextSecond != -1)
            {
                this.timer.Seconds = (float)nextSecond;
            }
        }
        else if (huiFuTime && GameDataMng.UserInfo.AttackNum >= GameDataMng.UserInfo.AttackNumMax)
        {
            GameObject.Destroy(this.huiFuTime.gameObject);
        }
        return;
    }

    /// <summary>
    /// Places three texts in one column at the same x: a header with the season dates below it at
    /// 0.8 scale, then today's score and the total score, using smaller fonts going down.
    /// </summary>
    void DateAndExploit()
    {
        float x = -58.73105f;
        var txtBar1 = ComUICtrl.CreatText(this.gameObject, new Vector3(x, 17.25599f, 0f), "HuoDongTime", MLString.TIAOZHAN_BLUE + MLString.TiaoZhan_HuoDongShiJian, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Top, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        //0
        var sptBar1 = ComUICtrl.CreatText(txtBar1.gameObject, new Vector3(0, 0), "HuoDongTime", bossSeasonInfo.Dates, Color.white, FontSize.None, SpriteText.Anchor_Pos.Down_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        sptBar1.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

        //1
        var sptBar2 = ComUICtrl.CreatText(this.gameObject, new Vector3(x, 1.516533f, 0f), "ZhanGong", string.Format(MLString.TiaoZhan_JinRiZhanGong, GameDataMng.UserInfo.BossDailyScore), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Top, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        //2
        var sptBar3 = ComUICtrl.CreatText(this.gameObject, new Vector3(x, -5.603385f, 0f), "ZhanGong", string.Format(MLString.TiaoZhan_LeiJiZhanGong, GameDataMng.UserInfo.BossIntergral), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Top, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    #endregion

    #region 回调函数
    /// <summary>
    /// Runs when the entry button is pressed. A tower beyond Unlock shows a tip naming the
    /// ZhanYiTower entries at keys curTowerID - 1 and curTowerID. The user's current tower goes
    /// straight to the ZhanYi sub-panel with no request. Any other unlocked tower first asks for
    /// confirmation.
    /// </summary>
    void gotoZhanChang()
    {
        if (GameDataMng.UserInfo.UserBossMap.Unlock < this.curTowerID)
        {
            string curTower = GameDataMng.GameInfo.ZhanYiTower[this.curTowerID - 1].Name;
            string nextTower = GameDataMng.GameInfo.ZhanYiTower[this.curTowerID].Name;
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(string.Format(MLString.TiaoZhan_TaLock, curTower, nextTower), 2.5f);
        }
        else
        {
            if (this.curTowerID == GameDataMng.UserInfo.UserBossMap.BigID)
            {
                this.checkTowerCallback(null);
            }
            else
            {
                // Choosing continue in the dialog calls checkTower, which reaches the sub-panel
                // only after the server replies.
                ComUICtrl.CreateDialog(this.gameObject, MLString.TiaoZhan_HuanTaTiShi, MLString.JiXu, new Action(this.checkTower), null, null, -501f, false, string.Empty, false);
            }
        }
    }

    void checkTower()
    {
        // Sends the selected tower's ID to the server. The reply goes to checkTowerCallback.
        WebRequestHelper.CheckTower(this.curTowerID, checkTowerCallback);
    }

    /// <summary>
    /// Ignores the reply data. It is also called with null for the current tower.
    /// </summary>
    void checkTowerCallback(JsonData data)
    {
        this.selectAction(TiaoZhanPanel.ZhanYi);
    }
    #endregion

    /// <summary>
    /// Makes the entry button with a ring image that spins 360 degrees every 10 seconds in a linear
    /// loop, plus a text image on top.
    /// </summary>
    void createZhanChangBtn()
    {
        this.zhanChangBg = ComUICtrl.CreateImageButton(
                        this.gameObject,
                        new Vector3(49.83004f, 12.41982f, -5),
                        this.mainPath + "zhanchangbg",
                        this.gotoZhanChang, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterFixed);

        var txt = Goblin.CreateSimple(zhanChangBg.transform, new Vector3(10.73174f, 0f, -1), this.mainPath + "zhanchang_long", null, GBE_Anchor.MiddleCenter) as Goblin;
        var zi = Goblin.CreateSimple(zhanChangBg.transform, new Vector3(1.464226f, 2.47623f, -2), this.mainPath + "zi_zhanchang", null, GBE_Anchor.MiddleCenter);
        //华丽分割线
        iTween.RotateAdd(txt.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        // During this guide step, an invisible copy of the button, slightly offset and scaled to
        // 0.9, is handed to GuidePage as the guide target. Pressing it runs the same
        // gotoZhanChang.
        if (GuidePage.CurGuideType == (int)GuidePage.GuideType.ChiBi_ZhanChang)
        {
            var txtTemp = ComUICtrl.CreateImageButton(
                        this.gameObject,
                        new Vector3(59.50324f, 13.47835f, -5),
                        this.mainPath + "zhanchangbg",
                        this.gotoZhanChang, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterFixed);
            txtTemp.transform.localScale = new Vector3(0.9f, 0.9f, 1);
            txtTemp.setColor(Color.clear);
            GuidePage.CheckGuide(null, GuidePage.GuideType.ChiBi_ZhanChang, txtTemp, null);
        }
    }

    /// <summary>
    /// Builds two clickable rows: daily rank and season rank. Each row has an icon on the left, the
    /// rank number, a view label and an arrow on the right. Each row opens its ranking sub-panel
    /// through selectAction.
    /// </summary>
    void RankBtns()
    {
        Vector3 scenePos = new Vector3(0, -34.16304f);
        ImageButton bg3 = ComUICtrl.CreateImageButton(this.gameObject, scenePos,"CommonBg/tiaotiao_bg", () =>
        {
            this.selectAction.Invoke(TiaoZhanPanel.DailyRank);
        });

        Goblin.CreateSimple(bg3.transform, new Vector3(-57.34594f, 0f, -1), this.mainPath + "paiming_jin", null, GBE_Anchor.TopLeft);
        ComUICtrl.CreatText(
            bg3.gameObject, new Vector3(-13.76137f, 0.2414398f, -1f),
            "DailyRank", MLString.TIAOZHAN_BLUE + GameDataMng.UserInfo.DailyRank.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Up_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        Goblin.CreateSimple(bg3.transform, new Vector3(56.40293f, 0f, -1), this.mainPath + "chakan_jin", null, GBE_Anchor.TopRight);
        Goblin.CreateSimple(bg3.transform, new Vector3(61.18817f, 0f, -1), this.mainPath + "jiantou", null, GBE_Anchor.MiddleCenter);

        Vector3 bossBtnPos = new Vector3(0, -55.78259f);
        ImageButton bg4 = ComUICtrl.CreateImageButton(this.gameObject, bossBtnPos, "CommonBg/tiaotiao_bg", () =>
        {
            this.selectAction.Invoke(TiaoZhanPanel.SeasonRank);
        });
        Goblin.CreateSimple(bg4.transform, new Vector3(-57.34594f, 0f, -1), this.mainPath + "paiming_zong", null, GBE_Anchor.TopLeft);

        ComUICtrl.CreatText(
            bg4.gameObject, new Vector3(-13.76137f, 0.2414398f, -1f),
            "BossRank", MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.BossRank.ToString(), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Up_Left, SpriteText.Alignment_Type.Left,100f, 0f, true);
        Goblin.CreateSimple(bg4.transform, new Vector3(56.40293f, 0f, -1), this.mainPath + "chakan_zong", null, GBE_Anchor.TopRight);
        Goblin.CreateSimple(bg4.transform, new Vector3(61.18817f, 0f, -1), this.mainPath + "jiantou", null, GBE_Anchor.MiddleCenter);
    }
}
