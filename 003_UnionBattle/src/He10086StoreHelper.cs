/*
 * Registers twenty fixed products and hands each purchase to an Android Java plugin with the store
 * product id and the order id. Verify does not forward any platform receipt: it shows a waiting
 * tip and posts SUCCESS as the receipt under type CmccAndroid, ignoring the reply. Query posts
 * QUERY under the same type and passes the reply to the inherited OnQuery.
 */
using UnityEngine;

public class He10086StoreHelper : StoreHelper 
{
	public override void Init()
	{
        MyDebug.Log("He10086StoreHelper.Init");
        string chongzhiName = MLString.ChongZhiName1;
        
        // The first two products both cost 1 but are named with 1 and 10; from the third on, the
        // name number is ten times the price, e.g. price 3 gives ChongZhiName1 with 30.
        addItemInfo(Store.EProduct.P100050, "001", 1, string.Format(chongzhiName, 1));
        addItemInfo(Store.EProduct.P100051, "002", 1, string.Format(chongzhiName, 10));
        addItemInfo(Store.EProduct.P100052, "003", 2, string.Format(chongzhiName, 20));
        addItemInfo(Store.EProduct.P100053, "004", 3, string.Format(chongzhiName, 30));
        addItemInfo(Store.EProduct.P100054, "005", 4, string.Format(chongzhiName, 40));
        addItemInfo(Store.EProduct.P100055, "006", 5, string.Format(chongzhiName, 50));
        addItemInfo(Store.EProduct.P100056, "007", 6, string.Format(chongzhiName, 60));
        addItemInfo(Store.EProduct.P100057, "008", 7, string.Format(chongzhiName, 70));
        addItemInfo(Store.EProduct.P100058, "009", 8, string.Format(chongzhiName, 80));
        addItemInfo(Store.EProduct.P100059, "010", 9, string.Format(chongzhiName, 90));
        addItemInfo(Store.EProduct.P100060, "011", 10, string.Format(chongzhiName, 100));
        addItemInfo(Store.EProduct.P100061, "012", 20, string.Format(chongzhiName, 200));
        addItemInfo(Store.EProduct.P100062, "013", 30, string.Format(chongzhiName, 300));
        addItemInfo(Store.EProduct.P100063, "014", 40, string.Format(chongzhiName, 400));
        addItemInfo(Store.EProduct.P100064, "015", 50, string.Format(chongzhiName, 500));
        addItemInfo(Store.EProduct.P100065, "016", 60, string.Format(chongzhiName, 600));
        addItemInfo(Store.EProduct.P100066, "017", 70, string.Format(chongzhiName, 700));
        addItemInfo(Store.EProduct.P100067, "018", 80, string.Format(chongzhiName, 800));
        addItemInfo(Store.EProduct.P100068, "019", 90, string.Format(chongzhiName, 900));
        addItemInfo(Store.EProduct.P100069, "020", 100, string.Format(chongzhiName, 1000)); 
	}

	public override void Buy(string productId, string orderId)
	{
        MyDebug.Log("He10086StoreHelper.Buy " + productId + " " + orderId);

		// All three lookups use the game key; only productIdValue reaches the plugin, while the
		// name and price are only logged.
		string productIdValue = getItemProductId(productId);
		MyDebug.Log("pid: " + productIdValue);
		MyDebug.Log("name: " + getItemName(productId));
		MyDebug.Log("price: " + getItemPrice(productId));

		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
		pluginClass.CallStatic("DoBilling", productIdValue, orderId);
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
        // The tip is shown on its own; the reply callback is empty, so nothing here reacts to the
        // server's answer.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5F);

		new WebRequest("AppStore", string.Empty,
			(LitJson.JsonData x) => { },
			"orderId", orderId,
			"receipt", SUCCESS,
			"Type", "CmccAndroid");
	}

	public override void Query(string productId, string orderId)
	{
        // orderId is the only order data sent; StoreHelper's OnQuery handles the reply.
        new WebRequest("AppStore", string.Empty, OnQuery,
			"orderId", orderId,
			"receipt", QUERY,
			"Type", "CmccAndroid");
	}
}
