/*
 * Registers a product catalogue that depends on the configuration, starts purchases through an
 * Android Java plugin, and has the server's AppStore request check each receipt. Verify takes one
 * of two routes. A new purchase is first recorded with AddOrder and its reply goes to OnVerified.
 * An empty productId marks the retry of a stored missing order, and its reply goes to
 * MissingOrderOnVerified. UpdateVerifyMissingOrder sends these retries one at a time, using
 * inWebrequest as a lock and the static verifyState to stop for good once the missing-order list
 * is seen empty.
 */
using System;
using UnityEngine;


public class GooglePlayStoreHelper : StoreHelper
{
	/// <summary>
	/// True while a missing-order retry awaits its reply or its result page is open;
	/// UpdateVerifyMissingOrder starts nothing while it is set.
	/// </summary>
	private bool inWebrequest = false;
	/// <summary>
	/// Static, so it outlives any one helper: 0 means missing orders may still be pending, 1 means
	/// the list was seen empty; nothing here sets it back to 0.
	/// </summary>
	private static int verifyState = 0;

	public override void Init()
	{
        MyDebug.Log("GooglePlayStoreHelper.Init");

        string zhifuName = MLString.ZhifuName;
        string zhifuNameDesc1 = MLString.ZhifuNameDesc1;
        string zhifuNameDesc2 = MLString.ZhifuNameDesc2;

        // Only the configurations tested below register products; any other curConfig leaves this
        // helper with none.
        if (GameConfig.curConfig == 100)
        {
            // Prices and both labels come from format strings, e.g. price 60 gets ZhifuName with
            // 120 and ZhifuNameDesc1 with 60 and 120; the larger tiers use ZhifuNameDesc2 with a
            // third argument (30 for price 300).
            addItemInfo(Store.EProduct.P100007, "jhi01", 60, string.Format(zhifuName, 120), string.Format(zhifuNameDesc1, 60, 120));
            addItemInfo(Store.EProduct.P100008, "jhi02", 150, string.Format(zhifuName, 300), string.Format(zhifuNameDesc1, 150, 300));
            addItemInfo(Store.EProduct.P100009, "jhi03", 300, string.Format(zhifuName, 630), string.Format(zhifuNameDesc2, 300, 600, 30));
            addItemInfo(Store.EProduct.P100010, "jhi04", 590, string.Format(zhifuName, 1240), string.Format(zhifuNameDesc2, 590, 1180, 60));
            addItemInfo(Store.EProduct.P100011, "jhi05", 1490, string.Format(zhifuName, 3280), string.Format(zhifuNameDesc2, 1490, 2980, 300));
            addItemInfo(Store.EProduct.P100012, "jhi06", 2990, string.Format(zhifuName, 6580), string.Format(zhifuNameDesc2, 2990, 5980, 600));
        }
        else if (GameConfig.curConfig == 26) 
        {
            // Fixed English names, no description, and only five products, up to P100011.
            addItemInfo(Store.EProduct.P100007, "edki60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "edki190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "edki390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "edki660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "edki2000", 2999, "2000 Gold");
        }
        else if (GameConfig.curConfig == 48)
        {
            // Same six ids, prices and names as NaverStoreHelper.Init registers.
            addItemInfo(Store.EProduct.P100007, "30yanbao", 1200, "30 Gold");
            addItemInfo(Store.EProduct.P100008, "155yanbao", 6000, "150 Gold");
            addItemInfo(Store.EProduct.P100009, "315yanbao", 12000, "300 Gold");
            addItemInfo(Store.EProduct.P100010, "950yanbao", 36000, "900 Gold");
            addItemInfo(Store.EProduct.P100011, "1600yanbao", 60000, "1500 Gold");
            addItemInfo(Store.EProduct.P100012, "3300yanbao", 120000, "3000 Gold");
        }
        else if (GameConfig.curConfig == 70)
        {
            addItemInfo(Store.EProduct.P100007, "tdka60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "tdka190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "tdka390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "tdka660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "tdka2000", 2999, "2000 Gold");
        }
        else if (GameConfig.curConfig == 110)
        {
            addItemInfo(Store.EProduct.P100007, "tdka60", 99, "60 Gold");
            addItemInfo(Store.EProduct.P100008, "tdka190", 299, "190 Gold");
            addItemInfo(Store.EProduct.P100009, "tdka390", 599, "390 Gold");
            addItemInfo(Store.EProduct.P100010, "tdka660", 999, "660 Gold");
            addItemInfo(Store.EProduct.P100011, "tdka2000", 2999, "2000 Gold"); 
        }
	}


	public override void Buy(string productId, string orderId)
	{
		string p = getItemProductId(productId);
        MyDebug.Log("GooglePlayStoreHelper.Buy " + productId + " " + p + " " + orderId);

		// Packs user id, server name and order id, each after its MissingOrder marker and closed
		// by EndFlag, into one string that goes to the plugin with the store product id.
		string extInfo = MissingOrder.UserIdFlag + GameDataMng.UserInfo.ID + MissingOrder.ServerFlag + ExtDataUp.curGameServer.Name
							+ MissingOrder.OrderIdFlag + orderId + MissingOrder.EndFlag;

		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.store.GooglePlayStoreHelper");
		pluginClass.CallStatic("Purchase", p, extInfo);
		// The Google Play plugin is not here: its purchase answers unpaid, as StoreHelper's does.
		base.Buy(productId, orderId);
	}

	public override void Verify(string productId,string orderId, string data)
	{
        MyDebug.Log("GooglePlayStoreHelper.Verify " + productId + " " + orderId + " " + data);
        // An empty productId is how UpdateVerifyMissingOrder marks a retry; such an order is not
        // added again with AddOrder.
        if (string.IsNullOrEmpty(productId))
        {
            new WebRequest("AppStore", string.Empty,
                (LitJson.JsonData msg) =>
                {
                    // DestroyOrder runs on every reply, whatever its result, before the handler
                    // inspects it.
                    DestroyOrder(orderId);
                    MissingOrderOnVerified(msg);
                },
                "orderId", orderId,
                "receipt", data,
                "Type", "FenveviaAndroid_Google");
        }
        else
        {
            // Recorded before the request goes out; the reply callback removes it with
            // DestroyOrder.
            AddOrder(GameDataMng.UserInfo.ID.ToString(), ExtDataUp.curGameServer.Name, orderId, data);

            new WebRequest("AppStore", string.Empty,
                (LitJson.JsonData msg) =>
                {
                    DestroyOrder(orderId);
                    OnVerified(msg);
                },
                "orderId", orderId,
                "receipt", data,
                "Type", "FenveviaAndroid_Google");
        }
	}

	public override void UpdateVerifyMissingOrder()
	{
		// Returns at once if the list was found empty, or while a retry is still awaiting its
		// reply.
		if (verifyState == 1)
		{
			return;
		}
		if (inWebrequest)
		{
			return;
		}
		// Only the head of the list is examined; if it belongs to another user or server nothing
		// is sent, and the next call looks at the same entry again.
		if (GameDataMng.UserInfo.MissingOrderList.Count > 0)
		{
			MissingOrder missingOrder = GameDataMng.UserInfo.MissingOrderList[0];
			if (missingOrder.UserId == GameDataMng.UserInfo.ID && missingOrder.Server.Equals(ExtDataUp.curGameServer.Name))
			{
				// Goes through Store.storeHelper, so the active helper's Verify runs; the empty
				// productId selects its missing-order branch.
				Store.storeHelper.Verify(string.Empty, missingOrder.OrderId, missingOrder.ExtraData);
				inWebrequest = true;
			}
		}
		else
		{
			verifyState = 1;
		}
	}

	public override void MissingOrderOnVerified(LitJson.JsonData data)
	{
        int extraValue = -1;
        int vip = 0;
        
		// Only a result of 0 leads to the dialog; any other value releases inWebrequest for
		// UpdateVerifyMissingOrder.
		int.TryParse((string)data["result"], out extraValue);
        if (extraValue != 0)
        {
            inWebrequest = false;
            return;
        }
        // On success inWebrequest stays set until the result page, or the reward panel it opens,
        // is closed, so no other missing order is verified meanwhile.
        ComUICtrl.CreateDialog(PagesRoot.instance.gameObject, "您收到了一笔漏单", MLString.QUE_DING,
                 () => 
                 {
                     // Configuration 25 reports the price divided by 100 as USD, e.g. 299 becomes
                     // 2.99; the TWD branch below sends it unscaled.
                     if (GameConfig.curConfig == 25)
                     {
                         string orderId = Store.ProductID;
                         string itemName = getItemName(orderId);
                         double itemPrice = getItemPrice(orderId) / 100d;

                         MyDebug.Log(orderId + ", " + itemName + ", " + itemPrice);
                         Partytrack.sendPayment(itemName, 1, "USD", itemPrice);

                     }
                     if (GameConfig.curConfig == 10 || (GameConfig.curConfig == 26 && GameConfig.StoreType == StoreType.GooglePlayStore))
                     {
                         string orderId = Store.ProductID;
                         string itemName = getItemName(orderId);
                         double itemPrice = getItemPrice(orderId);

                         MyDebug.Log(orderId + ", " + itemName + ", " + itemPrice);
                         Partytrack.sendPayment(itemName, 1, "TWD", itemPrice);
                     }

                    int extra = 0;
                    int.TryParse((string)data["yuanbao"], out extra);

                     // Without both Vip and RewardMsg, only the amount is shown and closing the
                     // page releases the lock. With both, a VIP level message is added and closing
                     // opens a BaoXiang panel with the rewards, which releases the lock when it
                     // finishes.
                     if (!data.ContainsKey("Vip") || !data.ContainsKey("RewardMsg"))
                     {
                         CheckResultPage chongzhi = PagesRoot.CreatePage<CheckResultPage>(false);
                        
                         chongzhi.SetData("CommonBg/YuanBaoChongZhi_1", extra, MLString.YUAN_BAO, string.Empty, () => { inWebrequest = false; });
                         
                     }
                     else
                     {
                         // The same bagReward object goes to the result page and later to the
                         // BaoXiang panel.
                         bagReward msg = GameDataMng.JsonToObject<bagReward>(data["RewardMsg"]);

                        int.TryParse((string)data["Vip"], out vip);

                         CheckResultPage chongzhi = PagesRoot.CreatePage<CheckResultPage>(false);

                         chongzhi.SetData("CommonBg/YuanBaoChongZhi_1", extra, MLString.YUAN_BAO, string.Format(MLString.VIP_LEVELUP, vip), () =>
                         {
                             BaoXiang news = MyPanelBase.CreatePanel<BaoXiang>(chongzhi.transform, new Vector3(0, 0, -37));
                             MainMenuMeths.Inst.SetBtnVipPage(true);
                             news.SetData(msg, () => { inWebrequest = false; });
                         }, msg);
                     }

                 },
                 null, null, -501f, false);
	}
}
