/*
 * Registers six products whose store ids are the fixed prefix plus a suffix, and acts as a wait
 * source for Waitting. Buy calls no native code and only sets wait to 1. afterSuccess, afterCancel
 * and afterFailed set it back to 0, and getWaitTime reports the current value. Verify sends the
 * real receipt under the key "order_id", and OnVerified handles the reply.
 */
using UnityEngine;
using LitJson;

public class AppStoreHelper : StoreHelper, IWaitting
{
	/// <summary>
	/// The value is 1 while a purchase is outstanding and 0 after any outcome. getWaitTime never
	/// returns null.
	/// </summary>
	float wait = 0;

	public AppStoreHelper()
	{
	}

	public override void Init()
	{
		MyDebug.Log("AppStoreHelper.Init");
		string prefix = "com.lorberen.zsmj.";
		addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
		addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
		addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
		addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
		addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
		addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);

		// Registration happens once per Init, so Waitting reads getWaitTime from this instance.
		Waitting.instance.AddWaittingObject(this);
	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("AppStoreHelper.Buy " + productId + " " + orderId);

		wait = 1;
	}

	public void adBrixAnalyzing(string pid)
	{
		MyDebug.Log("adbrix analyzing !! pid = " + pid);
	}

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

	public override void Verify(string productId, string orderId, string receipt)
	{
		MyDebug.Log("AppStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

		new WebRequest("AppStore", string.Empty, OnVerified, "order_id", orderId, "receipt", receipt);
	}
}
