/*
 * Shows a list of the player's friends to choose one for a Leigu attack, with a header item giving
 * the friend count and the remaining picks. init stores the friends, the number already invited
 * and a callback, and Start builds the list from them. Friends are sorted by Soul and then Level,
 * both descending, and added as proxy items that share six slots. Choosing a friend either shows a
 * limit tip or closes the page and sends the choice with the stored callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// Header row of the friend list. init must run before Start2, because Start2 formats the stored
/// counts into its text.
/// </summary>
internal class LeiguListInfoItem : UIListItemContainer
{
    private int curFriendNum;
    private int maxChoose;
    public override void Start2()
    {
        base.Start2();

        SpriteText des = ComUICtrl.CreatText(gameObject, new Vector3(-60f, -1.930603f, -1), "friendNumInfo", string.Format(MLString.LEIGU_HAOYOUSHU, curFriendNum), UnityEngine.Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100.0f, 0f, true);
        des.Text += "\n" + string.Format(MLString.LEIGU_LEIGUSHU, maxChoose);
		
		// The back button pops the top page from PagesRoot and destroys that popped page.
		ComUICtrl.CreateTexButton(gameObject, new Vector3(45f, -2f, -1f), () => { PagesRoot.instance.PopPage().DestroySelf(); }, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }

    public void init(int curFriendNum, int maxChoose)
    {
        this.curFriendNum = curFriendNum;
        this.maxChoose = maxChoose;
    }
}

public class LeiguPage : PageBase
{
    private class FriendWeiwangDengjiFirst : Comparer<FriendInfo>
    {
        public override int Compare(FriendInfo x, FriendInfo y)
        {
            if (x.Soul != y.Soul)
            {
                // Negating CompareTo gives descending order. Soul 300 sorts before 200, and with
                // equal Soul, level 40 sorts before 30.
                return -x.Soul.CompareTo(y.Soul);
            }
            return -x.Level.CompareTo(y.Level);
        }
    }

    List<FriendInfo> allFriendsInfo;
    private int invitedCnt;
    /// <summary>
    /// 雷古攻击回调
    /// </summary>
    private Action<JsonData> OnGongjiCallback;
    UIScrollList scrollList;

    /// <summary>
    /// 雷古好友列表说明
    /// </summary>
    LeiguListInfoItem chooseInfoItem;
    // <param name="OnGongjiCallback">雷古攻击回调</param>
    public void init(List<FriendInfo> allFriendsInfo, int invitedCnt, Action<JsonData> OnGongjiCallback)
    {
        this.allFriendsInfo = allFriendsInfo;
        this.invitedCnt = invitedCnt;
        this.OnGongjiCallback = OnGongjiCallback;
    }

    public override void Start()
    {
        base.Start();

        scrollList = CreateScrollList(BG_Top_Y / UIManager.ScreenPos2LocalPos, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140f, false, 1.2f);
        createList();
    }

    void createList()
    {
        scrollList.ClearList();

        ComUICtrl.CreatListTiShiText(gameObject, MLString.LEIGU_LIST_TIP, scrollList, 0);

        chooseInfoItem = ComUICtrl.CreateComponent<LeiguListInfoItem>(transform, Vector3.zero);
        // Remaining picks are the configured invite limit minus the count already used.
        chooseInfoItem.init(allFriendsInfo.Count, GameDataMng.GameInfo.chanllengFriendInvite - invitedCnt);
        scrollList.AddItem(chooseInfoItem.gameObject);

        if (allFriendsInfo.Count > 0)
        {
            allFriendsInfo.Sort(new FriendWeiwangDengjiFirst());
            int proxyNum = 0;
            int index = scrollList.Count;
            // Friend items share six proxy slots through proxyNum % 6, so the seventh friend gets
            // the same array slot as the first.
            IUIListObject[] proxys = new IUIListObject[6];
            foreach (var friendInfo in allFriendsInfo)
            {
                MyFriendItemForTiaozhanPage item = MyFriendItemForTiaozhanPage.CreateItem(friendInfo, OnChooseListItem, ref proxys[proxyNum % 6]);
                // Only the first six items get Index set, to the list count just before each one
                // is added, which equals its own position.
                if (proxyNum < 6)
                    item.GetImplement().Index = scrollList.Count;
                scrollList.AddProxyItem(item);
                ++proxyNum;
            }
            // Links implementations for at most six items, starting at the first friend item after
            // the tip and header rows.
            for (int i = index; i < index + 6 && i < scrollList.Count; ++i)
            {
                MyFriendItemForTiaozhanPage itemImpl = scrollList.GetItem(i) as MyFriendItemForTiaozhanPage;
                if (itemImpl != null)
                {
                    itemImpl.LinktoImp();
                }
            }

            scrollList.ScrollListTo(0.0f);
        }
        else
        {
            ComUICtrl.CreatListNoItemTip(MLString.HAO_YOU_NOITEM, scrollList, 20f, true, MLString.YAO_QING_HAO_YOU, () => { CreatePage<YaoQingPage>(false); });
        }
    }

    /// <summary>
    /// 挑战
    /// </summary>
    /// <param name="item"></param>
    void OnChooseListItem(MyFriendItemForTiaozhanPage item)
    {
        // Once the used invites reach the limit, a tip is shown for 2.5 seconds and no request is
        // sent.
        if (invitedCnt >= GameDataMng.GameInfo.chanllengFriendInvite)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(string.Format(MLString.LEIGU_HAOYOU_SHANGXIAN_TISHI, GameDataMng.GameInfo.chanllengFriendInvite), 2.5f);
        }
        else
        {
            // The callback and friend ID are read into locals before DestroySelf, so the request
            // uses values taken before the page is torn down.
            Action<JsonData> gjcallbak = OnGongjiCallback;
            string friendId = item.friendInfo.FriendID.ToString();
            DestroySelf();
            WebRequestHelper.LeiguFriendChoose(friendId, gjcallbak);
        }
    }
}
