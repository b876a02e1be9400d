/*
 * Shows one player message row that MsgPage creates and fills. Start2 lays out the content, the
 * title, the time and a delete button. It also adds a reply button unless the sender's name equals
 * MLString.XiTong. Delete hands the row back to the owning page; reply fetches the sender's info
 * and opens a message panel on the parent page.
 */
using UnityEngine;
using LitJson;

class MsgPlayerItem : MsgItemBase
{
    public MsgPlayer PlayerInfo;
    /// <summary>
    /// Assigned by MsgPage before Start2 runs; Start2 only moves it into position.
    /// </summary>
    public SpriteText Title;

    public override void Start2()
    {
        base.Start();
        float txtH = setContent(PlayerInfo.Content);
        float YY = -6.386955f;
        Title.transform.localPosition = new Vector3(-49.83019f, YY, -2);

        showHappenTime(PlayerInfo.Time, YY);
        // Buttons sit at minus the content height, just below the text that setContent measured.
        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(38.77125f, -txtH, -1.0f),
            RemoveThisMsgItem, MLString.SHAN_CHU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center
            , FontSize.None, 30, false, 1, -1.5f);
        if (PlayerInfo.Name != MLString.XiTong)
        {
            ComUICtrl.CreateTexButton(gameObject, new Vector3(0, -txtH, -1.0f),
                RevertMsg, MLString.REPLY, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center
                , FontSize.None, 30, false, 1, -1.5f);
        }
    }

    private void RemoveThisMsgItem()
    {
        Parent.RemovePlayerItem(this);
    }

    private void RevertMsg()
    {
        WebRequestHelper.GetPlayerInfo(PlayerInfo.SenderID, createLeaveMessageUI);
    }

    /// <summary>
    /// Converts the player-info response into a LookPlayerInfoMsg and opens a LeaveMessageUI in
    /// front of the owning page, filled from its result.
    /// </summary>
    private void createLeaveMessageUI(JsonData msg)
    {
        LookPlayerInfoMsg playerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LeaveMessageUI leaveMessageUI = MyPanelBase.CreatePanel<LeaveMessageUI>(PageBase.getParentPage(gameObject).transform, new Vector3(0, 0, -260));
        leaveMessageUI.SetOrgInfo_LiuYan(playerInfoMsg.result);
    }
}
