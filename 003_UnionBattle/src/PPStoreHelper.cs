/*
 * Registers six prefixed product ids with their prices and display names, and sends verify and
 * query requests to the server's "AppStore" handler tagged with the "PPiOS" type. Buy makes no
 * platform call and only logs the item found through the lookups that Init filled. The verify
 * request carries the SUCCESS constant, the query request carries QUERY, and their replies go to
 * the base class's OnVerified and OnQuery.
 */
using System;
using UnityEngine;
using LitJson;

public class PPStoreHelper : StoreHelper
{
    public PPStoreHelper()
    {
    }

    public override void Init()
    {
        MyDebug.Log("PPStoreHelper.Init");

        // Each product id is this prefix plus a suffix. The third argument is the price, for
        // example 6 for P100001 and 648 for P100006.
        string prefix = "com.lorberen.zsmj.";
        addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
        addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
        addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
        addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
        addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
        addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
    }

    public override void Buy(string productId, string orderId)
    {
        // Only logs. The name and price come from the entries registered in Init.
        MyDebug.Log(String.Format("PPStoreHelper.Buy {0}\norderId : {1}\ndesc: {2}\nprice: {3}\n",
            productId, orderId, getItemName(productId), getItemPrice(productId)));
    }

    public override void Verify(String productId, String orderId, String receipt)
    {
        // The waiting tip appears only when the receipt is the literal "check". Any other receipt
        // sends the request without showing it.
        if (receipt == "check")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        }
        // The receipt argument is not sent. The SUCCESS constant goes in its place.
        new WebRequest("AppStore", string.Empty, OnVerified,
            new String[]{
				"orderId",orderId,
				"receipt",SUCCESS,
				"Type","PPiOS",
		});
    }

    /// <summary>
    /// Same request shape as Verify, but with QUERY as the receipt and OnQuery as the callback.
    /// </summary>
    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery,
               new String[]{
				"orderId",orderId,
				"receipt",QUERY,
				"Type","PPiOS",
		});
    }
}
