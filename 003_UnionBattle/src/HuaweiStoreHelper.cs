/*
 * Registers seven products with empty store ids and, when buying, sends the order id, a formatted
 * price and the name to an Android Java plugin. Verify and Query post SUCCESS or QUERY through the
 * AppStore request under type HuaweiAndroid, and Verify ignores the reply.
 */
using System;
using UnityEngine;

internal class HuaweiStoreHelper : StoreHelper
{
	public override void Init()
	{
		string chongzhiDesc2 = MLString.ChongZhiDesc2;

        // Name and description are the same ChongZhiDesc2 text, e.g. price 50 fills it with 500
        // and 60.
        addItemInfo(Store.EProduct.P100001, string.Empty, 10, string.Format(chongzhiDesc2, 100, 10),  string.Format(chongzhiDesc2, 100, 10));
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(chongzhiDesc2, 300, 30),  string.Format(chongzhiDesc2, 300, 30));
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, string.Format(chongzhiDesc2, 500, 60),  string.Format(chongzhiDesc2, 500, 60));
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, string.Format(chongzhiDesc2, 1000, 150),string.Format(chongzhiDesc2, 1000, 150));
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, string.Format(chongzhiDesc2, 2000, 400),string.Format(chongzhiDesc2, 2000, 400));
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, string.Format(chongzhiDesc2, 5000, 1100),string.Format(chongzhiDesc2, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(chongzhiDesc2, 10000, 2500), string.Format(chongzhiDesc2, 10000, 2500));
	}

	public override void Buy(string productId, string orderId)
	{
		string productName = getItemName(productId);
		// Two decimals, e.g. 30 becomes "30.00"; ToString uses the current culture, so the decimal
		// separator follows the device locale.
		float num = getItemPrice(productId);
		string obj = num.ToString("0.00");
		MyDebug.Log("price string : " + obj);
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
		// This plugin takes order id, price string and name in that order.
		pluginClass.CallStatic("buy", orderId, obj, productName);
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5F);

		new WebRequest("AppStore", string.Empty,
			(LitJson.JsonData x) => { },
			"orderId", orderId,
			"receipt", SUCCESS,
			"Type", "HuaweiAndroid");
	}

	public override void Query(string productId, string orderId)
	{
        new WebRequest("AppStore", string.Empty, OnQuery,
			"orderId", orderId,
			"receipt", QUERY,
			"Type", "HuaweiAndroid");
	}
}
