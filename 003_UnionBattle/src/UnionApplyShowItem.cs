/*
 * Shows one pending request to join the player's union as a list row with an admit button and a
 * refuse button. Start2 builds the background, text fields and card, then the two buttons; FillUIs
 * stores the applicant info in _data and fills the row, and both buttons send that ID to the
 * server. Each server reply ends by calling Callback with this row, so the owner can react to the
 * finished request. The scroll reset overrides hand work back to the parent UnionApplyPage, which
 * rebuilds its items and re-checks its buttons.
 */
using UnityEngine;
using System;

class UnionApplyShowItem:IUIListEffectItem
{
    private Goblin _gbBg;
    private Action<UnionApplyShowItem> _callback;
    /// <summary>
    /// Starts as an empty info object, so ApplyInfo returns a non-null value even before FillUIs
    /// has run.
    /// </summary>
    UnionApplyItemSet.UnionApplyInfo _data= new UnionApplyItemSet.UnionApplyInfo();
    TexButton _admitBtn;
    TexButton _admitNotBtn;

    SpriteText _name;
    SpriteText _level;
    SpriteText _soul;
    SpriteText _arenaRank;
    CardBig _cardBase;

    GameObject _vipObj;
    #region 公有属性
    public Action<UnionApplyShowItem> Callback
    {
        get
        {
            // When no handler is set, the getter creates a no-op delegate and caches it, so the
            // reply handlers can call Callback(this) without a null check.
            return _callback ?? (_callback = (UnionApplyShowItem data) => { return; });
        }
        set
        {
            _callback = value;
        }
    }

    public UnionApplyItemSet.UnionApplyInfo ApplyInfo
    {
        get
        {
            return _data;
        }
    }
    #endregion
    public override void Start2()
    {
        base.Start2();

        _gbBg = Goblin.Create(transform, "NodeBG", new Vector3(0, 0), gbd_ZhuangBei.bg_Node);
        // CreateUIs parents every element to _gbBg rather than to its argument, so it must run
        // after _gbBg is assigned.
        CreateUIs(_gbBg.gameObject);

        _admitBtn = ComUICtrl.CreateTexButton(_gbBg.gameObject, new Vector3(-7, -10, -1), delegate
        {
            // The limit is checked locally before any request is sent: with MemberNum 30 and
            // MemberNumMax 30, only the limit tip appears and Callback is not called.
            if (GameDataMng.UserInfo.Union.MemberNum < GameDataMng.UserInfo.Union.MemberNumMax)
            {
                // Sends the player's union ID and the applicant ID taken from the row's current
                // _data.
                WebRequestHelper.PromiseApply(delegate(LitJson.JsonData msg)
                {
                    MyDebug.Log((string)msg["result"]);
                    // Any result other than "Succeed" shows the "already" tip; in both cases
                    // Callback runs afterward.
                    if ((string)msg["result"] == "Succeed")
                    {
                        ComUICtrl.CreatePopTip(MLString.UnionAdmit_Success);
                    }
                    else
                    {
                        ComUICtrl.CreatePopTip(MLString.UnionAdmit_Already);
                    }
                    Callback(this);
                }
                , GameDataMng.UserInfo.Union.ID
                , _data.ID);
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.UnionAdmit_NumLimit);
            }
        }
        , MLString.UnionAdmit
        , "CommonBtnUI/button_H"
        , SpriteText.Anchor_Pos.Middle_Center
        , SpriteText.Alignment_Type.Middle
        , FontSize.None
        , 30
        , false
        );

        _admitNotBtn = ComUICtrl.CreateTexButton(_gbBg.gameObject, new Vector3(37, -10, -1), delegate
        {
            // Refusing ignores the reply content and always calls Callback once the server
            // answers.
            WebRequestHelper.PromiseRefuseApply(delegate(LitJson.JsonData msg)
            {
                Callback(this);
            }
            , GameDataMng.UserInfo.Union.ID
            , _data.ID);
        }
        , MLString.UnionAdmit_Not
        , "CommonBtnUI/button_H"
        , SpriteText.Anchor_Pos.Middle_Center
        , SpriteText.Alignment_Type.Middle
        , FontSize.None
        , 30
        , false
        );
    }

    protected override void CreateUIs(GameObject parent)
    {
        _name = ComUICtrl.CreatText(_gbBg.gameObject, new Vector3(-27, 16, -1), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        _level = ComUICtrl.CreatText(_gbBg.gameObject, new Vector3(20, 16, -1), "Level", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        _soul = ComUICtrl.CreatText(_gbBg.gameObject, new Vector3(-27, 5, -1), "Soul", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        _arenaRank = ComUICtrl.CreatText(_gbBg.gameObject, new Vector3(20, 5, -1), "ArenaRank", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

        _cardBase = ComUICtrl.CreateComponent<CardBig>(_gbBg.transform, new Vector3(-47, 0, 0));
        _cardBase.transform.localScale = new Vector3(0.9f, 0.9f, 1.0f);
    }

    bool FillUIs(UnionApplyItemSet.UnionApplyInfo applyInfoInfo)
    {
        // Kept so that later admit or refuse presses act on this applicant.
        _data = applyInfoInfo;
        _name.Text = _data.NickName;
        _level.Text = string.Format(MLString.UnionMember_Level, _data.Level);
        _soul.Text = string.Format(MLString.UnionMember_Soul, _data.Soul);
        // An ArenaRank of 0 is shown as the NOTHING string instead of "0".
        _arenaRank.Text = string.Format(MLString.UnionMember_AreaRank, _data.ArenaRank == 0 ? MLString.NOTHING : _data.ArenaRank.ToString());
        _cardBase.Init(GameInfoHelp.GetOneCardInfo(_data.MainCard), true, true, false);

        // If FillUIs runs again on the same row, the marker from the earlier fill is destroyed
        // first. This stops markers from piling up, or from staying on a row whose new applicant
        // has no VIP level.
        if (_vipObj != null)
        {
            GameObject.DestroyImmediate(_vipObj);
        }

        if (_data.Vip > 0)
        {
            _vipObj = ComUICtrl.createVipMarker(_data.Vip, new Vector3(-36.7f, 17, -1), _gbBg.transform);
            _vipObj.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
        }

        // The result is always true.
        return true;
    }

    /// <summary>
    /// Both buttons are switched together, so they cannot be pressed while the owner has them
    /// disabled.
    /// </summary>
    public void BtnEnabled(bool enable)
    {
        _admitBtn.controlIsEnabled = enable;
        _admitNotBtn.controlIsEnabled = enable;
    }

    UnionApplyPage _parent;
    /// <summary>
    /// The parent page is looked up on first use and then cached.
    /// </summary>
    UnionApplyPage Parent { get { return _parent ?? (_parent = PageBase.GetParent<UnionApplyPage>(gameObject)); } }
    /// <summary>
    /// The background is the object that slides, so the whole row moves as one.
    /// </summary>
    protected override GameObject MoveObj { get { return _gbBg.gameObject; } }

    public override bool FillUIs(object obj)
    {
        return FillUIs((UnionApplyItemSet.UnionApplyInfo)obj);
    }

    /// <summary>
    /// After the row slides out to the left, the parent rebuilds its items, the list jumps back to
    /// its top, and the rows slide in from the right over 0.1.
    /// </summary>
    protected override void ToLeftReset(UIScrollEffectList list)
    {
        Parent.ResetItems();
        list.ScrollListTo(0);
        list.MoveFromRight(0.1f);
    }

    /// <summary>
    /// This mirrors ToLeftReset: the rows come back in from the left.
    /// </summary>
    protected override void ToRightReset(UIScrollEffectList list)
    {
        Parent.ResetItems();
        list.ScrollListTo(0);
        list.MoveFromLeft(0.1f);
    }

    /// <summary>
    /// Clears the move state and lets the parent decide which buttons to re-enable.
    /// </summary>
    protected override void Reset(UIScrollEffectList list)
    {
        list.MoveType = UIScrollEffectList.MOVE_TYPE.None;
        Parent.CheckBtnEnable();
    }
}
