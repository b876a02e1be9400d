/*
 * Routes purchases through the StoreHelper base. Buy looks up the product's id, name and price but
 * passes only the order id and the price to commBuy. Verify and Query both post the order to the
 * AppStore request; they differ in the Type tag and in whether the reply is handled.
 */
using System;
using UnityEngine;

public class GQStoreHelper : StoreHelper
{
    public override void Buy(string productId, string orderId)
    {
        MyDebug.Log("GQStoreHelper.Buy " + productId + " " + orderId);

        string sim_productId = getItemProductId(productId);
        MyDebug.Log(sim_productId);
        
        string sim_productName = getItemName(productId);
        MyDebug.Log(sim_productName);

        int sim_price = getItemPrice(productId);
        MyDebug.Log(sim_price);

        commBuy(orderId, sim_price);
        
    }

    public override void Verify(string productId, string orderId, string receipt)
    {
        MyDebug.Log("GQStoreHelper.Verify " + productId + " " + orderId + " " + receipt);
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DENG_DAI_YAN_ZHENG, 2.5f);

        // The reply is discarded here; only Query's answer goes to a handler, OnQuery.
        new WebRequest("AppStore", "", data => { },
            "orderId", orderId,
            "receipt", receipt,
            "Type", "GQAndroid"
        );
    }

    public override void Query(string productId, string orderId)
    {
        new WebRequest("AppStore", "", OnQuery,
           "orderId", orderId,
            "receipt", QUERY,
            "Type", "GQIPhone"
        );
    }
}
