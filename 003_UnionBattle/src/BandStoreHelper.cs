/*
 * Handles store purchases of type BandAndroid. Buy hands the order id and the product's price to
 * commBuy. Verify shows a waiting tip and posts the receipt to the AppStore action. Query posts
 * the order with the QUERY marker and passes the reply to OnQuery.
 */
using UnityEngine;
using LitJson;

public class BandStoreHelper : StoreHelper {

    public override void Buy(string productId, string orderId) {
        MyDebug.Log("BandStoreHelper.Buy " + productId + " " + orderId);
        // The resolved product id, name and price are only logged here; commBuy receives just the
        // order id and the price.
        string androidProductId = getItemProductId(productId);
        MyDebug.Log(androidProductId);
        MyDebug.Log(getItemName(productId));
        MyDebug.Log(getItemPrice(productId));
        commBuy(orderId, getItemPrice(productId));
    }

    

    public override void Verify(string productId, string orderId, string receipt) {
        MyDebug.Log("BandStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);
        WebRequest web = new WebRequest("AppStore", string.Empty, delegate(JsonData inValue) {
        }, "orderId", orderId, "receipt", receipt, "Type", "BandAndroid");
    }
    private static System.Action<JsonData> OnQueryAction;
    public override void Query(string productId, string orderId) {
        WebRequest web = new WebRequest("AppStore", string.Empty, OnQuery, "orderId", orderId, "receipt", QUERY, "Type", "BandIPhone");
    }
}
