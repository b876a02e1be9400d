/*
 * Registers six recharge packs whose ids share one prefix. Buy does not call any payment SDK: it
 * sends OnSucceed straight to the scene object named "Store". Verify only starts the base passive
 * query, and the PassiveQuery override posts getPendingOrder to "AppStore" and ignores the answer.
 * Query asks for one order's state under type "FHJBIOS".
 */
using UnityEngine;

public class FHJBStoreHelper : StoreHelper
{

	public override void Init()
	{
		MyDebug.Log("FHJBStoreHelper.Init");

		// Product ids are built as prefix plus pack, e.g. com.lorberen.zsmj.yb680.
		string pid = "com.lorberen.zsmj.";
		string ChongZhiDesc = MLString.ChongZhiDesc2;

		// The description fills ChongZhiDesc2 with two numbers, e.g. 680 and 100 for P100003,
		// whose price is 68.
		addItemInfo(Store.EProduct.P100001, pid + "yb60", 6, string.Format(ChongZhiDesc, 60, 6));

		addItemInfo(Store.EProduct.P100002, pid + "yb300", 30, string.Format(ChongZhiDesc, 300, 30));

		addItemInfo(Store.EProduct.P100003, pid + "yb680", 68, string.Format(ChongZhiDesc, 680, 100));

		addItemInfo(Store.EProduct.P100004, pid + "yb1980", 198, string.Format(ChongZhiDesc, 1980, 390));

		addItemInfo(Store.EProduct.P100005, pid + "yb3280", 328, string.Format(ChongZhiDesc, 3280, 720));

		addItemInfo(Store.EProduct.P100006, pid + "yb6480", 648, string.Format(ChongZhiDesc, 6480, 1620));
	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("FHJBStoreHelper.Buy " + productId + " " + orderId);
		//跳过充值过程

		float price = getItemPrice(productId);

		int serverId = ExtDataUp.curGameServer.part;

		// An active GameObject named Store must exist, because SendMessage delivers OnSucceed with
		// an empty string to its components.
		GameObject fakePopSendMsg = GameObject.Find("Store");

		fakePopSendMsg.SendMessage("OnSucceed", string.Empty);



	}

	public override void PassiveQuery()
	{
		// The reply callback is empty.
		new WebRequest("AppStore", "getPendingOrder", (x) =>
		{

		}, new string[] { });
	}

	/// <summary>
	/// The order id and data are not used; confirmation relies on the passive query started here.
	/// </summary>
	public override void Verify(string productId, string orderId, string data)
	{
		BeginPassiveQuery();
	}


	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FHJBIOS" });

	}

}
