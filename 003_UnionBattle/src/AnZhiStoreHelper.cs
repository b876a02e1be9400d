/*
 * Registers seven products at prices 10 to 1000 with fixed localized texts. A purchase calls a
 * static Java "azPay" method with the order id, the price and the item name, all looked up from
 * the table Init fills. Verify shows a 2.5-second waiting tip and posts the SUCCESS marker as the
 * receipt to the "AppStore" request tagged "AnZhiAndroid". Query posts QUERY and hands the reply
 * to OnQuery.
 */
using System;
using UnityEngine;
using LitJson;

public class AnZhiStoreHelper : StoreHelper
{
	private static Action<JsonData> cb;

	public AnZhiStoreHelper()
	{
	}

	public override void Init()
	{
		MyDebug.Log("AnZhiStoreHelper.Init");
		addItemInfo(Store.EProduct.P100001, string.Empty, 10, MLString.CHONG_ZHI100_YUAN_BAO);
		addItemInfo(Store.EProduct.P100002, string.Empty, 30, MLString.CHONG_ZHI300_YUAN_BAO);
		addItemInfo(Store.EProduct.P100003, string.Empty, 50, MLString.CHONG_ZHI500_YUAN_BAO);
		addItemInfo(Store.EProduct.P100004, string.Empty, 100, MLString.CHONG_ZHI1000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100005, string.Empty, 200, MLString.CHONG_ZHI2000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100006, string.Empty, 500, MLString.CHONG_ZHI5000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100007, string.Empty, 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("AnZhiStoreHelper.Buy " + productId + " " + orderId);
		// pid, name and price are read from the base item table by productId. pid is only logged,
		// and the Java call uses the name and price.
		string pid = getItemProductId(productId);
		MyDebug.Log("pid: " + pid);

		MyDebug.Log("name: " + getItemName(productId));
		MyDebug.Log("price: " + getItemPrice(productId));

		AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");

		// The price is cast to float. CallStatic picks the Java method by name and argument types,
		// so the order (order id, float, name) must match the Java side.
		jc.CallStatic("azPay", orderId, (float)getItemPrice(productId), getItemName(productId));
	}

	public override void Verify(string productId, string orderId, string data)
	{
		MyDebug.Log("AnZhiStoreHelper.Verify " + productId + " " + orderId + " " + data);

		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore", string.Empty, (JsonData x) =>
		{
		}, "orderId", orderId, "receipt", SUCCESS, "Type", "AnZhiAndroid");
	}

	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId,
		              "receipt", QUERY,
		              "Type", "AnZhiAndroid");
	}
}
