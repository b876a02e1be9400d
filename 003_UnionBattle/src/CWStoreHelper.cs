/*
 * Handles store purchases of type CWAndroid. Buy passes the order id and the resolved price to
 * commBuy. Verify shows a waiting tip and posts the receipt to the AppStore action. Query posts
 * the QUERY marker with the same type and routes the reply to OnQuery.
 */
using UnityEngine;
using LitJson;

public class CWStoreHelper : StoreHelper {

    public override void Buy(string productId, string orderId) {
        MyDebug.Log("CWStoreHelper.Buy " + productId + " " + orderId);
        string androidProductId = getItemProductId(productId);
        MyDebug.Log(androidProductId);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));
        commBuy(orderId, getItemPrice(productId));
    }

    

    public override void Verify(string productId, string orderId, string receipt) {
        MyDebug.Log("CWStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        // The empty callback drops the verify reply, so nothing here reacts to the server's
        // answer.
        WebRequest web = new WebRequest("AppStore", string.Empty, delegate(JsonData inValue) {
        }, "orderId", orderId, "receipt", receipt, "Type", "CWAndroid");
    }
    private static System.Action<JsonData> OnQueryAction;
    public override void Query(string productId, string orderId) {
        WebRequest web = new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "CWAndroid");
    }
}
