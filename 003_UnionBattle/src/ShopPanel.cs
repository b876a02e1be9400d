/*
 * Shows the shop as pages of six rows. It collects active items, skipping the two VIP pack types,
 * and orders them with discounted items first, then by ID. The arrow buttons change mPageIndex and
 * call ResetItems, which reuses existing ShangDianItem rows, adds or removes rows as needed, and
 * refreshes the page label and arrow states.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

class ShopPanel : MyPanelBase
{
	private System.Action theUpdateCallBack;

	UIEffectList scrollList;
	float start = 10f, end = -10f;
	float width = 140f;
	float scrollTo;

	public void SetData(float start, float end, float width, float scrollTo = 0)
	{
		this.start = start;
		this.end = -57.34f;
		this.width = width;
		this.scrollTo = scrollTo;
	}

	SpriteText mPageIndexText;
	ImageButton mPageUpBtn;
	ImageButton mPageDownBtn;
	int mPageIndex = 1;
	int mPerPageMaxCount = 6;
	int mMaxPageIndex;

	public override void Start()
	{
		base.Start();
		scrollList = PageBase.getParentPage(gameObject).CreateScrollEffectList<UIEffectList>(gameObject, start, end, "PageList", width, true, 1.2f);
		scrollList.transform.parent = transform;

		ComUICtrl.DigSizeHole(gameObject, PageBase.GetParent<PageBase>(gameObject).BG_Name, new Vector3(0, 0, -100f), 
            new Rect(0, 0, 640f, 960f), new Vector2(-100f, -300f), new Vector2(100f, end),
			true, false, false, true, 1f, true);

		float pageInfoPosY = -63f;
		float pageInfoPosX = 0;

		var pageInfoObj = ComUICtrl.CreateObj(gameObject, new Vector3(pageInfoPosX, 0, -200f), "PageObj", false);
		Goblin.CreateSimple(pageInfoObj.transform, new Vector3(0, end, -1f), "CommonBtnUI/bg_xian", anchor: GBE_Anchor.MiddleLeft);
		mPageIndexText = ComUICtrl.CreatText(pageInfoObj,
			new Vector3(0, pageInfoPosY, -1f), "Index", "1/1", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

		int offset = 30;

		mPageDownBtn = ComUICtrl.CreateImageButton(pageInfoObj,
			new Vector3(offset, pageInfoPosY, -1f), "CommonBg/jiantou", pageDownCallback);
		mPageUpBtn = ComUICtrl.CreateImageButton(pageInfoObj,
			new Vector3(-offset, pageInfoPosY, -1f), "CommonBg/jiantou", pageUpCallback);

		// The up arrow reuses the same sprite, rotated 180 degrees about Y so that it is mirrored.
		mPageUpBtn.transform.Rotate(0f, 180, 0f);

		CreateShopItemList();
	}

	List<OneItemInfo> mItemDataList = new List<OneItemInfo>();

	/// <summary>
	/// Item IDs with no discount entry are shifted by 10000, so discounted items sort first and
	/// each group is ordered by ID. For example, discounted 5 against undiscounted 3 compares 5
	/// with 10003, so 5 comes first. The grouping holds only while IDs stay below 10000.
	/// </summary>
	private int itemComparer(int x, int y)
    {
		// 对于设置了打折信息的道具，将它放置在最前面
		int groupedX = x;
		int groupedY = y;

		bool xDisconut = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(x);
		bool yDisconut = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(y);
		if (xDisconut == false)
        {
			groupedX = 10000 + x;
        }
		if(yDisconut == false)
        {
			groupedY = 10000 + y;
        }

		// In this configuration, ID 9 is given -1, so it sorts ahead of everything.
		if (GameConfig.IsFHDev())
        {
			if(x == 9)
            {
				groupedX = -1;
            }
			if (y == 9)
			{
				groupedY = -1;
			}
		}

		return groupedX - groupedY;
	}

	void CreateShopItemList()
	{
		scrollList.ClearList(true);

		//添加道具列表
		var keyList = GameDataMng.GameInfo.Item.Keys.ToList();
		keyList.Sort(itemComparer);
		foreach (var k in keyList)
		{
			OneItemInfo itemInfo = GameDataMng.GameInfo.Item[k];
			if (itemInfo.Status == 0
				|| itemInfo.Type == ItemType.VIP_LI_BAO || itemInfo.Type == ItemType.VIP_FU_DAI)
			{
				continue;
			}

			mItemDataList.Add(itemInfo);
		}

		// This is ceiling division. For example, 13 items give 12/6+1 = 3 pages, and 0 items give
		// 1 page because -1/6 truncates to 0.
		mMaxPageIndex = (mItemDataList.Count - 1) / mPerPageMaxCount + 1;

		ResetItems();
	}

	public void ResetItems()
	{
		//先更新现有的几项，再删除多余项，再增加不足项
		int index = 0;
		for (int i = 0; i < mItemDataList.Count; i++)
		{
			// Items before the current page are skipped; on page 2, the first six are passed over.
			if(i < (mPageIndex - 1) * mPerPageMaxCount)
            {
				continue;
            }

			// A new row is created only when the existing rows run out; other rows are refilled in
			// place.
			if (index >= scrollList.Count)
			{
				var tempItem = ComUICtrl.CreateComponent<ShangDianItem>(transform, Vector3.zero);

				scrollList.AddItem(tempItem.gameObject);
			}

			var tempControl = scrollList.GetItem(index) as ShangDianItem;
			tempControl.SetCardIDInfo(mItemDataList[i]);
			index++;

			if(index >= mPerPageMaxCount)
            {
				break;
            }
		}

		// The loop relies on each RemoveItem call lowering scrollList.Count until it equals the
		// number of rows filled.
		while (index < scrollList.Count)
		{
			//将多余的item删除
			scrollList.RemoveItem(index, true, true);
		}

        //restore last postion
        scrollList.ScrollListTo(scrollTo);

		scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);

		mPageIndexText.Text = string.Format("{0}/{1}", mPageIndex, mMaxPageIndex);

		CheckBtnEnable();
	}

	void pageUpCallback()
	{
		// The clicked arrow is disabled right away. CheckBtnEnable at the end of ResetItems then
		// sets both arrows from the new page bounds.
		mPageUpBtn.controlIsEnabled = false;

		mPageIndex--;

		ResetItems();
	}

	void pageDownCallback()
	{
		mPageDownBtn.controlIsEnabled = false;

		mPageIndex++;

		ResetItems();
	}

	public void CheckBtnEnable()
	{
		// Up is enabled only above page 1, and down only below the last page.
		mPageUpBtn.controlIsEnabled = mPageIndex > 1;

		mPageDownBtn.controlIsEnabled = mPageIndex < mMaxPageIndex;
	}
}
