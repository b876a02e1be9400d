/*
 * Sells seven recharge packs on the DuoKu Android channel. Init registers each pack with an empty
 * platform product id, a price and a localized name. Buy hands the order id and the price to a
 * Java helper. Verify and Query both post to the "AppStore" endpoint tagged "DuoKuAndroid": Verify
 * reports the SUCCESS marker and ignores the reply, while Query sends the QUERY marker and routes
 * the reply to the base OnQuery.
 */
using UnityEngine;

public class DuoKuStoreHelper : StoreHelper
{

	public override void Init()
	{
		MyDebug.Log("DuoKuStoreHelper.Init");

		// The third argument is the price Buy later reads back, e.g. 10 for P100001.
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
		MyDebug.Log("DuoKuStoreHelper.Buy " + productId + " " + orderId);

		//内部产品ID了
		string pid = getItemProductId(productId);
		MyDebug.Log("pid: " + pid);
		MyDebug.Log("name: " + getItemName(productId));
		MyDebug.Log("price: " + getItemPrice(productId));


		// The Java class is looked up on every call, and dkPay must accept the order id and then
		// the price, in the same order as this array.
		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");
		__class.CallStatic("dkPay", new object[2] { orderId, getItemPrice(productId) });

	}


	public override void Verify(string productId, string orderId, string data)
	{

		MyDebug.Log("DuoKuStoreHelper.Verify " + productId + " " + orderId + " " + data);

		// Verify ignores its data argument and always posts SUCCESS as the receipt, after showing
		// a waiting-for-verification tip.
		Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);

		tip.SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore", string.Empty, (x) =>
		{

		}, new string[] { "orderId", orderId, "receipt", SUCCESS , "Type" ,"DuoKuAndroid" });

	}

	public override void Query(string productId, string orderId)
	{

		// The Type value names this channel in the request, and the reply goes to the shared
		// OnQuery.
		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY , "Type" ,"DuoKuAndroid" });


	}

}
