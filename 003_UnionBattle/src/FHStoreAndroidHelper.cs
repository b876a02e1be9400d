/*
 * Sells seven recharge packs through the Ifeng Android SDK, registered from the table in the
 * comment below. Buy sends the current server part, the order id, the pack name and the price to
 * IfengPay. Unlike most helpers here, Verify forwards the receipt the platform returned and routes
 * the reply to OnVerified. Query asks for an order's state under type "FHAndroid".
 */
using UnityEngine;

public class FHStoreAndroidHelper : StoreHelper
{
	public override void Init()
	{
		// The log text names FHStoreHelper, not this class.
		MyDebug.Log("FHStoreHelper.Init");
		//#########产品编号,产品名称,价格
		//#0001,充值100元宝,10
		//#0002,充值300元宝,30
		//#0003,充值500元宝,50
		//#0004,充值1000元宝,100
		//#0005,充值2000元宝,200
		//#0006,充值5000元宝,500
		//#0007,充值10000元宝,1000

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
		MyDebug.Log("FHStoreAndroidHelp.Buy " + productId + " " + orderId);

		//内部产品ID了
		string pid = getItemProductId(productId);
		MyDebug.Log("pid: " + pid);
		MyDebug.Log("name: " + getItemName(productId));
		MyDebug.Log("price: " + getItemPrice(productId));
		MyDebug.Log("ServerID: " + ExtDataUp.curGameServer.part);


		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.ifeng.IfengHelper");
		// The four values must match IfengPay's parameters in this order: int server part, order
		// id, name, int price.
		__class.CallStatic("IfengPay", new object[4] { ExtDataUp.curGameServer.part, orderId, getItemName(productId), getItemPrice(productId) });
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
		MyDebug.Log("IfengStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

		// The receipt is passed through as received, and OnVerified handles the server's answer.
		new WebRequest("AppStore", string.Empty, OnVerified, new string[] { "orderId", orderId, "receipt", receipt, "Type", "FHAndroid" });
	}

	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FHAndroid" });

	}
}
