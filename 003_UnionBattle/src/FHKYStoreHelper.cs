/*
 * Registers the same six prefixed recharge packs as the FHJB helper. Verify starts the base
 * passive query, whose PassiveQuery override posts getIToolsInfo to "AppStore" and drops the
 * reply. Query asks for a single order's state under type "FHKYIOS", and the answer goes to the
 * shared OnQuery.
 */
using UnityEngine;

class FHKYStoreHelper : StoreHelper
{

	public override void Init()
	{
		MyDebug.Log("FHKYStoreHelper.Init");

		string pid = "com.lorberen.zsmj.";
		string ChongZhiDesc = MLString.ChongZhiDesc2;

		// Each description formats ChongZhiDesc2 with the pack amount and a second number, e.g.
		// 6480 and 1620 for the 648 pack.
		addItemInfo(Store.EProduct.P100001, pid + "yb60", 6, string.Format(ChongZhiDesc, 60, 6));

		addItemInfo(Store.EProduct.P100002, pid + "yb300", 30, string.Format(ChongZhiDesc, 300, 30));

		addItemInfo(Store.EProduct.P100003, pid + "yb680", 68, string.Format(ChongZhiDesc, 680, 100));

		addItemInfo(Store.EProduct.P100004, pid + "yb1980", 198, string.Format(ChongZhiDesc, 1980, 390));

		addItemInfo(Store.EProduct.P100005, pid + "yb3280", 328, string.Format(ChongZhiDesc, 3280, 720));

		addItemInfo(Store.EProduct.P100006, pid + "yb6480", 648, string.Format(ChongZhiDesc, 6480, 1620));
	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("FHKYStoreHelper.Buy " + productId + " " + orderId);

		float price = getItemPrice(productId);

		string priceText = price.ToString();

		string name = getItemName(productId);
	}

	public override void PassiveQuery()
	{

		new WebRequest("AppStore", "getIToolsInfo", (x) =>
		{

		}, new string[] { });
	}

	/// <summary>
	/// The order id and data are ignored, and verification is left to the passive query.
	/// </summary>
	public override void Verify(string productId, string orderId, string data)
	{

		BeginPassiveQuery();

	}

	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FHKYIOS" });

	}
}
