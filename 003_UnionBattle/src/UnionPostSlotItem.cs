/*
 * Represents one post slot in the appointment page's list, showing the post icon, effect text,
 * occupant name and card, a lock marker and an action button. The page sets UnlockLevel and
 * PostType right after creating the slot; each setter calls Start() before writing to fields that
 * CreateUIs creates. FillUIs then sets the occupant, or null for an empty slot, and decides the
 * button text and whether the viewer sees the button. Pressing the button either shows a tip or
 * hands this slot to the page, and once the slot slides out, ToLeftReset opens the member list.
 */
using UnityEngine;

class UnionPostSlotItem : IUIListEffectItem
{
     Goblin GB_Bg;
    UnionAppointPage parent;
    UnionAppointPage Parent
    {
        get
        {
            if (parent == null)
            {
                parent = PageBase.GetParent<UnionAppointPage>(gameObject);
            }

            return parent;
        }
    }

    /// <summary>
    /// Set to true by fillUIs; the page's fillPosts uses it to skip slots it has already filled and
    /// then resets it.
    /// </summary>
    public bool IsPosted = false;
    bool isLocked;
    public int UnlockLevel
    {
        set
        {
            // The assignment stores isLocked as well as testing it. For example, with union level
            // 3 and unlock level 5, the slot gets the lock icon and the text shows level 5; at
            // level 5 or above, no lock visuals are added.
            if (isLocked = value > GameDataMng.UserInfo.Union.Level)
            {
                Start();
                Goblin.CreateSimple(card.transform, new Vector3(0, 0, -1), "CommonBtnUI/lock_icon");
                unLockLevel.Text = string.Format(MLString.UnionPost_LockedLevel, value);
            }
        }
    }

    UnionMember.PostType postType;
    public UnionMember.PostType PostType
    {
        get { return postType; }
        set
        {
            // For a type the config lacks, the setter only logs an error, and postType keeps its
            // previous value.
            UnionPositionInfo info = UnionMember.GetPosition((int)value);
            if (info != null)
            {
                Start();
                postType = value;
                Position = (int)value;
                effect1.Text = info.Effect1;
                effect2.Text = string.Format(MLString.UnionPost_Effect, ComUICtrl.ColorTransform(183, 248, 119), ComUICtrl.ColorTransform(224,81,81), info.Effect2);
            }
            else
            {
                MyDebug.LogError(string.Format("Config error: no such position of type {0}", value));
            }
        }
    }

    UnionMember member;
    public UnionMember Member { get { return member; } }

    Goblin position;

    public override void Start2()
    {
        base.Start2();
        GB_Bg = Goblin.CreateSimple(transform, new Vector3(RightRange, 0), "ListSource/liebiao_small");

        CreateUIs(GB_Bg.gameObject);
    }

    int Position
    {
        set
        {
            // The icon texture is chosen by appending the post number to a fixed path.
            position.SetCellTexture("Union/Home/junxian_" + value);
        }
    }

    SpriteText effect1;
    SpriteText effect2;

    protected override void CreateUIs(GameObject parent)
    {
        const float effect1X = -33.0766f;
        const float nameY = 12.68964f;
        const float effect1X2 = 54.86632f;
        const float effect1Y = 3.82756f;
        const float effect2Y = -5.740616f;


        const float z = -1;

        position = Goblin.CreateSimple(parent.transform
            , new Vector3(-46.2299f, 11.72076f, z - 1)
            , "Union/Home/junxian_20");

        effect1 = ComUICtrl.CreatText(parent, new Vector3(effect1X, effect1Y, z)
                    , "Effect1"
                    , string.Empty
                    , Color.white, FontSize.BETWEEN
                    , SpriteText.Anchor_Pos.Middle_Left
                    , SpriteText.Alignment_Type.Left
                    , 96
                    );

        effect2 = ComUICtrl.CreatText(parent, new Vector3(effect1X, effect2Y, z)
            , "Effect2"
            , string.Empty
            , Color.white, FontSize.BETWEEN
            , SpriteText.Anchor_Pos.Middle_Left
            , SpriteText.Alignment_Type.Left
            , 100
            );

        unLockLevel = ComUICtrl.CreatText(parent, new Vector3(effect1X2, nameY, z)
            , "UnLockLevel"
            , string.Empty
            , Color.white
            , FontSize.SML
            , SpriteText.Anchor_Pos.Middle_Right
            , SpriteText.Alignment_Type.Left
            , 100);


        name = ComUICtrl.CreatText(parent.gameObject, new Vector3(-26.80497f, nameY)
            , "Name"
            , MLString.UnionPost_Empty
            , Color.white, FontSize.SML
            , SpriteText.Anchor_Pos.Middle_Left
            , SpriteText.Alignment_Type.Left
            , 100);

        card = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(-50.74603f, 0.7657318f, z));
        card.transform.localScale = new Vector3(0.8088f, 0.8088f, 1f);
        card.IsSilhouette = true;
        card.JianYing = "Union/zhiwei";
        // With no card data, the card shows the silhouette as an empty placeholder.
        card.Init(null, false, false);

        btn = ComUICtrl.CreateTexButton(parent.gameObject, new Vector3(43.53871f, -9.201233f, z)
            , btnCallback
            , string.Empty
            , "CommonBtnUI/button_H"
            , SpriteText.Anchor_Pos.Middle_Center
            , SpriteText.Alignment_Type.Middle
            , FontSize.None
            , 30
            , false
            );
        // The button stays hidden until fillUIs checks the viewer's rights.
        btn.gameObject.SetActive(false);
    }

    SpriteText unLockLevel;
    SpriteText name;
    CardCommon card;
    TexButton btn;

    /// <summary>
    /// A null obj produces an empty slot; the result is always true.
    /// </summary>
    public override bool FillUIs(object obj)
    {
        fillUIs((UnionMember)obj);
        return true;
    }

    void fillUIs(UnionMember member)
    {
        this.member = member;
        IsPosted = true;
        if (member == null)
        {
            name.Text = MLString.UnionPost_Empty;
            btn.Text = MLString.UnionPost_Appointed;
            card.Init(null, false, false);
        }
        else
        {
            name.Text = member.NickName;
            if (postType == UnionMember.PostType.Chief)
            {
                btn.Text = MLString.UnionPost_Demiss;
            }
            else
            {
                btn.Text = MLString.UnionPost_Change;
            }
            card.Init(member.MainCard, false, false);
        }

        UnionMember curMember = GameDataMng.UserInfo.Union.UnionMember;

        // The button appears if the viewer can demise, or can appoint and has a PLevel below the
        // post's number. For example, an appointer with PLevel 3 sees it on post 5 but not on post
        // 2. Locked slots are grayed but stay enabled, so a press shows the lock tip.
        if (curMember.CanDemise || (curMember.CanAppoint && curMember.PLevel < (int)postType))
        {
            btn.gameObject.SetActive(true);
            if (isLocked)
            {
                btn.SetGray();
            }
            else
            {
                btn.SetCommon();
            }

            btn.controlIsEnabled = true;
        }
        else
        {
            btn.gameObject.SetActive(false);
        }
    }

    void btnCallback()
    {		
        if (isLocked)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.UnionPost_Locked, 2.5f);
        }
        else
        {
            UnionMember curMember = GameDataMng.UserInfo.Union.UnionMember;
            // The Chief slot can be used only by a viewer with PLevel 1; any other slot needs the
            // viewer's PLevel to be below the post's value. For example, PLevel 4 on post 4 gets
            // the limited tip.
            if (((postType == UnionMember.PostType.Chief) && (curMember.PLevel != 1))
                || ((postType != UnionMember.PostType.Chief) && (curMember.PLevel >= (int)postType))
                )
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.UnionPost_Limited, 2.5f);
                return;
            }
            Parent.PostPartDisabled(this);
        }
    }
    protected override GameObject MoveObj { get { return GB_Bg.gameObject; } }
    /// <summary>
    /// Runs after this slot's slide-out and opens the member list for the post the page just
    /// recorded.
    /// </summary>
    protected override void ToLeftReset(UIScrollEffectList list)
    {
        Parent.MemberPartEnable();
    }

    protected override void Reset(UIScrollEffectList list)
    {
        // Clears the move state and lets the page re-check its arrow buttons.
        list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
        Parent.CheckBtnEnable();
    }
}
