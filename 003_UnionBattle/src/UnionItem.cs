/*
 * One row of the union search list, with a background, sign, name, chief, level, member count, a
 * card for the union's MainCard, and an apply button. UnionFindPage.ResetItems fills each row
 * through the public FillUIs(object) with a UnionInfo. The row's slide hooks call back to the
 * UnionFindPage found by Parent to refill the list and restore the paging buttons. The apply
 * button checks the cached _unionInfo, sends UnionApplyFor, and updates this row from the reply's
 * ErrorType.
 */
using UnityEngine;

internal class UnionItem : IUIListEffectItem
{
    // ========================================================================

    public UnionInfo ReplaceUnion;

    #region 组件常量

    private UnionFindPage _parent;

    private Goblin _gbBg;
    private Goblin _icon;

    private SpriteText _unionName;
    private SpriteText _leader;
    private SpriteText _level;
    private SpriteText _member;
    private SpriteText _sign;
    private CardBig _cardBase;

    private TexButton _btn;

    #endregion

    /// <summary>
    /// Finds the enclosing UnionFindPage on first use and caches it for later calls.
    /// </summary>
    private UnionFindPage Parent { get { return _parent ?? (_parent = PageBase.GetParent<UnionFindPage>(gameObject)); } }

    /// <summary>
    /// The union this row last showed, which ButtonCallback reads and updates. It starts as
    /// UnionPage.UnionStd.
    /// </summary>
    private UnionInfo _unionInfo = UnionPage.UnionStd;

    public override void Start2()
    {
        base.Start2();

        // _gbBg must exist before CreateUIs, which parents the card to it.
        _gbBg = Goblin.CreateSimple(transform, Vector3.zero, "Union/bg_item", null, GBE_Anchor.MiddleCenter);
        CreateUIs(_gbBg.gameObject);
    }

    // ========================================================================

    #region 创建内容

    protected override void CreateUIs(GameObject parent)
    {
        Goblin gobj = Goblin.CreateSimple(parent.transform, new Vector3(0, -21.39562f, -0.1f), "Union/bg_item2", null, GBE_Anchor.MiddleCenter);

        _sign = ComUICtrl.CreatText(gobj.gameObject, new Vector3(-60, -0.9270325f, -1), "Sign",
                "",
                Color.white,
                FontSize.None, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 120, -1.5f);
        float xPosInfo = -28.5f, yPos = 12, yPosDiff = 10, zValue = -1;
        _unionName = ComUICtrl.CreatText(parent, new Vector3(xPosInfo, yPos, zValue), "Name",
            string.Empty,
            Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);

        _leader = ComUICtrl.CreatText(parent, new Vector3(xPosInfo, yPos - yPosDiff, zValue), "Chairman",
            string.Empty,
            Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);

        _level = ComUICtrl.CreatText(parent, new Vector3(62, yPos, zValue), "Level",
            string.Empty,
            Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);

        _member = ComUICtrl.CreatText(parent, new Vector3(xPosInfo, yPos - yPosDiff * 2, zValue), "Member",
            string.Empty,
            Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);

        // The card starts with Init(null, false) at 0.8 scale, and FillUIs later gives it the
        // union's MainCard.
        _cardBase = ComUICtrl.CreateComponent<CardBig>(_gbBg.transform, new Vector3(-47f, 0));
        _cardBase.Init(null, false);
        _cardBase.transform.localScale = new Vector3(0.8f, 0.8f, 1f);

        _btn = ComUICtrl.CreateTexButton(parent, new Vector3(45, yPos - yPosDiff * 2, -1),
            ButtonCallback, MLString.UnionApply,
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterAndLine,
            FontSize.None, 30, false);
    }

    #endregion

    #region 内容填充

    /// <summary>
    /// The (UnionInfo) cast throws if obj is some other type.
    /// </summary>
    public override bool FillUIs(object obj)
    {
        FillUIs((UnionInfo)obj);
        return true;
    }

    private void FillUIs(UnionInfo unionInfo)
    {
        _unionInfo = unionInfo;
        _unionName.Text = string.Format(MLString.UnionInfo_Name, _unionInfo.Name);
        _leader.Text = string.Format(MLString.UnionInfo_Chief, _unionInfo.ChairmanName);
        _level.Text = string.Format(MLString.UnionInfo_Level2, _unionInfo.Level);
        _member.Text = string.Format(MLString.UnionInfo_Member, _unionInfo.MemberShowStr);
        _sign.Text = ComUICtrl.ColorTransform(0xff, 0xe3, 0x4a) + unionInfo.Introduce;
        // A MainCard missing from CardAllInfo throws KeyNotFoundException before Init runs. The
        // error is logged, and the card keeps what it showed before.
        try
        {
            _cardBase.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[unionInfo.MainCard]));
        }
        catch (System.Collections.Generic.KeyNotFoundException)
        {
            MyDebug.LogError(string.Format("Cannot find card by ID : {0}", unionInfo.MainCard));
        }

        // The button is grayed only when the player already applied or the union is full, and
        // AutoAdmit is also 1. Every other case uses the common look.
        if (unionInfo.Applyed != 0 || unionInfo.MemberNum == unionInfo.MemberNumMax)
        {
            if (unionInfo.AutoAdmit == 1)
            {
                _btn.SetGray();
            }
            else
            {
                _btn.SetCommon();
            }
        }
        else
        {
            _btn.SetCommon();
        }

        // AutoAdmit 2 switches the label to Union_AutoJoin, and any other value shows UnionApply.
        _btn.Text = unionInfo.AutoAdmit == 2 ? MLString.Union_AutoJoin : MLString.UnionApply;
    }

    #endregion

    #region 移动操作

    /// <summary>
    /// Slides move the background, which carries every part of the row.
    /// </summary>
    protected override GameObject MoveObj { get { return _gbBg.gameObject; } }

    /// <summary>
    /// On a left move, the list is refilled from the page's _unions, scrolled to the top and slid
    /// in from the right. ToRightReset does the same but enters from the left.
    /// </summary>
    protected override void ToLeftReset(UIScrollEffectList list)
    {
        Parent.ResetItems();
        list.ScrollListTo(0);
        list.MoveFromRight();
    }

    protected override void ToRightReset(UIScrollEffectList list)
    {
        Parent.ResetItems();
        list.ScrollListTo(0);
        list.MoveFromLeft();
    }

    /// <summary>
    /// Ends the slide and restores the arrows and search button from the page bounds.
    /// </summary>
    protected override void Reset(UIScrollEffectList list)
    {
        list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
        Parent.CheckBtnEnable();
    }

    #endregion

    /// <summary>
    /// Local checks come first, so no request is sent for a repeat apply with AutoAdmit 1 or for a
    /// full union.
    /// </summary>
    private void ButtonCallback()
    {
        if (_unionInfo.Applyed != 0 && _unionInfo.AutoAdmit == 1)
        {
            ComUICtrl.CreatePopTip(MLString.UnionApply_Repeat);
            return;
        }

        if (_unionInfo.MemberNum == _unionInfo.MemberNumMax)
        {
            ComUICtrl.CreatePopTip(MLString.UnionApply_Full);
            return;
        }

        WebRequestHelper.UnionApplyFor(_unionInfo.ID, msg =>
        {
            try
            {
                // A reply without ErrorType makes the lookup throw KeyNotFoundException, which is
                // handled as success below. tInt starts at -1, but TryParse sets it to 0 when
                // parsing fails.
                int tInt = -1;
                int.TryParse((string)msg["ErrorType"], out tInt);
                if (tInt == 2)
                {
                    ComUICtrl.CreateDialog(gameObject,
                        MLString.UnionCreate_Already, MLString.QUE_DING, MainMenuMeths.Inst.gotoUnion, null, null, -501);
                    return;
                }
                //该玩家已经在军团里了!!!
                if (tInt == 3)
                {
                    MainMenuMeths.Inst.gotoUnion();
                    return;
                }
                if (tInt == 4)
                {
                    // ErrorType 4 marks the row full locally, so the button look and later taps
                    // match the server.
                    _unionInfo.MemberNum = _unionInfo.MemberNumMax;
                    FillUIs(_unionInfo);
                    ComUICtrl.CreatePopTip(MLString.UnionApply_Full);
                    return;
                }
            }
            catch (System.Collections.Generic.KeyNotFoundException)
            {
                // Success marks the union as applied and redraws the row, so a second tap with
                // AutoAdmit 1 hits the repeat tip.
                ComUICtrl.CreatePopTip(MLString.UnionApply_Success);
                _unionInfo.Applyed = 1;
                FillUIs(_unionInfo);
            }
        });
    }
}
