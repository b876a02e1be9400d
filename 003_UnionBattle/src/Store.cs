/*
 * Runs in-game purchases through one platform-specific StoreHelper chosen from
 * GameConfig.StoreType. A purchase goes Buy → storeHelper.Confirm → requestOrderId → server order
 * request → requestOrderIdCallback, which saves the order id, time and signature and then calls
 * storeHelper.Buy. The instance handlers OnSucceed, OnFailed, OnCancel and OnCheckSucceed pass the
 * outcome back to the helper using the statically stored product and order ids, so they always
 * refer to the latest purchase. Update polls pending orders on a per-order countdown and
 * re-verifies missing orders.
 */
using System;
using UnityEngine;
using LitJson;

public class Store : MonoBehaviour
{
    #region 参数
    /// <summary>
    /// Buy sends the member name, such as "P100001", as the product id string. Renaming a member
    /// changes the id passed to the order request and to the helper's lookups.
    /// </summary>
    public enum EProduct
    {
        P100001,//10元宝,1.99
        P100002,//30元宝,5.99
        P100003,//50宝石,6.99
        P100004,//100宝石,12.99
        P100005,//200元宝,19.99
        P100006,//500宝石,39.99
        P100007,//1000宝石,69.99
        P100008,//iOS1000金币,0.99
        P100009,//iOS30000金币,6.99
        P100010,//iOS58000金币,12.99
        P100011,//iOS128000金币,17.99
        P100012,//苹果限时礼包,12.99(废弃)
        P100031,//itunes限时礼包第一档3000元宝，礼品卡申请专用
        P100032,//itunes限时礼包第一档3500元宝
        P100033,//itunes限时礼包第二档1500宝石
        P100034,//itunes限时礼包第二档1900宝石
        P100035,//itunes限时礼包第二档2200宝石
        P100050,//iOS20点卷,2.99
        P100051,//iOS80点卷,9.99
        P100052,//iOS210点卷,24.99
        P100053,//iOS440点卷,49.99
        P100054,//iOS900点卷,99.99
        P100055,//iOS120点卷,12.99
        P100056,//iOS350点卷,35.99
        P100057,//iOS10元宝,2.00
        P100058,//iOS30元宝,6.00
        P100059,//iOS50元宝,7.00
        P100060,//iOS100元宝,13.00
        P100061,//iOS200元宝,20.00
        P100062,//iOS500元宝,40.00
        P100063,//iOS1000元宝,70.00
        P100064,//iOS600元宝,60.00
        P100065,//iOS3000元宝,300.00
        P100066,//iOS10000元宝,1000.00
        P100067,//iOS13000元宝,1300.00
        P100068,//iOS1000宝石,15.00
        P100069,//iOS3000宝石,42.00
        P100070,//iOS5000宝石,69.00
        P100071,//iOS10000宝石,127.00
        P100072,//iOS20000宝石,238.00
        P100073,//iOS50000宝石,590.00
        P100074,//iOS100000宝石,1180.00
        P100075,//iOS100000宝石,998.00
        P100076,//iOS6元宝,10.00
        P100077,//iOS330元宝,30.00
        P100078,//iOS780元宝,68.00
        P100079,//iOS2380元宝,198.00
        P100080,//iOS4130元宝,328.00
        P100081,//iOS8480元宝,648
        P100082,//iOS50000属性卡,5000
        P100090,//iOS50000属性卡,5000
        P100091,//iOS50000属性卡,12000
        P100092,//iOS50000属性卡,20000
        P100093,//iOS50000属性卡,30000
        P100094,//iOS60000金币,12.99
    }
    #endregion
    #region 属性与实例
    /// <summary>
    /// Read-only views of the fields set in requestOrderIdCallback.
    /// </summary>
    public static String ProductID { get { return productId; } }
    public static String OrderTime { get { return orderTime; } }
    public static String OrderSign { get { return orderSign; } }

    /// <summary>
    /// Static state shared by every Store instance. Each Buy overwrites productId, and each
    /// successful order request overwrites orderId, so only the most recent purchase is tracked.
    /// </summary>
    private static String productId;
    private static String orderId;
    private static String orderTime;
    private static String orderSign;
    /// <summary>
    /// Created lazily: Update and Buy call Init when this is null.
    /// </summary>
    public static StoreHelper storeHelper;
    #endregion
    #region 平台特定初始化

    /// <summary>
    /// Several store types can map to one helper, such as NdStoreAndroid and NdStoreIOS. Any
    /// unmatched type falls back to the base StoreHelper. Calling Init again replaces the helper
    /// and runs its Init again.
    /// </summary>
    public static void Init()
    {
        switch (GameConfig.StoreType)
        {
            case StoreType.TStore:
                storeHelper = new TStoreHelper();
                break;
            case StoreType.AppStore:
                storeHelper = new AppStoreHelper();
                break;
            case StoreType.NdStoreAndroid:
            case StoreType.NdStoreIOS:
                storeHelper = new NdStoreHelper();
                break;
            case StoreType.DownJoyStore:
                storeHelper = new DjStoreHelper();
                break;
            case StoreType.PritadexStore:
                storeHelper = new PritadexStoreHelper();
                break;
            case StoreType.FenveviaAppStore:
                storeHelper = new FenveviaAppStoreHelper();
                break;
            case StoreType.UCStore:
                storeHelper = new UCStoreHelper();
                break;
            case StoreType.YeepayStore:
                storeHelper = new YeepayStoreHelper();
                break;
            case StoreType.ChangWanStore:
                storeHelper = new CWStoreHelper();
                break;
            case StoreType.GaoQStore:
                storeHelper = new GQStoreHelper();
                break;
            case StoreType.PPStore:
                storeHelper = new PPStoreHelper();
                break;
            case StoreType.EngAppStore:
                storeHelper = new EngAppStoreHelper();
                break;
            case StoreType.GooglePlayStore:
                storeHelper = new GooglePlayStoreHelper();
                break;
            case StoreType.FHAppStore:
                storeHelper = new FHAppStoreHelper();
                break;
            case StoreType.FHStoreAndroid:
                storeHelper = new FHStoreAndroidHelper();
                break;
            case StoreType.DPay:
                storeHelper = new DPayStoreHelper();
                break;
            case StoreType.WdjStore:
                storeHelper = new WdjStoreHelper();
                break;
            case StoreType.GfanStore:
                storeHelper = new GfanStoreHelper();
                break;
            case StoreType.DuoKuStore:
                storeHelper = new DuoKuStoreHelper();
                break;
            case StoreType.AnZhiStore:
                storeHelper = new AnZhiStoreHelper();
                break;
            case StoreType.MoZhangStore:
                storeHelper = new MoZhangStoreHelper();
                break;
            case StoreType.He10086Store:
                storeHelper = new He10086StoreHelper();
                break;
            case StoreType.FH3gStore:
                storeHelper = new FH3gStoreHelper();
                break;
            case StoreType.FHPPStore:
                storeHelper = new FHPPStoreHelper();
                break;
            case StoreType.FHiToolsStore:
                storeHelper = new FHiToolsStoreHelper();
                break;
            case StoreType.FHKYStore:
                storeHelper = new FHKYStoreHelper();
                break;
            case StoreType.QihooStore:
                storeHelper = new QihooStoreHelper();
                break;
            case StoreType.FHXMStore:
                storeHelper = new FHXMStoreHelper();
                break;
            case StoreType.FHLenovoStore:
                storeHelper = new FHLenovoStoreHelper();
                break;
            case StoreType.FHOppoStore:
                storeHelper = new OppoStoreHelper();
                break;
            case StoreType.FHJBStore:
                storeHelper = new FHJBStoreHelper();
                break;
            case StoreType.MOLStore:
                storeHelper = new MOLStoreHelper();
                break;
            case StoreType.AmigoStore:
                storeHelper = new AmigoStoreHelper();
                break;
            case StoreType.VivoStore:
                storeHelper = new VivoStoreHelper();
                break;
            case StoreType.HuaweiStore:
                storeHelper = new HuaweiStoreHelper();
                break;
            case StoreType.GameViewStore:
                storeHelper = new GameViewStoreHelper();
                break;
            case StoreType.KRAppStore:
                storeHelper = new KRAppStoreHelper();
                break;
            case StoreType.THAppStore:
                storeHelper = new THAppStoreHelper();
                break;
            case StoreType.VNAppStore:
                storeHelper = new VNAppStoreHelper();
                break;
            case StoreType.QvodStore:
                storeHelper = new QvodStoreHelper();
                break;
            case StoreType.MumayiStore:
                storeHelper = new MumayiStoreHelper();
                break;
            case StoreType.MzwStore:
                storeHelper = new MzwStoreHelper();
                break;
            case StoreType.NaverStore:
                storeHelper = new NaverStoreHelper();
                break;
            case StoreType.BandStore:
                storeHelper = new BandStoreHelper();
                break;
            case StoreType.WP8AliStore:
                storeHelper = new WP8AliStoreHelper();
                break;
            default:
                storeHelper = new StoreHelper();
                break;
        }
        // The helper registers its products here, and the later name and price lookups need them.
        storeHelper.Init();
    }

    #endregion

    /// <summary>
    /// Returns early when there is no user, or when there is no pending list and no missing orders.
    /// </summary>
    private void Update()
    {
        if (GameDataMng.UserInfo == null ||
            (GameDataMng.UserInfo.PendingOrderList == null && GameDataMng.UserInfo.MissingOrderList.Count == 0)) return;

        if (storeHelper == null)
            Init();

        // Missing orders are re-verified only while MissingOrderHandled equals 1.
        if (GameDataMng.UserInfo.MissingOrderHandled == 1)
            storeHelper.UpdateVerifyMissingOrder();

        if (GameDataMng.UserInfo.PendingOrderList != null)
        {
            storeHelper.UpdatePassiveQuery();
            // An order with a negative Delay is skipped, and any other order is counted down by
            // frame time. For example, with Delay 0.5 and 0.016 s frames, after 32 frames Delay is
            // -0.012 and Query runs once. After that the value is negative, so the order is
            // skipped.
            foreach (var item in GameDataMng.UserInfo.PendingOrderList.Values)
            {
                if (item.Delay < 0)
                    continue;
                item.Delay -= Time.deltaTime;
                if (item.Delay <= 0)
                    storeHelper.Query(item.ProductId, item.OrderId);
            }
        }
    }

    /// <summary>
    /// Confirm receives requestOrderId as the continuation, so the helper decides whether the order
    /// request goes ahead. QihooStoreHelper first refreshes the access token and continues only
    /// when the result is 0.
    /// </summary>
    public static void Buy(EProduct product)
    {
        MyDebug.Log("Store.Buy");
        productId = product.ToString();
        if (storeHelper == null)
            Init();
        storeHelper.Confirm(productId, requestOrderId);
    }

    /// <summary>
    /// Reads the static productId, so Buy must have set it first.
    /// </summary>
    static void requestOrderId()
    {
        MyDebug.Log("Store.requestOrderId");
        WebRequestHelper.RequestOrder(productId, requestOrderIdCallback);
    }
    static void requestOrderIdCallback(JsonData data)
    {
        MyDebug.Log("Store.requestOrderCallback");
        JsonData result = data["result"];
        // When the status is not 0, nothing else happens: no helper Buy and no message.
        int status = (int)result["status"];//指示状态	0指示成功 -1指示用户不存在 -2指示 商品不存在	
        if (status == 0)
        {
            // time and signature are optional. If they are absent, the values from an earlier
            // order stay as they were.
            if (result.ContainsKey("time"))
            {
                orderTime = (string)result["time"];
            }

            if (result.ContainsKey("signature"))
            {
                orderSign = (string)result["signature"];
            }

            // Stored before the helper's Buy so that later outcome handlers see this order.
            // NdStoreHelper.Buy also saves it under "LeakOrder".
            orderId = (string)result["order"];
            storeHelper.Buy(productId, orderId);
        }
    }

    /// <summary>
    /// Verifies first, then lets the helper clean up. In NdStoreHelper that cleanup removes the
    /// order from the saved list.
    /// </summary>
    private void OnSucceed(string data)
    {
        storeHelper.Verify(productId, orderId, data);
        storeHelper.afterSuccess(orderId);
    }

    void AddOrder(string msg)
    {
        storeHelper.AddOrder(msg);
    }

    /// <summary>
    /// Shows the message from the platform when one is given, otherwise the default retry text.
    /// </summary>
    private void OnFailed(string data)
    {
        String tMsg = MLString.AGAINCHONGZHI;
        if (!string.IsNullOrEmpty(data))
        {
            tMsg = data;
        }
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(tMsg, 2.5f);
        storeHelper.afterFailed(orderId);
    }

    /// <summary>
    /// The parameter hides the static orderId, so this handles the given order with an empty
    /// product id and receipt.
    /// </summary>
    private void OnCheckSucceed(String orderId)
    {
        storeHelper.Verify(String.Empty, orderId, String.Empty);
        storeHelper.afterSuccess(orderId);
    }

    private void OnCheckFailed(String orderId)
    {
        storeHelper.afterFailed(orderId);
    }

    /// <summary>
    /// Calls afterFailed. In NdStoreHelper, afterFailed and afterCancel both just remove the order
    /// from the saved list, so the result is the same there.
    /// </summary>
    private void OnCancel(string data)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.QU_XIAO_GOU_MAI, 2.5f);
        storeHelper.afterFailed(orderId);
    }
}
