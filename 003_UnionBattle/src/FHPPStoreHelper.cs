using UnityEngine;

/// <summary>
/// Only sets the pack table for the PP channel: six packs with prices from 6 to 648 and
/// descriptions built from ChongZhiDesc2. Buying and verifying are inherited from PPStoreHelper.
/// </summary>
public class FHPPStoreHelper : PPStoreHelper
{

	public override void Init()
	{
		MyDebug.Log("FHPPStoreHelper.Init");

		//pid 为空
		string ChongZhiDesc = MLString.ChongZhiDesc2;

		// For example, P100003 costs 68 and its description is formatted with 680 and 100.
		addItemInfo(Store.EProduct.P100001, string.Empty, 6, string.Format(ChongZhiDesc, 60, 6));

		addItemInfo(Store.EProduct.P100002, string.Empty, 30, string.Format(ChongZhiDesc, 300, 30));

		addItemInfo(Store.EProduct.P100003, string.Empty, 68, string.Format(ChongZhiDesc, 680, 100));

		addItemInfo(Store.EProduct.P100004, string.Empty, 198, string.Format(ChongZhiDesc, 1980, 390));

		addItemInfo(Store.EProduct.P100005, string.Empty, 328, string.Format(ChongZhiDesc, 3280, 720));

		addItemInfo(Store.EProduct.P100006, string.Empty, 648, string.Format(ChongZhiDesc, 6480, 1620));
	}

}
