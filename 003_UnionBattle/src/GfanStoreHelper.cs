/*
 * Sells seven recharge packs on the Gfan Android channel. Init registers each with a price and a
 * localized name. Buy logs the pack and calls gfanPay with the order id, the pack name twice and
 * the price. Verify shows a waiting tip and posts SUCCESS for "GfanAndroid", ignoring the reply,
 * and Query sends QUERY so that the shared OnQuery gets the order's state.
 */
using UnityEngine;

public class GfanStoreHelper : StoreHelper
{

	public override void Init()
	{
		MyDebug.Log("GfanStoreHelper.Init");

		// The empty product id means Buy never passes a platform product id, only the name and
		// price.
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
		MyDebug.Log("GfanStoreHelper.Buy " + productId + " " + orderId);

		//内部产品ID了
		string pid = getItemProductId(productId);
		MyDebug.Log("pid: " + pid);
		MyDebug.Log("name: " + getItemName(productId));
		MyDebug.Log("price: " + getItemPrice(productId));


		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.platform.GfanHelper");

		// gfanPay takes four values in this order, with the pack name used for both the second and
		// third, and the price boxed as an int.
		__class.CallStatic("gfanPay", new object[4] { orderId, getItemName(productId), getItemName(productId), getItemPrice(productId) });
	}

	public override void Verify(string productId, string orderId, string data)
	{
		// The data argument is only logged; the request sends SUCCESS as the receipt.
		MyDebug.Log("GfanStoreHelper.Verify " + productId + " " + orderId + " " + data);

		Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);

		tip.SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore", string.Empty, (x) =>
		{

		}, new string[] { "orderId", orderId, "receipt", SUCCESS, "Type", "GfanAndroid" });
	}

	public override void Query(string productId, string orderId)
	{

		// The Type value tags the request with this channel's name.
		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "GfanAndroid" });


	}

}
