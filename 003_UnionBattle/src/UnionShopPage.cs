/*
 * Union shop page. It builds a header, one tab per ShopCategory and a scroll list, then asks the
 * server for changeable items. The reply is merged with the configured UnionItem table and the
 * Score tab is shown. Selecting a tab through addItem highlights it, sorts that category's items
 * by Sort, and lists those inside their time window. Update rewrites the header's points or medal
 * count every 30 frames.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using LitJson;
using System.Collections;
using UnityEngine;

class UnionShopPage : UnionPageBase
{
	#region Definition

	public enum ShopCategory
	{
		Score = 1,
		Medal,
		WeekLimit
	}

	public enum ShopType
	{
		Card =1,
		Equip,
		Item,
		TigerSymbol,
		Fragment,
	}
	#endregion

	#region data
	/// <summary>
	/// Item table keyed by id; each server reply replaces it whole.
	/// </summary>
	Dictionary<int, UnionItemInfo> allData = new Dictionary<int, UnionItemInfo>();
	/// <summary>
	/// Each AddChannel call adds one key, so adding a category twice throws.
	/// </summary>
	Dictionary<ShopCategory, UnionItemNameAndData> channel = new Dictionary<ShopCategory, UnionItemNameAndData>();
	Dictionary<ShopCategory, TexStateButton> btnList = new Dictionary<ShopCategory, TexStateButton>();
	UIScrollList shopList;
	SpriteText title;
	/// <summary>
	/// Frame counter for Update's refresh.
	/// </summary>
	int i = 0;
	ShopCategory currentType;
	#endregion

	public override bool IsHelpBtnActive
	{
		get { return false; }
	}

	#region override method

	public override void Start()
	{	
		UnionPage.Inst.SetTitle(MLString.UnionShop);
		Goblin b =Goblin.CreateSimple(transform,new Vector3(0,84.4f,-201),"CommonBg/tiaotiao_bg");
		title = ComUICtrl.CreatText(b.gameObject, new Vector3( - 63.2757f, 0, -1), "tip", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
		float tipWidth = 80;
		if (GameConfig.Language == LanguageType.TH)
		{
			title.SetLineSpacing(0.6f);
			tipWidth = 88;
		}
		
		if (GameConfig.Language == LanguageType.EN)
		{	
			ComUICtrl.CreatText(b.gameObject, new Vector3( 64.53158f, 0.5911407f, -1), "tip", MLString.UnionShop_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Center, 60f, -1.5f, true);	
		}
		else
		{
			ComUICtrl.CreatText(b.gameObject, new Vector3( 63.2757f, 0, -1), "tip", MLString.UnionShop_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, tipWidth, 0f, true);
		}

		AddChannel( ShopCategory.Score, MLString.Union_GongXian);
		AddChannel( ShopCategory.Medal, MLString.Union_JinPai);
		AddChannel(ShopCategory.WeekLimit, MLString.Union_WeekLimit);

		// Tabs are laid out 33 units apart starting at -50, giving -50, -17 and 16.
		float pos = -50.0f;
		GameObject obj = ComUICtrl.CreateObj( base.gameObject, new Vector3(0, 71.3f, -205), "TabObj", false);
		foreach (var item in channel)
		{
			ShopCategory type = item.Key;
			TexStateButton btn = ComUICtrl.CreateTexStateButton( obj.gameObject , new Vector3( pos, 0, -1), "CommonBtnUI/Tab", 
				() =>
				{
					// Each tab's closure captures its own category through the local copy.
					addItem( type);
				}, item.Value.Name, FontSize.None, 100, 0);

			btnList.Add(item.Key, btn);
			pos += 33.0f;
		}
		
		shopList = CreateScrollList( 64f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ShopList", 135f, true, 1.2f);

		WebRequest request = new WebRequest("Union", "getChangeableShopItem", (msg) =>
		{
			var items = GameDataMng.JsonToObject<Dictionary<int, UnionItemInfo>>(msg);

			if (GameDataMng.GameInfo.UnionItem != null)
			{
				// Pairs are grouped by key, so a key present in both sets keeps the server item.
				allData = items.Concat(GameDataMng.GameInfo.UnionItem).GroupBy(pair => pair.Key).ToDictionary(g => g.Key, g => g.First().Value);
			}
			else
			{
				allData = items;
			}
			

			addItem(ShopCategory.Score);
		});
	}

	protected override void Update()
	{
		base.Update();

		// The header is rewritten every 30 frames; the WeekLimit tab leaves it unchanged.
		if (i % 30 == 0)
		{
			if (currentType == ShopCategory.Score)
			{
				title.Text = String.Format(MLString.UnionShop_CurGongXian, GameDataMng.UserInfo.Union.UnionMember.BuyPoint);
			}
			else if (currentType == ShopCategory.Medal)
			{
				title.Text = String.Format(MLString.UnionShop_CurXunZhang, GameDataMng.UserInfo.Union.UnionMember.Medal);
			}
			i = 0;
		}
		i++;

	}
	#endregion

	#region Interface
	public override void BackCallback()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.Home);
	}

	#endregion


	#region UI
	void AddChannel(ShopCategory type ,string name)
	{
		UnionItemNameAndData item = new UnionItemNameAndData();
		item.Name = name;
		item.Data = new List<UnionItemInfo>();

		channel.Add(type ,item);
	}

	void addItem( ShopCategory type)
	{
		if (type == ShopCategory.Score)
		{
			title.Text = String.Format(MLString.UnionShop_CurGongXian, GameDataMng.UserInfo.Union.UnionMember.BuyPoint);
		}
		else if (type == ShopCategory.Medal)
		{
			title.Text = String.Format(MLString.UnionShop_CurXunZhang, GameDataMng.UserInfo.Union.UnionMember.Medal);
		}
		
		changeStatus(type);

		// classify refills every category at once, so it runs only when the requested list is
		// empty. A category with no items triggers a refill each time it is selected.
		if (channel[type].Data.Count == 0)
		{
			classify();
		}

		shopList.ClearList(true);

		channel[type].Data.Sort((x, y) =>
		{
			return Comparer<int>.Default.Compare(x.Sort, y.Sort);
		});

		// Current Unix time in seconds. Both the epoch and now are in local time, so the offset
		// cancels.
		TimeSpan ts = DateTime.Now - new DateTime(1970, 1, 1, 0, 0, 0, 0).ToLocalTime();
		double timeStamp = ts.TotalSeconds;

		foreach (UnionItemInfo item in channel[type].Data)
		{
			// Items with both times zero always show; other items show when StartTime < now ≤
			// EndTime.
			if ((item.StartTime == 0 && item.EndTime == 0) || 
			   (item.StartTime < timeStamp && item.EndTime >= timeStamp))
			{
				UnionShopItem o = ComUICtrl.CreateComponent<UnionShopItem>(null, Vector3.zero);
				o.setData(item,this);
				shopList.AddItem(o);
			}
		}
	}

	void changeStatus( ShopCategory type)
	{
		foreach(var item in btnList)
		{
			if (item.Key == type)
			{
				currentType = type;
				// Only a tab present in btnList updates currentType. The chosen tab gets state 2
				// and all others state 1.
				item.Value.SetButtonState(2);
			}
			else
			{
				item.Value.SetButtonState(1);
			}
		}
	}
	#endregion

	#region data process
	void classify()
	{
		foreach (var c in channel.Values)
		{
			c.Data.Clear();
		}

		foreach (KeyValuePair<int, UnionItemInfo> pair in allData)
		{
			// Category is cast straight to the enum, so a value with no channel throws
			// KeyNotFoundException.
			ShopCategory type = (ShopCategory)pair.Value.Category;
			channel[type].Data.Add(pair.Value);
		}

		// The enumerator starts before the first pair, so Current is only meaningful after
		// MoveNext; it is read only after MoveNext succeeds.
		var itor = GameDataMng.UserInfo.UnionShop_level_num.GetEnumerator();
		
		int index = 0;
		int limit = 0;
		int level = 0;
		// WeekLimit items are numbered from 1 in enumeration order, and that number replaces their
		// Sort.
		foreach (KeyValuePair<int, UnionItemInfo> pair in GameDataMng.UserInfo.UnionShopLimit)
		{
			index++;

			// Each level/count pair covers that many limit items in order: with counts 3 then 2,
			// items 1–3 get the first level and items 4–5 the second. A count of zero skips
			// its level.
			while (index > limit && itor.MoveNext())
			{
				level = itor.Current.Key;
				limit += itor.Current.Value;
			}
			
			// If the level counts run out, the remaining items keep the last level read.
			pair.Value.NeedUnionLevel = level;
			pair.Value.Sort = index;
			channel[ShopCategory.WeekLimit].Data.Add(pair.Value);
		}
	}


	#endregion



	/// <summary>
	/// Handles a shop reply the same way as the handler in Start: merge the items, then show the
	/// Score tab.
	/// </summary>
	void ans (JsonData msg)
	{

		var items = GameDataMng.JsonToObject<Dictionary<int, UnionItemInfo>>(msg);

		if (GameDataMng.GameInfo.UnionItem != null)
		{
			allData = items.Concat(GameDataMng.GameInfo.UnionItem).GroupBy(pair => pair.Key).ToDictionary(g => g.Key, g => g.First().Value);
		}
		else
		{
			allData = items;
		}

		addItem(ShopCategory.Score);
	
	}
}
