/*
 * Sells seven recharge packs on the FH3g Android channel. Init registers each pack with a price
 * and a localized name. Buy passes a price and the order id to the Java method recharge. Verify
 * shows a waiting tip and reports SUCCESS for "FH3gAndroid" to the "AppStore" endpoint, and Query
 * asks that endpoint for the order state through OnQuery.
 */
using UnityEngine;

public class FH3gStoreHelper : StoreHelper
{

	public override void Init()
	{
		MyDebug.Log("FH3gStoreHelper.Init");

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
		MyDebug.Log("FH3gStoreHelper.Buy");

		int serverId = ExtDataUp.curGameServer.part;

		// The int price widens to float here, so it is boxed as a float for the Java call.
		float price = getItemPrice(productId);

		MyDebug.Log("serverId: " + serverId);
		MyDebug.Log("orderId: " + orderId);
		MyDebug.Log("price: " + price);

		// In debug builds the price sent is forced to 1, so P100004 is charged at 1 instead of
		// 100.
		if (MyDebug.CurDebugLevel > 0)
		{
			price = 1;
		}

		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");
		// The argument order is price first and then order id, the reverse of the DuoKu helper.
		__class.CallStatic("recharge", new object[2] { price, orderId });

	}


	public override void Verify(string productId, string orderId, string receipt)
	{

		// Verify ignores the receipt argument and always posts SUCCESS; the reply callback is
		// empty.
		Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);

		tip.SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore", string.Empty, (x) =>
		{

		}, new string[] { "orderId", orderId, "receipt", SUCCESS, "Type", "FH3gAndroid" });

	}

	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FH3gAndroid" });


	}
}
