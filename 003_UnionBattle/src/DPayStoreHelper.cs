/*
 * Registers seven products at prices 10 to 1000 and pays through a static Java "dpPay" method
 * called with the order id and the price. Verify shows a 2.5-second waiting tip and posts the
 * SUCCESS marker as the receipt to the "AppStore" request tagged "MDAndroid". Query posts QUERY
 * with the same tag, and OnQuery handles the reply.
 */
using System;
using UnityEngine;
using LitJson;

public class DPayStoreHelper : StoreHelper
{
	private static Action<JsonData> cb;
	public DPayStoreHelper()
	{
	}

	public override void Init()
	{
		MyDebug.Log("DPayStoreHelper.Init");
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
		MyDebug.Log("DPayStoreHelper.Buy " + productId + " " + orderId);
		// The item table entries are keyed by productId. pid and price are logged here.
		string pid = getItemProductId(productId);
		MyDebug.Log("pid: " + pid);
		
		MyDebug.Log("price: " + getItemPrice(productId));
		
		// The using block releases the Java class reference right after the call. The price is
		// passed without the float cast the other Android helpers apply, so the Java method must
		// accept the type getItemPrice returns.
		using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper"))
		{
			jc.CallStatic("dpPay", orderId, getItemPrice(productId));
		}
	}

	public override void Verify(string productId, string orderId, string data)
	{
		MyDebug.Log("DPayStoreHelper.Verify " + productId + " " + orderId + " " + data);
		
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore", string.Empty, (JsonData x) =>
		{
		}, "orderId", orderId, "receipt", SUCCESS, "Type", "MDAndroid");
	}

	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId,
		               "receipt", QUERY,
		               "Type", "MDAndroid");
	}
}
