/*
 * Sells seven recharge packs on the FHXM Android channel. Buy gathers the price, the pack name and
 * the player's profile, then calls the Java method buy with ten positional values. Verify shows a
 * waiting tip and posts SUCCESS for "FHXMAndroid" without handling the reply. Query requests the
 * order state and hands the answer to OnQuery.
 */
using UnityEngine;

class FHXMStoreHelper : StoreHelper
{

	public override void Init()
	{
		MyDebug.Log("FHXMStoreHelper.Init");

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
		MyDebug.Log("FHXMStoreHelper.Buy");

		int price = getItemPrice(productId);

		string name = getItemName(productId);

		MyDebug.Log("orderId: " + orderId);
		MyDebug.Log("price: " + price);


		// Every profile field defaults to an empty string, so buy still gets ten values when no
		// user is loaded.
		string fee = string.Empty;
		string vip = string.Empty;
		string level = string.Empty;
		// Party is always the fixed text 无 and is never taken from the player.
		string party = "无";
		string rolename = string.Empty;
		string userid = string.Empty;
		string gameArea = string.Empty;

		if (GameDataMng.UserInfo != null)
		{
			// fee carries the player's current YuanBao balance, not the pack price.
			fee = GameDataMng.UserInfo.YuanBao.ToString();
			vip = GameDataMng.UserInfo.Vip.ToString();
			level = GameDataMng.UserInfo.Level.ToString();
			rolename = GameDataMng.UserInfo.NickName;
			userid = GameDataMng.UserInfo.ID.ToString();
			// gameArea is filled only when a user is loaded, even though it comes from the server
			// selection rather than the user.
			gameArea = ExtDataUp.curGameServer.Name;//選擇的服務器
		}


		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");
		// The order of these ten values must match the Java method's parameters, and price is
		// boxed as an int.
		__class.CallStatic("buy", new object[10] { price, orderId, name, fee, vip, level, party, rolename, userid, gameArea });
	}


	public override void Verify(string productId, string orderId, string receipt)
	{

		Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);

		tip.SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		// The receipt argument is not sent; the marker SUCCESS takes its place.
		new WebRequest("AppStore", string.Empty, (x) =>
		{

		}, new string[] { "orderId", orderId, "receipt", SUCCESS, "Type", "FHXMAndroid" });

	}

	public override void Query(string productId, string orderId)
	{

		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "FHXMAndroid" });


	}
}
