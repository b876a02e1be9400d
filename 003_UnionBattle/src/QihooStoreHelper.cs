using System;
using UnityEngine;
using LitJson;

public class QihooStoreHelper : StoreHelper
{
    public override void Init()
    {
        MyDebug.Log("QihooStoreHelper.Init");

        addItemInfo(Store.EProduct.P100001, string.Empty, 10, MLString.CHONG_ZHI100_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, MLString.CHONG_ZHI300_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, MLString.CHONG_ZHI500_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, MLString.CHONG_ZHI1000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, MLString.CHONG_ZHI2000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, MLString.CHONG_ZHI5000_YUAN_BAO);
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
    }

    public override void Buy(String productId, String orderId)
    {
        MyDebug.Log("QihooStoreHelper.Buy " + productId + " " + orderId);
        string local_productID = getItemProductId(productId);

        PayInfo tPayInfo = new PayInfo()
        {
            productName = getItemName(productId),
            productId = productId,
            fen = getItemPrice(productId) * 100,
            notifyUri = GameDataMng.UserInfo.QihooNotifyUri,
            appUserName = GameDataMng.UserInfo.NickName,
            appUserId = GameDataMng.UserInfo.ID.ToString(),
            qihooUserId = GameDataMng.UserInfo.ApiID,
            accessToken = GameDataMng.UserInfo.AccessToken,
            appOrderId = orderId
        };

        String tJson = JsonMapper.ToJson(tPayInfo);
        MyDebug.Log(tJson);
#if UNITY_ANDROID
        AndroidJavaClass tJC = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
        tJC.CallStatic("qhPay", tJson);
#endif
    }

    public override void Verify(String productId, String orderId, String receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        new WebRequest("AppStore", string.Empty, (obj) => { },
            new String[]{
				"orderId",orderId,
				"receipt",SUCCESS,
				"Type","qhAndroid",
		});
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
               new String[]{
				"orderId",orderId,
				"receipt",QUERY,
				"Type","qhAndroid",
		});
    }

    public override void Confirm(String productId, Action nextAction)
    {
        new WebRequest("AppStore", "reflashInfo",
            data =>
            {
                int result = -1;
                if (data.ContainsKey("result"))
                {
                    int.TryParse((string)data["result"], out result);
                }

                if (result == 0)
                {
                    if (data.ContainsKey("accessToken"))
                    {
                        GameDataMng.UserInfo.AccessToken = (String)data["accessToken"];
                        MyDebug.Log(GameDataMng.UserInfo.AccessToken);
                    }

                    nextAction();
                }
                else
                {
                    ComUICtrl.CreateDialog(MainMenuMeths.Inst.gameObject, MLString.Relogin1,
                            MLString.QUE_DING,
                            () =>
                            {
                                LoadingUIMeths.starLogin = true;
                                SNSCardApp.instance.reset();
                                PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
                            });
                }
            });
    }

    private class PayInfo
    {
        public string productName;
        public string productId;
        public int fen;
        public string notifyUri;
        public string appUserName;
        public string appUserId;
        public string qihooUserId;
        public string accessToken;
        public string appOrderId;
    }
}
