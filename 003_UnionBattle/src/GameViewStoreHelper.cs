/*
 * Sells five YuanBao packs on the GameView Android channel, using the addItemInfo overload that
 * also stores a YuanBao amount. Buy sends the server part, the user id, the YuanBao amount and the
 * order id to gvPay; the price is not passed. Verify posts SUCCESS for "GameView" after a waiting
 * tip, and Query routes the order state to OnQuery.
 */
using UnityEngine;

public class GameViewStoreHelper : StoreHelper
{
	public override void Init()
	{
		MyDebug.Log("GameViewStoreHelper.Init");

		// The pattern is filled with the YuanBao amount, e.g. 1000 for P100091, which is priced at
		// 70.
		string pattern = MLString.ZhifuName;

		addItemInfo(Store.EProduct.P100090, string.Empty, 7, 100, string.Format(pattern, 100));

		addItemInfo(Store.EProduct.P100091, string.Empty, 70, 1000, string.Format(pattern, 1000));

		addItemInfo(Store.EProduct.P100092, string.Empty, 140, 2000, string.Format(pattern, 2000));

		addItemInfo(Store.EProduct.P100093, string.Empty, 350, 5000, string.Format(pattern, 5000));

		addItemInfo(Store.EProduct.P100094, string.Empty, 700, 10000, string.Format(pattern, 10000));
	}

	public override void Buy(string productId, string orderId)
	{
		MyDebug.Log("GameViewStoreHelper.Buy " + productId + " " + orderId);

		string pid = getItemProductId(productId);

		string serverId = ExtDataUp.curGameServer.part.ToString();

		// GameDataMng.UserInfo must be set before Buy, because it is read here without a null
		// check.
		string userId = GameDataMng.UserInfo.ID.ToString();

		int yuanbao = getItemYuanBao(productId);


		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.platform.GameViewHelper");

		// Server id and user id go as strings, the YuanBao amount as an int, and the order id
		// last.
		__class.CallStatic("gvPay", new object[4] { serverId, userId, yuanbao, orderId });
	}


	public override void Verify(string productId, string orderId, string receipt)
	{

		Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);

		tip.SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

		// The receipt argument is unused, and SUCCESS is posted with an empty reply handler.
		new WebRequest("AppStore", string.Empty, (x) =>
		{

		}, new string[] { "orderId", orderId, "receipt", SUCCESS, "Type", "GameView" });

	}

	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", string.Empty, OnQuery, new string[] { "orderId", orderId, "receipt", QUERY, "Type", "GameView" });
	}

}
