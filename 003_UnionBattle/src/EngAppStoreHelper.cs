/*
 * Registers five App Store product ids for packs P100007 to P100011, each with price 0 and no
 * name, then adds itself to Waitting; buying and verifying are inherited from AppStoreHelper.
 */
using UnityEngine;

public class EngAppStoreHelper : AppStoreHelper
{
	public override void Init()
	{
		MyDebug.Log("EngAppStoreHelper.Init");

		addItemInfo(Store.EProduct.P100007, "edki060", 0, string.Empty);
		addItemInfo(Store.EProduct.P100008, "edki0190", 0, string.Empty);
		addItemInfo(Store.EProduct.P100009, "edki0390", 0, string.Empty);
		addItemInfo(Store.EProduct.P100010, "edki0660", 0, string.Empty);
		addItemInfo(Store.EProduct.P100011, "edki02000", 0, string.Empty);

		Waitting.instance.AddWaittingObject(this);


	}

}
