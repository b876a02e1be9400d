/*
 * Builds the challenge-mode home screen and keeps its recovery indicator current. Start reads the
 * boss season data, seeds the countdown and calls CreateInfo once. CreateInfo builds the title,
 * the battle button, the tower bar, the snapping tower list with its arrows, the attack-count
 * balls, the season text, the reward buttons and the rank buttons. Snapping the list sets
 * curTowerID, which the battle button later uses to decide between a locked tip, a direct entry
 * and a confirmed tower switch. Navigation goes through selectAction, so init must be called
 * before any button that uses it is pressed.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// 挑战模式Main界面
/// </summary>
class PVPHomePanel : PageBase
{
    private UIScrollList scrollList;
    private OneBossSeason bossSeasonInfo;
    //回复体力的图片
    Goblin[] gb_Qi = new Goblin[GameDataMng.UserInfo.AttackNumMax];
    string mainPath = "TiaoZhan/";
    /// <summary>
    /// Supplied by init; every navigation button passes a TiaoZhanPanel value to it, and RankBtns
    /// casts its result to JunXianPanel.
    /// </summary>
    private Func<TiaoZhanPanel, MyPanelBase> selectAction;
    Goblin ball_bg;
    SpriteText huiFuTime;
    Goblin leftArrow, rightArrow;
    ImageButton _leftBtn, _rightBtn;
    SpriteText txtLeiTai, jinDu;
    /// <summary>
    /// Holds the ID of the snapped tower; it starts as the user's BigID and is overwritten by
    /// LeiTaiSnappedDelegate.
    /// </summary>
    int curTowerID;
    int nextTime;
    ImageButton zhanChangBg;
    CountdownTimer timer = new CountdownTimer();
    //最后一次更新挑战标志
    int curAttackNum = GameDataMng.UserInfo.AttackNum + 1;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public void init(Func<TiaoZhanPanel, MyPanelBase> selectAction)
    {
        this.selectAction = selectAction;
    }

    public override void Start()
    {
        base.Start();
        bossSeasonInfo = GameDataMng.GameInfo.BossSeasonData;
        // Seeded here so the first Update already shows the remaining time; bossSeasonInfo must be
        // set before CreateInfo because the title and dates read it.
        timer.Seconds = GameDataMng.UserInfo.AttackNumNextUpdateTimer;

        CreateInfo();
    }

    protected override void Update()
    {
        base.Update();
        // Runs every frame, so the countdown text and the balls follow the user data without any
        // explicit refresh call.
        UpdateHuiFuTimer();
    }

    private void CreateInfo()
    {
        //锦标赛
        ComUICtrl.CreateTitle2(gameObject, -20, bossSeasonInfo.Name, MLString.QIU_ZHU,
                delegate()
                {
                    ComUICtrl.CreateDialogTip(gameObject, MLString.PVP_Help);
                },
           MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.TITLE);
        // The battle button and the tower bar are built before the list is scrolled, because the
        // snap delegate greys zhanChangBg and writes txtLeiTai and jinDu.
        CreateZhanChangBtn();
        createBar1();
        float offx = 59.30099f;
        _leftBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(-63.9f, offx, -5),
                      "CommonBtnUI/jiantou_small", () =>
                      {
                          // Steps one item back from the snapped index, with 1.0f as the second
                          // argument of ScrollToItem; the right arrow steps one item forward the
                          // same way.
                          scrollList.ScrollToItem(scrollList.SnappedItem.Index - 1, 1.0f);
                      }, string.Empty,
                              SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, 100);
        // The same arrow sprite as the right button, turned 180 degrees so it points left.
        _leftBtn.transform.Rotate(0, 0, 180);
        // The MoveUpDown components are added here because LeiTaiSnappedDelegate looks them up to
        // stop or restart the arrow motion.
        _leftBtn.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        _rightBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(63.9f, offx, -5),
                      "CommonBtnUI/jiantou_small", () =>
                      {
                          scrollList.ScrollToItem(scrollList.SnappedItem.Index + 1, 1.0f);
                      }, string.Empty,
                              SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, 100);
        _rightBtn.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;

        scrollList = CreateScrollList(gameObject, new Vector3(0, 60.14383f, 0), "ta", new Vector2(133.33333f, 40));
        // One LeiTaiItem per tower, in the order the LeiTaiTower dictionary yields its values.
        foreach (var v in GameDataMng.GameInfo.LeiTaiTower.Values)
        {
            LeiTaiItem obj = ComUICtrl.CreateComponent<LeiTaiItem>(null, Vector3.zero);
            obj.LeiTaiInfo = v;
            scrollList.AddItem(obj);
        }

        scrollList.snap = true;
        scrollList.AddItemSnappedDelegate(LeiTaiSnappedDelegate);
        curTowerID = GameDataMng.UserInfo.UserBossMap.BigID;
        // Treats the list index as BigID minus one with 0 as the second argument, so BigID 3 lands
        // on the third item in that order.
        scrollList.ScrollToItem(curTowerID - 1, 0);

        //创建体力背景
        ball_bg = Goblin.CreateSimple(scrollList.transform, new Vector3(0, -24.69718f, -1), "CommonBg/tiaotiao_bg");
        // The balls are parented to ball_bg, which UpdateHuiFuTimer also uses as the parent of the
        // countdown text.
        RefreshQi(ball_bg.gameObject);
        DateAndExploit();

        //每日积分奖励按钮
        ComUICtrl.CreateTexButton(gameObject, new Vector3(-40.09615f, -19.45019f),
        delegate()
        {
            selectAction(TiaoZhanPanel.ZhanGongJiangLi);
        }, MLString.JIFEN_JIANGLI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, FontSize.None, 30, false, 1.0f, -1.5f);

        // Vertical text offset for the streak-reward label; English uses -2.3 instead of -1.5 and
        // also gets its text squeezed to 0.9 height below.
        float y = -1.5f;
        if (GameConfig.Language == LanguageType.EN)
        {
            y = -2.3f;
        }
        GameObject kuafu = GameObject.Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
        kuafu.transform.localPosition = new Vector3(-39.785f, -19.616f, -30);
        kuafu.transform.parent = this.transform;

        TexButton HistoryReward = ComUICtrl.CreateTexButton(gameObject, new Vector3(7.981541f, -19.45019f),
        delegate()
        {
            selectAction(TiaoZhanPanel.StreakReward);
        }, MLString.LianSheng_JiangLi, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, FontSize.None, 30, false, 1.0f, y);

        GameObject reward = GameObject.Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
        reward.transform.localPosition = new Vector3(8.188f, -19.567f, -30);
        reward.transform.parent = this.transform;


        if (GameConfig.Language == LanguageType.EN)
        {
            HistoryReward.spriteText.transform.localScale = new Vector3(1, 0.9f, 1);
        }

        // Only when GameConfig.IsFHDev() returns true does this button appear; it opens
        // PvPSaoDangPage under this panel at z -100.
        if (GameConfig.IsFHDev())
        {
            ComUICtrl.CreateTexButton(gameObject, new Vector3(7.981541f, 0f),
            delegate()
            {
                MyPanelBase.CreatePanel<PvPSaoDangPage>(this.transform, new Vector3(0, 0, -100));
            }, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, FontSize.None, 30, false, 1.0f, -1.5f);
        }

        RankBtns();
        BackDoors();
    }

    private void BackDoors()
    {
        // The button appears only when BackDoor is positive and shows that value in its label.
        if (MainMenuMeths.Inst.BackDoor > 0)
        {
            ComUICtrl.CreateTexButton(gameObject, new Vector3(4.665606f, 10f),
            delegate()
            {
                // Requires Unlock above 1; it then sends CheckTower for tower 2 and, inside that
                // callback, CheckTower for tower 1, so the tip appears only after both replies.
                if (GameDataMng.UserInfo.UserBossMap.Unlock > 1)
                {
                    WebRequestHelper.CheckTower(2, msg =>
                    {
                        WebRequestHelper.CheckTower(1, msg2 =>
                        {
                            var fm = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                            fm.SetData("Has recover!", 2.5f);
                        });
                    });
                }
                else
                {
                    var fm = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                    fm.SetData("Can not to floor 2!", 2.5f);
                }
            }, string.Format("Recover({0})", MainMenuMeths.Inst.BackDoor), "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, FontSize.None, 30, false, 1.0f, -1.5f);
        }        
    }


    private void LeiTaiSnappedDelegate(IUIListObject item)
    {
        // The list holds only LeiTaiItem objects, as built in CreateInfo, so the cast holds.
        LeiTaiItem parsedItem = (LeiTaiItem)item;
        var temp = parsedItem.LeiTaiInfo;
        curTowerID = temp.ID;
        // A tower whose ID exceeds the unlocked count greys the battle button; gotoZhanChang makes
        // the same check when it is pressed.
        if(GameDataMng.UserInfo.UserBossMap.Unlock < curTowerID)
        {
            ComUICtrl.SetGray(zhanChangBg.gameObject);
        }
        else
        {
            ComUICtrl.SetComm(zhanChangBg.gameObject);
        }

        UpdateBar1(temp);

        MoveUpDown mud = _leftBtn.GetComponent<MoveUpDown>();
        MoveUpDown mud2 = _rightBtn.GetComponent<MoveUpDown>();
        // At the first item the left arrow stops moving, and at the last item the right arrow
        // stops; any other position restarts them.
        if (item.Index == 0)
        {
            mud.isStop = true;
        }
        else
        {
            mud.BeStart = true;
        }

        if (item.Index == this.scrollList.Count - 1)
        {
            mud2.isStop = true;
        }
        else
        {
            mud2.BeStart = true;
        }

        // When both arrows move, the right one copies the left one's position mirrored on x and
        // its negated speed, so the two swing out and in together.
        if (!mud.isStop && !mud2.isStop)
        {
            mud2.transform.localPosition = new Vector3(-mud.transform.localPosition.x,
                                                       mud.transform.localPosition.y,
                                                       mud.transform.localPosition.z);
            mud2.speed = -mud.speed;
        }
    }

    
    private void UpdateBar1(LeiTaiTowerInfo leiTaiInfo)
    {
        txtLeiTai.Text = ComUICtrl.ColorTransform(147, 205, 221) + leiTaiInfo.Name;
        var box = GameDataMng.UserInfo.UserBossMap;
        int progress = 0;
        // Progress counts only for the user's current tower; e.g. BigID 2 with Floor 7 shows 7
        // against MaxFloor for tower 2, while any other tower shows 0.
        if (leiTaiInfo.ID == box.BigID)
        {
            progress = box.Floor;
        }
        jinDu.Text = string.Format(MLString.PVP_TongGuan_JiangLi, progress, leiTaiInfo.MaxFloor);
    }

    private void createBar1()
    {
        GameObject bar1Go = new GameObject("bar1");
        bar1Go.transform.parent = transform;
        bar1Go.transform.localPosition = new Vector3(0, 85, -21);
        // Only the shared bar background is added here; the two labels are stored in fields for
        // UpdateBar1.
        createBar(bar1Go);

        //当前擂台：小蘑菇
        txtLeiTai = ComUICtrl.CreatText(bar1Go, new Vector3(0f, -3.59845f, -1), "Tower", string.Empty,
                      Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center);
        jinDu = ComUICtrl.CreatText(bar1Go, new Vector3(65.18117f, -3.59845f, -1), "TiaoZhan_TongTaJiangLi", string.Empty, Color.white,
                                    FontSize.None, SpriteText.Anchor_Pos.Middle_Right);
    }

    private static void createBar(GameObject bar1Go)
    {
        Goblin.CreateSimple(bar1Go.transform, new Vector3(0, 0), "CommonBg/tiaotiao_bg");
    }
    
    //回复体力图标
    private void RefreshQi(GameObject parent = null)
    {
        // A null parent builds and recolours nothing.
        if (parent == null)
            return;

        float temp = -53.61684f;
        // Balls sit 8 units apart from x -53.61684; with AttackNumMax 5 and AttackNum 3, the first
        // three filled balls are white and the last two are clear, so only their empty frames
        // show.
        for (int i = 0; i < GameDataMng.UserInfo.AttackNumMax; i++)
        {
            // Sprites are created only on the first pass, so later calls only recolour them.
            if (gb_Qi[i] == null)
            {
                Goblin goblin = Goblin.CreateSimple(parent.transform, new Vector3(temp, 3.655041f, -1), mainPath + "PVP/ball_Empty");
                goblin.transform.localScale = new Vector3(0.9217157f, 0.9217157f, 1);
                gb_Qi[i] = Goblin.CreateSimple(goblin.transform, -Vector3.forward, mainPath + "PVP/ball");
            }
            if (i >= GameDataMng.UserInfo.AttackNum)
            {
                gb_Qi[i].SetCellColor(Color.clear);
            }
            else
            {
                gb_Qi[i].SetCellColor(Color.white);
            }

            temp += 8;
        }
    }


    private void UpdateHuiFuTimer()
    {
        // While the countdown is positive, the text is created on first need and shows the
        // remaining seconds formatted by ChangeTimeForm.
        if (timer.Seconds > 0)
        {
            if (huiFuTime == null)
            {
                huiFuTime = ComUICtrl.CreatText(ball_bg.gameObject, new Vector3(-0.7001557f, -1.540876f, -10), "HuiFuShiJian", string.Empty, Color.gray, FontSize.SML, SpriteText.Anchor_Pos.Middle);
            }

            huiFuTime.Text = ChangeTimeForm.SetTimeInfo((int)timer.Seconds);
        }
        else if (curAttackNum == GameDataMng.UserInfo.AttackNum)
        {
            int seconds = GameDataMng.UserInfo.AttackNumNextUpdateTimer;
            curAttackNum++;
            RefreshQi(ball_bg.gameObject);

            // A next-update time of -1 leaves the countdown at its current value, so this branch
            // runs again only once AttackNum rises again.
            if (seconds != -1)
                timer.Seconds = seconds;
        }
        else if (huiFuTime && GameDataMng.UserInfo.AttackNum >= GameDataMng.UserInfo.AttackNumMax)
        {
            Destroy(huiFuTime.gameObject);
        }
    }

    //活动时间和擂主
    private void DateAndExploit()
    {
        float x = -58.73105f;

        SpriteText HuoDongTime = ComUICtrl.CreatText(gameObject, new Vector3(x, 18.20838f, 0),
                                                     "HuoDongTime", MLString.TIAOZHAN_BLUE + MLString.TiaoZhan_HuoDongShiJian, Color.white, FontSize.BIG,
                                                     SpriteText.Anchor_Pos.Upper_Left);

        // Placed to the right of the label at boundary.x / 1.5 + 1 and drawn at 0.8 scale.
        ComUICtrl.CreatText(HuoDongTime.gameObject, new Vector3(HuoDongTime.boundary.x / 1.5f + 1f, 0.2602437f, 0),
                               "HuoDongTime", bossSeasonInfo.Dates, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left)
                                .transform.localScale = new Vector3(0.8f, 0.8f, 1);
        JunXianInfo curJunXian = null;
        string jun = MLString.PVP_WuJunXian;
        // Users whose Military value has no MILITARYRANK entry see PVP_WuJunXian in place of a
        // rank name.
        if (GameDataMng.GameInfo.MILITARYRANK.TryGetValue(GameDataMng.UserInfo.Military, out curJunXian))
        {
            jun = ComUICtrl.ColorMilitaryRank(curJunXian.MID) + curJunXian.Name;
        }

        ComUICtrl.CreatText(gameObject, new Vector3(x, 9.78451f, 0),
                               "JunXian", string.Format(MLString.PVP_JunXian2, jun), Color.white, FontSize.MID,
                               SpriteText.Anchor_Pos.Upper_Left);

        SpriteText jinRiZhanGongVal =
       ComUICtrl.CreatText(gameObject, new Vector3(x, 0.9476395f, 0),
                               "ZhanGong", string.Format(MLString.TiaoZhan_JinRiZhanGong, GameDataMng.UserInfo.BossDailyScore), Color.white, FontSize.MID,
                               SpriteText.Anchor_Pos.Upper_Left);

        SpriteText leiJiZhanGongVal =
       ComUICtrl.CreatText(gameObject, new Vector3(x, -6.3784018f, 0),
                               "ZhanGong", string.Format(MLString.TiaoZhan_LeiJiZhanGong, GameDataMng.UserInfo.BossIntergral), Color.white, FontSize.MID,
                               SpriteText.Anchor_Pos.Upper_Left);
    }


    private void gotoZhanChang()
    {
        // A locked tower shows a tip naming the towers with IDs curTowerID - 1 and curTowerID, and
        // the panel does not change.
        if (GameDataMng.UserInfo.UserBossMap.Unlock < curTowerID)
        {
            string preTaName = GameDataMng.GameInfo.LeiTaiTower[curTowerID - 1].Name;
            string curTaName = GameDataMng.GameInfo.LeiTaiTower[curTowerID].Name;
            var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
            tip.SetData(string.Format(MLString.TiaoZhan_TaLock, preTaName, curTaName), 2.5f);
            return;
        }

        // For the current tower the panel switches at once, with no request and a null callback
        // argument.
        if (curTowerID == GameDataMng.UserInfo.UserBossMap.BigID)
        {
            checkTowerCallback(null);
        }
        else
        {
            // Any other unlocked tower first asks for confirmation; checkTower runs only if the
            // player continues.
            ComUICtrl.CreateDialog(gameObject, MLString.TiaoZhan_HuanTaTiShi, MLString.JiXu, checkTower, null, null, -501f);
        }
    }

    private void checkTower()
    {
       // The server reply goes to checkTowerCallback, which ignores the data and opens ZhanYi_PVP.
       WebRequestHelper.CheckTower(curTowerID, checkTowerCallback);
    }

    private void checkTowerCallback(JsonData data)
    {
        selectAction(TiaoZhanPanel.ZhanYi_PVP);
    }

    //挑战擂台
    private void CreateZhanChangBtn()
    {
        zhanChangBg = ComUICtrl.CreateImageButton(gameObject, new Vector3(49.83004f, 12.41982f, -5),
                      mainPath + "zhanchangbg", gotoZhanChang, string.Empty,
                              SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, 100);
        // During the PVP_Enter guide step a second, transparent copy of the button at 0.9 scale
        // gets the same action and is handed to GuidePage.CheckGuide.
        if (GuidePage.CurGuideType == (int)GuidePage.GuideType.PVP_Enter)
        {
            var guidebtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(49.83004f, 21.59383f),
                      mainPath + "zhanchangbg", gotoZhanChang, string.Empty,
                              SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, 100);
            guidebtn.transform.localScale = new Vector3(0.9f, 0.9f, 1);
            guidebtn.setColor(Color.clear);
            GuidePage.CheckGuide(null, GuidePage.GuideType.PVP_Enter, guidebtn);
        }
        Goblin silver = Goblin.CreateSimple(zhanChangBg.transform, new Vector3(10.73174f, 0, -1),
                                            mainPath + "zhanchang_long", null);
       Goblin.CreateSimple(zhanChangBg.transform, new Vector3(1.464226f, 2.47623f, -2),
                                            mainPath + "zi_zhanchang", null);

        // The zhanchang_long sprite turns -360 on z over time 10 with linear easing and loops, so
        // it spins at an even pace.
        iTween.RotateAdd(silver.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear,
                                                        "loopType", iTween.LoopType.loop));
    }

    private void RankBtns()
    {
        ImageButton dailyrank = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -38.13281f, 0),
                      "CommonBg/tiaotiao_bg", delegate()
                      {
                          // Daily rank opens only at a Military value of MilitaryDivide or above;
                          // otherwise a tip appears and the JunXian panel opens, whose callback
                          // returns to Home.
                          if (GameDataMng.UserInfo.Military >= GameDataMng.GameInfo.MilitaryDivide)
                          {
                              selectAction(TiaoZhanPanel.DailyRank_PVP);
                          }
                          else
                          {
                              var tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                              tip.SetData(MLString.PVP_JunXianBuZu, 2.5f);
                              var j = (JunXianPanel)selectAction(TiaoZhanPanel.JunXian);
                              j.Init(delegate
                              {
                                  selectAction(TiaoZhanPanel.Home);
                              });
                          }
                      }, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, 100);
        Goblin.CreateSimple(dailyrank.transform, new Vector3(-57.34594f, 0, -1), mainPath + "paiming_jin", null, GBE_Anchor.MiddleLeft);
        ComUICtrl.CreatText(dailyrank.gameObject, new Vector3(-13.76137f, 0.2414398f, -1), "DailyRank",
                            MLString.TIAOZHAN_BLUE + GameDataMng.UserInfo.DailyRank.ToString(), Color.white,
                            FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        Goblin.CreateSimple(dailyrank.transform, new Vector3(56.40293f, 0, -1), mainPath + "chakan_jin", null, GBE_Anchor.MiddleRight);
        Goblin.CreateSimple(dailyrank.transform, new Vector3(61.18817f, 0, -1), mainPath + "jiantou");

        // Season rank has no military requirement and opens SeasonRank directly.
        ImageButton seasonrank = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, -57.20039f, 0),
                      "CommonBg/tiaotiao_bg", delegate()
                      {
                          selectAction(TiaoZhanPanel.SeasonRank);
                      }, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterCenter, 100);
        Goblin.CreateSimple(seasonrank.transform, new Vector3(-57.34594f, 0, -1), mainPath + "paiming_zong", null, GBE_Anchor.MiddleLeft);
        ComUICtrl.CreatText(seasonrank.gameObject, new Vector3(-13.76137f, 0.2414398f, -1), "BossRank",
                            MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.BossRank.ToString(), Color.white,
                            FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left);
        Goblin.CreateSimple(seasonrank.transform, new Vector3(56.40293f, 0, -1), mainPath + "chakan_zong", null, GBE_Anchor.MiddleRight);
        Goblin.CreateSimple(seasonrank.transform, new Vector3(61.18817f, 0, -1), mainPath + "jiantou");
    }
}
