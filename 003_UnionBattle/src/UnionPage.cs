/*
 * Hosts the union screens. One page object owns a shared header (title, member and contribution
 * text, rank button, back and help buttons) and shows one child panel at a time. SwitchPanel
 * creates the requested panel under this transform, passes it arguments from its params array, and
 * assigns it to CurrentPanel. The CurrentPanel setter destroys the previous panel, picks the
 * header layout and shows or hides the back and help buttons for the new panel. The Battle entry
 * checks the union level, then asks the server for the war stage. GetWarStageCallback turns the
 * reply into sign-up or battle state and switches panels again.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 军团主页面
/// </summary>
public class UnionPage : UnionPageBase
{
    /// <summary>
    /// Set by Inst when it creates the page, and overwritten by every Start.
    /// </summary>
    private static UnionPage _inst;
    /// <summary>
    /// Filled on first access of UnionStd and reused afterwards.
    /// </summary>
    private static UnionInfo _unionStd;

    /// <summary>
    /// 起始面板
    /// </summary>
    private UnionPanel _startPanel;

    /// <summary>
    /// 当前面板
    /// </summary>
    private UnionPageBase _currentPanel;

    /// <summary>
    /// 总动员信息
    /// </summary>
    private UnionBattle.SignUpInfo _signUpInfo;

    /// <summary>
    /// 战斗信息
    /// </summary>
    private UnionBattle.UnionBattleInfo _battleInfo;

    /// <summary>
    /// UI
    /// </summary>
    private SpriteText _txtTitle;
    /// <summary>
    /// Header texts placed under _goBottom and filled by SetTitleInfo or ResetTop.
    /// </summary>
    private SpriteText _txtLeft;
    private SpriteText _txtRight;
    private SpriteText _txtCenter;
    private ImageButton _rankBtn;
    private TexButton _backBtn;
    private TexButton _helpbtn;
    /// <summary>
    /// Guard that makes CommonUIs build the header only once.
    /// </summary>
    private bool _mUIsCreated;

    private SpriteText _topTitle;
    private Goblin _topAll;
    

    /// <summary>
    /// Both holders sit at the same position. Of the two, only _goBottom receives children here.
    /// </summary>
    private GameObject _goUpper;
    private GameObject _goBottom;

    private GameObject _comObj;


    private static Action apt;

    public iTween.EaseType Type = iTween.EaseType.linear;
    public iTween.EaseType Type2 = iTween.EaseType.linear;
    public float Time = 1f;

    /// <summary>
    /// 当前显示的面板
    /// </summary>
    private UnionPageBase CurrentPanel
    {
        get
        {
            return _currentPanel;
        }
        // Destroys the old panel before storing the new one. value must not be null, because
        // isTopAll is called on it. A true result shows the info row, otherwise the title is
        // shown. The help label is then reset, and either button is rebuilt if DestroyLeftBtn or
        // DestroyRightBtn removed it.
        set
        {
            if (_currentPanel != null)
            {
                GameObject.Destroy(_currentPanel.gameObject);
                _currentPanel = null;
            }
            _currentPanel = value;

            if (_currentPanel.isTopAll())
                SetTopAll();
            else
                SetTopTitle();

            SetLeftBtnText(MLString.QIU_ZHU);
            // Rebuilds the back button with the same layout as CommonUIs. Its click handler reads
            // CurrentPanel at click time, so it reaches whichever panel is showing then.
            if (_backBtn == null)
            {
                _backBtn = ComUICtrl.CreateTexButton(_comObj
                    , new Vector3(55.259f, 95.238f, -1)
                    , () => { CurrentPanel.BackCallback(); }
                    , MLString.FAN_HUI, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center
                    , SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1.0f, -1.5f);

                _backBtn.spriteText.transform.localPosition = new Vector3(2.17095f, 0.4852f, -1);
            }

            _backBtn.gameObject.SetActive(CurrentPanel.IsBackBtnActive);

            if (_helpbtn == null)
            {
              _helpbtn=  _helpbtn = ComUICtrl.CreateTexButton(_comObj
                    , new Vector3(-55.2719f, 95.238f, -1)
                    , () => { CurrentPanel.HelpCallback(); }
                    , MLString.QIU_ZHU, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center
                    , SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1.0f, -1.5f);

                _helpbtn.spriteText.transform.localPosition = new Vector3(-1.8933f, 0.4852f, -1);
                // The 180-degree turn around Y mirrors the shared half-button texture for the left
                // side.
                _helpbtn.Btn.texture.transform.Rotate(0f, 180f, 0f);
            }
            _helpbtn.gameObject.SetActive(CurrentPanel.IsHelpBtnActive);
            
            
            
        }
    }

    public UnionPage()
    {
    }

    static int _count = 19;

    public override bool BG_Black
    {
        get { return false; }
    }

    /// <summary>
    /// Creates the page at the pages root on first access and calls Start directly, so the header
    /// exists before the caller uses the instance.
    /// </summary>
    public static UnionPage Inst
    {
        get
        {
            if (_inst == null)
            {
                _inst = PagesRoot.CreatePageAtRoot<UnionPage>();
                _inst.Start();
            }
            return _inst;
        }
    }

    public static UnionInfo UnionStd
    {
        get
        {
            // The ?? assignment builds the fixed UnionInfo only once.
            return _unionStd ?? (_unionStd = new UnionInfo
                {
                    ID = 1,
                    Name = "去死去死团",
                    Level = 5,
                    ChairmanName = "作死之王",
                    CommonDevote = 20000,
                    IndividualDevote = 40000,
                    MemberNum = 20,
                    Notice = "不作死就不会死"
                });
        }
    }

    public override void Start()
    {
        base.Start();
        _inst = this;

        CommonUIs();
    }

    /// <summary>
    /// A user with union ID 0 always gets FindUnion. Otherwise the stored start panel is used
    /// unless it is None, and Home is the fallback.
    /// </summary>
    private UnionPanel SelectPanel()
    {
        if (GameDataMng.UserInfo.Union.ID == 0)
            return UnionPanel.FindUnion;

        if (_startPanel != UnionPanel.None)
            return _startPanel;

        return UnionPanel.Home;
    }

    /// <summary>
    /// Panel types not listed in the switch do nothing. Several cases cast param entries directly,
    /// so callers must pass the expected types in the expected order.
    /// </summary>
    public void SwitchPanel(UnionPanel panelType, params object[] param)
    {
        switch (panelType)
        {
            case UnionPanel.Create:
                CurrentPanel = MyPanelBase.CreatePanel<UnionCreatePage>(transform, Vector3.zero);
                break;

            case UnionPanel.FindUnion:
                CurrentPanel = MyPanelBase.CreatePanel<UnionFindPage>(transform, Vector3.zero);
                break;

            case UnionPanel.Home:
                CurrentPanel = MyPanelBase.CreatePanel<UnionHomePage>(transform, Vector3.zero);
                break;

            case UnionPanel.Battle:
                // Below the configured open level, only a tip is shown and the current panel
                // stays.
                if (GameDataMng.UserInfo.Union.Level < GameDataMng.GameInfo.UnionConfig.WarConfig.OpenLevel)
                {
                    ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_NoLevel,null,null);
                    break;
                }
                // The panel change happens later, inside GetWarStageCallback.
                WebRequestHelper.GetWarStage(GetWarStageCallback);
                break;

            case UnionPanel.ShowEnemy:
                UnionBattle.UnionEnemyPage enemyPage;
                enemyPage = MyPanelBase.CreatePanel<UnionBattle.UnionEnemyPage>(transform, Vector3.zero);
                // Expects an enemy list at param[0] and a string at param[1].
                enemyPage.Init((List<UnionBattle.UnionEnemyItem.EnemyInfo>)param[0], (string)param[1]);
                CurrentPanel = enemyPage;
                break;

            case UnionPanel.BattleSignUp:
                UnionBattle.SignUpPage signUpPage;
                signUpPage = MyPanelBase.CreatePanel<UnionBattle.SignUpPage>(transform, Vector3.zero);
                // With one argument it is taken as the enemy list, which may be null when the
                // server sent none. Both forms reuse the _signUpInfo last set by
                // GetWarStageCallback.
                if (param.Length == 1)
                {
                    signUpPage.Init(_signUpInfo, (List<UnionBattle.UnionEnemyItem.EnemyInfo>)param[0]);
                }
                else
                {
                    signUpPage.Init(_signUpInfo);
                }
                CurrentPanel = signUpPage;
                break;

            case UnionPanel.UnionBattle:
                UnionBattle.UnionBattlePage battlePage;
                battlePage = MyPanelBase.CreatePanel<UnionBattle.UnionBattlePage>(transform, Vector3.zero);
                // The info is cached, so a call with no arguments, such as returning from the
                // reward page, shows the last battle again. The as cast yields null for a wrong
                // type.
                if (param.Length > 0)
                    _battleInfo = param[0] as UnionBattle.UnionBattleInfo;
                battlePage.Init(_battleInfo);
                CurrentPanel = battlePage;
                break;

            case UnionPanel.BattleResult:
                UnionBattle.ResultPage resultPage;
                resultPage = MyPanelBase.CreatePanel<UnionBattle.ResultPage>(transform, Vector3.zero);
                resultPage.Init((UnionBattle.ResultInfo)param[0]);
                CurrentPanel = resultPage;
                break;

            case UnionPanel.BattleReward:
                UnionBattle.RewardPage rewardPage;
                rewardPage = MyPanelBase.CreatePanel<UnionBattle.RewardPage>(transform, Vector3.zero);
                // Checked before CurrentPanel is replaced. Coming from the battle page, back leads
                // to UnionBattle, and otherwise to BattleSignUp.
                UnionPanel backPanelType = UnionPanel.BattleSignUp;
                if (_currentPanel is UnionBattle.UnionBattlePage)
                    backPanelType = UnionPanel.UnionBattle;
                rewardPage.Init(param[0] as UnionBattle.Rewards, backPanelType);
                CurrentPanel = rewardPage;
                break;

            case UnionPanel.BattleRank:
                UnionBattle.RankPage rankPage;
                rankPage = MyPanelBase.CreatePanel<UnionBattle.RankPage>(transform, Vector3.zero);
                rankPage.Init((UnionBattle.RankList)param[0]);
                CurrentPanel = rankPage;
                break;

            case UnionPanel.BattleOpponent:
                UnionBattle.OpponentPage opponentPage;
                opponentPage = MyPanelBase.CreatePanel<UnionBattle.OpponentPage>(transform, Vector3.zero);
                opponentPage.Init((UnionBattle.OpponentList)param[0]);
                CurrentPanel = opponentPage;
                break;

            case UnionPanel.Member:
                CurrentPanel = MyPanelBase.CreatePanel<UnionMemberPage>(transform, Vector3.zero);
                break;

            case UnionPanel.Affairs:
                CurrentPanel = MyPanelBase.CreatePanel<UnionMissionPage>(transform, Vector3.zero);
                break;

            case UnionPanel.Temple:
                CurrentPanel = MyPanelBase.CreatePanel<UnionTemplePage>(transform, Vector3.zero);
                break;

            case UnionPanel.Appoint:
                CurrentPanel = MyPanelBase.CreatePanel<UnionAppointPage>(transform, Vector3.zero);
                break;

            case UnionPanel.YunLiang:
                CurrentPanel = MyPanelBase.CreatePanel<UnionTransportPage>(transform, Vector3.zero);
                break;

            case UnionPanel.Rank:
                UnionRankPage rankPageUnion;
                rankPageUnion = MyPanelBase.CreatePanel<UnionRankPage>(transform, Vector3.zero);

                if (param.Length > 0)
                {
                    try
                    {
                        // param[0] must hold a boxed int. A wrong boxed type throws
                        // InvalidCastException, which is logged, and FromPanel keeps its default.
                        rankPageUnion.FromPanel = (UnionPanel)(int)param[0];
                    }
                    catch (InvalidCastException)
                    {
                        MyDebug.LogError("Error argument type");
                    }
                }
                CurrentPanel = rankPageUnion;
                break;

            case UnionPanel.Notice:
                CurrentPanel = MyPanelBase.CreatePanel<UnionNoticePage>(transform, Vector3.zero);
                break;

            case UnionPanel.Shop:
                CurrentPanel = MyPanelBase.CreatePanel<UnionShopPage>(transform, Vector3.zero);
                break;

            case UnionPanel.Chat:
                UnionInfo unionInfo = GameDataMng.UserInfo.Union;
                // A missing union is sent as ID 0.
                int unionID = unionInfo == null ? 0 : unionInfo.ID;

                // The chat panel is created only when the server replies. param[0] is read inside
                // the callback and must be a string.
                WebRequestHelper.UpdateUnionLiaoTian(unionID, 0, msg =>
                {
                    ChatUnionContext data =
                        GameDataMng.JsonToObject<ChatUnionContext>(msg);

                    UnionLiaoTianPage page;
                    page = MyPanelBase.CreatePanel<UnionLiaoTianPage>(transform, Vector3.zero);
                    page.SetData(data,(string) param[0]);

                    CurrentPanel = page;
                });
                break;

            case UnionPanel.Apply:
                UnionApplyPage applyPage;
                applyPage = MyPanelBase.CreatePanel<UnionApplyPage>(transform, Vector3.zero);
                applyPage.SetData((UnionApplyItemSet) param[0]);
                CurrentPanel = applyPage;
                break;

            case UnionPanel.TransRank:
                TransRankPanel trp;
                trp = MyPanelBase.CreatePanel<TransRankPanel>(transform, Vector3.zero);
                if (param.Length == 1)
                {
                    // A single argument is read as an int and mapped to the rank panel's starting
                    // sub-panel.
                    trp.StartPanel = (TransRankPanel.PanelType)(int)param[0];
                }
                CurrentPanel = trp;
                break;
        }
    }

    /// <summary>
    /// Dispatches on the server's stage string. If an EnemyList object is present, its values
    /// become the enemy list and its keys are dropped; otherwise the list stays null. Unknown
    /// stages change nothing.
    /// </summary>
    private void GetWarStageCallback(JsonData data)
    {
        string stage = (string)data["stage"];
        List<UnionBattle.UnionEnemyItem.EnemyInfo> enemyList = null;
        if (data.ContainsKey("EnemyList"))
        {
            enemyList = new List<UnionBattle.UnionEnemyItem.EnemyInfo>(
            GameDataMng.JsonToObject<Dictionary<int, UnionBattle.UnionEnemyItem.EnemyInfo>>
                (data["EnemyList"]).Values);
        }
        if (stage == "apply")
        {
            _signUpInfo = new UnionBattle.SignUpInfo();
            if (data.ContainsKey("isApply"))
                _signUpInfo.IsApply = (string)data["isApply"] == "1";

            if (data.ContainsKey("lastResult"))
                _signUpInfo.LastResult = (string)data["lastResult"];

            _signUpInfo.Stage = UnionBattle.BattleStage.Apply;
            SwitchPanel(UnionPanel.BattleSignUp, enemyList);
        }
        else if (stage == "wait")
        {
            _signUpInfo = new UnionBattle.SignUpInfo();
            // In the wait stage the union has already applied, so IsApply is forced true.
            _signUpInfo.IsApply = true;

            if (data.ContainsKey("lastResult"))
                _signUpInfo.LastResult = (string)data["lastResult"];

            if (data.ContainsKey("EnemyUnionName"))
                _signUpInfo.OpponentName = (string)data["EnemyUnionName"];

            _signUpInfo.Stage = UnionBattle.BattleStage.Wait;

            float countdown;
            // If parsing fails, countdown is 0.
            float.TryParse((string)data["countdown"], out countdown);
            GameDataMng.UserInfo.Union.Countdown = countdown;
            SwitchPanel(UnionPanel.BattleSignUp, enemyList);
        }
        else if (stage == "timeout")
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_TimeOut,null,null);
        }
        else if (stage == "warin")
        {
            // Converts the whole reply to battle info by serialising it back to JSON. The
            // countdown and round counters are then copied to the user's union data, and the
            // round-end check is reset before the battle panel opens.
            UnionBattle.UnionBattleInfo info =
                JsonMapper.ToObject<UnionBattle.UnionBattleInfo>(data.ToJson());
          
            GameDataMng.UserInfo.Union.Countdown = (float)info.countdown;
            GameDataMng.UserInfo.Union.Round = info.Round;
            GameDataMng.UserInfo.Union.MaxRound = info.MaxRound;
            UnionBattle.Common.ResetCheckRoundEnd();
            
            SwitchPanel(UnionPanel.UnionBattle, info);
        }
        else if (stage == "NoEnemyUnion")
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.UnionBattle_NoEnemy ,null,null);
        }
        else if (stage == "settlement")
        {
            _signUpInfo = new UnionBattle.SignUpInfo();
            _signUpInfo.IsApply = true;
            // Settlement has no result field, so the fixed marker "jiesuan" is stored as the last
            // result.
            _signUpInfo.LastResult = "jiesuan";
            _signUpInfo.Stage = UnionBattle.BattleStage.Settlement;
            SwitchPanel(UnionPanel.BattleSignUp, enemyList);
        }
    }

    /// <summary>
    /// Everything here hangs under _comObj at z = -200, in front of the panels. The help label set
    /// here is replaced by the CurrentPanel setter on the first switch.
    /// </summary>
    private void CommonUIs()
    {
        if (_mUIsCreated)
            return;

        _mUIsCreated = true;
        _comObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -200), "ComObj", false);

        _topTitle = ComUICtrl.CreateTitle2(_comObj, 0, string.Empty, string.Empty, null, string.Empty, null,FontSize.TITLE);
        _goUpper = ComUICtrl.CreateObj(_comObj, new Vector3(0, 88.38093f, 0), "Upper", false);
        _goBottom = ComUICtrl.CreateObj(_comObj, new Vector3(0, 88.38093f, 0), "Bottom", false);

        _txtLeft = ComUICtrl.CreatText(_goBottom, new Vector3(-40.2f, -3.85f, -1), "UnionMember", string.Empty, Color.white);
        _txtRight = ComUICtrl.CreatText(_goBottom, new Vector3(40.2f, -3.85f, -1), "Idio-BuyPoint", string.Empty, Color.white);
        _rankBtn = ComUICtrl.CreateImageButton(_goBottom, new Vector3(0, -6, -1), "Union/botton_top",
           () => Inst.SwitchPanel(UnionPanel.Rank), string.Format(MLString.RankFormat, GameDataMng.UserInfo.Union.Rank));
        _txtCenter = ComUICtrl.CreatText(_goBottom, new Vector3(0, -6, -1), "txtCenter", string.Empty, Color.white,
            FontSize.MID);
        // Stays hidden until SetTitleInfo receives a non-empty center text.
        _txtCenter.gameObject.SetActive(false);

        _backBtn = ComUICtrl.CreateTexButton(_comObj
            , new Vector3(55.259f, 95.238f, -1)
            , () => { CurrentPanel.BackCallback(); }
            , MLString.FAN_HUI, "CommonBtnUI/half_button",
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false,
            1.0f, -1.5f);

        _backBtn.spriteText.transform.localPosition = new Vector3(2.17095f, 0.4852f, -1);

         _helpbtn  = ComUICtrl.CreateTexButton(_comObj
            , new Vector3(-55.2719f, 95.238f, -1)
            , () => { CurrentPanel.HelpCallback(); }
            , "帮助", "CommonBtnUI/half_button",
             SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false,
             1.0f, -1.5f);


         _helpbtn.spriteText.transform.localPosition = new Vector3(-1.8933f, 0.4852f, -1);
         // For English the help label is narrowed to 85% width.
         if (GameConfig.Language == LanguageType.EN)
         {
             _helpbtn.spriteText.transform.localScale = new Vector3(0.85f, 1f, 1f);
         }
         _helpbtn.Btn.texture.transform.Rotate(0f, 180f, 0f);
        // The info-row layout is the default until a panel chooses otherwise.
        SetTopAll();

    }

    public void SetTopAll()
    {
        _topTitle.gameObject.SetActive(false);
        _goBottom.SetActive(true);
    }

    public void SetTopTitle()
    {
        _topTitle.gameObject.SetActive(true);
        _goBottom.SetActive(false);
    }

    public void SetTitle(string title)
    {
        _topTitle.Text = title;
    }

    /// <summary>
    /// Null or empty arguments leave the current text unchanged. A non-empty center text replaces
    /// the rank button until ResetTop shows the button again.
    /// </summary>
    public void SetTitleInfo(string left, string right, string center)
    {
        if (!string.IsNullOrEmpty(left))
            _txtLeft.Text = left;

        if (!string.IsNullOrEmpty(right))
            _txtRight.Text = right;

        if (!string.IsNullOrEmpty(center))
        {
            _txtCenter.gameObject.SetActive(true);
            _rankBtn.gameObject.SetActive(false);
            _txtCenter.Text = center;
        }
    }

    /// <summary>
    /// Empty text hides the help button. Non-empty text shows and relabels it only if it still
    /// exists.
    /// </summary>
    public void SetLeftBtnText(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            _helpbtn.gameObject.SetActive(false);
            return;
        }

        if (_helpbtn != null)
        {
            _helpbtn.gameObject.SetActive(true);
            _helpbtn.spriteText.Text = text;
        }
    }

    /// <summary>
    /// The field is set to null so the CurrentPanel setter rebuilds the button on the next switch
    /// and ResetTop skips it.
    /// </summary>
    public void DestroyLeftBtn()
    {
        Destroy(_helpbtn.gameObject);
        _helpbtn = null;

    }

    public void DestroyRightBtn()
    {
        Destroy(_backBtn.gameObject);
        _backBtn = null;
    }

    /// <summary>
    /// Ensures the header exists, then fills it from the user's union. With a union named A at
    /// level 3 the title reads "A(3级)", and the members line shows current/max. Without a union the
    /// texts are hidden and the rank button shows a bare label. Button visibility then follows
    /// CurrentPanel, so a panel must be set if either button exists.
    /// </summary>
    public void ResetTop()
    {
        CommonUIs();
        UnionInfo unionInfo = GameDataMng.UserInfo.Union;
        if (unionInfo != null && unionInfo.ID != 0)
        {
            _topTitle.gameObject.SetActive(true);
            _txtLeft.gameObject.SetActive(true);
            _txtRight.gameObject.SetActive(true);

            _topTitle.Text = string.Format("{0}({1}级)",
                        GameDataMng.UserInfo.Union.Name, GameDataMng.UserInfo.Union.Level);

            _txtLeft.Text = string.Format("军团成员：{0}/{1}",
                GameDataMng.UserInfo.Union.MemberNum, GameDataMng.UserInfo.Union.MemberNumMax);

            _txtRight.Text = string.Format("军团贡献：{0}",
                GameDataMng.UserInfo.Union.UnionMember.BuyPoint);

            _txtCenter.gameObject.SetActive(false);

            _rankBtn.gameObject.SetActive(true);
            _rankBtn.Text = string.Format("排名：{0}", GameDataMng.UserInfo.Union.Rank);
        }
        else
        {
            _topTitle.gameObject.SetActive(false);
            _txtLeft.gameObject.SetActive(false);
            _txtRight.gameObject.SetActive(false);
            _txtCenter.gameObject.SetActive(false);

            _rankBtn.gameObject.SetActive(true);
            _rankBtn.Text = "排名";
        }

        if (_backBtn != null)
            _backBtn.gameObject.SetActive(CurrentPanel.IsBackBtnActive);
        if (_helpbtn != null)
            _helpbtn.gameObject.SetActive(CurrentPanel.IsHelpBtnActive);
    }
}
