/*
 * Runs the union appointment screen, which switches between two scrolling lists: post slots, and a
 * paged list of candidate members. Start builds both lists and requests the member list; fillUIs
 * parses the reply, fillPosts places members into matching slots, and the post list slides in.
 * When a slot's button is pressed, PostPartDisabled records selectedPost and slides the posts out.
 * The slot's ToLeftReset then calls MemberPartEnable, which filters and sorts candidates for that
 * post and shows them ten per page with arrow buttons. members, selectedPost and curIndex are
 * shared by both parts, and memberFilter reads selectedPost, so the member part opens only after a
 * post has been chosen.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

class UnionAppointPage : UnionPageBase
{
    /// <summary>
    /// Number of member rows shown on one page.
    /// </summary>
    const int capacity = 10;

    UIScrollEffectList memberList;
    GameObject emptyTipObj;

    GameObject moveObj;
    SpriteText pageIndex;

    ImageButton rightSearchBtn;
    ImageButton leftSearchBtn;

    //选择成员界面的选中成员
    UnionPostMemberItem selectedMember;
    public UnionPostMemberItem SelectedMember { get { return selectedMember; } }
    /// <summary>
    /// Zero-based page number of the member list.
    /// </summary>
    int curIndex;
    // 当前页码,成员及职位以当前页码为基准选择
    public int CurIndex { get { return curIndex; } }

    List<UnionMember> validateList = new List<UnionMember>();
    /// <summary>
    /// Page count with at least one page. For example, 25 candidates give (24)/10+1 = 3 pages, and
    /// 0 candidates give (-1)/10+1 = 1 because integer division truncates toward zero.
    /// </summary>
    int maxIndex { get { return (validateList.Count - 1) / capacity + 1; } }

    void createMemberUIs(GameObject parent)
    {
        const float y = -57.34f;
        const float pageY = -63f;
        memberList = this.CreateScrollEffectList<UIScrollEffectList>(75.86508f
            , y
            , "MemberList", 405
            , true
            , 1.2f
            );
        // The arrows are disabled while the list slides and re-checked when it stops, so the page
        // cannot change in the middle of a move.
        memberList.MoveStartDelegate = btnDisabled;
        memberList.MoveEndDelegate = CheckBtnEnable;
        // The member list, the empty tip and moveObj all start hidden; the post list is shown
        // first.
        memberList.gameObject.SetActive(false);

        emptyTipObj = ComUICtrl.CreateObj(parent, Vector3.zero, "EmptyTip");
        ComUICtrl.CreatBlackBg(emptyTipObj, new Vector3(0, 42.60529f, 0), 20, 10, 0.5f);
        ComUICtrl.CreatText(emptyTipObj
            , new Vector3(0, 43.87471f, -1)
            , "tip"
            , MLString.UnionAppoint_EmptyTip
            , Color.yellow
            , FontSize.SML
            , SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Middle
            );
        emptyTipObj.SetActive(false);

        // Groups the backdrop, divider, page label and arrows that appear only with the member
        // list. The negative z places it in front.
        moveObj = ComUICtrl.CreateObj(parent, new Vector3(0, 0, -200), "MoveObj");
        ComUICtrl.DigSizeHole(moveObj
            , BG_Name
            , Vector3.zero
            , new Rect(0, 0, 640, 960)
            , new Vector2(-100, -200)
            , new Vector2(100, y)
            , false, false, false
            , true
            , 0, BG_Black);

        Goblin.CreateSimple(moveObj.transform, new Vector3(0, y, -1), "CommonBtnUI/bg_xian");

        pageIndex = ComUICtrl.CreatText(moveObj, new Vector3(0, pageY, -1), "Index", "1/1", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        rightSearchBtn = ComUICtrl.CreateImageButton(moveObj, new Vector3(30, pageY, -1), 
            "CommonBg/jiantou", rightCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle);
        leftSearchBtn = ComUICtrl.CreateImageButton(moveObj, new Vector3(-30, pageY, -1), 
            "CommonBg/jiantou", leftCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle);

        // The left arrow reuses the right arrow's texture, mirrored by a 180-degree turn about Y.
        leftSearchBtn.transform.Rotate(0, 180, 0);
        moveObj.SetActive(false);
    }

    /// <summary>
    /// Fills up to capacity rows, starting at curIndex*capacity. Existing rows are reused and new
    /// ones are created only when the list is short. For example, 25 candidates on page 2 fill rows
    /// 0 to 4 from members 20 to 24, and any rows from 5 up are removed below.
    /// </summary>
    void resetMemberItems(List<UnionMember> members, int index)
    {
        int s1 = 0;
        for (int i = curIndex * capacity; i < members.Count; i++)
        {
            if (s1 >= memberList.Count)
            {
                UnionPostMemberItem item = ComUICtrl.CreateComponent<UnionPostMemberItem>(null, Vector3.zero);

                memberList.AddItem(item);
            }

            UnionPostMemberItem postItem = memberList.GetItem(s1) as UnionPostMemberItem;
            postItem.FillUIs(members[i]);

            s1++;

            if (s1 >= capacity)
            {
                break;
            }
        }

        // Always removes at index s1, because each removal shifts the remaining rows down.
        while (s1 < memberList.Count)
        {
            memberList.RemoveItem(s1, true);
        }
        // For an empty page, the tip is shown and the arrows are re-checked, which leaves left
        // enabled. After 2 seconds, autoToPostPart returns to the post list.
        if (memberList.Count == 0)
        {
            emptyTipObj.SetActive(true);
            CheckBtnEnable();
            Invoke("autoToPostPart", 2.0f);
        }
        // Shows the one-based page, such as "3/3" on the last of three pages.
        pageIndex.Text = string.Format("{0}/{1}", curIndex + 1, maxIndex);
    }

    /// <summary>
    /// Builds the candidate list for selectedPost, which must already be set. Only members with a
    /// PLevel above the viewer's are kept. If the post has an occupant, other members sharing the
    /// occupant's PLevel are dropped, but the occupant stays. If the post is empty, members whose
    /// PLevel already equals that post type are dropped.
    /// </summary>
    List<UnionMember> memberFilter(List<UnionMember> members)
    {
        UnionMember curMember = GameDataMng.UserInfo.Union.UnionMember;
        List<UnionMember> list = new List<UnionMember>();
        for (int i = 0; i < members.Count; i++)
        {
            UnionMember member = members[i];
            if (member.PLevel <= curMember.PLevel)
            {
                continue;
            }

            UnionMember otherMember = selectedPost.Member;
            if (otherMember != null)
            {
                if (otherMember.ID != member.ID && member.PLevel == otherMember.PLevel)
                    continue;
            }
            else if (selectedPost.PostType == (UnionMember.PostType)member.PLevel)
                continue;

            list.Add(member);
        }
        // Uses Comparer so that the post's current occupant comes first.
        list.Sort(Comparer);
        return list;
    }

    /// <summary>
    /// Puts the selected post's occupant ahead of everyone else and otherwise falls back to
    /// comparer.
    /// </summary>
    int Comparer(UnionMember member_1, UnionMember member_2)
    {
        if (selectedPost != null)
        {
            UnionMember member = selectedPost.Member;
            if (member != null)
            {
                if (member.ID == member_1.ID && member.ID != member_2.ID)
                {
                    return -1;
                }
                else if (member.ID != member_1.ID && member.ID == member_2.ID)
                {
                    return 1;
                }
            }
        }
        return comparer(member_1, member_2);
    }

    /// <summary>
    /// Sorts by ascending PLevel, then by descending UnionScore. For example, with equal PLevels
    /// and scores 100 and 300, the result is 200, so the 300-score member sorts first.
    /// </summary>
    int comparer(UnionMember member_1, UnionMember member_2)
    {
        if (member_1.PLevel != member_2.PLevel)
        {
            return member_1.PLevel - member_2.PLevel;
        }

        return -member_1.UnionScore + member_2.UnionScore;
    }

    /// <summary>
    /// The full member list from the server, kept so that each post selection can filter it again.
    /// </summary>
    List<UnionMember> members;

    /// <summary>
    /// Filters again on every call, so validateList and maxIndex always match the current
    /// selectedPost.
    /// </summary>
    public void ResetMemberItems()
    {
        validateList = memberFilter(members);
        resetMemberItems(validateList, curIndex);
    }

    /// <summary>
    /// Advances the page and slides the current rows out to the left. The arrows stay off until
    /// MoveEndDelegate re-checks them.
    /// </summary>
    void rightCallback()
    {
        btnDisabled();

        curIndex++;
        memberList.MoveToLeft(0.1f);
    }

    /// <summary>
    /// While the empty tip is showing, going back returns straight to the post list instead of
    /// sliding. On page 0 this leaves curIndex at -1, which makes the pending autoToPostPart call
    /// do nothing.
    /// </summary>
    void leftCallback()
    {
        btnDisabled();

        curIndex--;
        if (emptyTipObj.activeSelf)
        {
            PostpartEnabled();
        }
        else
        {
            memberList.MoveToRight(0.1f);
        }
    }

    /// <summary>
    /// Always opens on the first page. The post list is hidden before the candidates are filtered
    /// and the rows slide in after a 0.5 delay.
    /// </summary>
    public void MemberPartEnable()
    {
        curIndex = 0;

        btnDisabled();
        moveObj.SetActive(true);
        memberList.gameObject.SetActive(true);
        postList.gameObject.SetActive(false);

        ResetMemberItems();
        memberList.ScrollListTo(0);
        memberList.MoveFromRight(0.1f, 0.5f);
    }

    /// <summary>
    /// Records the chosen member row and slides the member list out to the right.
    /// </summary>
    public void MemberPartDisabled(UnionPostMemberItem item)
    {
        btnDisabled();

        selectedMember = item;
        memberList.MoveToRight(0.1f);
    }

    /// <summary>
    /// Left is always enabled, even on the first page. Right is enabled only when another page
    /// exists: on page index 1 of 3, 2 &lt; 3 enables it.
    /// </summary>
    public void CheckBtnEnable()
    {
        leftSearchBtn.controlIsEnabled = true;
        rightSearchBtn.controlIsEnabled = curIndex + 1 < maxIndex;
    }

    void btnDisabled()
    {
        leftSearchBtn.controlIsEnabled = rightSearchBtn.controlIsEnabled = false;
    }

    /// <summary>
    /// Called by name through Invoke after an empty page appears. A negative curIndex means the
    /// post list was already restored.
    /// </summary>
    void autoToPostPart()
    {
        if (curIndex >= 0)
        {
            PostpartEnabled();
        }
    }

    #region 工会职位界面
    UIScrollEffectList postList;
    public UnionPostSlotItem SeletedPost { get { return selectedPost; } }
    //选择职位界面的选中职位
    UnionPostSlotItem selectedPost;

    SpriteText tip;
    /// <summary>
    /// Every tip is prefixed with a fixed color code before it is shown.
    /// </summary>
    string Tips
    {
        set
        {
            tip.Text = ComUICtrl.ColorTransform(255, 225, 40) + value;
        }
    }

    void createPostUIs(GameObject parent)
    {
        Goblin gb = Goblin.CreateSimple(transform, new Vector3(0, 82.06754f, BG_Z), "CommonBg/tiaotiao_bg");
        tip = ComUICtrl.CreatText(gb.gameObject, new Vector3(0, 0, -1), "tips"
        , string.Empty
        , Color.white, FontSize.SML
        , SpriteText.Anchor_Pos.Middle_Center
        , SpriteText.Alignment_Type.Left
        , 120);

        postList = this.CreateScrollEffectList<UIScrollEffectList>(75.86508f
            , -BG_Botton_Y / UIManager.ScreenPos2LocalPos
            , "PostList", 405
            , true
            , 1.2f
            );
        postList.MoveStartDelegate = btnDisabled;
        postList.MoveEndDelegate = CheckBtnEnable;

        // Posts are added in this rank order. openNum counts the unlocked slots inserted so far,
        // so unlocked slots stay at the front in type order and locked slots collect at the end.
        int openNum = 0;
        openNum = addPosts(UnionMember.PostType.Chief, openNum);
        openNum = addPosts(UnionMember.PostType.Vice, openNum);
        openNum = addPosts(UnionMember.PostType.Adviser, openNum);
        openNum = addPosts(UnionMember.PostType.Captaincy, openNum);
        openNum = addPosts(UnionMember.PostType.Counselor, openNum);
        openNum = addPosts(UnionMember.PostType.General, openNum);
        openNum = addPosts(UnionMember.PostType.Normal, openNum);
    }

    /// <summary>
    /// A slot is created for an unlock entry only while that entry's Value exceeds the number of
    /// slots already made for this post type. For example, Values 1, 1, 2 produce slots for the
    /// first and third entries only. The updated openNum is returned so that the next post type
    /// inserts after it.
    /// </summary>
    int addPosts(UnionMember.PostType postType, int openNum)
    {
        UnionConfig config = GameDataMng.GameInfo.UnionConfig;
        UnionPositionInfo info;
        if (config.UnionPosition.TryGetValue((int)postType, out info))
        {
            int i = 0;
            foreach (var kv in info.UnlockConfig)
            {
                if (kv.Value > i)
                {
                    UnionPostSlotItem item = ComUICtrl.CreateComponent<UnionPostSlotItem>(null, Vector3.zero);
                    item.UnlockLevel = kv.Key;
                    item.PostType = postType;
                    // Slots whose unlock level the union has reached go into the unlocked block;
                    // the rest are appended at the end.
                    if (kv.Key <= GameDataMng.UserInfo.Union.Level)
                    {
                        postList.InsertItem(item, openNum++);
                    }
                    else
                    {
                        postList.AddItem(item);
                    }
                    i++;
                }
            }
        }
        else
        {
            // A post type missing from the config gets no slots, and openNum is returned
            // unchanged.
            MyDebug.LogError(string.Format(MLString.UnionAppoint_PostUnexisted, postType));
        }
        return openNum;
    }

    /// <summary>
    /// Each member, except those with PLevel 20, goes into the first slot of the matching post type
    /// that is not yet filled. Members beyond the available slots are not shown. IsPosted marks
    /// filled slots only during this pass: the second loop empties every unfilled slot and then
    /// clears the flag on every slot for the next call.
    /// </summary>
    void fillPosts(List<UnionMember> members)
    {
        this.members = members;
        for (int i = 0; i < members.Count; i++)
        {
            UnionMember member = members[i];
            if (member.PLevel == 20)
            {
                continue;
            }

            for (int j = 0; j < postList.Count; j++)
            {
                UnionPostSlotItem postItem = postList.GetItem(j) as UnionPostSlotItem;
                if (!postItem.IsPosted && postItem.PostType == (UnionMember.PostType)member.PLevel)
                {
                    postItem.FillUIs(member);
                    break;
                }
            }
        }

        for (int i = 0; i < postList.Count; i++)
        {
            UnionPostSlotItem postItem = postList.GetItem(i) as UnionPostSlotItem;
            if (!postItem.IsPosted)
            {
                postItem.FillUIs(null);
            }
            postItem.IsPosted = false;
        }
    }

    /// <summary>
    /// The slots are refilled only when a list is passed; otherwise they keep their current
    /// contents. The post list slides in from the left.
    /// </summary>
    public void PostpartEnabled(List<UnionMember> members=null)
    {
        emptyTipObj.SetActive(false);
        postList.gameObject.SetActive(true);
        moveObj.SetActive(false);
        memberList.gameObject.SetActive(false);
        if (members != null)
        {
            fillPosts(members);
        }

        Tips = MLString.UnionAppoint_Tip;

        postList.MoveFromLeft(0.1f);
    }

    /// <summary>
    /// Clears any earlier member choice so that the member part starts fresh. After the post list
    /// slides out, the slot's ToLeftReset opens the member part.
    /// </summary>
    public void PostPartDisabled(UnionPostSlotItem item)
    {
        selectedPost = item;
        selectedMember = null;
        Tips = string.Format(MLString.UnionPost, UnionMember.GetPosition((int)selectedPost.PostType).Name);

        postList.MoveToLeft(0.1f);
    }
    #endregion

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    public override string HelpStr
    {
        get
        {
            return MLString.UnionHelp_Appoint;
        }
    }

    /// <summary>
    /// The UI is built before the request is sent, so the lists exist when the reply reaches
    /// fillUIs.
    /// </summary>
    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionAppoint);
        createUIs();

        WebRequestHelper.UnionShowMember(fillUIs);
    }

    void createUIs()
    {
        createPostUIs(gameObject);
        createMemberUIs(gameObject);
    }

    void fillUIs(JsonData msg)
    {
        // PlayerInfo is parsed as a dictionary keyed by int, and only its values are kept as the
        // member list.
        members = new List<UnionMember>(GameDataMng.JsonToObject<Dictionary<int, UnionMember>>(msg["PlayerInfo"]).Values);
        fillPosts(members);
        Tips = MLString.UnionAppoint_Tip;
        postList.MoveFromRight(0.1f, 0.5f);
    }
}
