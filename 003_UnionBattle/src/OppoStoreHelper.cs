using System;
using LitJson;
using UnityEngine;

class OppoStoreHelper : StoreHelper
{
    public override void Init()
    {
        String tFormat = MLString.ChongZhiDesc2;
        addItemInfo(Store.EProduct.P100001, String.Empty, 10,
            String.Format(tFormat, 100, 10), String.Format(tFormat, 100, 10));
        addItemInfo(Store.EProduct.P100002, String.Empty, 30,
            String.Format(tFormat, 300, 30), String.Format(tFormat, 300, 30));
        addItemInfo(Store.EProduct.P100003, String.Empty, 50,
            String.Format(tFormat, 500, 60), String.Format(tFormat, 500, 60));
        addItemInfo(Store.EProduct.P100004, String.Empty, 100,
            String.Format(tFormat, 1000, 150), String.Format(tFormat, 1000, 150));
        addItemInfo(Store.EProduct.P100005, String.Empty, 200,
            String.Format(tFormat, 2000, 400), String.Format(tFormat, 2000, 400));
        addItemInfo(Store.EProduct.P100006, String.Empty, 500,
            String.Format(tFormat, 5000, 1100), String.Format(tFormat, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, String.Empty, 1000,
            String.Format(tFormat, 10000, 2500), String.Format(tFormat, 10000, 2500));
    }


    public override void Buy(String productId, String orderId)
    {
        int tPrice = getItemPrice(productId) * 100;
        String tName = getItemName(productId);
        String tDesc = getItemDesc(productId);
        String tNotifyUri = GameDataMng.UserInfo.OppoNotifyUri;
        MyDebug.Log("price :" + tPrice + "\nname: " + tName + "\ndesc: " + tDesc);
#if UNITY_ANDROID
        AndroidJavaClass tJC = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
        tJC.CallStatic("buy", tPrice, orderId, tName, tDesc, tNotifyUri);
#endif

    }

    public override void Verify(String productId, String orderId, String receipt)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        new WebRequest("AppStore", string.Empty, (obj) => { },
            new string[]{
				"orderId",orderId,
				"receipt",SUCCESS,
				"Type","OppoAndroid",
		});
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
               new string[]{
				"orderId",orderId,
				"receipt",QUERY,
				"Type","OppoAndroid",
		});
    }
}
