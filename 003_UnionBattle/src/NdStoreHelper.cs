using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class NdStoreHelper : StoreHelper
{
    public NdStoreHelper()
    {
    }

    public override void Init()
    {
        MyDebug.Log("NdStoreHelper.Init");
        if (GameConfig.curConfig == 34 ||
            GameConfig.curConfig == 57)
        {
            addItemInfo(Store.EProduct.P100001, "yb10", 10, MLString.CHONG_ZHI100_YUAN_BAO);
            addItemInfo(Store.EProduct.P100002, "yb30", 30, MLString.CHONG_ZHI300_YUAN_BAO);
            addItemInfo(Store.EProduct.P100003, "yb50", 50, MLString.CHONG_ZHI500_YUAN_BAO);
            addItemInfo(Store.EProduct.P100004, "yb100", 100, MLString.CHONG_ZHI1000_YUAN_BAO);
            addItemInfo(Store.EProduct.P100005, "yb200", 200, MLString.CHONG_ZHI2000_YUAN_BAO);
            addItemInfo(Store.EProduct.P100006, "yb500", 500, MLString.CHONG_ZHI5000_YUAN_BAO);
            addItemInfo(Store.EProduct.P100007, "yb1000", 1000, MLString.CHONG_ZHI10000_YUAN_BAO);
        }
        else
        {
            String prefix = "com.lorberen.zsmj.";
            addItemInfo(Store.EProduct.P100001, prefix + "yb60", 6, MLString.CHONG_ZHI60_YUAN_BAO);
            addItemInfo(Store.EProduct.P100002, prefix + "yb300", 30, MLString.CHONG_ZHI330_YUAN_BAO);
            addItemInfo(Store.EProduct.P100003, prefix + "yb680", 68, MLString.CHONG_ZHI780_YUAN_BAO);
            addItemInfo(Store.EProduct.P100004, prefix + "yb1980", 198, MLString.CHONG_ZHI2380_YUAN_BAO);
            addItemInfo(Store.EProduct.P100005, prefix + "yb3280", 328, MLString.CHONG_ZHI4130_YUAN_BAO);
            addItemInfo(Store.EProduct.P100006, prefix + "yb6480", 648, MLString.CHONG_ZHI8480_YUAN_BAO);
        }
    }

    public override void Buy(String productId, String orderId)
    {
        MyDebug.Log("NdStoreHelper.Buy " + productId + " " + orderId);
        string local_productID = getItemProductId(productId);
        MyDebug.Log(local_productID);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));
        this.addOrderToList(orderId);
        int order_pay_price = getItemPrice(productId);
        if (MyDebug.CurDebugLevel > 0)
        {
            order_pay_price = 1;
        }
#if  UNITY_ANDROID
        NdPlatform.uniPay(orderId, local_productID, getItemName(productId), order_pay_price, order_pay_price, 1, string.Empty);
#endif
    }

    public override void Verify(String productId, String orderId, String receipt)
    {
        MyDebug.Log("NdStoreHelper.Verify " + productId + " " + orderId + " " + receipt);

        String[] tInData = new String[]{
            "orderId", orderId,
            "receipt", receipt,
            "Type", "91Android",
            "ConfigID",GameConfig.curConfig.ToString(),
        };

        new WebRequest("AppStore", string.Empty, OnVerified, tInData);
    }

    public override void afterSuccess(String orderID)
    {
        this.removeOrderInList(orderID);
    }
    public override void afterFailed(String orderID)
    {
        this.removeOrderInList(orderID);
    }
    public override void afterCancel(String orderID)
    {
        this.removeOrderInList(orderID);
    }
    #region order,持久化订单

    void addOrderToList(string orderID)
    {
        string order_json = UserSetting.getCurUserSetting().getAttr("LeakOrder", string.Empty);
        List<string> order_list = new List<string>();
        Debug.Log("order_json:" +order_json);
        if (!string.IsNullOrEmpty(order_json))
        {
            order_list = JsonMapper.ToObject<List<string>>(order_json);
        }
        order_list.Add(orderID);
        order_json = JsonMapper.ToJson(order_list);
        MyDebug.Log("set: " + order_json);
		UserSetting.getCurUserSetting().setAttr("LeakOrder", order_json, string.Empty);
    }
    void removeOrderInList(string orderID)
    {
        //去除orderID;
        string order_json = UserSetting.getCurUserSetting().getAttr("LeakOrder", string.Empty);
        List<string> order_list = new List<string>();
        if (!string.IsNullOrEmpty(order_json))
        {
            order_list = JsonMapper.ToObject<List<string>>(order_json);
        }
        order_list.Remove(orderID);
        order_json = JsonMapper.ToJson(order_list);
        UserSetting.getCurUserSetting().setAttr("LeakOrder", order_json, string.Empty);
    }
    #endregion
}
