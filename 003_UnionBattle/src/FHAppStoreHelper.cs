/*
 * Registers six App Store product ids for packs P100001 to P100006, each with price 0 and no name,
 * and adds itself to Waitting; the purchase flow itself is inherited from AppStoreHelper.
 */
using UnityEngine;

public class FHAppStoreHelper : AppStoreHelper
{
	public override void Init()
	{
		MyDebug.Log("FHAppStoreHelper.Init");

		addItemInfo(Store.EProduct.P100001, "com.csypay6", 0, string.Empty);	
		addItemInfo(Store.EProduct.P100002, "com.csypay30", 0, string.Empty);
		addItemInfo(Store.EProduct.P100003, "com.csypay68", 0, string.Empty);
		addItemInfo(Store.EProduct.P100004, "com.csypay198", 0, string.Empty);
		addItemInfo(Store.EProduct.P100005, "com.csypay328", 0, string.Empty);
		addItemInfo(Store.EProduct.P100006, "com.csypay648", 0, string.Empty);

		Waitting.instance.AddWaittingObject(this);

	}

}
