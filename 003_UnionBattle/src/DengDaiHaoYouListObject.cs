/*
 * A list row for one pending friend invitation, built on FriendItemBase. It reads the name, card,
 * level, soul and VIP values from a FriendsInviteInfo and adds two buttons. SetItemData stores the
 * invite and a page-refresh callback. aAwake creates the buttons blank, and updateCtrls labels
 * them and wires them to accept and refuse. Each button sends a web request whose callback shows a
 * tip and, when the request goes through, calls the refresh callback so the owning page rebuilds
 * its list.
 */
using System;
using UnityEngine;

public class DengDaiHaoYouListObject : FriendItemBase
{
    private Action refleshPage;
    private FriendsInviteInfo friendInviteInfo;
    private TexButton btnJieShou;
    private TexButton btnJuJue;

    public DengDaiHaoYouListObject()
    {

    }

    protected override string Title
    {
        get
        {
            return this.friendInviteInfo.NickName;
        }
    }

    protected override int DrawCardOrgId
    {
        get
        {
            return this.friendInviteInfo.MainCardID;
        }

    }

    protected override int Dengji
    {
        get
        {
            // The stored level is shown one higher, so a stored 0 displays as 1.
            return this.friendInviteInfo.Level + 1;
        }

    }

    protected override int BuDui
    {
        get
        {
            return this.friendInviteInfo.Soul;
        }

    }

    protected override int Vip
    {
        get
        {
            return this.friendInviteInfo.Vip;
        }

    }

    public void SetItemData(FriendsInviteInfo friendInviteInfo,Action refleshPage)
    {
        this.friendInviteInfo = friendInviteInfo;
        this.refleshPage = refleshPage;
        // The row redraws here only when m_started is set; otherwise the stored invite waits for a
        // later updateCtrls.
        if (this.m_started == true)
        {
            this.updateCtrls();
        }
    }

    public override void aAwake()
    {
        base.aAwake();

        // Both buttons are created with no text or callback, so updateCtrls must run after aAwake
        // to label and wire them.
        btnJieShou = CreateLeftButton(string.Empty, null);
        btnJuJue = CreateRightButton(string.Empty, null);
    }

    public override void updateCtrls()
    {
        base.updateCtrls();

        btnJieShou.Text = MLString.JIE_SHOU;
        btnJieShou.ButtonCallBack = this.accept;
        btnJuJue.Text = MLString.JUE_JUE;
        btnJuJue.ButtonCallBack = refuse;
    }

    private void accept()
    {
        WebRequestHelper.AcceptFriendApply(acceptCallback,friendInviteInfo.UserID );
    }

    private void acceptCallback(LitJson.JsonData msg)
    {
        // Two capacity results are checked: your own list is full, or the other player's list is
        // full. Each shows its tip and returns without refreshing, so the invite row stays.
        if (((string)msg["result"]).Equals("myFriendsFull"))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WO_DE_HAO_YOU_YI_MAN, 2.5f);
            return;
        }

        if ((string)msg["result"] == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DUI_FANG_HAO_YOU_MAN_LE, 2.5f);
            return;
        }

        // Any other result is treated as a successful accept.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.JIE_SHOU_CHENG_GONG, 2.5f);

        if (refleshPage != null)
        {
            refleshPage();
        }
    }

    private void refuse()
    {
        // Refuse goes out as a direct WebRequest with the inviter's UserID as a string. Its
        // callback shows the refusal tip and refreshes whatever the reply contains.
        new WebRequest("userFriends", "friendAcceptOrRefuse", refuseCallback,
                           "friendID", friendInviteInfo.UserID.ToString(),
                           "JieShoutype", "Refuse");
    }

    private void refuseCallback(LitJson.JsonData msg)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.JUE_JUE_YAO_QING, 2.5f);
        if (refleshPage != null)
        {
            refleshPage();
        }
    }

    protected override void OnButtonHeadCallback()
    {
        // Tapping the head fetches the inviter's profile, and the callback opens a
        // LookPlayerInfoPage filled with the parsed result.
        WebRequestHelper.GetPlayerInfo(friendInviteInfo.UserID, LookPlayerInfo);
    }

    private void LookPlayerInfo(LitJson.JsonData msg)
    {
        LookPlayerInfoMsg LookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage ob = PagesRoot.CreatePage<LookPlayerInfoPage>(false);
        ob.lookPlayerInfoMsg = LookPlayerInfoMsg.result;
    }

}
