/*
 * Shows a paged list of unions that the player can browse or search by a name key. Start builds a
 * search bar, a page label with left and right arrows, and a scroll list, then loads page 0 with
 * an empty key. Each request goes through WebRequestHelper.UnionFind, and WebCallbackManaged
 * parses the reply into _unions, _curIndex and _maxIndex. The list then either fills at once or
 * starts a slide, and UnionItem's slide overrides call back into ResetItems and CheckBtnEnable.
 * Buttons are disabled before a request or slide and re-enabled afterwards from the page bounds.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

internal class UnionFindPage : UnionPageBase
{
    /// <summary>
    /// Page size used to turn the reply's totalUnion into a page count.
    /// </summary>
    private const int MaxLength = 5;

    private UIScrollEffectList _unionList;
    private SingleLineField _textField;
    private GameObject _emptyTipObj;
    private TexButton _searchBtn;
    private ImageButton _leftSearchBtn;
    private ImageButton _rightSearchBtn;

    /// <summary>
    /// _curIndex is the zero-based page the server reported and _maxIndex the page count from the
    /// last reply. Both stay 0 until the first reply arrives.
    /// </summary>
    private int _curIndex;
    private int _maxIndex;
    private int _freeNum;
    private SpriteText _pageIndex;
    /// <summary>
    /// The page most recently received. ResetItems() with no arguments copies it into the list
    /// items.
    /// </summary>
    private List<UnionInfo> _unions = new List<UnionInfo>();

    public override void BackCallback()
    {
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    public override bool isTopAll() { return false; }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionFind_Title);
        UnionPage.Inst.DestroyLeftBtn();

        // CreateUIs must run first, because RefreshCallback disables the buttons it creates and
        // the reply writes the page label it creates.
        CreateUIs(gameObject);
        RefreshCallback();
    }

    // ========================================================================

    private class MsgFormat
    {
        /// <summary>
        /// Shape of the UnionFind reply as read by GameDataMng.JsonToObject: result, totalUnion,
        /// the zero-based page Index, and the unions keyed by int.
        /// </summary>
        public string result;
        public int totalUnion;
        public int Index;
        public Dictionary<int, UnionInfo> UnionInfo = new Dictionary<int, UnionInfo>();
    }

    public string KeyStr { get { return _textField.ValidateText; } }

    public int CurIndex { get { return _curIndex; } }

    public float ScrollPos { get { return _unionList.ScrollPosition; } }

    // ========================================================================

    #region UI 创建

    private void CreateUIs(GameObject parent)
    {
        // The search bar's cell is resized to 640 wide while keeping the sprite's own height.
        Goblin gobj = Goblin.CreateSimple(parent.transform, new Vector3(0, 30 + 52.28186f, -200), "Union/bg_ser", null, GBE_Anchor.MiddleCenter);
        Rect rectSrc = gobj.GetCellSrcRect(0);
        gobj.SetCellSizeRect(new Rect(0, 0, 640, rectSrc.height), 0, GBE_Anchor.MiddleCenter);

        _textField = ComUICtrl.CreateComponent<SingleLineField>(gobj.transform, new Vector3(0, 0, -1));
        _textField.TipText = MLString.UnionCreate_TipText;
        _textField.MaxLength = 10;
        _textField.Width = 406f;

        _searchBtn = ComUICtrl.CreateTexButton(
                            gobj.gameObject, new Vector3(54.57748f, 0, -1), SerachCallback, MLString.ChaZhao,
                            "Union/button_ser", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterAndLine,
                            FontSize.None, 30, false);

        GameObject obj = ComUICtrl.CreateObj(parent, new Vector3(0, -7 - 56, -200), "BottomObj", false);

        _pageIndex = ComUICtrl.CreatText(obj, new Vector3(0, 0, -1), "Index", "1/1", Color.white, FontSize.MID,
            SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);
        _rightSearchBtn = ComUICtrl.CreateImageButton(obj, new Vector3(45 - 15, 0, -1), "CommonBg/jiantou", RightCallback);
        _leftSearchBtn = ComUICtrl.CreateImageButton(obj, new Vector3(-15 - 15, 0, -1), "CommonBg/jiantou", LeftCallback);
        // The left arrow reuses the right arrow's sprite, mirrored by a 180° turn about Y.
        _leftSearchBtn.transform.Rotate(0f, 180f, 0f);

        // The hole, the divider sprite and the scroll list share these two values so that all
        // three line up.
        const float CONST_LIST_Y = 76.04707f;
        const float CONST_LIST_OTHER_HEIGHT = -57.34f;

        ComUICtrl.DigSizeHole(parent, BG_Name, new Vector3(0, 0, -100), new Rect(0, 0, 640, 960), new Vector2(-100, CONST_LIST_Y),
            new Vector3(100, CONST_LIST_OTHER_HEIGHT), true, false, false, true, 1f);

        Goblin.CreateSimple(parent.transform, new Vector3(0, CONST_LIST_OTHER_HEIGHT, -101), "CommonBtnUI/bg_xian", null, GBE_Anchor.MiddleCenter);

        _unionList = CreateScrollEffectList<UIScrollEffectList>(CONST_LIST_Y, CONST_LIST_OTHER_HEIGHT, "UnionList", 405);
        _unionList.spacingAtEnds = false;

        // Every list slide disables the arrows and search when it starts and restores them by page
        // bounds when it ends.
        _unionList.MoveStartDelegate = BtnDisabled;
        _unionList.MoveEndDelegate = CheckBtnEnable;

        _emptyTipObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EmptyTip", false);
        ComUICtrl.CreatBlackBg(_emptyTipObj, new Vector3(0, 42.60529f, 0), 20, 10, 0.5f, true);
        ComUICtrl.CreatText(_emptyTipObj, new Vector3(0, 43.87471f, -1), "tip",
            MLString.UnionFind_EmptyTip, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterAndLine);
        _emptyTipObj.SetActive(false);
    }

    #endregion

    #region 回调方法

    /// <summary>
    /// Paging state and the page label are updated even when result is "Failure"; that case only
    /// adds a tip. The page count is ((totalUnion - 1) / 5) + 1 with C# integer division. So 12
    /// unions give 11/5 + 1 = 3 pages, 5 give 1, and 0 give -1/5 + 1 = 1, which makes the label
    /// read "1/1".
    /// </summary>
    private List<UnionInfo> WebCallbackManaged(LitJson.JsonData msg)
    {
        MsgFormat tempMsg = GameDataMng.JsonToObject<MsgFormat>(msg);

        _curIndex = tempMsg.Index;
        List<UnionInfo> tList = new List<UnionInfo>(tempMsg.UnionInfo.Values);
        _maxIndex = ((tempMsg.totalUnion - 1) / UnionFindPage.MaxLength) + 1;
        _pageIndex.Text = string.Format("{0}/{1}", _curIndex + 1, _maxIndex);

        if ("Failure".Equals(tempMsg.result))
        {
            ComUICtrl.CreatePopTip(MLString.UnionFind_Failure);
        }

        return tList;
    }

    public void ResetItems() { ResetItems(_unions); }

    /// <summary>
    /// Existing items are refilled, and a new one is added only when the list is shorter than
    /// unions. Surplus items are then removed at index i until the counts match; the same i is used
    /// because the list shrinks each time. For example, 5 items and 2 unions refill items 0 and 1,
    /// then remove at index 2 three times. An empty result shows the empty tip and restores the
    /// buttons here.
    /// </summary>
    private void ResetItems(List<UnionInfo> unions)
    {
        int i = 0;
        for (; i < unions.Count; ++i)
        {
            if (i >= _unionList.Count)
                _unionList.AddItem(ComUICtrl.CreateComponent<UnionItem>(null, Vector3.zero));

            UnionItem item = _unionList.GetItem(i) as UnionItem;
            item.FillUIs(unions[i]);
        }

        while (i < _unionList.Count)
            _unionList.RemoveItem(i, true);

        if (_unionList.Count == 0)
        {
            _emptyTipObj.SetActive(true);
            CheckBtnEnable();
        }
        else
            _emptyTipObj.SetActive(false);
    }

    #endregion

    #region 刷新内容

    /// <summary>
    /// Loads page 0 with no key and clears the search field, so later arrow taps page through the
    /// unfiltered list.
    /// </summary>
    private void RefreshCallback()
    {
        try
        {
            BtnDisabled();
            WebRequestHelper.UnionFind(string.Empty, 0, (msg) =>
            {
                _unions = WebCallbackManaged(msg);
                _textField.ValidateText = string.Empty;
                // With no items on screen, the new page is put in directly and slid in from the
                // right. Otherwise MoveToLeft starts, and UnionItem.ToLeftReset fills in the new
                // _unions.
                if (_unionList.Count == 0)
                {
                    ResetItems();
                    _unionList.MoveFromRight(0.1f, 0.5f);
                }
                else
                    _unionList.MoveToLeft(0.1f, 0);
            });
        }
        catch (JsonException e)
        {
            // If a JsonException reaches here, the error is logged and the buttons are restored so
            // the page does not stay locked.
            MyDebug.LogError(e.Message);
            CheckBtnEnable();
        }
    }

    /// <summary>
    /// A search needs a non-empty key and always starts at page 0.
    /// </summary>
    private void SerachCallback()
    {
        if (string.IsNullOrEmpty(_textField.ValidateText))
        {
            ComUICtrl.CreatePopTip(MLString.UnionFind_KeyEmpty);
            return;
        }

        try
        {
            BtnDisabled();
            WebRequestHelper.UnionFind(_textField.ValidateText, 0, msg =>
            {
                _unions = WebCallbackManaged(msg);
                if (_unionList.Count == 0)
                {
                    ResetItems();
                    _unionList.MoveFromRight(0.1f, 0.5f);
                }
                else
                {
                    _unionList.MoveToLeft(0.1f, 0);
                }
            });
        }
        catch (JsonException e)
        {
            MyDebug.LogError(e.Message);
            CheckBtnEnable();
        }
    }

    /// <summary>
    /// Requests the next page with whatever key is in the field now. The list then slides left, and
    /// UnionItem.ToLeftReset swaps in the new page.
    /// </summary>
    private void RightCallback()
    {
        BtnDisabled();
        try
        {
            WebRequestHelper.UnionFind(_textField.ValidateText, _curIndex + 1, msg =>
            {
                _unions = WebCallbackManaged(msg);
                _unionList.MoveToLeft(0.1f, 0);
            });
        }
        catch (JsonException e)
        {
            MyDebug.LogError(e.Message);
            CheckBtnEnable();
        }
    }

    /// <summary>
    /// Goes back one page with a rightward slide. Only the two arrows are disabled here.
    /// </summary>
    private void LeftCallback()
    {
        _leftSearchBtn.controlIsEnabled = _rightSearchBtn.controlIsEnabled = false;
        try
        {
            WebRequestHelper.UnionFind(_textField.ValidateText, _curIndex - 1, msg =>
            {
                _unions = WebCallbackManaged(msg);
                _unionList.MoveToRight(0.1f, 0);
            });
        }
        catch (JsonException e)
        {
            MyDebug.LogError(e.Message);
            CheckBtnEnable();
        }
    }

    private void BtnDisabled()
    {
        _rightSearchBtn.controlIsEnabled = _leftSearchBtn.controlIsEnabled = _searchBtn.controlIsEnabled = false;
    }

    /// <summary>
    /// Left is enabled only above page 0, and right only below the last page. For example,
    /// _curIndex 2 with _maxIndex 3 enables left and disables right, while a single page leaves
    /// both disabled. Search is re-enabled in every case.
    /// </summary>
    public void CheckBtnEnable()
    {
        if (_curIndex <= 0)
        {
            _leftSearchBtn.controlIsEnabled = false;
        }
        else
        {
            _leftSearchBtn.controlIsEnabled = true;
        }

        if (_curIndex >= _maxIndex - 1)
        {
            _rightSearchBtn.controlIsEnabled = false;
        }
        else
        {
            _rightSearchBtn.controlIsEnabled = true;
        }

        _searchBtn.controlIsEnabled = true;
    }

    #endregion
}
