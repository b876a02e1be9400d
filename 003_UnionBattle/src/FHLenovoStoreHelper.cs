/*
 * Sells seven packs through the Lenovo Android SDK, with platform ids "1" to "7". Buy passes the
 * platform id, the price and the game's order id to lenovoPay. Verify pops a waiting tip and
 * reports SUCCESS for "FHLenovoAndroid" to "AppStore", ignoring the reply. Query fetches the order
 * state through OnQuery.
 */
using UnityEngine;

public class FHLenovoStoreHelper : StoreHelper
{
	public override void Init()
	{
		MyDebug.Log("FHLenovoStoreHelper.Init");
		// These prices are a hundred times what the other Android helpers register for the same
		// packs, e.g. 1000 here against 10 for P100001, and lenovoPay receives them unchanged.
		addItemInfo(Store.EProduct.P100001, "1", 1000, MLString.CHONG_ZHI100_YUAN_BAO);
		addItemInfo(Store.EProduct.P100002, "2", 3000, MLString.CHONG_ZHI300_YUAN_BAO);
		addItemInfo(Store.EProduct.P100003, "3", 5000, MLString.CHONG_ZHI500_YUAN_BAO);
		addItemInfo(Store.EProduct.P100004, "4", 10000, MLString.CHONG_ZHI1000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100005, "5", 20000, MLString.CHONG_ZHI2000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100006, "6", 50000, MLString.CHONG_ZHI5000_YUAN_BAO);
		addItemInfo(Store.EProduct.P100007, "7", 100000, MLString.CHONG_ZHI10000_YUAN_BAO);
	}

	public override void Buy(string productId, string extraOrderId)
	{

		int price = getItemPrice(productId);

		string ProductID = getItemProductId(productId);

		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.lenovo.LenovoHelper");
		// The price is boxed as an int here, and the Java method must take product id, price and
		// order id in that order.
		__class.CallStatic("lenovoPay", new object[3] { ProductID, price ,extraOrderId});
	}


	public override void Verify(string productId, string orderId, string data)
	{
		ComUICtrl.CreatePopTip(MLString.DENG_DAI_YAN_ZHENG);

		new WebRequest("AppStore", string.Empty, (x) =>
		{
		}, new string[] { "orderId", orderId, "receipt", SUCCESS, "Type", "FHLenovoAndroid" });

	}

	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FHLenovoAndroid" });

	}
}
