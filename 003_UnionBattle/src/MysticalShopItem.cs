/*
 * Shows one entry of the mystical shop: its icon, name, cost, remaining purchase count and a buy
 * button. setGoodInfo(MysticalShopGoodInfo) must run before Start2, because Start2 reads
 * goodInfo.had_buy without a null check. Start2 builds the fixed widgets and then calls the
 * parameterless setGoodInfo. That method uses item_type to choose a show method, which looks up
 * the static data, draws the icon, wires the invisible tap button to a detail view and fills the
 * texts. buy checks the user's stock against the cost and sends the request. callback updates the
 * local purchase count and shows the reward.
 */
using System;
using UnityEngine;

public class MysticalShopItem : UIEffectListItem
{
	private TexButton btnBuy;
	private ImageButton btnCard;
	protected MysticalShopGoodInfo goodInfo;
	private SpriteText mBuyCount;
	private SpriteText mItemDesc;
	private SpriteText mItemName;
	private NumberSprite numberSprite;
	/// <summary>
	/// Shared x position for the item icon and the invisible tap button placed over it.
	/// </summary>
	private float btn_x = -50.29294f;

	/// <summary>
	/// Exposes the base class's GB_Bg under this name. Assigning it replaces the base background
	/// object.
	/// </summary>
	protected Goblin GB_BG
	{
		get
		{
			return GB_Bg;
		}
		set
		{
			GB_Bg = value;
		}
	}
	
	public override void Start2()
	{
		base.Start2();
		GB_BG = Goblin.Create(base.transform, "bg", new Vector3(0f, 0f, -1f), gbd_JiangLi.MysticalShopItem);
		mItemName = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-25.41469f, 12.42976f, -2f), "daoJuName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.MidLeft, SpriteText.Alignment_Type.Left);
		mItemDesc = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-30.12916f, 5.295437f, -2f), "daoJuInfo", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper, SpriteText.Alignment_Type.Left, 85);
		btnBuy = ComUICtrl.CreateTexButton(GB_BG.gameObject, new Vector3(43.33754f, -7.560007f, -2f), new Action(buy), MLString.DuiHuan, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Right, FontSize.None, 30, false, 1, -1.5f);
		mBuyCount = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-30.12916f, -7.617199f, -2f), "buy_count", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper, SpriteText.Alignment_Type.Left, 85);
		// Remaining purchases are the per-user limit minus had_buy. With a limit of 5 and 5
		// bought, the result is 0, which disables and greys the button and shows a red 0. Only an
		// exact 0 triggers this.
		int surlus = GameDataMng.UserInfo.MysticalShopBuyCount - goodInfo.had_buy;
		if (surlus == 0)
		{
			btnBuy.controlIsEnabled = false;
			btnBuy.SetGray();
			mBuyCount.Text = string.Format(MLString.GouMaiCiShu, "[#ff0000]0");
		}
		else
		{
			mBuyCount.Text = string.Format(MLString.GouMaiCiShu, surlus);
		}
		numberSprite = ComUICtrl.CreateNumSprite(GB_BG.gameObject, new Vector3(-48.1301f, -9.82037f, -5f), "ImageNum/LevelNum", 40, NumberSprite.Align.Left);
		numberSprite.transform.localScale = new Vector3(0.4f, 0.4f, 1f);
		// A white sprite scaled 20 times and coloured clear, so it is invisible but still catches
		// taps over the icon area. Each show method sets its callback.
		btnCard = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(btn_x, 0f, -5f), "blackwhite/white", null);
		btnCard.transform.localScale = new Vector3(20f, 20f, 1f);
		btnCard.setColor(Color.clear);
		setGoodInfo();
	}

	public void setGoodInfo(MysticalShopGoodInfo goodInfo)
	{
		this.goodInfo = goodInfo;
	}

	/// <summary>
	/// Shows the "x" count for every type. Types other than the five strings checked here get no
	/// icon, name or cost text.
	/// </summary>
	public void setGoodInfo()
	{
		if (goodInfo == null)
		{
			return;
		}
		numberSprite.SetNumber("x" + goodInfo.item_count);
		if (goodInfo.item_type == "Item")
		{
			showDaoJu();
		}
		else if (goodInfo.item_type == "CShred")
		{
			showHuFu();
		}
		else if (goodInfo.item_type == "EquipScrap")
		{
			showSuiPian();
		}
		else if (goodInfo.item_type == "Card")
		{
			showWuJiang();
		}
		else if (goodInfo.item_type == "Equip")
		{
			showZhuangBei();
		}
	}

	private void showDaoJu()
	{
        OneItemInfo itemInfo;
		// A missed lookup leaves itemInfo null. The error is logged and the method returns, so the
		// name and cost labels stay empty and the tap button does nothing.
		GameDataMng.GameInfo.Item.TryGetValue(goodInfo.item_id, out itemInfo);
		if (itemInfo == null)
		{
			MyDebug.LogError("no item info: item id = " + goodInfo.item_id);
			return;
		}
		Goblin goblin = Goblin.Create(GB_BG.transform, "DaoJu", new Vector3(btn_x, 0f, -1f), gbd_comm.DaoJu);
		goblin.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		goblin.SetCellTexture("DaoJu/" + itemInfo.Image, 1, 0, 0.5f);
		btnCard.ButtonCallBack = delegate
		{
			// Tapping opens a tip with the item's description.
			ComUICtrl.CreateDialogTip(base.gameObject, itemInfo.Descr, null, null, string.Empty);
		};
		mItemName.Text = string.Format("{0} x {1}", itemInfo.Name, goodInfo.item_count);
		mItemDesc.Text = string.Format(MLString.XuYaoHunYu, goodInfo.cost);
	}

	private void showHuFu()
	{
		CardOrgAttr cardInfo;
		GameDataMng.GameInfo.CardAllInfo.TryGetValue(goodInfo.item_id, out cardInfo);
		if (cardInfo == null)
		{
			MyDebug.LogError("no card info: item id = " + goodInfo.item_id);
			return;
		}
		// Card shreds draw a white-textured backing frame behind the silhouetted card, which sets
		// them apart from whole cards in showWuJiang.
		Goblin goblin = Goblin.Create(base.transform, "gbd_TiaoZhan.wujiang", new Vector3(btn_x, 0f, -1f), gbd_TiaoZhan.wujiang);
		goblin.SetCellTexture("blackwhite/white", 0, 0, 0.5f);
		goblin.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
		CardCommon cardCommon = ComUICtrl.CreateComponent<CardCommon>(base.transform, new Vector3(btn_x, 0f, -2f));
		cardCommon.IsSilhouette = true;
		cardCommon.Init(cardInfo.ID, true, false);
		cardCommon.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		btnCard.ButtonCallBack = delegate
		{
			CardInfoPage cardInfoPage = PagesRoot.CreatePage<CardInfoPage>(false);
			cardInfoPage.Init(GameInfoHelp.getOneCardInfo(cardInfo), null);
			// Opens the card detail page for this card. Setting Enabled to false comes straight
			// after Init.
			cardInfoPage.Enabled = false;
		};
		mItemName.Text = string.Format("{0}{1}{2} x {3}", getColor(cardInfo.Grade), cardInfo.Name, MLString.HU_FU, goodInfo.item_count);
		mItemDesc.Text = string.Format(MLString.XuYaoHunYu, goodInfo.cost);
        // In this configuration the name line also shows how many shreds of this card the user
        // holds. A card missing from userCardShred counts as 0.
        if (GameConfig.IsFHDev())
        {
            int temp = 0;
            GameDataMng.UserInfo.userCardShred.TryGetValue(cardInfo.ID, out temp);
            mItemName.Text = string.Format("{0}{1}{2} x {3} (拥有数量 {4})", getColor(cardInfo.Grade), cardInfo.Name, MLString.HU_FU, goodInfo.item_count,temp);
        }
	}

	private void showWuJiang()
	{
		CardOrgAttr cardInfo;
		GameDataMng.GameInfo.CardAllInfo.TryGetValue(goodInfo.item_id, out cardInfo);
		if (cardInfo == null)
		{
			MyDebug.LogError("no card info: item id = " + goodInfo.item_id);
			return;
		}
		CardCommon cardCommon = ComUICtrl.CreateComponent<CardCommon>(base.transform, new Vector3(btn_x, 0f, -1f));
		cardCommon.IsSilhouette = true;
		cardCommon.Init(cardInfo.ID, true, false);
		cardCommon.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		btnCard.ButtonCallBack = delegate
		{
			CardInfoPage cardInfoPage = PagesRoot.CreatePage<CardInfoPage>(false);
			cardInfoPage.Init(GameInfoHelp.getOneCardInfo(cardInfo), null);
			cardInfoPage.Enabled = false;
		};
		mItemName.Text = string.Format("{0}{1} x {2}", getColor(cardInfo.Grade), cardInfo.Name, goodInfo.item_count);
		mItemDesc.Text = string.Format(MLString.XuYaoHunYu, goodInfo.cost);
	}

	private void showSuiPian()
	{
		EquipOrgAttr equipInfo;
		GameDataMng.GameInfo.Equip.TryGetValue(goodInfo.item_id, out equipInfo);
		if (equipInfo == null)
		{
			MyDebug.LogError("no equip info: item id = " + goodInfo.item_id);
			return;
		}
		Goblin goblin = Goblin.Create(base.transform, "gbd_TiaoZhan.EquipSuiPian", new Vector3(btn_x, 0f, -1f), gbd_TiaoZhan.EquipSuiPian);
		// Both cells 1 and 0 of the shred frame get the white texture.
		goblin.SetCellTexture("blackwhite/white", 1, 0, 0.5f);
		goblin.SetCellTexture("blackwhite/white", 0, 0, 0.5f);
		goblin.transform.localScale = new Vector3(0.6f, 0.6f, 1f);
		EquipCommon equipCommon = ComUICtrl.CreateComponent<EquipCommon>(base.transform, new Vector3(btn_x, 0f, -2f));
		equipCommon.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		equipCommon.Init(equipInfo.ID, true, false);
		btnCard.ButtonCallBack = delegate
		{
			EquipInfoUI equipInfoUI = PagesRoot.CreatePage<EquipInfoUI>(false);
			equipInfoUI.Init(GameInfoHelp.GetOneEquipInfo(equipInfo), null);
			equipInfoUI.Enabled = false;
		};
		mItemName.Text = string.Format("{0}{1}{2} x {3}", getColor(equipInfo.Grade), equipInfo.Name, MLString.SUI_PIAN, goodInfo.item_count);
		mItemDesc.Text = string.Format(MLString.XuYaoHunYu, goodInfo.cost);
	}

	private void showZhuangBei()
	{
		EquipOrgAttr equipInfo;
		GameDataMng.GameInfo.Equip.TryGetValue(goodInfo.item_id, out equipInfo);
		if (equipInfo == null)
		{
			MyDebug.LogError("no equip info: item id = " + goodInfo.item_id);
			return;
		}
		EquipCommon equipCommon = ComUICtrl.CreateComponent<EquipCommon>(base.transform, new Vector3(btn_x, 0f, -1f));
		equipCommon.transform.localScale = new Vector3(0.8f, 0.8f, 1f);
		equipCommon.Init(equipInfo.ID, true, false);
		// Tapping opens the equipment detail page, built the same way as the shard view.
		btnCard.ButtonCallBack = delegate
		{
			EquipInfoUI equipInfoUI = PagesRoot.CreatePage<EquipInfoUI>(false);
			equipInfoUI.Init(GameInfoHelp.GetOneEquipInfo(equipInfo), null);
			equipInfoUI.Enabled = false;
		};
		mItemName.Text = string.Format("{0}{1} x {2}", getColor(equipInfo.Grade), equipInfo.Name, goodInfo.item_count);
		mItemDesc.Text = string.Format(MLString.XuYaoHunYu, goodInfo.cost);
	}

	private void buy()
	{
		int num = 0;
		// The user's stock of item id 37 is compared with the cost. A missing entry leaves num at
		// 0, so any positive cost then shows the shortage tip without sending a request.
		GameDataMng.UserInfo.userItem.TryGetValue(37, out num);
		if (num >= goodInfo.cost)
		{
			WebRequestHelper.BuyMysticalShopGood(goodInfo.id, callback);
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f), null).SetData(MLString.HunYuBuZu, 2.5f);
		}
	}

	private void callback(LitJson.JsonData data)
	{
		// Success is decided only by whether the response has a "reward" key. Without it, the
		// count stays unchanged and a failure tip is shown.
		if (data.ContainsKey("reward"))
		{
			// The purchase count is increased locally, and the remaining count is worked out the
			// same way as in Start2.
			goodInfo.had_buy++;
			int surlus = GameDataMng.UserInfo.MysticalShopBuyCount - goodInfo.had_buy;
			if (surlus == 0)
			{
				btnBuy.controlIsEnabled = false;
				btnBuy.SetGray();
				mBuyCount.Text = string.Format(MLString.GouMaiCiShu, "[#ff0000]0");
			}
			else
			{
				mBuyCount.Text = string.Format(MLString.GouMaiCiShu, surlus);
			}
			bagReward reward = GameDataMng.JsonToObject<bagReward>(data["reward"]);
			// The reward panel is parented to the page root, at z -260.
			var baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0f, 0f, -260));
			baoXiang.SetData(reward);
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f), null).SetData(MLString.ShenMiShangDian_GouMaiShiBai, 2.5f);
		}
	}

	/// <summary>
	/// Turns a grade from 0 to 6 into a colour tag placed in front of the name. Any other grade
	/// keeps the default, which is the same tag as grade 6.
	/// </summary>
	private string getColor(int grade)
	{
		string color = "[#FF7265]";
		switch (grade)
		{
		case 0:
			color = "[#BBBBBB]";
			break;
		case 1:
			color = "[#7ADF47]";
			break;
		case 2:
			color = "[#6DDAFF]";
			break;
		case 3:
			color = "[#DE89FE]";
			break;
		case 4:
			color = "[#ffb910]";
			break;
		case 5:
			color = "[#FFB865]";
			break;
		case 6:
			color = "[#FF7265]";
			break;
		}
		return color;
	}
}
