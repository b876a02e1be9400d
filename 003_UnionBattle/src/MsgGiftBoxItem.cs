using LitJson;
using UnityEngine;

/// <summary>
/// One gift of the message page's gift box: the gift's text, its sender, how long ago it came,
/// and a button that takes it (award.awardMessageGift); the reward that comes back is shown, and
/// the gift box is fetched again.
/// </summary>
class MsgGiftBoxItem : MsgItemBase
{
    public MsgGift GiftInfo;

    public override void Start2()
    {
        base.Start();
        float txtH = setContent(GiftInfo.Content);
        float YY = -6.386955f;
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-49.83019f, YY, -2), "GiftName", GiftInfo.Name,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        showHappenTime(GiftInfo.Time, YY);
        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(38.77125f, -txtH, -1.0f),
            GetGift, MLString.LING_QU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center
            , FontSize.None, 30, false, 1, -1.5f);
    }

    private void GetGift()
    {
        WebRequestHelper.GetGiftFromMsg(GiftInfo.ID, GetGiftCallback);
    }

    private void GetGiftCallback(JsonData msg)
    {
        MsgPage page = Parent;
        if (msg.ContainsKey("RewardMsg"))
        {
            bagReward reward = GameDataMng.JsonToObject<bagReward>(msg["RewardMsg"]);
            BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(page.transform, new Vector3(0, 0, -37));
            baoXiang.SetData(reward, page.RefreshGiftPanel);
        }
        else
        {
            page.RefreshGiftPanel();
        }
    }
}
