/*
 * Registers seven products at prices 10 to 1000 and starts a purchase by passing the order id and
 * Store.OrderTime to a static Java "buy" method through Unity's AndroidJavaClass. Results go to
 * the server's "AppStore" request tagged "AmigoAndroid". Verify shows a 2.5-second waiting tip and
 * sends the SUCCESS marker in place of a receipt. Query sends QUERY and lets the base OnQuery
 * handle the reply.
 */
using System;
using UnityEngine;
using LitJson;

class AmigoStoreHelper : StoreHelper
{
	private static Action<JsonData> cb;
	public AmigoStoreHelper()
	{
	}

	public override void Init()
	{
        string Desc = MLString.ChongZhiDesc2;
        // Each text formats ChongZhiDesc2 with two numbers, and the first is always ten times the
        // price. For example, price 50 gives (500, 60) and price 1000 gives (10000, 2500), so the
        // second number follows no fixed ratio. The last two arguments get the same string.
        addItemInfo(Store.EProduct.P100001, string.Empty, 10, string.Format(Desc, 100, 10),  string.Format(Desc, 100, 10));
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(Desc, 300, 30), string.Format(Desc, 300, 30));
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, string.Format(Desc, 500, 60), string.Format(Desc, 500, 60));
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, string.Format(Desc, 1000, 150), string.Format(Desc, 1000, 150));
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, string.Format(Desc, 2000, 400), string.Format(Desc, 2000, 400));
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, string.Format(Desc, 5000, 1100), string.Format(Desc, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(Desc, 10000, 2500), string.Format(Desc, 10000, 2500));
	}

	public override void Buy(string productId, string orderId)
	{
		// The order time is taken from Store at call time and sent with the order id.
		string orderTime = Store.OrderTime;
		AndroidJavaClass jc =new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
		jc.CallStatic("buy",orderId,orderTime);
		
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		new WebRequest("AppStore", string.Empty, (JsonData x) =>
		{
		}, "orderId", orderId,
			"receipt", SUCCESS,
			"Type", "AmigoAndroid");
	}

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId,
            "receipt", QUERY,
            "Type", "AmigoAndroid");
    }
}
