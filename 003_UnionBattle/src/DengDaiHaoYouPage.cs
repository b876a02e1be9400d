/*
 * A page listing pending friend invitations. Start builds the titles, the hint text and the scroll
 * list, then requests the waiting list from the server. The callback ignores the reply body and
 * rebuilds rows from GameDataMng.UserInfo.friendsWaitingList. Each row receives refleshPage, so
 * accepting or refusing an invite rebuilds the whole list from that same dictionary.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DengDaiHaoYouPage : HaoYouBasePage
{
    private Action backAction;

    public DengDaiHaoYouPage():base()
    {

    }

    /// <summary>
    /// Call this before Start, which hands backAction to the title's back button at that moment.
    /// </summary>
    public void SetBackAction(Action backAction)
    {
        this.backAction = backAction;
    }

    public override void Start()
    {
        base.Start();

        createTitle(MLString.DAI_CHU_LI);

        ComUICtrl.CreateTitle2(gameObject, -200, MLString.DAI_CHU_LI, string.Empty, null, MLString.FAN_HUI, backAction, FontSize.TITLE);

        ComUICtrl.CreatText(gameObject, new Vector3(-22, 80, -200f), "TiShi", MLString.DengDaiHaoYou_TiShi, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.MiddleCenter, SpriteText.Alignment_Type.Left, 100, 0f, true);

        scrollList = CreateScrollList(68f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140f, true, 1.2f);

        requestDengDaiList();

    }

    private void requestDengDaiList()
    {
        WebRequestHelper.HaoYouDengDaiList(requestDengDaiListCallback);
    }

    private void requestDengDaiListCallback(LitJson.JsonData msg)
    {
        createList();
    }

    private void createList()
    {
        // Clearing first keeps repeated rebuilds from stacking rows. A null or empty waiting list
        // shows a no-item tip instead of rows.
        scrollList.ClearList(true);

        if (GameDataMng.UserInfo.friendsWaitingList != null && GameDataMng.UserInfo.friendsWaitingList.Count > 0)
        {
            foreach (KeyValuePair<int, FriendsInviteInfo> pair in GameDataMng.UserInfo.friendsWaitingList)
            {
                DengDaiHaoYouListObject item = ComUICtrl.CreateComponent<DengDaiHaoYouListObject>(transform, Vector3.zero);
                item.SetItemData(pair.Value, refleshPage);

                scrollList.AddItem(item);
            }

        }
        else
        {
            ComUICtrl.CreatListNoItemTip(MLString.DENG_DAI_CHU_LI, scrollList, 0f, false, " ", null);
        }
    }

    private void refleshPage()
    {
        createList();
    }
}
