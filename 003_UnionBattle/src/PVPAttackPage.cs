/*
 * Runs the PVP opponent-selection screen: a horizontally snapping list of opponents, a row of
 * tokens that shows the attack charges left, three buttons that attack one, two or three times, a
 * win-streak label and a recovery countdown. Snapping to an item selects that opponent. An attack
 * button checks the charges, may auto-use item 5 to refill them, and then sends a PVPAttack web
 * request. The reply opens a BattlePage, and when it finishes a chain of reward panels built by
 * GetAwardPanelAction runs and ends in BackAct.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

class PVPAttackPage : PageBase
{
    GameObject m_PanelRoot;
    PVPUserInfo curSelected;
    UIScrollList playerList;
    /// <summary>
    /// Sized from AttackNumMax when the page object is constructed. CreateCurJunLing fills every
    /// slot, and RefreshJunLing walks its full length.
    /// </summary>
    Goblin[] junLings = new Goblin[GameDataMng.UserInfo.AttackNumMax];
    /// <summary>
    /// Read from the "autoBtn" user setting, which defaults to 1. Only the value 2 enables
    /// auto-using the refill item when charges run short.
    /// </summary>
    int autoState;
    System.Action backAct;
    string mainPath = "TiaoZhan/";
    SpriteText huiFuTime;
    CountdownTimer timer = new CountdownTimer();
    GameObject userInfoObj;

    string[] attackName = new string[] { MLString.PVP_GongJi, MLString.PVP_LianJi, MLString.PVP_MengJI };

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public Dictionary<int, PVPUserInfo> playersInfo
    {
        get { return GameDataMng.UserInfo.PlayerInfo; }
    }

    public System.Action BackAct
    {
        // When no callback was set, falls back to the main-menu action and caches it in backAct.
        get { return backAct ?? (backAct = MainMenuMeths.Inst.SetBtnMainZhuYe); }
        set { backAct = value; }
    }

    public override void Start()
    {
        base.Start();

        m_PanelRoot = CreateObj(gameObject, "PanelRoot", Vector3.zero);

	// The title's back button calls the main-menu action directly, not BackAct.
	ComUICtrl.CreateTitle2(m_PanelRoot, 0, MLString.PVP_BiWu_DuiShou_XuanZe, MLString.QIU_ZHU, () =>
            {
            }, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);

        Goblin bg = Goblin.CreateSimple(m_PanelRoot.transform, new Vector3(0f, 40.96111f, 5), "JingYingFuben/bg_pvp_0");


        autoState = UserSetting.getCurUserSetting().GetInt("autoBtn", 1);
        SetScrollList(playersInfo);
        CreateCurJunLing();
        CreateAttackBtns();
        CreateUserInfo();
        RefreshPanel();

        // The countdown is set only after the UI exists. UpdateHuiFuTimer shows it only while it
        // is positive.
        timer.Seconds = ComUICtrl.CalculateHuiFuTime();
    }

    protected override void Update()
    {
        UpdateHuiFuTimer();
    }

    void UpdateHuiFuTimer()
    {
        int next = GameDataMng.UserInfo.AttackNumNextUpdateTimer;

        // The text exists only while the panel root is alive, AttackNumNextUpdateTimer is not -1
        // and time remains. Otherwise it is destroyed, and Unity then treats it as null, so it is
        // created again on the next frame that meets the condition.
        if (m_PanelRoot != null && next != -1 && timer.Seconds > 0)
        {
            if (huiFuTime == null)
            {
                huiFuTime = ComUICtrl.CreatText(m_PanelRoot, new Vector3(0f, -20.73209f, -10), "HuiFuShiJian", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            }

            huiFuTime.Text = ChangeTimeForm.SetTimeInfo((int)timer.Seconds) + MLString.HUI_MAN;
        }
        else
        {
            if (huiFuTime)
                Destroy(huiFuTime.gameObject);
        }
    }

    public void Init(System.Action backAct, bool needAni = false)
    {
        BackAct = backAct;
    }

    GameObject CreateObj(GameObject parent, string name, Vector3 pos)
    {
        // GameObject.Find searches the whole scene, so an earlier object with this name is
        // destroyed first and a rebuild does not stack duplicates. Unity removes the old object
        // only at the end of the frame.
        GameObject tmp = GameObject.Find(name);
        if (tmp != null)
        {
            Destroy(tmp);
        }
        GameObject p2 = new GameObject(name);
        p2.transform.parent = parent.transform;
        p2.transform.localPosition = pos;

        return p2;
    }

    void SetScrollList(Dictionary<int, PVPUserInfo> playersInfo)
    {
        // The list is created once, with snapping on and touch scrolling off. Later calls only
        // clear it and fill it again.
        if (playerList == null)
        {
            playerList = ComUICtrl.CreateScrollList(m_PanelRoot, new Vector3(0, 37.11595f), "PlayerList", new Vector2(133.3333f, 107), false, UIScrollList.ORIENTATION.HORIZONTAL, 10);
            playerList.snap = true;
            playerList.AddItemSnappedDelegate(ItemSnapDelegate);
            playerList.touchScroll = false;
        }
        else
        {
            playerList.ClearList(true);
        }

        foreach (var item in playersInfo)
        {
            PVPScroItem PVPitem = ComUICtrl.CreateComponent<PVPScroItem>();
            

            PVPitem.playerInfo = item.Value;
            playerList.AddItem(PVPitem);
        }
        playerList.ScrollToItem(0, 0);
    }

    void ItemSnapDelegate(IUIListObject obj)
    {
        PVPScroItem item = (PVPScroItem)obj;
        // curSelected changes only through this snap callback. Attack does nothing while it is
        // null.
        curSelected = item.playerInfo;
    }

    void CreateCurJunLing()
    {
        GameObject junLingObj = CreateObj(m_PanelRoot, "JunLingObj", new Vector3(0f, -31.88015f));

        Goblin junLingBg = Goblin.CreateSimple(junLingObj.transform, new Vector3(0, 0, -5), mainPath + "PVP/qi_bg");
        Goblin.CreateSimple(junLingBg.transform, new Vector3(-36.68908f, 0, -1), "WenZi/qi");

        // Tokens start at -19.04 and step by 11.78, so with four slots they sit at -19.04, -7.26,
        // 4.52 and 16.30. Slots at or above AttackNum are hidden with a clear color.
        float offset = -19.04175f;
        float jianGe = 11.78f;
        for (int i = 0; i < GameDataMng.UserInfo.AttackNumMax; i++)
        {
            Goblin junLingEmpty = Goblin.CreateSimple(junLingBg.transform, new Vector3(offset, 4.575285f, -1), mainPath + "PVP/ball_Empty");
            junLings[i] = Goblin.CreateSimple(junLingEmpty.transform, Vector3.back, mainPath + "PVP/ball");

            if (i >= GameDataMng.UserInfo.AttackNum)
            {
                junLings[i].SetCellColor(Color.clear);
            }

            offset += jianGe;
        }
    }

    void CreateAttackBtns()
    {
        GameObject attackObj = CreateObj(m_PanelRoot, "AttackObj", new Vector3(0f, -53.21152f, 2f));
        CreateOneBtn(attackObj, new Vector3(-43.04216f, 0f), 1);
        CreateOneBtn(attackObj, Vector3.zero, 2);
        CreateOneBtn(attackObj, new Vector3(43.04216f, 0), 3);
    }

    void CreateOneBtn(GameObject parent, Vector3 pos, int cnt)
    {
        ImageButton imageBtn = ComUICtrl.CreateImageButton(parent, pos, "CommonBtnUI/button_PVP",
            () =>
            {
                Attack(cnt);
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        // The effect overlay is added only when its texture loads with a non-zero result; the
        // button works without it.
        if (GoblinRes.Inst.CreateTexture(mainPath + "PVP/effect_" + cnt) != 0)
        {
            Goblin effect = Goblin.CreateSimple(imageBtn.transform, new Vector3(12.08022f, 6.425724f, -2f), mainPath + "PVP/effect_" + cnt);
        }

        // cnt runs from 1 to 3: cnt - 1 indexes attackName, and cnt is also the attack count
        // passed to Attack.
        ComUICtrl.CreatText(imageBtn.gameObject, new Vector3(0f, 3.341385f, -1f), "AttackName", attackName[cnt - 1], Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(imageBtn.gameObject, new Vector3(0f, -3.34137f, -1f), "AttackConsume", string.Format(MLString.PVP_XiaoHao_JunLing, cnt), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

    void CreateUserInfo()
    {
        ComUICtrl.CreatText(m_PanelRoot.gameObject, new Vector3(-65.26897f, -31.34561f, -1), "StreakNum", string.Format(MLString.PVP_LianSheng, GameDataMng.UserInfo.PVPWin + ComUICtrl.ColorTransform(255, 84, 0)), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }
    
    void RefreshPanel()
    {
        RefreshJunLing();
    }

    void RefreshJunLing()
    {
        // Shows exactly AttackNum tokens: with AttackNum 2, slots 0 and 1 are white and the rest
        // are clear.
        for (int i = 0; i < junLings.Length; i++)
        {
            if (i >= GameDataMng.UserInfo.AttackNum)
            {
                junLings[i].SetCellColor(Color.clear);
            }
            else
            {
                junLings[i].SetCellColor(Color.white);
            }
        }
    }

    void Attack(int attackTimes = 1)
    {
        if (curSelected == null)
            return;

        // The request reads curSelected when it runs, so after an auto-refill round trip it
        // targets whichever opponent is selected by then.
        System.Action attackRequest = () =>
        {
            new WebRequest("PVPAttack", "myPVPAttack", (msg) =>
            {
                AttackCallback(msg, attackTimes);
            }, new string[] { "SelectedID", curSelected.ID.ToString(), "AttackTimes", attackTimes.ToString() });
        };

        // The cost is the per-attack charge times attackTimes. With 1 charge per attack and
        // attackTimes 3, 2 charges are too few.
        if (GameDataMng.UserInfo.AttackNum < GameDataMng.GameInfo.chanllengeAttactNumUsed * attackTimes)
        {
            if (autoState == 2)
            {
                int num = 0;

                GameDataMng.UserInfo.userItem.TryGetValue(5, out num);

                if (num > 0)
                {
                    // Refills first, then redraws the tokens and sends the attack only inside the
                    // server's reply.
                    WebRequestHelper.AutoUseXingJunLing(GameDataMng.UserInfo.ID, 5, msg =>
                    {
                        RefreshJunLing();

                        attackRequest();
                    });

                }
                else
                {
                    ComUICtrl.createLackTipPanel(gameObject, DaoJuID.XingJunLing, RefreshPanel);
                }

            }
            else
            {
                ComUICtrl.createLackTipPanel(gameObject, DaoJuID.XingJunLing, RefreshPanel);
            }
        }
        else
        {
            attackRequest();
        }
    }

    void AttackCallback(JsonData msg, int attakTimes)
    {
        RefreshPanel();
        BattleInfo attackBossResult = GameDataMng.JsonToObject<BattleInfo>(msg);
        // The award chain is built only when the battle page finishes, through this lambda.
        PagesRoot.CreatePage<BattlePage>(false).init(attackBossResult, () => { GetAwardPanelAction(attackBossResult)(); }, FightFromType.PVP);
    }

    System.Action GetAwardPanelAction(BattleInfo attackBossResult)
    {
        // The chain is assembled back to front, each step holding the next one. On a win it runs
        // the streak panel, then the points panel if there is one, then BackAct. A loss skips the
        // streak panel.
        System.Action afterAwardAction = () => { BackAct(); };

        //积分
        if (attackBossResult.IntergralReward != 0)
        {
            // Copy of the previous step. The lambda captures the variable itself, so using
            // afterAwardAction inside it after the reassignment would make the points panel open
            // itself again.
            System.Action tempAction = afterAwardAction;
            afterAwardAction = () =>
            {
                JiFenAwardPanel panel = MyPanelBase.CreatePanel<JiFenAwardPanel>(transform, Vector3.forward * -400f);
                panel.Init(attackBossResult, tempAction);
            };
        }

        System.Action awardActoin = null;
        if (attackBossResult.IsWin())
        {
            awardActoin = () =>
            {
                Destroy(m_PanelRoot);
                StreakSettlePanel panel = MyPanelBase.CreatePanel<StreakSettlePanel>(transform, Vector3.forward * -400f);
                panel.Init(attackBossResult, afterAwardAction, attackBossResult.MultipleReward);
            };
        }
        else
        {
            awardActoin = afterAwardAction;
        }
        return awardActoin;
    }
}
