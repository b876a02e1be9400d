/*
 * Shows the union's members in pages of capacity rows, with arrow buttons. Start builds the tip,
 * list and arrows, then requests the members; fillUIs sorts them with comparer and fills the
 * current page. The arrows change curIndex and slide the list out; the rows' reset overrides then
 * call ResetItems to refill for that page. The list's move-end callback re-enables the arrows
 * through CheckBtnEnable. Members replaces the data after a banish and restarts from page 0.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

class UnionMemberPage : UnionPageBase
{
    #region UI
    protected ImageButton rightSearchBtn;
    protected ImageButton leftSearchBtn;
    /// <summary>
    /// Zero-based page shown; changed only by the arrows and the Members setter.
    /// </summary>
    protected int curIndex;

    private UIScrollEffectList memberList;
    protected SpriteText pageIndex;

    protected List<UnionMember> members = new List<UnionMember>();
    #endregion

    #region IFirstPartInterface
    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }
    #endregion

    #region IActive
    public override bool IsHelpBtnActive
    {
        get
        {
            return false;
        }
    }
    #endregion

    /// <summary>
    /// Rows per page; subclasses may override it.
    /// </summary>
    protected virtual int capacity
    {
        get
        {
            return 10;
        }
    }

    /// <summary>
    /// Page count, at least 1, since integer division truncates toward zero: 0 members give
    /// (-1)/10+1 = 1, 10 give 1, 11 give 2.
    /// </summary>
    protected int maxIndex
    {
        get
        {
            return (members.Count - 1) / capacity + 1;
        }
    }


    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionMemberList);

        // UIs are built before the request so memberList exists when fillUIs runs.
        createUIs();
        WebRequestHelper.UnionShowMember(fillUIs);
       
    }

    public List<UnionMember> Members
    {
        set
        {
            // Rows are not refilled here; the list slides out left and the items' ToLeftReset
            // calls ResetItems for page 0.
            curIndex = 0;
            members = value;
            this.members.Sort(this.comparer);

            memberList.MoveToLeft(0.1f, 0);
        }
    }

    private void createUIs()
    {
        // 说明
        Goblin goblin = Goblin.CreateSimple(transform, new Vector3(0f, 82.06754f, -200f), "CommonBg/tiaotiao_bg", anchor: GBE_Anchor.TopCenter);
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0, 0, -1), "tips", ComUICtrl.ColorTransform(255, 225, 40) + MLString.UnionAppoint_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 120, 0, true);

        float y = -57.34f;
        // 帮派列表
        memberList = this.CreateScrollEffectList<UIScrollEffectList>(75.86508f, y, "MemberList", 405f, true, 1.2f);
        // Arrows stay disabled from a move's start to its end, then CheckBtnEnable sets them by
        // page.
        memberList.MoveEndDelegate = CheckBtnEnable;
        memberList.MoveStartDelegate = btnDisabled;

        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0f, -100f), new Rect(0, 0, 640, 960), new Vector2(-100f, -300f), new Vector3(100, y), true, false, false, true, 1.0f);

        float fTextY = -63;
        // 底部东东
        GameObject bottomObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -200f), "BottomObj",false);
        Goblin.CreateSimple(bottomObj.transform, new Vector3(0f, y, -1f), "CommonBtnUI/bg_xian", anchor: GBE_Anchor.TopCenter);
        pageIndex = ComUICtrl.CreatText(bottomObj, new Vector3(0, fTextY, -1), "Index", "1/1", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        // 右搜索按钮
        rightSearchBtn = ComUICtrl.CreateImageButton(bottomObj, new Vector3(30, fTextY, -1), "CommonBg/jiantou", rightCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.0f);

        // 左搜索按钮
        leftSearchBtn = ComUICtrl.CreateImageButton(bottomObj, new Vector3(-30, fTextY, -1), "CommonBg/jiantou", leftCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1.0f);
        // The same arrow image is mirrored about y to point left.
        leftSearchBtn.transform.Rotate(0, 180, 0);

        // Both arrows start disabled until the first move ends.
        btnDisabled();
    }

    void fillUIs(JsonData msg)
    {
        // Only the values of the int-keyed PlayerInfo dictionary are kept, in no set order until
        // sorted.
        members = new List<UnionMember>(GameDataMng.JsonToObject<Dictionary<int, UnionMember>>(msg["PlayerInfo"]).Values);
        members.Sort(this.comparer);
        resetItems(members, curIndex);
        memberList.MoveFromRight(0.1f, 0.5f);
    }

    public void ResetItems()
    {
        resetItems(members, curIndex);
    }

    void resetItems(List<UnionMember> members, int index)
    {
        // cut counts rows filled on this page and is also the row's position in memberList.
        int cut = 0;
        // Starts at the page's first member. Example: index 2 with 23 members fills members 20 to
        // 22, three rows.
        for (int i = index * capacity; i < members.Count; i++)
        {
            // Rows are created only when the list has too few and reused otherwise.
            if (cut >= memberList.Count)
            {
                UnionMemberItem item = ComUICtrl.CreateComponent<UnionMemberItem>(null, Vector3.zero);
                memberList.AddItem(item);
            }

            UnionMemberItem localItem = memberList.GetItem(cut) as UnionMemberItem;

            localItem.FillUIs(members[i]);

            cut++;
            if (cut >= capacity)
            {
                break;
            }
        }

        // Removing at cut each time works because the list shrinks until its count equals cut.
        while (cut < memberList.Count)
        {
            memberList.RemoveItem(cut, true);
        }

        // The label uses curIndex and the members field, not the arguments, so Resetmembers still
        // shows the current page number.
        pageIndex.Text = String.Format("{0}/{1}", curIndex + 1, maxIndex);
    }

    /// <summary>
    /// Order: the viewer's row first, then PLevel ascending, then PeriodPoint descending, then
    /// UnionScore descending; full ties give 0. Example: levels 2 and 3 give 2-3 = -1, so the level
    /// 2 row comes first.
    /// </summary>
    int comparer(UnionMember member_1, UnionMember member_2)
    {
        if ((GameDataMng.UserInfo.ID == member_1.ID) && (GameDataMng.UserInfo.ID != member_2.ID))
        {
            return -1;
        }
        if ((GameDataMng.UserInfo.ID != member_1.ID) && (GameDataMng.UserInfo.ID == member_2.ID))
        {
            return 1;
        }

        if (member_1.PLevel != member_2.PLevel)
        {
            return member_1.PLevel - member_2.PLevel;
        }

        if (member_1.PeriodPoint != member_2.PeriodPoint)
        {
            // The reversed difference sorts higher points first: 80 against 50 gives -30.
            return -member_1.PeriodPoint + member_2.PeriodPoint;
        }

        return -member_1.UnionScore + member_2.UnionScore;
    }

    public void Resetmembers(List<UnionMember> members)
    {
        resetItems(members, 0);
    }

    #region 按钮回调
    void rightCallback()
    {
        btnDisabled();
        // curIndex changes at once; the rows refill later, in the items' reset, for this new page.
        curIndex++;
        memberList.MoveToLeft(0.1f, 0);
    }

    void leftCallback()
    {
        btnDisabled();
        curIndex--;
        memberList.MoveToRight(0.1f, 0);
    }

    void btnDisabled()
    {
        leftSearchBtn.controlIsEnabled = rightSearchBtn.controlIsEnabled = false;
    }

    public void CheckBtnEnable()
    {
        // Right is enabled only while a later page exists: with 2 pages, curIndex 0 enables right
        // only and curIndex 1 enables left only.
        leftSearchBtn.controlIsEnabled = curIndex > 0;
        rightSearchBtn.controlIsEnabled = curIndex + 1 < maxIndex;
    }
    #endregion
}
