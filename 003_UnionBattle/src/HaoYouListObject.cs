/*
 * A friend-list row that draws one FriendInfo through a HaoYouListObjectProxy. The proxy holds the
 * friend data and a delete callback and binds itself to a row, creating one when none is given;
 * OnPrepareItem rebinds a row to its proxy. The row's left button deletes the friend after a
 * confirm box. Its right button toasts the friend, and that button's label and enabled state
 * follow the friend's Toast value. Both actions also update the shared GameDataMng user data
 * locally.
 */
using UnityEngine;
using System.Collections.Generic;

public class HaoYouListObject : MyFriendItemBase
{
    private HaoYouListObjectProxy proxy;
    private TexButton btnDelete;
    private TexButton btnJingJiu;

    public HaoYouListObject():base()
    {
    }

    protected override IItemFriendInfo friendInfoBase
    {
        get
        {
            return this.proxy.FriendInfo;
        }
    }

    protected override int StarNum
    {
        get
        {
            // The star count is the grade of the friend's main card, looked up in the card table
            // by MainCardID.
            return GameDataMng.GameInfo.CardAllInfo[proxy.FriendInfo.MainCardID].Grade;
        }
    }

    public TexButton BtnDelete
    {
        get
        {
            // Each button is created on first access and reused after that.
            if (btnDelete == null)
            {
                btnDelete = CreateLeftButton(MLString.DEL_FRIEND, null);
            }

            return btnDelete;
        }
    }

    public TexButton BtnJingJiu
    {
        get
        {
            if (btnJingJiu == null)
            {
                btnJingJiu = CreateRightButton(string.Empty, null);
            }
            return btnJingJiu;
        }
    }

    public void ApplySetting(HaoYouListObjectProxy proxy)
    {
        this.proxy = proxy;
        // Delete runs through three nested callbacks: the confirm box, the server delete, then
        // local bookkeeping.
        BtnDelete.ButtonCallBack = (() =>
                {
                    PopWindowRoot.instance.MsgBox(string.Format(MLString.QUE_DING_SHAN_CHU_HAO_YOU, proxy.FriendInfo.NickName), MLString.QUE_DING, () =>
                    {
                        WebRequestHelper.DeleteFriend(proxy.FriendInfo.FriendID, (msg) =>
                        {
                            // The row's index is saved to HaoYouPage.ListIndex before the friend
                            // count is decremented, the dictionary entry is removed, and the
                            // owner's callback runs.
                            HaoYouPage.ListIndex = proxy.GetImplement().Index;

                            GameDataMng.UserInfo.FriendNum--;
                            GameDataMng.UserInfo.friendsList.Remove(proxy.FriendInfo.FriendID);
                            proxy.DeleteFriendCallback(msg);
                        });
                    }, MLString.QU_XIAO);
                });


        if (this.m_started == true)
        {
            this.updateCtrls();
        }
    }

    public void SetItemData()
    {
        if (this.m_started == true)
        {
            this.updateCtrls();
        }
    }

    public override void updateCtrls()
    {
        base.updateCtrls();

        createVipMarker();

        // HaoYou and SuanBangDing keep the button enabled with the toast callback, and their
        // toasted states disable it. Any other value leaves the button as it was.
        switch (proxy.FriendInfo.Toast)
        {
            case ToastType.HaoYou:
                updateJingJiuButton(MLString.JING_JIU, jingjiu, true);
                break;
            case ToastType.HaoYouYiJingJiu:
                updateJingJiuButton(MLString.YI_JING_JIU, null, false);
                break;
            case ToastType.SuanBangDing:
                updateJingJiuButton(MLString.HUI_JING, jingjiu, true);
                break;
            case ToastType.SuanBangYiJingJiu:
                updateJingJiuButton(MLString.SHUANG_FANG_YI_JING, null, false);
                break;
            default:
                break;
        }

    }

    private void jingjiu()
    {
        // Toast is switched to the toasted state right after the request is sent, before any reply
        // arrives. The callback's updateCtrls then shows the new state.
        WebRequestHelper.Jingjiu(proxy.FriendInfo.FriendID, jingjiuCallback);

        if (proxy.FriendInfo.Toast == ToastType.HaoYou)
        {
            proxy.FriendInfo.Toast = ToastType.HaoYouYiJingJiu;
        }
        else if (proxy.FriendInfo.Toast == ToastType.SuanBangDing)
        {
            proxy.FriendInfo.Toast = ToastType.SuanBangYiJingJiu;
        }
    }

    private void jingjiuCallback(LitJson.JsonData msg)
    {
        // The tip is built from optional parts: a red packet line, the gold gained when above
        // zero, and friendship points when Intimacy parses and is positive. The success word is
        // added once, by the gold part or else by the intimacy part. For example, Gold "0" with
        // Intimacy "5" yields the success word, the friendship text and 5.
        string tipText = string.Empty;
        int gold = 0;

        if (msg.ContainsKey("hongBao"))
        {
            tipText += string.Format(MLString.HONG_BAO, (string)msg["hongBao"]) + "\n";
        }

        if (int.TryParse((string)msg["Gold"], out gold) && gold > 0)
        {
            tipText += MLString.CHENG_GONG + "  ";
            tipText += MLString.FIGHTRESULT_GAINGOLD;
            tipText += (string)msg["Gold"];
        }

        int intimacy = 0;
        if (int.TryParse((string)msg["Intimacy"], out intimacy))
        {
            if (gold <= 0)
            {
                tipText += MLString.CHENG_GONG + "  ";
            }

            if (intimacy > 0)
            {
                tipText += MLString.HUO_DE_YOU_QING_DIAN;
                tipText += (string)msg["Intimacy"];
            }
        }

        // The fallback text appears only when no red packet was given, gold was not above zero and
        // Intimacy did not parse.
        if (string.IsNullOrEmpty(tipText))
        {
            tipText += MLString.SHA_YE_MEI_YOU;
        }

        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tipText, 2.5f);

        // QinMiDu is added to the local intimacy and the row is redrawn. The button is disabled
        // first, and updateCtrls then sets it again from the already changed Toast.
        int czbd = (int)msg["QinMiDu"];     //还有亲密度
        BtnJingJiu.controlIsEnabled = false;

        friendInfoBase.Intimacy += czbd;
        updateCtrls();
    }


    private void updateJingJiuButton(string text, System.Action callback, bool enable)
    {
        BtnJingJiu.Text = text;
        BtnJingJiu.ButtonCallBack = callback;
        BtnJingJiu.controlIsEnabled = enable;
    }

    protected override void OnButtonHeadCallback()
    {
        WebRequestHelper.GetPlayerInfo(proxy.FriendInfo.FriendID, LookPlayerInfo);
    }

    private void LookPlayerInfo(LitJson.JsonData msg)
    {
        LookPlayerInfoMsg LookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage ob = PagesRoot.CreatePage<LookPlayerInfoPage>(false);
        ob.lookPlayerInfoMsg = LookPlayerInfoMsg.result;

    }

}


public class HaoYouListObjectProxy : UIListObjectProxy
{
    public FriendInfo FriendInfo;
    public System.Action<LitJson.JsonData> DeleteFriendCallback;

    public HaoYouListObjectProxy()
    {

    }

    /// <summary>
    /// listObjImp is passed by ref. When it is null, a new HaoYouListObject is created, set up by
    /// ApplySetting and returned through it. Otherwise the given row is only bound with
    /// SetImplement.
    /// </summary>
    public static HaoYouListObjectProxy CreateProxy(FriendInfo friendInfo, System.Action<LitJson.JsonData> deleteFriendCallback, ref IUIListObject listObjImp)
    {
        HaoYouListObjectProxy proxy = new HaoYouListObjectProxy();
        proxy.FriendInfo = friendInfo;
        proxy.DeleteFriendCallback = deleteFriendCallback;
        if (listObjImp == null)
        {
            HaoYouListObject haoYouListItemBase = ComUICtrl.CreateComponent<HaoYouListObject>(null, Vector3.zero);
            haoYouListItemBase.ApplySetting(proxy);
            listObjImp = haoYouListItemBase;
        }
        proxy.SetImplement(listObjImp);

        return proxy;
    }

    protected override void OnPrepareItem()
    {
        // The cast expects the bound implementation to be a HaoYouListObject. ApplySetting rewires
        // its delete button to this proxy's friend.
        HaoYouListObject obj = (HaoYouListObject)this.m_UIListObjImp;
        obj.ApplySetting(this);
    }
}
