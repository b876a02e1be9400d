/*
 * Holds six store helpers, each registering its own product catalogue in Init. KRAppStoreHelper
 * only replaces the catalogue of AppStoreHelper and adds itself to Waitting. The others pass order
 * data to an Android Java plugin in Buy, and post to the server's AppStore request under their own
 * Type in Verify and Query. MOLStoreHelper first lets the user pick one of two payment methods in
 * a dialog it builds. NaverStoreHelper is the only one whose verification reply reaches
 * OnVerified; the rest ignore that reply.
 */
using System;
using UnityEngine;

public class KRAppStoreHelper : AppStoreHelper
{
	public override void Init()
	{
        MyDebug.Log("KRAppStoreHelper.Init");

        // Store ids are registered with price 0 and an empty name.
        addItemInfo(Store.EProduct.P100001, "55KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100002, "140KJJI", 0, string.Empty);
        addItemInfo(Store.EProduct.P100003, "340KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100004, "940KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100005, "1600KJJ", 0, string.Empty);
        addItemInfo(Store.EProduct.P100006, "3000KJJ", 0, string.Empty);

		// Added to Waitting.instance as a waiting object only after the catalogue is filled.
		Waitting.instance.AddWaittingObject(this);
	}
}

/// <summary>
/// Buy does not call the plugin directly: it shows a choice dialog, and the chosen button calls
/// pinPay or walletPay with the same order id.
/// </summary>
public class MOLStoreHelper : StoreHelper
{
	public override void Init()
	{
        MyDebug.Log("MOLStoreHelper.Init");

		string zhifuName = MLString.ZhifuName;

        // Thirteen products with empty store ids, e.g. price 3 is named with 60 and price 500 with
        // 11100.
        addItemInfo(Store.EProduct.P100070, string.Empty, 3, string.Format(zhifuName, 60));
        addItemInfo(Store.EProduct.P100071, string.Empty, 5, string.Format(zhifuName, 100));
        addItemInfo(Store.EProduct.P100072, string.Empty, 7, string.Format(zhifuName, 140));
        addItemInfo(Store.EProduct.P100073, string.Empty, 10, string.Format(zhifuName, 200));
        addItemInfo(Store.EProduct.P100074, string.Empty, 20, string.Format(zhifuName, 400));
        addItemInfo(Store.EProduct.P100075, string.Empty, 30, string.Format(zhifuName, 630));
        addItemInfo(Store.EProduct.P100076, string.Empty, 40, string.Format(zhifuName, 840));
        addItemInfo(Store.EProduct.P100077, string.Empty, 50, string.Format(zhifuName, 1000));
        addItemInfo(Store.EProduct.P100078, string.Empty, 100, string.Format(zhifuName, 2100));
        addItemInfo(Store.EProduct.P100079, string.Empty, 200, string.Format(zhifuName, 4200));
        addItemInfo(Store.EProduct.P100080, string.Empty, 250, string.Format(zhifuName, 5500)); 
        addItemInfo(Store.EProduct.P100081, string.Empty, 300, string.Format(zhifuName, 6600));
        addItemInfo(Store.EProduct.P100082, string.Empty, 500, string.Format(zhifuName, 11100));
	}

	public override void Buy(string productId, string orderId)
	{
		string p = getItemProductId(productId);
        // Price and name reach only the wallet option; the PIN option sends just the order id.
        int price = getItemPrice(productId);
        string itemName = getItemName(productId);

        MyDebug.Log(string.Format("MOLStoreHelper.Buy {0} {1} {2} {3} {4}", productId, p, orderId, price, itemName));

        CreateDialog(orderId,price,itemName);
	}

	private static void walletPay(string orderId, int price, string itemName)
	{
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.store.MOLHelper");
        // Passes order id, the int price from Init and the item name to the plugin's static
        // molWalletPay.
        pluginClass.CallStatic("molWalletPay", orderId, price, itemName);
	}

	private static void pinPay(string orderId)
	{
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.store.MOLHelper");
		// The PIN route gives the plugin only the order id.
		pluginClass.CallStatic("molPinPay", orderId);
	}

    /// <summary>
    /// Builds the payment-choice dialog under PagesRoot: a full-screen background button, a message
    /// box with text, two icon-and-button rows and a close button. Each button destroys the whole
    /// dialog before acting, so it disappears whichever is pressed; only the two payment buttons
    /// start a payment. Returns the dialog root.
    /// </summary>
    public static GameObject CreateDialog(string orderId, int price, string itemDesc)
    {
        GameObject dad = PagesRoot.instance.gameObject;
        float depth = -501f;
        string text = MLString.MOL_XuanZe;

        GameObject go = new GameObject("Dialog");
        go.transform.parent = dad.transform;

        // The 640 by 960 area is divided by UIManager.ScreenPos2LocalPos and centred on the
        // origin, e.g. with a factor of 2 the rectangle is 320 by 480 starting at (-160, -240).
        float num4 = 640f / UIManager.ScreenPos2LocalPos;
        float num5 = 960f / UIManager.ScreenPos2LocalPos;
        
        UIButton b = ComUICtrl.CreateBGButton(go, new Rect(-num4 / 2f, -num5 / 2f, num4, num5), null, 0.7f);
        b.transform.localPosition = new Vector3(0f, 0f, depth);

        // Z steps down from depth -501: background -501, box -502, icons and buttons -503, text
        // -504, and the close button is placed at -504 directly.
        Goblin.CreateSimple(go.transform, new Vector3(0F, 0F, depth-1), "CommonBg/MsgBoxBg", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(go, new Vector3(0f, 25.19f, depth - 3), "tipText", text, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Center, 99f, 0f, true);
        Goblin.CreateSimple(go.transform, new Vector3(-33.7165241f, 4.8241582f, depth - 2), "comm/mol_pin_pay", null, GBE_Anchor.MiddleCenter);
        ImageButton imageButton = ComUICtrl.CreateImageButton(go, new Vector3(19.179f, 4.8241582f, depth - 2), "CommonBtnUI/botton_0", delegate
        {
            // go is captured by the closure, so this destroys the dialog built by this call before
            // starting the PIN payment.
            UnityEngine.Object.Destroy(go);
            pinPay(orderId);
        }, MLString.MOL_PinPay, SpriteText.Anchor_Pos.Middle_Centre);
        ((Component)imageButton.texture).transform.localScale = new Vector3(0.8f, 1f, 1f);
        Goblin.CreateSimple(go.transform, new Vector3(-33.7165241f, -17.87779f, depth - 2), "comm/mol_wallet_pay", null, GBE_Anchor.MiddleCenter);
        ImageButton imageButton2 = ComUICtrl.CreateImageButton(go, new Vector3(19.179f, -17.87779f, depth - 2), "CommonBtnUI/botton_0", delegate
        {
            UnityEngine.Object.Destroy(go);
            walletPay(orderId, price, itemDesc);
        }, MLString.MOL_WalletPay, SpriteText.Anchor_Pos.Middle_Centre);
        ((Component)imageButton2.texture).transform.localScale = new Vector3(0.8f, 1f, 1f);
        ComUICtrl.CreateImageButton(go, new Vector3(57.3924f, 25.879f, -504f), "ZhaoMuUI/botton_guanbi", delegate
        {
            UnityEngine.Object.Destroy(go);
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Center, 100, 1.5f);
        return go;
    }

	public override void Verify(string productId, string orderId, string data)
	{
        MyDebug.Log("MOLStoreHelper.Verify " + productId + " " + orderId + " " + data);
		// Posts SUCCESS as the receipt under type MOL; the incoming data is only logged and the
		// reply is ignored.
		new WebRequest("AppStore", string.Empty,
			(LitJson.JsonData x) => { },
			"orderId", orderId,
			"receipt", SUCCESS,
			"Type", "MOL");
	}

	public override void Query(string productId, string orderId)
	{
		// The reply goes to StoreHelper's OnQuery with only the order id sent.
		new WebRequest("AppStore", string.Empty, OnQuery,
			"orderId", orderId,
			"receipt", QUERY,
			"Type", "MOL");
	}
}

/// <summary>
/// Buy sends the current server's part number, the order id and the registered price; Verify
/// forwards the platform's data as the receipt instead of SUCCESS.
/// </summary>
public class MoZhangStoreHelper : StoreHelper
{
	public override void Init()
	{
        MyDebug.Log("MoZhangStoreHelper.Init");

		// Seven products with empty store ids, priced 10 to 1000, named by fixed localized
		// strings.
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
        MyDebug.Log("MoZhangStoreHelper.Buy");

		// ExtDataUp.curGameServer must be set before a purchase; its part field is the server id
		// given to the plugin.
		int serverId = ExtDataUp.curGameServer.part;
		int price = getItemPrice(productId);

		MyDebug.Log("serverId: " + serverId);

		MyDebug.Log("orderId: " + orderId);
		MyDebug.Log("price: " + price);
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.platform.MoZhangHelper");
		pluginClass.CallStatic("mzPay", serverId, orderId, price);
	}

	public override void Verify(string productId, string orderId, string data)
	{
        MyDebug.Log("MoZhangStoreHelper.Verify " + productId + " " + orderId + " " + data);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5F);

		// The reply callback is empty, so the waiting tip is the only feedback here.
		new WebRequest("AppStore", string.Empty,
			(LitJson.JsonData x) => { },
			"orderId", orderId,
			"receipt", data,
			"Type", "MoZhangAndroid");
	}

	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", string.Empty, OnQuery,
			"orderId", orderId,
			"receipt", QUERY,
			"Type", "MoZhangAndroid");
	}
}

/// <summary>
/// Same seven-product catalogue as HuaweiStoreHelper and MzwStoreHelper.
/// </summary>
internal class MumayiStoreHelper : StoreHelper
{
	public override void Init()
	{
		string chongzhiDesc2 = MLString.ChongZhiDesc2;

        addItemInfo(Store.EProduct.P100001, string.Empty, 10, string.Format(chongzhiDesc2, 100, 10), string.Format(chongzhiDesc2, 100, 10));
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(chongzhiDesc2, 300, 30), string.Format(chongzhiDesc2, 300, 30));
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, string.Format(chongzhiDesc2, 500, 60), string.Format(chongzhiDesc2, 500, 60));
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, string.Format(chongzhiDesc2, 1000, 150), string.Format(chongzhiDesc2, 1000, 150));
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, string.Format(chongzhiDesc2, 2000, 400), string.Format(chongzhiDesc2, 2000, 400));
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, string.Format(chongzhiDesc2, 5000, 1100), string.Format(chongzhiDesc2, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(chongzhiDesc2, 10000, 2500), string.Format(chongzhiDesc2, 10000, 2500));
	}

	public override void Buy(string productId, string orderId)
	{
		string productName = getItemName(productId);
		int num = getItemPrice(productId);

		MyDebug.Log("price : " + num + "name : " + productName + "orderId : " + orderId + "productId : " + productId);

		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
		// This plugin takes name, int price and order id in that order.
		pluginClass.CallStatic("buy", productName, num, orderId);
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5F);

		new WebRequest("AppStore", string.Empty,
			(LitJson.JsonData x) => { },
			"orderId", orderId,
			"receipt", SUCCESS,
			"Type", "MumayiAndroid");
	}

	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", string.Empty, OnQuery,
			"orderId", orderId,
			"receipt", QUERY,
			"Type", "MumayiAndroid");
	}
}

/// <summary>
/// Same catalogue as MumayiStoreHelper, but its plugin's buy also receives the game product key.
/// </summary>
internal class MzwStoreHelper : StoreHelper
{
	public override void Init()
	{
		string chongzhiDesc2 = MLString.ChongZhiDesc2;

        addItemInfo(Store.EProduct.P100001, string.Empty, 10, string.Format(chongzhiDesc2, 100, 10), string.Format(chongzhiDesc2, 100, 10));
        addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(chongzhiDesc2, 300, 30), string.Format(chongzhiDesc2, 300, 30));
        addItemInfo(Store.EProduct.P100003, string.Empty, 50, string.Format(chongzhiDesc2, 500, 60), string.Format(chongzhiDesc2, 500, 60));
        addItemInfo(Store.EProduct.P100004, string.Empty, 100, string.Format(chongzhiDesc2, 1000, 150), string.Format(chongzhiDesc2, 1000, 150));
        addItemInfo(Store.EProduct.P100005, string.Empty, 200, string.Format(chongzhiDesc2, 2000, 400), string.Format(chongzhiDesc2, 2000, 400));
        addItemInfo(Store.EProduct.P100006, string.Empty, 500, string.Format(chongzhiDesc2, 5000, 1100), string.Format(chongzhiDesc2, 5000, 1100));
        addItemInfo(Store.EProduct.P100007, string.Empty, 1000, string.Format(chongzhiDesc2, 10000, 2500), string.Format(chongzhiDesc2, 10000, 2500));
	}

	public override void Buy(string productId, string orderId)
	{
		string productName = getItemName(productId);
		int num = getItemPrice(productId);
		

		MyDebug.Log("price : " + num + "name : " + productName + "orderId : " + orderId + "productId : " + productId);

		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.platform.MzwHelper");
        // Argument order is price, name, order id, then the game product key.
        pluginClass.CallStatic("buy", num, productName, orderId,productId);
	}

	public override void Verify(string productId, string orderId, string receipt)
	{
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5F);

		new WebRequest("AppStore", string.Empty,
			(LitJson.JsonData x) => { },
			"orderId", orderId,
			"receipt", SUCCESS,
			"Type", "MzwAndroid");
	}

	public override void Query(string productId, string orderId)
	{
		new WebRequest("AppStore", string.Empty, OnQuery,
			"orderId", orderId,
			"receipt", QUERY,
			"Type", "MzwAndroid");
	}
}

/// <summary>
/// Registers the same six ids, prices and names that GooglePlayStoreHelper uses for configuration
/// 48, and buys through the naverPurchase method of the same Java plugin class.
/// </summary>
public class NaverStoreHelper : StoreHelper
{
	public override void Init()
	{
        addItemInfo(Store.EProduct.P100007, "30yanbao", 1200, "30 Gold");
        addItemInfo(Store.EProduct.P100008, "155yanbao", 6000, "150 Gold");
        addItemInfo(Store.EProduct.P100009, "315yanbao", 12000, "300 Gold");
        addItemInfo(Store.EProduct.P100010, "950yanbao", 36000, "900 Gold");
        addItemInfo(Store.EProduct.P100011, "1600yanbao", 60000, "1500 Gold");
        addItemInfo(Store.EProduct.P100012, "3300yanbao", 120000, "3000 Gold");
	}

	public override void Buy(string productId, string orderId)
	{
		string p = getItemProductId(productId);
		int price = getItemPrice(productId);
		string productCode = getProductCode(productId);

		MyDebug.Log("GooglePlayStoreHelper.Buy " + productId + " " + p + " " + orderId);

		AndroidJavaClass pluginClass = new AndroidJavaClass("com.lorberen.store.GooglePlayStoreHelper");
		// The plugin receives store id, order id, the value from getProductCode and the registered
		// price, e.g. 1200 for the 30 Gold item.
		pluginClass.CallStatic("naverPurchase", p, orderId, productCode, price);
	}

	public override void Verify(string productId, string orderId, string data)
	{
        MyDebug.Log("GooglePlayStoreHelper.Verify " + productId + " " + orderId + " " + data);

        // The reply goes straight to OnVerified with the platform's data as the receipt; no local
        // order is recorded first.
        new WebRequest("AppStore", string.Empty,
            OnVerified,
            "orderId", orderId,
            "receipt", data,
            "Type", "NaverAndroid");
	}

	private string getProductCode(string productId)
	{
		string productCode = string.Empty;

		return productCode;
	}
} 
