/*
 * Row in the recommended or searched player list that shows one FriendsInviteInfo and lets the
 * user send that player a friend invite. SetPlayerInfo must be called before Start2, because
 * Start2 reads IsInvite to enable the invite button. Pressing the button checks the local friend
 * count and sends the invite request. FriendInviteCallBack then turns the server's result string
 * into a tip and, for most results, disables the button. Tapping the head loads that player's
 * details and opens them in a LookPlayerInfoPage.
 */
using UnityEngine;

public class TuiJianHaoYouListObject : FriendItemBase
{
    private TexButton btnYaoQing;
    private FriendsInviteInfo playerInfo;

    public TuiJianHaoYouListObject()
    {
    }

    protected override string Title
    {
        get
        {
            return playerInfo.NickName;
        }
    }

    protected override int DrawCardOrgId
    {
        get
        {
            return playerInfo.MainCardID;
        }
    }

    protected override int Dengji
    {
        get
        {
            // Shown one above the stored Level, so Level 0 appears as 1.
            return this.playerInfo.Level + 1;
        }
    }

    protected override int BuDui
    {
        get
        {
            return this.playerInfo.Soul;
        }
    }

    protected override int Vip
    {
        get
        {
            return this.playerInfo.Vip;
        }
    }

    public override void Start2()
    {
        base.Start2();
        this.btnYaoQing = this.CreateRightButton(MLString.YAO_QING, new System.Action(this.InviteBtn));
        // The button starts enabled only when IsInvite is CAN_INVITE.
        this.btnYaoQing.controlIsEnabled = (this.playerInfo.IsInvite == FriendsInviteType.CAN_INVITE);
        if (this.m_started)
        {
            this.updateCtrls();
        }
        // Each language gets its own x for the label (TH 12.9871, EN 12, VN 7.828024, all others
        // 12), all at the shared y2 and depth -2. The label is not kept in a field.
        string color = ComUICtrl.ColorTransform(93, 254, 56);
        if (GameConfig.Language == LanguageType.TH) {
            ComUICtrl.CreatText(gameObject, new Vector3(12.9871f, y2, -2f), "GuanXi", MLString.DANG_QIAN_GUAN_XI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f,0,true);
        }
        else if (GameConfig.Language == LanguageType.EN) {
            ComUICtrl.CreatText(gameObject, new Vector3(12f, y2, -2f), "GuanXi", MLString.DANG_QIAN_GUAN_XI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f,0,true);
        }
        else if (GameConfig.Language == LanguageType.VN) {
            ComUICtrl.CreatText(gameObject, new Vector3(7.828024f, y2, -2f), "GuanXi", MLString.DANG_QIAN_GUAN_XI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f,0,true);
        }
        else {
            ComUICtrl.CreatText(gameObject, new Vector3(12f, y2, -2f), "GuanXi", MLString.DANG_QIAN_GUAN_XI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f,0,true);
        }
        // The texture is created at x 49.77068 and moved to 54.65968 for English only. It always
        // shows CardGroupItem/MoShenRen, whatever playerInfo holds.
        AsyncTextureSprite ats = ComUICtrl.CreateAsyncTextureSprite(gameObject, new Vector3(49.77068f, 2.4f, -2f), null, null);
        if (GameConfig.Language == LanguageType.EN) {
            ats.transform.localPosition = new UnityEngine.Vector3(54.65968f, 2.4f, -2f);
        }
        ats.setDynamicTexture("CardGroupItem/MoShenRen");
        SpriteText text = ComUICtrl.CreatText(gameObject, new Vector3(x1, y2, -5f), "QinMiDu", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0,true);
        // Filled with a fixed 0 in the color above and a second argument of 10; nothing here comes
        // from playerInfo.
        text.Text = string.Format(MLString.QIN_MI_DU, color + 0, 10);
    }

    public void SetPlayerInfo(FriendsInviteInfo playerInfo)
    {
        this.playerInfo = playerInfo;
    }

    private void InviteBtn()
    {
        // A null friendsList counts as room for more friends. Otherwise the request goes out only
        // while the count is below the maximum: with a maximum of 30, 29 friends sends the invite
        // and 30 shows the limit tip.
        int maxFriendNum = UserInfoUtils.getMaxFriendNum();
        if (GameDataMng.UserInfo.friendsList == null || GameDataMng.UserInfo.friendsList.Count < maxFriendNum)
        {
            WebRequestHelper.InviteFriend(this.playerInfo.UserID, new System.Action<LitJson.JsonData>(this.FriendInviteCallBack));
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.HAO_YOU_YAO_QING_SHANG_XIAN, 2.5f);
        }
    }

    /// <summary>
    /// The result string picks the tip. isInvite, Succeed, isFriend, friendInviteFull and isMyself
    /// also disable the button, while myFriendsFull and playerFriendsFull leave it enabled. Any
    /// other result only reaches the assert.
    /// </summary>
    private void FriendInviteCallBack(LitJson.JsonData msg)
    {
        if ((string)msg["result"] == "isInvite")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.YI_JING_YAO_QING_GUO, 2.5f);
            this.btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "myFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.WO_DE_HAO_YOU_MAN_LE, 2.5f);
        }
        else if ((string)msg["result"] == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.DUI_FANG_HAO_YOU_MAN_LE, 2.5f);
        }
        else if ((string)msg["result"] == "Succeed")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.YAO_QING_CHENG_GONG, 2.5f);
            this.btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "isFriend")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.YI_JING_SHI_HAO_YOU, 2.5f);
            this.btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "friendInviteFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.HAO_YOU_YAO_QING_SHANG_XIAN, 2.5f);
            this.btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "isMyself")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.YAO_QING_ZI_JI, 2.5f);
            this.btnYaoQing.controlIsEnabled = false;
        }
        else
        {
            MyDebug.Assert(false, "Invite Msg Error!");
        }
    }

    protected override void OnButtonHeadCallback()
    {
        // Requests this row's player by UserID; the page opens only when the reply reaches
        // LookPlayerInfo.
        WebRequestHelper.GetPlayerInfo(this.playerInfo.UserID, new System.Action<LitJson.JsonData>(this.LookPlayerInfo));
    }

    private void LookPlayerInfo(LitJson.JsonData msg)
    {
        LookPlayerInfoMsg data = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage page
            = PagesRoot.CreatePage<LookPlayerInfoPage>(false);
        // The page is created first and receives the reply's result right after.
        page.lookPlayerInfoMsg = data.result;
    }
}
