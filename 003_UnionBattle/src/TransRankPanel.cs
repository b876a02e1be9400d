/*
 * Shows a two-tab union transport panel in a scroll list: the first tab lists reward items built
 * from the reward table's keys, and the second lists union rankings for a transport stage.
 * Choosing a tab runs SetTabState, which either refills the list at once with reward items, or
 * builds a fixed header entry at index 0 and then fetches rankings over the web. When that
 * response arrives, the rank callback refreshes both title texts, fills the header with the stage
 * name, this union's rank and three stage rewards, then rebuilds every entry after the header. Tab
 * and stage buttons are turned off while the list scrolls and back on when it stops.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

class TransRankPanel : UnionPageBase
{
    /// <summary>
    /// Values match tab order in _tabNames, so StartPanel cast to int indexes _tabBtns: Reward is
    /// tab 0, Rank is tab 1.
    /// </summary>
    public enum PanelType
    {
        Reward,
        Rank
    }

    private TexStateButton[] _tabBtns;

    string[] _tabNames = new string[]
    {
        MLString.UnionTransport_ZiZhong_Reward, 
        MLString.UnionTransport_Rank_Reward
    };

    private UIScrollEffectList _unionRankList;

    /// <summary>
    /// Starts at -1 so the first SetTabState call never matches it and always builds its tab.
    /// </summary>
    private int _tabIndex = -1;

    private float _z = -200;

    public PanelType StartPanel = PanelType.Rank;

    private SpriteText _geRenZiZhong;

    private SpriteText _junTuanZiZhong;

    private SpriteText _myRank;

    private SpriteText _reward1;

    private SpriteText _reward2;

    private SpriteText _reward3;
    
    private SpriteText _stageText;

    /// <summary>
    /// Read once when the panel object is built; CreateRankUIs and the stage arrow change it
    /// afterwards.
    /// </summary>
    private int _transStage = GameDataMng.UserInfo.Union.TransStage;

    /// <summary>
    /// Indexed by stage number, with slot 0 empty; RefreashRankFirstItem clamps the stage to 1..2
    /// so slot 0 is never shown.
    /// </summary>
    private string[] _stageNames = new string[]
    {
        string.Empty,
        MLString.UnionTransport_Rank_Primary, 
        MLString.UnionTransport_Rank_Senior
    };

    /// <summary>
    /// Stays null until the rank tab first builds its header, which is why the enable and disable
    /// helpers check it.
    /// </summary>
    private ImageButton _changStageBtn;
    
    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.YunLiang);
    }

    public override string HelpStr
    {
        get
        {
            return MLString.UnionTransport_RankHelp;
        }
    }

    public override void Start()
    {
        base.Start();

        var titleBg = Goblin.CreateSimple(transform,
            new Vector3(0, 85.5f, _z),
            "CommonBg/close_titleBg",
            null,
            GBE_Anchor.MiddleCenter);
        
        _geRenZiZhong = ComUICtrl.CreatText(titleBg.gameObject,
        	new Vector3(-64,0.3f,-1),
        	"GeRenZiZhong",
            string.Format(MLString.UnionTransport_ZiZhong_Individual, GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong),
        	Color.white,
        	FontSize.SML,
        	SpriteText.Anchor_Pos.Middle_Left,
        	SpriteText.Alignment_Type.Left,
        	100,
        	0,
        	true);
        
        _junTuanZiZhong = ComUICtrl.CreatText(titleBg.gameObject, 
            new Vector3(64, 0.3f, -1), 
            "JunTuanZiZhong",
            string.Format(MLString.UnionTransport_ZiZhong_Common, GameDataMng.UserInfo.Union.UnionZiZhong),
            Color.white, 
            FontSize.SML, 
            SpriteText.Anchor_Pos.Middle_Right, 
            SpriteText.Alignment_Type.Left, 
            100, 
            0,
            true);

        // Tabs sit 33.176 units apart from x = -49.945, so tab 0 is at -49.945 and tab 1 at about
        // -16.769.
        _tabBtns = new TexStateButton[_tabNames.Length];
        for (int i = 0; i < _tabNames.Length; i++)
        {
            // Copies the loop variable so each button's closure keeps its own index rather than
            // the final loop value.
            int temp = i;
            _tabBtns[i] = ComUICtrl.CreateTexStateButton(
                                gameObject,
                                new Vector3(-49.945f + 33.176f * i, 74f, _z),
                                "CommonBtnUI/Tab",
                                () => { SetTabState(temp); },
                                _tabNames[i],
                                FontSize.None,
                                100,
                                0f);
        }

        ComUICtrl.CreatText(gameObject,
            new Vector3(60f, 74f, _z),
            "ShuaXinTip",
            ComUICtrl.ColorTransform(255, 216, 36) + MLString.UnionTransport_Rank_Time,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Right,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);

        Goblin.CreateSimple(transform, new Vector3(0, 66.58987f, _z), "CommonBtnUI/bg_xian", null, GBE_Anchor.MiddleCenter);
		
        _unionRankList = CreateScrollEffectList<UIScrollEffectList>(
                             67f, BG_Botton_Y / UIManager.ScreenPos2LocalPos,
                             "UnionList", 405, true, 1.2f);
		
        _unionRankList.snap = true;
        _unionRankList.minSnapDuration = 0.5f;
		
        // Buttons are locked while the list moves, so a new tab or stage cannot rebuild the list
        // in the middle of a scroll.
        _unionRankList.MoveStartDelegate = BtnDisabled;
        _unionRankList.MoveEndDelegate = CheckBtnEnable;
		
        // Must come last: the callback runs SetTabState, which needs _unionRankList and the title
        // texts built above.
        _tabBtns[(int)StartPanel].ButtonCallBack();
    }

    private void SetTabState(int tabIndex)
    {
        // Tapping the tab already shown does nothing, so the list is not rebuilt and no request is
        // repeated.
        if (_tabIndex == tabIndex) return;
        _tabIndex = tabIndex;
        foreach (var tabBtn in _tabBtns)
        {
            // Every tab gets state 1, then only the chosen one gets state 2.
            tabBtn.SetButtonState(1);
        }
        _tabBtns[tabIndex].SetButtonState(2);
        if (tabIndex == 0)
        {
            GetZiZhongInfo();
            return;
        }
        // createNew is true here because the reward tab may have left reward items in the list,
        // and the rank view needs its header rebuilt at index 0.
        GetStageInfo(_transStage, true);
    }

    void GetZiZhongInfo()
    {
        ResetZiZhongItems();
    }

    /// <summary>
    /// Reuses the entries already in the list and adds or removes only as many as the key count
    /// needs. With 5 keys: a list of 3 gains 2 new items, and a list of 7 loses its entries at
    /// index 5 twice.
    /// </summary>
    private void ResetZiZhongItems()
    {
        // Clears the list first, so the loop below nearly always adds a fresh item for every key.
        _unionRankList.ClearList(true);
        int i;
        var temp = new List<int>(GameDataMng.GameInfo.YunLiang.ZiZhongReward.Keys);
        for (i = 0; i < temp.Count; i++)
        {
            if (i >= _unionRankList.Count)
            {
                var item = ComUICtrl.CreateComponent<TransRewardItem>(null);
                _unionRankList.AddItem(item);
            }
            var item1 = _unionRankList.GetItem(i) as TransRewardItem;
            if (item1 != null)
            {
                var rank = temp[i];
                item1.FillUIs(rank, GameDataMng.GameInfo.YunLiang.ZiZhongReward[rank]);
            }
        }
        // i is not increased, because each removal moves the next entry down to index i.
        while (i < _unionRankList.Count)
        {
            _unionRankList.RemoveItem(i, true, true);
        }
    }

    /// <summary>
    /// Entries that are not reward items, such as rank rows or the rank header, fail the cast and
    /// are skipped.
    /// </summary>
    public void SetRewardState()
    {
        for (int i = 0; i < _unionRankList.Count; i++)
        {
            var item = _unionRankList.GetItem(i) as TransRewardItem;
            if (item != null)
            {
                item.SetState();
            }
        }
    }

    /// <summary>
    /// Builds the single header entry that stays at list index 0 for the rank tab. ResetRankItems
    /// keeps it and replaces only the rows after it.
    /// </summary>
    private void CreateRankUIs()
    {
        _unionRankList.ClearList(true);
        // Reloads the stage from user data; GetStageInfo overwrites this at once with the stage it
        // was asked for.
        _transStage = GameDataMng.UserInfo.Union.TransStage;
        
        UIListItemContainer commonInfo = ComUICtrl.CreateComponent<UIListItemContainer>(null);

        float height = -28;

        Goblin backGround = Goblin.CreateSimple(
            commonInfo.transform,
            new Vector3(0, 62.5f + height, 0),
            "CommonBg/tiaotiao_bg",
            null,
            GBE_Anchor.MiddleCenter);

        _stageText = ComUICtrl.CreatText(
            backGround.gameObject,
            new Vector3(0, 0, -1),
            "GroupText",
            string.Empty,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);

        _changStageBtn = ComUICtrl.CreateImageButton(
            backGround.gameObject,
            new Vector3(58.5f, 0, -1),
            "TiaoZhan/jiantou",
            ChangeStageCallback,
            string.Empty,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center,
            100, 1.0f);

        Goblin icon = Goblin.CreateSimple(commonInfo.transform,
            new Vector3(0, 0, -1),
            "Cards/yuji",
            new Rect(0, 0, 256, 190),
            GBE_Anchor.TopCenter);

        icon.transform.localPosition = new Vector3(-36, 28f + height, -1);

        Goblin.CreateSimple(commonInfo.transform, new Vector3(0, 28f + height, -2), "CommonBtnUI/bg_xian", null, GBE_Anchor.MiddleCenter);
		
        _myRank = ComUICtrl.CreatText(
            commonInfo.gameObject,
            new Vector3(32f, 53.5f + height, 0),
            "MyRank",
            string.Empty,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);
		
        Goblin textBg = Goblin.CreateSimple(commonInfo.transform, gbd_comm.TextBackRight, new Rect(0, 0, 400, 100), "TextBg", GBE_Anchor.MiddleCenter);
        textBg.transform.localPosition = new Vector3(25, 38.8f + height, 0);
        textBg.SetCellColor(new Color(1, 1, 1, 0.235f), 0, 0);
		
        GameObject textObj = ComUICtrl.CreateObj(textBg.gameObject,new Vector3(6,0,0),"TextObj",false);
		
        float offsetY = 6;
		
        SpriteText rankText1 = ComUICtrl.CreatText(textObj,
            new Vector3(0,offsetY,-1),
            "Rank1",
            MLString.UnionTransport_Rank_Reward1,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);
        
        // Tracks the widest of the three rank labels so the reward column can start just past the
        // longest one.
        float maxWidth = rankText1.boundary.x;
		
        SpriteText rankText2 = ComUICtrl.CreatText(textObj,
            new Vector3(0,0,-1),
            "Rank2",
            MLString.UnionTransport_Rank_Reward2,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);

        if (maxWidth < rankText2.boundary.x) maxWidth = rankText2.boundary.x;
        
        SpriteText rankText3 = ComUICtrl.CreatText(textObj,
            new Vector3(0,-offsetY,-1),
            "Rank3",
            MLString.UnionTransport_Rank_Reward3,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);
        
        if (maxWidth < rankText3.boundary.x) maxWidth = rankText3.boundary.x;
		
        // Reward texts start 2 units after the widest label, e.g. label widths 20, 24 and 22 give
        // offsetX = 26.
        float offsetX = maxWidth + 2;

        _reward1 = ComUICtrl.CreatText(textObj,
            new Vector3(offsetX,offsetY,-1),
            "Reward1",
            string.Format(MLString.UnionTransport_Rank_RewardFormat, 0),
            new Color(255 / 255f, 189 / 255f, 46 / 255f),
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);

        // maxWidth now holds the width of the whole label-plus-reward block, not just the labels.
        maxWidth = offsetX + _reward1.boundary.x;

        _reward2 = ComUICtrl.CreatText(textObj,
            new Vector3(offsetX,0,-1),
            "Reward2",
            string.Format(MLString.UnionTransport_Rank_RewardFormat, 0),
            new Color(255 / 255f, 189 / 255f, 46 / 255f),
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);

        if (maxWidth < offsetX + _reward2.boundary.x) maxWidth = offsetX + _reward2.boundary.x;

        _reward3 = ComUICtrl.CreatText(textObj,
            new Vector3(offsetX,-offsetY,-1),
            "Reward3",
            string.Format(MLString.UnionTransport_Rank_RewardFormat, 0),
            new Color(255 / 255f, 189 / 255f, 46 / 255f),
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);

        if (maxWidth < offsetX + _reward3.boundary.x) maxWidth = offsetX + _reward3.boundary.x;

        // Shifts the block left by half its width to centre it; with offsetX 26 and reward widths
        // 10, 12 and 8, maxWidth is 38 and the shift is 19.
        textObj.transform.localPosition -= new Vector3(maxWidth / 2, 0);
		
        _unionRankList.AddItem(commonInfo.gameObject);
    }

    /// <summary>
    /// Fills the header built by CreateRankUIs, so CreateRankUIs must have run before this is
    /// called.
    /// </summary>
    private void RefreashRankFirstItem(string myRank)
    {
        _stageText.Text = _stageNames[Mathf.Clamp(_transStage, 1, 2)];
        _myRank.Text = ComUICtrl.ColorTransform(171, 234, 255) + string.Format(MLString.UnionTransport_Rank_Current,myRank);
        // A missing stage in StageReward, or a missing rank 1, 2 or 3 inside it, throws
        // KeyNotFoundException. The catch then shows 0 for all three rewards.
        try
        {
            var temp = GameDataMng.GameInfo.YunLiang.StageReward[_transStage];

            _reward1.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, temp[1]);
            _reward2.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, temp[2]);
            _reward3.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, temp[3]);
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {
            _reward1.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, 0);
            _reward2.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, 0);
            _reward3.Text = string.Format(MLString.UnionTransport_Rank_RewardFormat, 0);
        }
    }

    void ChangeStageCallback()
    {
        // Toggles between stages 1 and 2; any other value, including 0, becomes 1.
        _transStage = _transStage == 1 ? 2 : 1;
        GetStageInfo(_transStage);
    }

    void GetStageInfo(int transStage, bool createNew = false)
    {
        if (createNew)
        {
            CreateRankUIs();
        }
        // Sets the rank tab as current, so a later tap on the rank tab is ignored by SetTabState.
        _tabIndex = 1;
        WebRequestHelper.UnionTransGetRank(msg =>
        {
            // Runs only when the response arrives, so both title figures show values current at
            // that moment.
            RefreshZiZhongInfo();
            var unions = GameDataMng.JsonToObject<Dictionary<int, UnionTransRankInfo>>(msg);
            // Stays at the NOTHING text when this user's union ID is not among the returned
            // entries.
            var myRank = MLString.NOTHING;
            foreach (var pair in unions)
            {
                var union = pair.Value;
                if (union.ID == GameDataMng.UserInfo.Union.ID)
                {
                    myRank = union.Rank.ToString();
                }
            }
            RefreashRankFirstItem(myRank);
            // Rows follow the order in which the dictionary yields its values; no sort is done
            // here.
            ResetRankItems(new List<UnionTransRankInfo>(unions.Values));
        }, _transStage = transStage);
    }

    /// <summary>
    /// Keeps index 0, the header, removes every row after it, then adds one rank item for each
    /// union, at list index i + 1.
    /// </summary>
    private void ResetRankItems(List<UnionTransRankInfo> unions)
    {
        // Removes rows from index 1 until only the header remains.
        while (1 < _unionRankList.Count)
        {
            _unionRankList.RemoveItem(1, true, true);
        }
        int i = 0;
        for (; i < unions.Count; i++)
        {
            if (i + 1 >= _unionRankList.Count)
            {
                var item = ComUICtrl.CreateComponent<TransUnionRankItem>(null);
                _unionRankList.AddItem(item);
            }
            var item1 = _unionRankList.GetItem(i + 1) as TransUnionRankItem;
            if (item1 != null)
            {
                item1.FillUIs(unions[i]);
            }
        }
        while (i + 1 < _unionRankList.Count)
        {
            _unionRankList.RemoveItem(i, true, true);
        }
    }

    void BtnDisabled()
    {
        foreach (var unused in _tabBtns)
        {
            unused.controlIsEnabled = false;
        }
        if (_changStageBtn != null)
        {
            _changStageBtn.controlIsEnabled = false;
        }
    }

    void CheckBtnEnable()
    {
        foreach (var unused in _tabBtns)
        {
            unused.controlIsEnabled = true;
        }
        if (_changStageBtn != null)
        {
            _changStageBtn.controlIsEnabled = true;
        }
    }

	public void RefreshZiZhongInfo()
	{
		_geRenZiZhong.Text = string.Format(MLString.UnionTransport_ZiZhong_Individual,GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong);
        _junTuanZiZhong.Text = string.Format(MLString.UnionTransport_ZiZhong_Common, GameDataMng.UserInfo.Union.UnionZiZhong);
	}
}
