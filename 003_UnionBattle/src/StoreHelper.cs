using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 商店帮助父类，所有商店处理方法会继承自该父类
/// Store 按 GameConfig.StoreType 选出子类，Init 登记充值项目，Buy 交给渠道 SDK 付款。
/// SDK 的结果发回场景里的 Store 对象（OnSucceed / OnFailed / OnCancel），再由 Verify 交服务器验证。
/// </summary>
public class StoreHelper
{
	/// <summary>
	/// Sent as the receipt: SUCCESS reports that the SDK finished paying, QUERY asks the server
	/// for the state of the order.
	/// </summary>
	protected const string SUCCESS = "success";
	protected const string QUERY = "query";

	// 被动查询的间隔，秒
	const float kPassiveQueryInterval = 5f;

	class ItemInfo
	{
		public string ProductId;
		public int Price;
		public int YuanBao;
		public string Name;
		public string Desc;
	}

	// key: Store.EProduct 的名字, 如 "P100001"
	Dictionary<string, ItemInfo> itemInfos = new Dictionary<string, ItemInfo>();

	bool isPassiveQuery = false;
	bool hasPassiveQueried = false;
	float passiveQueryTime = 0;

	public StoreHelper()
	{
	}

	/**********virtual methods***********/

	//登记充值项目
	public virtual void Init()
	{
	}

	//下单前的确认，确认后执行 nextAction 去服务器下单
	public virtual void Confirm(string productId, Action nextAction)
	{
		nextAction();
	}

	/// <summary>
	/// Pays for the order (orderId from the server). A build without a store (StoreType.None) has
	/// nothing to pay through, so the payment answers unpaid at once (OnFailed to the Store object).
	/// </summary>
	public virtual void Buy(string productId, string orderId)
	{
		MyDebug.Log("StoreHelper.Buy " + productId + " " + orderId);
		GameObject store = GameObject.Find("Store");
		if (store != null)
		{
			store.SendMessage("OnFailed", string.Empty);
		}
	}

	//付款成功后交服务器验证
	public virtual void Verify(string productId, string orderId, string receipt)
	{
		MyDebug.Log("StoreHelper.Verify " + productId + " " + orderId + " " + receipt);
		WebRequestHelper.ChargeSuccessfulInfo(orderId, OnVerified);
	}

	//查询订单
	public virtual void Query(string productId, string orderId)
	{
	}

	public virtual void afterSuccess(string orderID)
	{
	}

	public virtual void afterFailed(string orderID)
	{
	}

	public virtual void afterCancel(string orderID)
	{
	}

	//被动查询：向服务器要未完成的订单
	public virtual void PassiveQuery()
	{
	}

	/// <summary>
	/// Called by Store every frame while the account has pending orders. After BeginPassiveQuery
	/// it runs PassiveQuery every kPassiveQueryInterval seconds, and stops once the server lists
	/// no pending order any more.
	/// </summary>
	public virtual void UpdatePassiveQuery()
	{
		if (!isPassiveQuery)
		{
			return;
		}
		if (hasPassiveQueried && GameDataMng.UserInfo.PendingOrderList.Count == 0)
		{
			isPassiveQuery = false;
			return;
		}
		passiveQueryTime -= Time.deltaTime;
		if (passiveQueryTime <= 0)
		{
			passiveQueryTime = kPassiveQueryInterval;
			hasPassiveQueried = true;
			PassiveQuery();
		}
	}

	//漏单验证
	public virtual void UpdateVerifyMissingOrder()
	{
	}

	public virtual void MissingOrderOnVerified(JsonData data)
	{
	}

	/// <summary>
	/// The SDK hands over an unfinished order in MissingOrder's text form; it is kept in the order
	/// file until it is verified.
	/// </summary>
	public virtual void AddOrder(string msg)
	{
		MissingOrder.ParseData(msg).AddToList();
		MissingOrder.SaveMissingOrder();
	}

	/*************************************/

	/************final methods************/

	protected void addItemInfo(Store.EProduct product, string productId, int price, string name)
	{
		addItemInfo(product, productId, price, 0, name, string.Empty);
	}

	protected void addItemInfo(Store.EProduct product, string productId, int price, string name, string desc)
	{
		addItemInfo(product, productId, price, 0, name, desc);
	}

	protected void addItemInfo(Store.EProduct product, string productId, int price, int yuanbao, string name)
	{
		addItemInfo(product, productId, price, yuanbao, name, string.Empty);
	}

	void addItemInfo(Store.EProduct product, string productId, int price, int yuanbao, string name, string desc)
	{
		ItemInfo info = new ItemInfo();
		info.ProductId = productId;
		info.Price = price;
		info.YuanBao = yuanbao;
		info.Name = name;
		info.Desc = desc;
		itemInfos[product.ToString()] = info;
	}

	ItemInfo getItemInfo(string productId)
	{
		ItemInfo info = null;
		if (productId != null)
		{
			itemInfos.TryGetValue(productId, out info);
		}
		return info;
	}

	//渠道的产品ID
	protected string getItemProductId(string productId)
	{
		ItemInfo info = getItemInfo(productId);
		return info == null ? string.Empty : info.ProductId;
	}

	protected string getItemName(string productId)
	{
		ItemInfo info = getItemInfo(productId);
		return info == null ? string.Empty : info.Name;
	}

	protected string getItemDesc(string productId)
	{
		ItemInfo info = getItemInfo(productId);
		return info == null ? string.Empty : info.Desc;
	}

	protected int getItemPrice(string productId)
	{
		ItemInfo info = getItemInfo(productId);
		return info == null ? 0 : info.Price;
	}

	protected int getItemYuanBao(string productId)
	{
		ItemInfo info = getItemInfo(productId);
		return info == null ? 0 : info.YuanBao;
	}

	//通用付款：交给平台 SDK，结果发回 Store 对象
	protected void commBuy(string orderId, int price)
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.platHelper");
		platHelper.CallStatic("Pay", orderId, price);
	}

	//开始被动查询
	protected void BeginPassiveQuery()
	{
		isPassiveQuery = true;
		hasPassiveQueried = false;
		passiveQueryTime = 0;
	}

	//记下未验证的订单，验证后 DestroyOrder
	protected void AddOrder(string userId, string server, string orderId, string data)
	{
		new MissingOrder(int.Parse(userId), server, orderId, data).AddToList();
		MissingOrder.SaveMissingOrder();
	}

	protected void DestroyOrder(string orderId)
	{
		GameDataMng.UserInfo.MissingOrderList.RemoveAll(x => x.OrderId == orderId);
		MissingOrder.SaveMissingOrder();
	}

	/// <summary>
	/// Server reply to a verification: result "0" means the order is paid and credited, and the
	/// yuanbao (and the VIP level and its reward, when sent) are shown.
	/// </summary>
	protected void OnVerified(JsonData data)
	{
		int result = -1;
		if (data.ContainsKey("result"))
		{
			int.TryParse((string)data["result"], out result);
		}
		if (result != 0)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.AGAINCHONGZHI, 2.5f);
			return;
		}

		int yuanbao = 0;
		if (data.ContainsKey("yuanbao"))
		{
			int.TryParse((string)data["yuanbao"], out yuanbao);
		}

		CheckResultPage chongzhi = PagesRoot.CreatePage<CheckResultPage>(false);
		if (!data.ContainsKey("Vip") || !data.ContainsKey("RewardMsg"))
		{
			chongzhi.SetData("CommonBg/YuanBaoChongZhi_1", yuanbao, MLString.YUAN_BAO, string.Empty);
		}
		else
		{
			int vip = 0;
			int.TryParse((string)data["Vip"], out vip);
			bagReward msg = GameDataMng.JsonToObject<bagReward>(data["RewardMsg"]);
			chongzhi.SetData("CommonBg/YuanBaoChongZhi_1", yuanbao, MLString.YUAN_BAO, string.Format(MLString.VIP_LEVELUP, vip), () =>
			{
				BaoXiang news = MyPanelBase.CreatePanel<BaoXiang>(chongzhi.transform, new Vector3(0, 0, -37));
				MainMenuMeths.Inst.SetBtnVipPage(true);
				news.SetData(msg, null);
			}, msg);
		}
	}

	/// <summary>
	/// Server reply to a query: a paid order is shown as verified; an unpaid one stays pending.
	/// </summary>
	protected void OnQuery(JsonData data)
	{
		int result = -1;
		if (data.ContainsKey("result"))
		{
			int.TryParse((string)data["result"], out result);
		}
		if (result == 0)
		{
			OnVerified(data);
		}
	}

	/*************************************/
}
