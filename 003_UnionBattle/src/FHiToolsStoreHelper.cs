/*
 * Sells six prefixed recharge packs for the iTools channel and takes part in Waitting. Buy raises
 * the wait value to 1 and sends OnSucceed straight to the "Store" object instead of calling a
 * payment SDK. afterSuccess, afterCancel and afterFailed drop the wait back to 0. Verify starts
 * the base passive query, which posts getIToolsInfo and ignores the reply, and Query checks a
 * single order.
 */
using UnityEngine;

class FHiToolsStoreHelper : StoreHelper, IWaitting
{

	public override void Init()
	{
		MyDebug.Log("FHiToolsStoreHelper.Init");

		string pid = "com.lorberen.zsmj.";

		// Unlike the FHJB and FHKY helpers, the names here are fixed localized strings rather than
		// formatted ChongZhiDesc2 text.
		addItemInfo(Store.EProduct.P100001, pid + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);

		addItemInfo(Store.EProduct.P100002, pid + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);

		addItemInfo(Store.EProduct.P100003, pid + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);

		addItemInfo(Store.EProduct.P100004, pid + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);

		addItemInfo(Store.EProduct.P100005, pid + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);

		addItemInfo(Store.EProduct.P100006, pid + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);

		// Registers this object as an IWaitting, so getWaitTime can be read through Waitting.
		Waitting.instance.AddWaittingObject(this);

	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("FHiToolsStoreHelper.Buy " + productId + " " + orderId);

		//跳过充值过程
		wait = 1;

		// Requires an active GameObject named Store, which receives OnSucceed with an empty
		// string.
		GameObject fakePopSendMsg = GameObject.Find("Store");

		fakePopSendMsg.SendMessage("OnSucceed", string.Empty);

	}

	/// <summary>
	/// 1 while a purchase started by Buy is pending, and 0 before any purchase and after any of the
	/// three outcomes.
	/// </summary>
	float wait;
	/// <summary>
	/// The nullable return is never null here, because the float always has a value.
	/// </summary>
	public float? getWaitTime()
	{
		return wait;
	}
	public override void afterSuccess(string orderID)
	{
		wait = 0;
	}
	public override void afterCancel(string orderID)
	{
		wait = 0;
	}
	public override void afterFailed(string orderID)
	{
		wait = 0;
	}
	public override void PassiveQuery()
	{

		new WebRequest("AppStore", "getIToolsInfo", (x) =>
		{

		}, new string[] { });
	}

	/// <summary>
	/// The order id and data are ignored; only the passive query follows up.
	/// </summary>
	public override void Verify(string productId, string orderId, string data)
	{
		BeginPassiveQuery();

	}

	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FHiTools" });

	}

}
