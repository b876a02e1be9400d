/*
 * Renders one row of the union battle result list, either a member's score line or a bomb record,
 * as three tinted background cells and three text labels. aAwake builds the backgrounds, and the
 * labels are created lazily on the first Update, which then writes the stored record into them.
 * Init stores a record and refreshes at once only if the item has already started; otherwise
 * Update applies it later. Both UpdateCtrls overloads pick the tint from whether the record's
 * union is the player's own, and they touch the labels only once those exist.
 */
using UnionBattle;
using UnityEngine;

public class ResultListItem : UIListItemContainer
{
    /// <summary>
    /// Only one of the two records is expected to be set; Update and CreateTexts check the member
    /// record first and fall back to the bomb record.
    /// </summary>
    private MemberInfo  _memberInfo;            // 个人积分，英雄榜
    private BombInfo    _bombInfo;              // 炸弹记录

    private Goblin          _bg2;
    private Goblin          _bg3;
    private Goblin          _bg4;


    private SpriteText      _txt2;
    private SpriteText      _txt3;
    private SpriteText      _txt4;

    /// <summary>
    /// Raised on the first Update just before the labels are built, so they are created exactly
    /// once and UpdateCtrls can tell whether they exist yet.
    /// </summary>
    private bool            _bCreateTexts;      // 文字是否已创建

    public void Init(MemberInfo memberInfo)
    {
        _memberInfo = memberInfo;
        // Before the item has started the labels don't exist; the record is kept and Update
        // applies it when it creates them.
        if (m_started)
            UpdateCtrls(_memberInfo);
    }

    public void Init(BombInfo bombInfo)
    {
        _bombInfo = bombInfo;
        if (m_started)
            UpdateCtrls(_bombInfo);
    }

    public override void aAwake()
    {
        base.aAwake();

        // The three cells share one texture source but differ in width (235, 212, 184) and x
        // offset, one per column; UpdateCtrls later swaps their texture to red or blue.
        _bg2 = Goblin.CreateSimple(
            transform,
            gbd_Union.ResultCell,
            new Rect(0, 0, 235, 35),
            "bg2",
            GBE_Anchor.MiddleCenter);
        _bg2.transform.localPosition = new Vector3(-66.24258f, 0, 0);
        _bg2.setShader("Custom/TransparentAdd");

        _bg3 = Goblin.CreateSimple(
            transform,
            gbd_Union.ResultCell,
            new Rect(0, 0, 212, 35),
            "bg3",
            GBE_Anchor.MiddleCenter);
        _bg3.transform.localPosition = new Vector3(-16.72999f, 0, 0);
        _bg3.setShader("Custom/TransparentAdd");

        _bg4 = Goblin.CreateSimple(
            transform,
            gbd_Union.ResultCell,
            new Rect(0, 0, 184, 35),
            "bg4",
            GBE_Anchor.MiddleCenter);
        _bg4.transform.localPosition = new Vector3(27.8686f, 0, 0);
        _bg4.setShader("Custom/TransparentAdd");
    }

    public void UpdateCtrls(MemberInfo memberInfo)
    {
        if (null == memberInfo)
            return;

        // A record from the player's own union gets the red cell and any other union gets the blue
        // one; the texture is set on every call, so a row re-initialised with another record
        // switches colour.
        bool isRedTeam = memberInfo.UnionID == GameDataMng.UserInfo.Union.ID;
        string prefabName = isRedTeam ? "Union/Battle/result_cell_red" : "Union/Battle/result_cell_blue";

        _bg2.SetCellTexture(prefabName, 0, 0, 0.5f);
        _bg3.SetCellTexture(prefabName, 0, 0, 0.5f);
        _bg4.SetCellTexture(prefabName, 0, 0, 0.5f);

        // Until Update has created the labels only the backgrounds change; the text is filled in
        // by Update's own call.
        if (_bCreateTexts)
        {
            _txt2.Text = memberInfo.NickName;
            // The full name is written first so adjustTextLength can measure it and trim it to fit
            // 190 units.
            adjustTextLength(_txt2, memberInfo.NickName, 190f, true);

            _txt3.Text = string.Format(MLString.UnionBattle_Item_WIN_LOSE2, memberInfo.WinNum, memberInfo.LoseNum);
            _txt4.Text = memberInfo.VictoryPoint.ToString();
        }
    }

    public void UpdateCtrls(BombInfo bombInfo)
    {
        if (null == bombInfo)
            return;

        bool isRedTeam = bombInfo.UnionId == GameDataMng.UserInfo.Union.ID;
        string prefabName = isRedTeam ? "Union/Battle/result_cell_red" : "Union/Battle/result_cell_blue";

        // Same red/blue choice as the member overload, keyed on the bomb record's union.
        _bg2.SetCellTexture(prefabName, 0, 0, 0.5f);
        _bg3.SetCellTexture(prefabName, 0, 0, 0.5f);
        _bg4.SetCellTexture(prefabName, 0, 0, 0.5f);

        if (_bCreateTexts)
        {
            _txt2.Text = bombInfo.UserName;
            adjustTextLength(_txt2, bombInfo.UserName, 190f, true);

            _txt3.Text = bombInfo.DestroyPoint.ToString();
            _txt4.Text = bombInfo.GetTimeStr();
        }
    }

    public void UpdateBombCtrls()
    {

    }

    void Update()
    {
        // Runs once: the flag is raised before CreateTexts, then the stored record is applied; a
        // null bomb record makes UpdateCtrls return at once, so an item with no record keeps empty
        // labels.
        if (!_bCreateTexts)
        {
            _bCreateTexts = true;
            CreateTexts();
            if (null != _memberInfo)
                UpdateCtrls(_memberInfo);
            else
                UpdateCtrls(_bombInfo);
        }

    }

    private void CreateTexts()
    {
        // Each label's starting text mirrors what UpdateCtrls would write; with neither record set
        // the labels start empty.
        string str1 = string.Empty;
        if (null != _memberInfo)
        {
            str1 = _memberInfo.NickName;
        }
        else if (null != _bombInfo)
        {
            str1 = _bombInfo.UserName;
        }

        _txt2 = ComUICtrl.CreatText(
                    gameObject,
                    new Vector3(-65.52330f, 0, -1),
                    "name",
                    str1,
                    Color.white,
                    FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Left,
                    SpriteText.Alignment_Type.Left);
        adjustTextLength(_txt2, str1, 190f, true);

        string str2 = string.Empty;
        if (null != _memberInfo)
        {
            str2 = string.Format(MLString.UnionBattle_Item_WIN_LOSE2, _memberInfo.WinNum, _memberInfo.LoseNum);
        }
        else if (null != _bombInfo)
        {
            str2 = _bombInfo.DestroyPoint.ToString();
        }

        _txt3 = ComUICtrl.CreatText(
                    gameObject,
                    new Vector3(-9.864023f, 0, -1),
                    "win",
                    str2,
                    Color.white,
                    FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Left,
                    SpriteText.Alignment_Type.Left);

        string str3 = string.Empty;
        if (null != _memberInfo)
        {
            str3 = _memberInfo.VictoryPoint.ToString();
        }
        else if (null != _bombInfo)
        {
            str3 = _bombInfo.GetTimeStr();
        }
        // Anchored on its right edge, unlike the other two labels, so this value column lines up
        // at x 55.16.
        _txt4 = ComUICtrl.CreatText(
                    gameObject,
                    new Vector3(55.15579f, 0, -1),
                    "vp",
                    str3,
                    Color.white,
                    FontSize.SML,
                    SpriteText.Anchor_Pos.Middle_Right,
                    SpriteText.Alignment_Type.Left);
    }

    /// <summary>
    /// Shortens the label one character at a time until its measured width (boundary.x times 4.8)
    /// is no more than length, writing a prefix of text plus "..." on each pass. For example, a
    /// 12-character name that is too wide becomes its first 11 characters plus "...", then 10, and
    /// so on. text must not be null because its Length is read. With debugMode set, each pass logs
    /// the text and width; every caller here passes true.
    /// </summary>
    private void adjustTextLength(SpriteText spriteText, string text, float length, bool debugMode = false)
    {
        int iStrLen = text.Length;
        while (spriteText.boundary.x * 4.8f > length)
        {
            if (debugMode)
                MyDebug.Log(spriteText.Text + " too long(w = " + spriteText.boundary.x * 4.8f + ")");

            iStrLen--;
            spriteText.Text = text.Substring(0, iStrLen) + "...";
        }
    }
}
