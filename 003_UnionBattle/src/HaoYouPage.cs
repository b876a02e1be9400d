/*
 * Builds the friend list screen: a title bar, buttons for yijianJingjiu, JingJiuXiaoGuoPage and
 * invitations, a header strip with two texts, and a scroll list filled from
 * GameDataMng.UserInfo.friendsList once WebRequestHelper.CreateFriendList answers. Every path that
 * changes a friend's Toast state ends in createFriendListCallback, which rebuilds the whole list
 * from local data. The paid route runs checkVipAndYijianJingjiu, checkFriendNumAndYijianJingjiu
 * and checkYuanBaoAndYijianJingjiu, then sends one batched request. The dialog route has toast10
 * or toastAll fill toastList, and toast() then sends one request per friend in sequence.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class HaoYouPage : HaoYouBasePage
{
    TexStateButton btnYaoQing;
    TexStateButton btnwait;

    /// <summary>
    /// Static, so this scroll index is shared by every instance of the page. Start resets it to 0,
    /// and createFriendListCallback clamps it into the list's range before scrolling.
    /// </summary>
    public static int ListIndex = 0;

    /// <summary>
    /// Friend IDs still waiting for a Jingjiu request in the sequential run. toast() takes them
    /// from the front and sets the field to null when the run ends.
    /// </summary>
    List<int> toastList;

    public override void Start()
    {
        base.Start();
        ListIndex = 0;

        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.WO_DE_HAO_YOU, string.Empty,
            null, MLString.FAN_HUI, delegate() {
            MainMenuMeths.Inst.SetBtnMainZhuYe();
            }, FontSize.TITLE);

        //一键敬酒按钮
        CreateYijianJingjiuButton(-50f, 80f);

        //酒酿小作坊按钮
        ImageButton jiuniangxiaozuofang = ComUICtrl.CreateImageButton(gameObject, new Vector3(-23f, 80, -200f),
            "HaoYou/ico_zuijiu", delegate() {
                JingJiuXiaoGuoPage page =  CreatePage<JingJiuXiaoGuoPage>();
                // Runs when that page's back button closes it, so the header texts are rebuilt
                // from current data after anything done there.
                page.BackCallback = delegate() {
                    updateTexts();
                };
            });

        //邀请好友按钮
        btnYaoQing = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(47, 79, -200f),
            "CommonBtnUI/button_H", delegate() {
            CreatePage<YaoQingPage>();
        }, MLString.INVITE_FRIEND, FontSize.None);

        // The pending-request button exists only while friendsWaitingList has entries. Otherwise
        // the Friend_Page guide is checked, and its completion callback chains the guide that
        // points at btnYaoQing.
        if (GameDataMng.UserInfo.friendsWaitingList != null && GameDataMng.UserInfo.friendsWaitingList.Count > 0)
        {
            btnwait = ComUICtrl.CreateTexStateButton(gameObject, new Vector3(10, 79, -200f),
                "CommonBtnUI/button_H", delegate()
                {
                    PagesRoot.CreatePageAtRoot<DengDaiHaoYouPage>().SetBackAction(delegate()
                    {
                        MainMenuMeths.Inst.SetBtnHaoYouPage();
                    });
                }, MLString.DAI_CHU_LI, FontSize.None);

            btnwait.Btn.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(delegate()
            {
                return 1;
            }, 0.4f, 5);
        }
        else
        {
            //新手指引
            GuidePage.CheckGuide(null, GuidePage.GuideType.Friend_Page, null,
                delegate()
                {
                    GuidePage.CheckGuide(null, GuidePage.GuideType.Friend_InviteBtn, btnYaoQing.Btn, null);
                });
        }

        // The scroll list must exist before createFriendList is called, because its callback
        // clears and fills scrollList.
        scrollList = CreateScrollList(58f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140f, true, 1.2f);

        //请求好友列表
        createFriendList();

        XinXiTiao();
    }

    private void XinXiTiao()
    {
        // txtHaoyou and txtZuijiu are children of this strip, so they move with it. updateTexts
        // fills both once they exist.
        Goblin jiuniangbg = Goblin.CreateSimple(transform, new Vector3(0, 63.1497f, -200f),
            "CommonBg/tiaotiao_bg");

        //好友人数
        txtHaoyou = ComUICtrl.CreatText(jiuniangbg.gameObject, new Vector3(-35f, 0f, -201f), "haoyoushu", string.Empty,
            UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Left);

        //酒神等级
        txtZuijiu = ComUICtrl.CreatText(jiuniangbg.gameObject, new Vector3(35f, 0f, -201f), "zuijiudu", string.Empty,
            UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        updateTexts();
    }

    void createFriendList()
    {
        WebRequestHelper.CreateFriendList(createFriendListCallback);
    }

    /// <summary>
    /// Rebuilds the scroll list from local friend data. msg is never read, which is why the Jingjiu
    /// paths call this with null to refresh after changing Toast states. With no friends it adds
    /// one placeholder row and attaches a ChangeStateButton to btnYaoQing.
    /// </summary>
    void createFriendListCallback(JsonData msg)
    {
        updateTexts();

        scrollList.ClearList(true);

        if (GameDataMng.UserInfo.FriendNum == 0)
        {
            UIListItemContainer friend = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            ComUICtrl.CreatText(friend.gameObject, new Vector3(0, -40f, 0f), "yaoqing",
                MLString.HaoYou_DianJiYaoQing, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left);
            scrollList.AddItem(friend);

            btnYaoQing.Btn.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(delegate()
            {
                return 1;
            }, 0.4f, 5);
        }
        else
        {
            // Friends are copied out of the dictionary so they can be sorted with
            // ToastTypeComparer; the display does not use dictionary order.
            List<FriendInfo> infoList = new List<FriendInfo>();
            MyDebug.Log(GameDataMng.UserInfo.friendsList.Values);
            foreach (FriendInfo info in GameDataMng.UserInfo.friendsList.Values)
            {
                infoList.Add(info);
            }
            infoList.Sort(new ToastTypeComparer());

            int currentCount = scrollList.Count;

            // Six list objects are shared by all proxies, and proxy i is bound to slot i % 6. With
            // 9 friends, proxies 0 and 6 share slot 0, 1 and 7 share slot 1, and 2 and 8 share
            // slot 2, while slots 3 to 5 each serve one proxy.
            IUIListObject[] pool = new IUIListObject[6];
            for (int i = 0; i < infoList.Count; ++i)
            {
                FriendInfo info = infoList[i];
                var proxy = HaoYouListObjectProxy.CreateProxy(info, x =>
                {
                    // Each proxy gets a callback that reruns this rebuild, so a change made from a
                    // row refreshes the whole list.
                    createFriendListCallback(x);
                }, ref pool[i % 6]);

                // Only the first six proxies get an Index. It is read from the list count before
                // the proxy is added, so it equals the proxy's position.
                if (i < 6) {
                    proxy.GetImplement().Index = scrollList.Count;
                }

                scrollList.AddProxyItem(proxy);
            }

            // currentCount was taken after clearing and before adding. This loop therefore links
            // the proxies from that position up to position 5 to their shared objects, and later
            // proxies are not linked here.
            for (int i = currentCount; i < 6 && i < scrollList.Count; i++)
            {
                var proxy = (HaoYouListObjectProxy)(object)scrollList.GetItem(i);
                if (proxy != null)
                    {
                        proxy.LinktoImp();
                    }
            }

            // With ListIndex 12 and 9 items, the index becomes 8. An empty list would give -1
            // here, which the next check raises to 0.
            if (ListIndex >= scrollList.Count)
            {
                ListIndex = scrollList.Count - 1;
            }
            if (ListIndex < 0)
            {
                ListIndex = 0;
            }

            scrollList.ScrollToItem(ListIndex, 1);


        }
    }

    void CreateYijianJingjiuButton(float x, float y)
    {
        ComUICtrl.CreateImageButton(this.gameObject, new Vector3(x, y, -200f),
            "HaoYou/ico_yijian", checkVipAndYijianJingjiu);
    }

    void checkVipAndYijianJingjiu()
    {
        VipInfo info = GameDataMng.UserInfo.getVipInfo(false);

        // The VIP gate applies only when the VIP info lacks EnableYijianJingjiu and GameConfig
        // does not disable VIP. In that case an IsFHDev build gets a dialog offering toast10 or
        // toastAll without any yuanbao check. Other builds show the VIP level returned by
        // getYijianJingjiuVipLevel.
        if (info.EnableYijianJingjiu != 1 && !GameConfig.DisableVIP())
        {
            if (GameConfig.IsFHDev())
            {
                ComUICtrl.CreateDialog(gameObject, "自动敬酒", "敬酒10次", toast10, "全部敬酒", toastAll,
                    -501f);
                return;
            }

            int yijianjingjiuVip = GameInfoHelp.getYijianJingjiuVipLevel();
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(string.Format(MLString.YijianJingjiuTiaojian, yijianjingjiuVip), 2.5f);
            return;
        }

        checkFriendNumAndYijianJingjiu();
    }

    /// <summary>
    /// Only friends in the HaoYou or SuanBangDing state are taken. After sorting with
    /// IntimacyFirstComparer, at most the first ten IDs are kept, so 14 eligible friends give 10
    /// IDs and 3 eligible friends give 3.
    /// </summary>
    void toast10()
    {
        var infos = new List<FriendInfo>();

        foreach (FriendInfo info in GameDataMng.UserInfo.friendsList.Values)
        {
            if (info.Toast == ToastType.HaoYou || info.Toast == ToastType.SuanBangDing)
            {
                infos.Add(info);
            }
        }

        infos.Sort(new IntimacyFirstComparer());

        toastList = new List<int>();
        for (int i = 0; i < 10 && i < infos.Count; i++)
        {
            toastList.Add(infos[i].FriendID);
        }

        toast();
    }

    /// <summary>
    /// Sends one Jingjiu request for toastList[0] and calls itself again from that request's
    /// callback, so the requests run one after another and never in parallel. A null or empty list
    /// ends the run: the field is nulled and the friend list is rebuilt.
    /// </summary>
    void toast()
    {
        if (toastList == null || toastList.Count == 0)
        {
            toastList = null;
            createFriendListCallback(null);

            return;
        }

        int friendId = toastList[0];

        WebRequestHelper.Jingjiu(friendId, delegate(JsonData data) {
            string tip = string.Empty;

            int gold;
            if (data.ContainsKey("hongBao"))
            {
                tip += string.Format(MLString.HONG_BAO, (string)data["hongBao"]) + "\n";
            }

            // A Gold value that fails to parse, or is 0 or less, adds nothing. With Gold "30" and
            // no hongBao, the tip reads CHENG_GONG, two spaces, FIGHTRESULT_GAINGOLD and then 30.
            // If neither part applies, SHA_YE_MEI_YOU is shown.
            if(int.TryParse((string)data["Gold"], out gold) && gold > 0)
            {
                tip += MLString.CHENG_GONG + "  ";
                tip += MLString.FIGHTRESULT_GAINGOLD;
                tip += (string)data["Gold"];
            }

            if(string.IsNullOrEmpty(tip))
            {
                tip += MLString.SHA_YE_MEI_YOU;
            }

            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);

            MyDebug.Log("friendId:" + friendId);
            // The friend's state moves to its YiJingJiu counterpart. The friend then drops out of
            // later toast10, toastAll and yijianJingjiu selections, which pick only HaoYou and
            // SuanBangDing.
            FriendInfo info = GameDataMng.UserInfo.friendsList[friendId];

            if (info.Toast == ToastType.HaoYou)
            {
                info.Toast = ToastType.HaoYouYiJingJiu;
            }
            else if (info.Toast == ToastType.SuanBangDing)
            {
                info.Toast = ToastType.SuanBangYiJingJiu;
            }

            // Removing the handled ID before recursing is what shrinks the list and ends the run.
            // Remove deletes only the first occurrence of the ID.
            toastList.Remove(friendId);
            toast();
        });
    }

    /// <summary>
    /// Same selection as toast10 but with no limit, so every eligible friend is queued.
    /// </summary>
    void toastAll()
    {
        var infos = new List<FriendInfo>();

        foreach (FriendInfo info in GameDataMng.UserInfo.friendsList.Values)
        {
            if (info.Toast == ToastType.HaoYou || info.Toast == ToastType.SuanBangDing)
            {
                infos.Add(info);
            }
        }

        infos.Sort(new IntimacyFirstComparer());

        toastList = new List<int>();
        for (int i = 0; i < infos.Count; i++)
        {
            toastList.Add(infos[i].FriendID);
        }

        toast();
    }

    /// <summary>
    /// Stops with a tip when there are no friends. Otherwise it asks for confirmation of the
    /// yuanbao price read from the VIP info, and passes that same price on so the balance check
    /// uses the amount that was shown.
    /// </summary>
    void checkFriendNumAndYijianJingjiu()
    {
        if (GameDataMng.UserInfo.friendsList == null || GameDataMng.UserInfo.friendsList.Count == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.HAI_MEI_YOU_HAO_YOU, 2.5f);
            return;
        }

        VipInfo info = GameDataMng.UserInfo.getVipInfo(false);

        int yuanbao = info.YuanbaoForYijianJingjiu;

        ComUICtrl.CreateDialog(this.gameObject, string.Format(MLString.YijianJingjiuYuanbao, yuanbao),
            MLString.QUE_DING, delegate() {
            checkYuanBaoAndYijianJingjiu(yuanbao);
        });
    }

    void checkYuanBaoAndYijianJingjiu(int yuanbao)
    {
        // A balance equal to the price is enough: 50 yuanbao against a price of 50 proceeds.
        if(GameDataMng.UserInfo.YuanBao >= yuanbao)
        {
            yijianJingjiu();
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.YUAN_BAO_BU_ZU, 2.5f);
        }
    }

    void yijianJingjiu()
    {
        List<int> list = new List<int>();

        foreach (KeyValuePair<int, FriendInfo> pair in GameDataMng.UserInfo.friendsList)
        {
            if (pair.Value.Toast == ToastType.HaoYou || pair.Value.Toast == ToastType.SuanBangDing)
            {
                list.Add(pair.Value.FriendID);
            }
        }

        // All eligible IDs go into one request with type "all", unlike toast(), which sends one
        // request per friend. A null or empty ID string shows DOU_JING_GUO instead of sending
        // anything.
        string friendIDs = WebRequest.getArrayString<int>(list.ToArray());

        if (!string.IsNullOrEmpty(friendIDs))
        {
            new WebRequest("userFriends", "toast", yijianJingjiuCallback, new string[] { "friendID", friendIDs, "type", "all" });
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DOU_JING_GUO, 2.5f);
        }
    }

    /// <summary>
    /// The reward tip is built the same way as in toast(), but from the single combined response.
    /// </summary>
    void yijianJingjiuCallback(JsonData msg)
    {
        string tip = string.Empty;

        int gold;
        if (msg.ContainsKey("hongBao"))
        {
            tip += string.Format(MLString.HONG_BAO, (string)msg["hongBao"]) + "\n";
        }

        if(int.TryParse((string)msg["Gold"], out gold) && gold > 0)
        {
            tip += MLString.CHENG_GONG + "  ";
            tip += MLString.FIGHTRESULT_GAINGOLD;
            tip += (string)msg["Gold"];
        }

        if(string.IsNullOrEmpty(tip))
        {
            tip += MLString.SHA_YE_MEI_YOU;
        }

        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tip, 2.5f);

        //更新前端数据
        foreach (var info in GameDataMng.UserInfo.friendsList.Values)
        {
            // Every eligible friend is marked locally without reading per-friend results from the
            // response, and then the list is rebuilt from that data.
            if (info.Toast == ToastType.HaoYou)
            {
                info.Toast = ToastType.HaoYouYiJingJiu;
            }
            else if (info.Toast == ToastType.SuanBangDing)
            {
                info.Toast = ToastType.SuanBangYiJingJiu;
            }
        }

        createFriendListCallback(null);
    }
}
