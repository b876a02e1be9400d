/*
 * Shows pending union applications five to a page in an animated scroll list, with arrow buttons
 * to page through them and a header with the member count. Start builds the header, the list and
 * the arrows, then fills the current page through ResetItems. Arrows and item buttons are switched
 * off while the list moves and back on in CheckBtnEnable when the move ends. Each item reports
 * back through RemoveItem, which drops the applicant, clamps the page index and either animates
 * the list or returns to the home panel.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class UnionApplyPage : UnionPageBase
{
    SpriteText _chengYuan;
    ImageButton _rightSearchBtn;
    ImageButton _leftSearchBtn;
    SpriteText _pageIndex;

    int _capacity = 5;
    int _curIndex = 0;
    /// <summary>
    /// Replaced by SetData. The default instance has a null PlayerInfo, so a set with a dictionary
    /// must be supplied before Start, because ResetItems, MaxIndex and RemoveItem all read it.
    /// </summary>
    UnionApplyItemSet _applyItemSet = new UnionApplyItemSet();
    UIScrollEffectList _applymemberList;
    public override bool IsHelpBtnActive
    {
        get
        {
            return false;
        }
    }

    public override void Start()
    {
        base.Start();

        Goblin tiaobg = Goblin.CreateSimple(transform, new Vector3(0, 83, -201), "CommonBg/tiaotiao_bg");
        _chengYuan = ComUICtrl.CreatText(tiaobg.gameObject, new Vector3(-60, 0, -1), "tip", string.Format(MLString.UnionInfo_Member2, GameDataMng.UserInfo.Union.MemberNum, GameDataMng.UserInfo.Union.MemberNumMax), Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(tiaobg.gameObject, new Vector3(11.62467f, 0, -1), "tip", MLString.UnionAdmit_Tip, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        var _listHeight = -57.34f;
        _applymemberList = CreateScrollEffectList<UIScrollEffectList>(75.86508f, _listHeight, "MemberList", 405f, true);
        // Controls are off from the start of a list move to its end, so no page change or removal
        // is accepted in the middle of an animation.
        _applymemberList.MoveEndDelegate = CheckBtnEnable;
        _applymemberList.MoveStartDelegate = BtnDisabled;
        _applymemberList.minSnapDuration = 0.5f;
        ArrowUI();
        ResetItems();
        _applymemberList.MoveFromRight(0.1f, 0.5f);
    }

    /// <summary>
    /// Page count, never below one. With 12 applicants it is 11/5+1 = 3. With an empty dictionary
    /// it is (-1)/5+1 = 1, because integer division truncates toward zero.
    /// </summary>
    int MaxIndex
    {
        get
        {
            return (_applyItemSet.PlayerInfo.Count - 1) / _capacity + 1;
        }
    }

    void ArrowUI()
    {
        var indexTxtHeight = -63;
        var arrowHeight = -57.34f;

        GameObject bottomObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -200), "BottomObj", false);


        Goblin.CreateSimple(bottomObj.transform, new Vector3(0, arrowHeight, -1), "CommonBtnUI/bg_xian");

        // UI深度在底图上，所以把开扣部分放在上一层
        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -100), new Rect(0, 0, 640, 960),
                              new Vector2(-100, -300), new Vector2(100, arrowHeight), true);

        _pageIndex = ComUICtrl.CreatText(bottomObj, new Vector3(0, indexTxtHeight, -1), "Index", "1/1"
,                      Color.white, FontSize.MID);

        _rightSearchBtn = ComUICtrl.CreateImageButton(bottomObj, new Vector3(30, indexTxtHeight, -1), "CommonBg/jiantou", RightCallback);
        _leftSearchBtn = ComUICtrl.CreateImageButton(bottomObj, new Vector3(-30, indexTxtHeight, -1), "CommonBg/jiantou", LeftCallback);
        // Flipped around Y so the shared arrow image points the other way.
        _leftSearchBtn.transform.Rotate(0, 180, 0);
        CheckBtnEnable();
    }

    void RightCallback()
    {
        BtnDisabled();
        // The right arrow is only enabled while _curIndex + 1 < MaxIndex, so this increment stays
        // in range.
        _curIndex++;
        _applymemberList.MoveToLeft(0.1f);
    }

    void LeftCallback()
    {
        BtnDisabled();
        _curIndex--;
        _applymemberList.MoveToRight(0.1f);
    }

    void BtnDisabled()
    {
        _leftSearchBtn.controlIsEnabled = _rightSearchBtn.controlIsEnabled = false;
        for (int i = 0; i < _applymemberList.Count; i++)
        {
            UnionApplyShowItem item = _applymemberList.GetItem(i) as UnionApplyShowItem;
            if (item != null)
            {
                item.BtnEnabled(false);
            }
        }
    }

    public void CheckBtnEnable()
    {
        // With MaxIndex 3, page 0 enables only the right arrow, page 1 enables both and page 2
        // enables only the left.
        _leftSearchBtn.controlIsEnabled = _curIndex > 0;
        _rightSearchBtn.controlIsEnabled = _curIndex + 1 < MaxIndex;

        for (int i = 0; i < _applymemberList.Count; i++)
        {
            UnionApplyShowItem item = _applymemberList.GetItem(i) as UnionApplyShowItem;
            if (item != null)
            {
                item.BtnEnabled(true);
            }
        }
    }

    public void SetData(UnionApplyItemSet data)
    {
        _applyItemSet = data;
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    void RemoveItem(UnionApplyShowItem showItem)
    {
        BtnDisabled();
        // The header is rebuilt from the user's union data before the applicant is dropped.
        _chengYuan.Text = string.Format(MLString.UnionInfo_Member2, GameDataMng.UserInfo.Union.MemberNum, GameDataMng.UserInfo.Union.MemberNumMax);
        _applyItemSet.PlayerInfo.Remove(showItem.ApplyInfo.ID);

        if (_applyItemSet.PlayerInfo.Count == 0)
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Home);
        }
        else
        {
            // Handles an emptied last page. With 6 applicants the user can be on page index 1;
            // removing one leaves 5, MaxIndex becomes 1, and the index falls to 0.
            _curIndex = Mathf.Clamp(_curIndex, 0, MaxIndex - 1);
            _applymemberList.MoveToLeft(0.1f);
        }
    }

    public void ResetItems()
    {
        // The dictionary values are copied into a list so the page can be sliced by position.
        ResetItems(new List<UnionApplyItemSet.UnionApplyInfo>(_applyItemSet.PlayerInfo.Values), _curIndex);
    }

    private void ResetItems(List<UnionApplyItemSet.UnionApplyInfo> applyMembers, int index)
    {
        int showCount = 0;
        // Starts at the page's first applicant, so index 1 starts at entry 5. Existing list items
        // are reused, and new ones are created only when the list is shorter than the page.
        for (int i = index * _capacity; i < applyMembers.Count; i++)
        {
            if (showCount >= _applymemberList.Count)
            {
                UnionApplyShowItem item = ComUICtrl.CreateComponent<UnionApplyShowItem>(null, Vector3.zero);
                item.Callback = RemoveItem;
                _applymemberList.AddItem(item);
            }
            UnionApplyShowItem ui = _applymemberList.GetItem(showCount) as UnionApplyShowItem;
            if (ui != null)
            {
                ui.FillUIs(applyMembers[i]);
            }

            showCount++;
            if (showCount >= _capacity)
            {
                break;
            }
        }

        // Trims items left over from a fuller page. Removing at the same position works because
        // each removal shrinks Count. With 7 applicants on page index 1, only 2 items stay filled.
        while (showCount < _applymemberList.Count)
        {
            _applymemberList.RemoveItem(showCount, true);
        }

        _pageIndex.Text = string.Format("{0}/{1}", _curIndex + 1, MaxIndex);
    }
}
/// <summary>
/// Application data passed to the page through SetData. PlayerInfo is keyed by applicant ID,
/// matching the removal by ApplyInfo.ID in RemoveItem.
/// </summary>
public class UnionApplyItemSet
{
    public string result;
    public int Rank;
    public Dictionary<int, UnionApplyInfo> PlayerInfo;
    public class UnionApplyInfo
    {
        public int ID;
        public string NickName;
        public int Level;
        public int MainCard;
        public int ArenaRank;
        public int Soul;
        public int Vip;
    }
}
