/*
 * Shows the union leaderboard with switchable all-time and today rankings, each row drawn by
 * UnionRankShowItem. Start builds the header and tab bar. Then getServerData requests the "All"
 * ranking, renders it, and only after that requests the "Today" ranking into a second list. The
 * two type tabs set _mTodayRank and render again through addItem, which picks the list and numbers
 * rows by position. Rows are built with text first; Update calls delayInit on active rows each
 * frame, so each row's card is set up once, when first shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// 军团排行榜接口
public class UnionRankItem
{    
    public int ID;           //军团唯一ID
    public int CreateUID;    //军团创建者ID
    public string CreateNickName;   //军团创建者昵称
    public int CreateMainCard;   //军团创建者主卡
    public string Name; //军团名称
    public int Level;   //军团等级
    public int AllScore;   //总贡献
    public int TodayScore;  //今日贡献    
}

/// <summary>
/// Deserialized reply of GetUnionRank. Entries are keyed by an int, and only the values are used.
/// </summary>
public class UnionRank
{
    public Dictionary<int, UnionRankItem> Rank;
    public int ReflushTime;
}

// 军团排行UI
class UnionRankPage : UnionPageBase
{
    /// <summary>
    /// Panel that BackCallback returns to; defaults to Home.
    /// </summary>
    public UnionPanel FromPanel = UnionPanel.Home;

    UIScrollList _unionList;      //滚动框对象

    /// <summary>
    /// Read once when the page object is constructed. It needs GameDataMng.UserInfo.Union to exist
    /// by then and does not follow later changes.
    /// </summary>
    int _unionID = GameDataMng.UserInfo.Union.ID;    //军团唯一ID

    List<UnionRankItem> _ranks = new List<UnionRankItem>();
    List<UnionRankItem> _mTodayRanks = new List<UnionRankItem>();
    List<TexStateButton> _mRankTypeBtn = new List<TexStateButton>();
    int _prePage = 25;     // 每页显示多少军团
    int _nowPage = 1;       // 当前页数
    bool _mTodayRank = false;

    Goblin TabBg;
    /// <summary>
    /// Tab n sits at _tabStartX + (n - 1) * _tabDisX, so the second tab is at -49.945 + 33.176 =
    /// -16.769.
    /// </summary>
    float _tabStartX = -49.945f;
    float _tabDisX = 33.176f;

    List<TexStateButton> _tabBtn = new List<TexStateButton>();



    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(FromPanel);
    }

    public override string HelpStr
    {
        get
        {
            return MLString.UnionHelp_Rank;
        }
    }

    public override void Start()
    {
        base.Start();

        UnionPage.Inst.SetTitle(MLString.UnionRank);

        // 大的背景板
        Goblin area = Goblin.CreateSimple(transform, new Vector3(0, 71.4663f, -201), "CommonBg/tiaotiao_bg");

        //显示军团排名信息
        ComUICtrl.CreatText(area.gameObject, new Vector3(-63, 0, -1), "tip", string.Format(MLString.UnionRank_Mine, GameDataMng.UserInfo.Union.Rank),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(area.gameObject, new Vector3(63, 0, -1), "tip", MLString.UnionRank_Tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

        //显示排行榜下方tab
        createRankTypeTab();

        // 军团列表
        _unionList = CreateScrollList(66.1833f, -480f / UIManager.ScreenPos2LocalPos + 33, "UnionList", 135, true, 1.2f);

        getServerData();
    }

    private void CreateRankBtn_List()
    {
        // Four tabs numbered 1 to 4, with tab 1 starting selected.
        _tabBtn.Add(CreateRankBtn(1));
        _tabBtn.Add(CreateRankBtn(2));
        _tabBtn.Add(CreateRankBtn(3));
        _tabBtn.Add(CreateRankBtn(4));

        SetTabState(1);
    }

    private TexStateButton CreateRankBtn(int iType)
    {
        // Clicking marks the tab selected and redraws the list. The sprite name uses the
        // zero-based index, so tab 1 loads paihang_0.
        TexStateButton btn = ComUICtrl.CreateTexStateButton(TabBg.gameObject, new Vector3(_tabStartX + (iType - 1) * _tabDisX, 0, -1), "CommonBtnUI/Tab", delegate
        {
            SetTabState(iType);
            addItem(iType);
        }, "paihang_" + (iType - 1), FontSize.None, 100, 0);

        return btn;
    }

    private void SetTabState(int iType)
    {
        // The selected tab gets state 2 and all others state 1. iType is one-based, so 1 selects
        // index 0.
        for (int i = 0; i < _tabBtn.Count; ++i)
        {
            if (iType == i + 1)
            {
                _tabBtn[i].SetButtonState(2);
            }
            else
            {
                _tabBtn[i].SetButtonState(1);
            }
        }
    }
    private void createRankTypeTab()
    {
        GameObject area = ComUICtrl.CreateObj(gameObject, new Vector3(0, 83.8654f, -210), "RankTypeTab");


        GameObject tab = ComUICtrl.CreateObj(area.gameObject, Vector3.zero, "TabObj");

        FontSize fsType = FontSize.MID;
        // English labels use the smaller font.
        if (GameConfig.Language == LanguageType.EN)
        {
            fsType = FontSize.PETTY;
        }

        TexStateButton btnID1 = ComUICtrl.CreateTexStateButton(area, new Vector3(_tabStartX, 0, -1), "CommonBtnUI/Tab", delegate
        {
            // Switching rank type resets the lower tab to 1 and redraws from the newly chosen
            // list.
            SetRankTypeTabState(1);
            _mTodayRank = false;

            SetTabState(1);
            addItem(1);

        }, MLString.totalUnionRank, fsType, 100, 0);

        TexStateButton btnID2 = ComUICtrl.CreateTexStateButton(area, new Vector3(_tabStartX + _tabDisX, 0, -1), "CommonBtnUI/Tab", delegate
        {
            SetRankTypeTabState(2);

            // If the Today reply has not arrived yet, _mTodayRanks is empty and addItem leaves the
            // list as it is.
            _mTodayRank = true;
            SetTabState(1);
            addItem(1);

        }, MLString.todayUnionRank, fsType, 100, 0);

        _mRankTypeBtn.Add(btnID1);
        _mRankTypeBtn.Add(btnID2);
        SetRankTypeTabState(1);
    }

    private void SetRankTypeTabState(int iType)
    {
        for (int i = 0; i < _mRankTypeBtn.Count; ++i)
        {
            if (iType == i + 1)
            {
                _mRankTypeBtn[i].SetButtonState(2);
            }
            else
            {
                _mRankTypeBtn[i].SetButtonState(1);
            }
        }
    }

    void getServerData()
    {
        WebRequestHelper.GetUnionRank(msg =>
        {
            UnionRank unionRank = GameDataMng.JsonToObject<UnionRank>(msg);
            _ranks = new List<UnionRankItem>(unionRank.Rank.Values);
            // The Today request starts only after the All reply has been handled.
            addItem(1);

            GetTodayRankServerData();
        }, _unionID, "All");
    }

    void GetTodayRankServerData()
    {
        WebRequestHelper.GetUnionRank(msg =>
        {
            UnionRank unionRank = GameDataMng.JsonToObject<UnionRank>(msg);
            _mTodayRanks = new List<UnionRankItem>(unionRank.Rank.Values);

        }, _unionID, "Today");
    }

    void addItem(int index)
    {
        List<UnionRankItem> ls;
        if (_mTodayRank)
        {
            ls = _mTodayRanks;
        }
        else
        {
            ls = _ranks;
        }

        // An empty source returns before ClearList, so rows from the previous list stay visible.
        if (ls.Count < 1)
        {
            MyDebug.Log("rank empty!");
            return;
        }

        _unionList.ClearList(true);

        foreach (UnionRankItem rank in ls)
        {
            UnionRankShowItem uis = ComUICtrl.CreateComponent<UnionRankShowItem>(null, Vector3.zero);

            // Rank is the 1-based position in the server's order, so the third entry shows rank 3.
            uis.SetData(rank, ls.IndexOf(rank) + 1, _mTodayRank);
            _unionList.AddItem(uis);
        }
    }

    protected override void Update()
    {
        base.Update();

        if (_unionList == null)
        {
            return;
        }
        if (_unionList.Count < 1)
        {
            return;
        }


        // Checks every row each frame. delayInit does the card setup only on a row's first call.
        for (int i = 0; i < _unionList.Count; ++i)
        {
            UnionRankShowItem uis = _unionList.GetItem(i) as UnionRankShowItem;

            if (uis != null && uis.gameObject.activeSelf)
            {
                uis.delayInit();
            }
        }
    }
}

class UnionRankShowItem : UIListItemContainer
{
    int _rank;
    bool _mTodayRank;
    bool _mIsInit;
    SpriteText _name;
    SpriteText _marsh;
    SpriteText _level;
    SpriteText _score;
    CardCommon _cardBase;
    /// <summary>
    /// Starts as an empty item, so fields read before SetData give defaults rather than null.
    /// </summary>
    UnionRankItem _data = new UnionRankItem();

    protected float X1 = -30, X2 = 9.742464f, X3 = 54.86632f, YStart = 12f, YDis = 9, Y1 = 12.68964f, Y2 = 3.82756f, Y3 = -5.740616f, Z = -1f;

    /// <summary>
    /// Builds the colour tag from RGB 93, 254, 56 on each access.
    /// </summary>
    private string colorGreen { get { return ComUICtrl.ColorTransform(93, 254, 56); } }

    /// <summary>
    /// SetData must run before this, since rank, data and rank type are read here into fixed texts
    /// that are not refreshed later.
    /// </summary>
    public override void Start2()
    {
        base.Start2();
         _mIsInit = false;

        Goblin content = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");

        //卡牌
        _cardBase = ComUICtrl.CreateComponent<CardCommon>(content.transform, new Vector3(-50.56438f, 0.7987518f,-1));
        _cardBase.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);

        //排名
        ComUICtrl.CreatText(content.gameObject, new Vector3(-50.70309f, -13.71956f), "Rank", string.Format(MLString.RANK2, _rank), Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        // The top three ranks get an extra sprite named by the rank, for example comm/2.
        if(_rank<=3)
        {
            Goblin.CreateSimple(content.transform, new Vector3(-42.41682f, 13.28202f, Z - 1), "comm/" + _rank, null, GBE_Anchor.MiddleCenter).transform.localScale = new Vector3(0.769355f, 0.769355f, 1);
        }

        //军团名字        
        ComUICtrl.CreatText(content.gameObject, new Vector3(-26.80497f, Y1, Z), "Name", MLString.UnionRank_Name + _data.Name, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        //军团等级
        ComUICtrl.CreatText(content.gameObject, new Vector3(43.22422f, Y1, Z), "level", String.Format(MLString.DENG_JI3, _data.Level), Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        //军团长名字        
        ComUICtrl.CreatText(content.gameObject, new Vector3(X1, Y2, -1), "MarshalName", MLString.UnionRank_Chairman + colorGreen + _data.CreateNickName, Color.white, FontSize.BETWEEN,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // The today flag chooses which score line is shown.
        if (_mTodayRank)
        {
            //本日贡献
            ComUICtrl.CreatText(content.gameObject, new Vector3(X1, Y3, Z), "TodayPoint", MLString.UnionRank_TodayScore + colorGreen + _data.TodayScore.ToString(), Color.white,
                FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        }
        else
        {
            //总贡献
            ComUICtrl.CreatText(content.gameObject, new Vector3(X1, Y3, Z), "AllPoint", MLString.UnionRank_Score + colorGreen + _data.AllScore.ToString(), Color.white,
            FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        }
    }

    public void delayInit()
    {
        if (!_mIsInit)
        {
            _mIsInit = true;
            // The flag is set before the lookup. CreateMainCard is used as the key into
            // CardAllInfo.
            _cardBase.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[_data.CreateMainCard]), true);
        }
    }

    public void SetData(UnionRankItem d, int rank, bool todayRank)
    {
        _data = d;
        _rank = rank;
        _mTodayRank = todayRank;
    }
}
