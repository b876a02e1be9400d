/*
 * Lets the player pick one main equipment and up to ten other pieces of the same type to feed into
 * it, previews the experience and level it would reach and the gold it would cost, and sends the
 * request to the server. Start builds the widgets, restores the last main equipment from user
 * settings, then calls RenderUI. RenderUI rebuilds the candidate pages. Each card's select button
 * goes through CardImageBtnCallback, which updates selectCardIDs and the inherited expOfCard.
 * SetListItemInfo_vice then turns expOfCard into the CardNew preview. The confirm button checks
 * gold and grade, then posts main and selected IDs, with type 1 when the item-use toggle is on.
 */
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;
using System;

public class RongLianPage : StrengthPage
{	
	/// <summary>
	/// User-setting key under which InitMainCard stores the chosen main equipment ID. Start reads
	/// it back with a default of -1 so the page can reopen on the same equipment.
	/// </summary>
	public const string kPrevRongLianEquipId = "PrevRongLianCardId";
	
	/// <summary>
	/// 上下第一行原始y坐标
	/// </summary>
	private const float y_1 = 13.43095f;
	/// <summary>
	/// 上下第二行原始坐标
	/// </summary>
	private const float y_2 = -13.20982f;
	private UIScrollList cardList;
	private StateButton quanxuanBtn;
	/// <summary>
	/// Candidate equipment IDs split into pages of at most ten. Each inner list feeds one
	/// scroll-list item built by UpdateCardList.
	/// </summary>
	private List<List<int>> equipList = new List<List<int>>();
	/// <summary>
	/// Equipment currently chosen to be consumed. It is capped at ten by CardImageBtnCallback and
	/// sent after the main ID in rongLian.
	/// </summary>
	private List<OneEquipInfo> selectCardIDs = new List<OneEquipInfo>();
	/// <summary>
	/// Select buttons in the order pages are built. QuanxuanCallback relies on page n's buttons
	/// sitting at indices n*10 to n*10+9.
	/// </summary>
	private List<StateButton> cardButtonList = new List<StateButton>();
	private List<GameObject> QiangHuaCardList = new List<GameObject>();
	/// <summary>
	/// True only while QuanxuanCallback is invoking card callbacks, so CardImageBtnCallback takes
	/// its bulk-select branch.
	/// </summary>
	private bool quanXuanState;
	private int mainEquipID;
	/// <summary>
	/// Count of item 16 the user holds. TryGetValue leaves it 0 when the user has none.
	/// </summary>
	private int iItemNum;  //每日历练风旗袍的数量
	
	private int skillCnt;
	
	private GameObject mItemUseObj;
	private StateButton DaoJuShiYongBtn;
	
	private OneEquipInfo mainEquipInfo;
	private Action returnAct;
	
	private EquipCommon mainEquipImage;
	private SpriteText equipName;
	private Goblin mainEquipBackImage;
	private SpriteText xuanTie_Num;
	/// <summary>
	/// CardOld is the main equipment as it was before any selection. CardNew is the preview copy
	/// that SetListItemInfo_vice rewrites.
	/// </summary>
	private OneEquipInfo CardOld;
	private OneEquipInfo CardNew;
	/// <summary>
	/// Item-use toggle. When on, the experience multiplier base becomes 2 instead of 1 and the
	/// request is sent with type "1".
	/// </summary>
	private bool bIsDouble;
	private Goblin GB_Bg;
	private Goblin add;
	private ImageButton mainCardBtn;
	
	/// <summary>
	/// Must run before Start. With no equipment, Start falls back to the saved ID. With no
	/// returnAct, the back button opens XunLianSelect.
	/// </summary>
	public void Init(OneEquipInfo equip, Action returnAct = null)
	{
		mainEquipInfo = equip;
		this.returnAct = returnAct;
	}
	
	//每张卡片看起来的y轴的位置都不同
	static Vector3[] ViceCardPos = new Vector3[]
	{
		new Vector3(-47f,  y_1, -5),
		new Vector3(-23.5f,y_1, -5),
		new Vector3( 0f,   y_1, -5),
		new Vector3( 23.5f,y_1, -5),
		new Vector3( 47f,  y_1, -5),
		
		new Vector3(-47f,  y_2, -5),
		new Vector3(-23.5f,y_2, -5),
		new Vector3( 0f,   y_2, -5),
		new Vector3( 23.5f,y_2, -5),
		new Vector3( 47f,  y_2, -5),
	};
	
	/// <summary>
	/// InitButtons must run before TextInfo, because TextInfo parents text to quanxuanBtn and
	/// mItemUseObj.
	/// </summary>
	public override void Start()
	{
		base.Start();
		SpriteText title = ComUICtrl.CreateTitle2 (gameObject, -10, 
		                                           MLString.Rong_Lian, MLString.QIU_ZHU, () => 
		{
			ComUICtrl.CreateDialogTip(gameObject, MLString.RongLianHelp, null, null, string.Empty);
		}, MLString.FAN_HUI, () => {
			if (returnAct != null)
				returnAct.Invoke();
			else
				CreatePage<XunLianSelect>(true);
		},
		                                           FontSize.TITLE);
		
		//修炼信息:修炼经验bar(卡片是升级经验)
		InitUpgradeText();
		InitButtons();
		GetListCard();
		if (equipList.Count > 0)
			ZhuangBeiScrollList();
		TextInfo();
		
		#region 1.5版本修改炼制,不返回到上次界面而直接显示
		
		// When no equipment was passed in and the saved ID still exists in userEquip, the page
		// reopens on it and the "+" placeholder is removed. With the default -1, nothing is
		// restored.
		if (mainEquipInfo == null)
		{
			int prevequipid = UserSetting.getCurUserSetting().GetInt(kPrevRongLianEquipId, -1, string.Empty);
			if (GameDataMng.UserInfo.userEquip.ContainsKey(prevequipid))
			{
				mainEquipInfo = GameDataMng.UserInfo.userEquip[prevequipid];
				if (add != null)
				{
					Object.Destroy(add.gameObject);
				}
			}
		}
		if (mainEquipInfo != null)
		{
			RenderUI();
		}
		#endregion

		// The second guide step is chained as the first one's callback, so it only follows it.
		GuidePage.CheckGuide(null, GuidePage.GuideType.Ronglian_Info1, null,()=> {
			GuidePage.CheckGuide(null, GuidePage.GuideType.Ronglian_Info2, null,null);
		});
	}
   
	//显示UI进行刷新界面操作
	private void RenderUI()
	{
		  // InitMainCard sets mainEquipID before GetListCard runs. That lets the list skip the
		  // main equipment and filter by its type and level cap.
		  InitMainCard();
		  MainEquipImage();
		  
		  // GetListCard appends pages, so the old pages are cleared first. Otherwise candidates
		  // would repeat.
		  if (equipList.Count > 0)
		  {
				  equipList.Clear();
		  }
		  GetListCard();
		  ZhuangBeiScrollList();
		  quanxuanBtn.SetButtonState(1,0);
	}
   
	//获取界面上方两个用于展示卡片升级信息的text对象
	SpriteText cardUpgradeInfo1;
	SpriteText cardUpgradeInfo2;
	/// <summary>
	/// Both backgrounds sit at the same origin, one anchored middle-right and one middle-left, so
	/// together they form one panel centred on upInfo.
	/// </summary>
	void InitUpgradeText()
	{
		GameObject upInfo = ComUICtrl.CreateObj(gameObject, new Vector3(22.49049f, 64.96214f, -1), "textBg");
		Goblin left = Goblin.CreateSimple(upInfo.transform, gbd_comm.TextBackRight, new Rect(0, 0, 213, 198), "leftTextBg", GBE_Anchor.MiddleRight);
		left.transform.localPosition = new Vector3(0, 0, 0);
		
		Goblin right = Goblin.CreateSimple(upInfo.transform, gbd_comm.TextBackLeft, new Rect(0, 0, 213, 198), "rightTextBg", GBE_Anchor.MiddleLeft);
		right.transform.localPosition = new Vector3(0, 0, 0);
		cardUpgradeInfo1 = ComUICtrl.CreatText(upInfo.gameObject, new Vector3(-30 , 7, -1), "xunlianinfo", MLString.KAPAI_XUNLIAN_INIT1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0,true);
		cardUpgradeInfo2 = ComUICtrl.CreatText(upInfo.gameObject, new Vector3(-30 , -7, -1), "xunlianinfo", MLString.KAPAI_XUNLIAN_INIT2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0,true);
	}
	
	/// <summary>
	/// On first call this creates the list, arrows and scroll-to-end handler, then builds the first
	/// two pages. Later calls empty the list and reset the selection and its counter label before
	/// rebuilding.
	/// </summary>
	void ZhuangBeiScrollList()
	{
		//UP like area scroll list
		if (cardList == null)
		{
			cardList = ComUICtrl.CreateScrollList (gameObject, new Vector3 (0, -5.203079f, 1), "MiddleBtnList", new Vector2(126f,60f),
			                                       true, UIScrollList.ORIENTATION.HORIZONTAL, 10);
			// Reaching the end of the list behaves like the right arrow and builds the next page
			// on demand.
			cardList.OnScrollToEnd = () => 
			{
				MoveItem(true);
			};
			
			ImageButton moveLeftBtn  = ComUICtrl.CreateImageButton (cardList.gameObject, new Vector3(-62.78564f, 0f, -20), "CommonBtnUI/Jiantou", () => {
				MoveItem(false);
			}, string.Empty);
			moveLeftBtn.transform.Rotate(new Vector3(0,0,180));
			ImageButton moveRightBtn = ComUICtrl.CreateImageButton (cardList.gameObject, new Vector3(62.78564f, 0, -20), "CommonBtnUI/Jiantou", () => {
				MoveItem(true);
			}, string.Empty);
			// Only the first two pages are built up front. Later pages come from MoveItem.
			if (equipList.Count > 0)
			{
				UpdateCardList(0);
				if (equipList.Count > 1)
					UpdateCardList(1);
			}
		}
		else
		{
			//如果再次switchTo本Page 查看列表是否有自动的scrollToItem
			cardList.ClearList(true);
			// cardButtonList is cleared together with the list so its indices restart at page 0
			// and match QuanxuanCallback's n*10 arithmetic.
			selectCardIDs.Clear();
			cardButtonList.Clear();
			//重置点击时的显示状态
			xuanZeWuJiang.Text = string.Format(MLString.Select_ZhuangBei_Num, selectCardIDs.Count);
			if (equipList.Count > 0)
			{
				UpdateCardList(0);		
				if (equipList.Count > 1)
					UpdateCardList(1);
			}
		}
	}
	
	//按左右箭头键时,移动一屏
	//因snap会移动2个组所以,为了“一屏”的准确性,这里不用scroll到一屏之后的位置
	void MoveItem(bool next)
	{
		// Page index defaults to 0 when nothing is snapped. For example, with page 1 snapped, 3
		// pages of data and 2 built, "next" builds page 2 and scrolls to it. Because only page
		// Count is ever added, pages stay in order.
		int equiptype1 = 0;
		if (cardList.SnappedItem != null)
			equiptype1 = cardList.SnappedItem.Index;
		if (next)
		{
			if (equiptype1 + 1 < equipList.Count
			    && cardList.Count < equiptype1 + 2)
				UpdateCardList(equiptype1 + 1);
			cardList.ScrollToItem(equiptype1 + 1, 2);
		}
		else
		{
			cardList.ScrollToItem(equiptype1 - 1, 2);
		}
	}
	
  
	//+---------------------------------------------------
	//|
	//|TextInfo标签
	//|
	//+---------------------------------------------------
	void TextInfo()
	{
		// Gold needed and gold held sit mirrored at x and -x. Vietnamese uses a wider offset, and
		// Thai and Vietnamese shift the long-press hint down.
		GameObject yinliangObj = ComUICtrl.CreateObj (gameObject, new Vector3(0f, -40.57235f), "YinLiangObj");
		Goblin.CreateSimple (yinliangObj.transform, new Vector3 (0, 0, 1), "ListSource/ListBgCyan", null).transform.localScale = new Vector3 (1f, 0.65f, 1f);
		float x = -43.48634f;
		if (GameConfig.Language == LanguageType.VN)
		{
			x = -58.437f;
		}
		 xuYaoYinLiang = ComUICtrl.CreatText (yinliangObj, new Vector3 (x, 0f, -1f), "suoxuyinliang", MLString.SUOXU_TONGQIAN+MLString.TIAOZHAN_ORANGE+"0",
		                      Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true); 
		dangQianYinLiang = ComUICtrl.CreatText (yinliangObj, new Vector3 (-x, 0f, -1f), "dangqianyinlian", MLString.DANGQIAN_TONGQIAN+MLString.TIAOZHAN_ORANGE+GameDataMng.UserInfo.Gold,
		                      Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true); 
		float y = 0;
		
		if(GameConfig.Language == LanguageType.TH)
		{
			y = -2.5242f;
		}
		if (GameConfig.Language == LanguageType.VN)
		{
			y = -3.4055f;
		}
		SpriteText changAnText = ComUICtrl.CreatText(quanxuanBtn.gameObject, new Vector3(-87.83233f, y, 0f), "ChangAnTiShi", ComUICtrl.ColorTransform (251, 208, 78) + MLString.ChangAnTiShi, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 67, 0, true);

			if(GameConfig.curConfig==25)
			{
				changAnText.transform.localScale = new Vector3(0.7692308f,0.7692308f,1);
				
			}else{
				changAnText.transform.localScale = new Vector3(0.7692308f,0.7692308f,1);
			}

		int size = 62;
		if (GameConfig.Language == LanguageType.EN)
		{
			size = 55;
		}
		// Reads the item count before building the "x / held" label, which starts at 0 selected.
		GameDataMng.UserInfo.userItem.TryGetValue(16, out iItemNum);
		xuanTie_Num = ComUICtrl.CreatText(mItemUseObj, new Vector3(7.02098f, 0f, 1f), "ItemUseTip",
		   string.Format(MLString.XuanTian_Num, 0, iItemNum), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, size, 0, true);
		
		CreateViceCardPart();
	}
	
	//选择副武器部分
	void CreateViceCardPart()
	{
		// Holds the "selected N" counter, which ZhuangBeiScrollList and each card callback
		// rewrite.
		GameObject vicecardObj = ComUICtrl.CreateObj (gameObject, new Vector3 (0, 28.6625f, -1), "VicecardObj");
		Goblin note = Goblin.Create (vicecardObj.transform, "Note", new Vector3 (0.5011539f, 6.584288f, 2), gbd_comm.note);
		note.transform.localScale = new Vector3 (1.036875f, 1f, 1f);
		xuanZeWuJiang = ComUICtrl.CreatText (vicecardObj, new Vector3 (0, 6.756224f), "XuanWuJiang", 
		                                string.Format(MLString.Select_ZhuangBei_Num, 0),
		                                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 60, 0, true);
	}
	
	//主武器操作相关注释***mainEquipInfo应该在读取缓存数据之外,因为有单纯换界面的需求***
	private void InitMainCard()
	{
		// CardOld and CardNew start as copies of the main equipment so the preview can change
		// without touching the real record. Storing the ID here is what lets Start restore it next
		// time.
		if (mainEquipInfo != null)
		{
			mainEquipID = mainEquipInfo.ID;
			//copy   无需满级判定		
			CardOld = new OneEquipInfo(mainEquipInfo);
			CardNew = new OneEquipInfo(mainEquipInfo);
			UserSetting.getCurUserSetting().SetInt(kPrevRongLianEquipId, mainEquipID, string.Empty);
		}
	}
	
	private void MainEquipImage()
	{
		// The equipment image and name are created once, then re-initialised for each new main
		// equipment.
		if (mainEquipImage == null)
		{
			mainEquipImage = ComUICtrl.CreateComponent<EquipCommon>(mainCardBtn.transform, new Vector3(0, 0, -1));
			mainEquipImage.Init(mainEquipInfo, true);
			mainEquipImage.transform.localScale = new Vector3(1.383561f, 1.418366f, 1f); 
			equipName = ComUICtrl.CreatText (mainEquipImage.gameObject,
			                                 new Vector3 (0, -17.12764f, -10), "CardName", mainEquipInfo.Name, Color.white,
			                                 FontSize.SHI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		}
		else
		{
			mainEquipImage.Init(mainEquipInfo, true);
			equipName.Text = mainEquipInfo.Name;
		}
		EquipUpgreadText();
	}
  
	//设置卡片升级的信息文字
	void EquipUpgreadText()
	{
		// Experience gained, counting 100 per level. For example, old level 5 exp 80 and new level
		// 6 exp 13 give 100 + 13 - 80 = 33.
		int getExp = (CardNew.Level - CardOld.Level) * 100 + CardNew.Exp - CardOld.Exp;
		SpriteText st2 = cardUpgradeInfo1;
		cardUpgradeInfo1.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO1, getExp);
		st2.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO1, getExp);
		// A main equipment already at its level cap shows the max-level text instead of the
		// before/after line.
		if (CardOld.Level == CardOld.EquipOrgAttr.LevelCap)
		{
			cardUpgradeInfo2.Text = string.Format(MLString.RonfLian_Level_Max, CardOld.Level);
		}
		else
		{
			cardUpgradeInfo2.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO2,
			                                      CardOld.Level, CardOld.Exp,
			                                      CardNew.Level, CardNew.Exp);
		}
	}
	
	/// <summary>
	/// Thai and Vietnamese use a narrower text margin on the main-equipment button.
	/// </summary>
	private void InitButtons()
	{
		int mainMarginX;
		switch (GameConfig.Language)
		{
			case LanguageType.TH:
				mainMarginX = 26;
				break;
			case LanguageType.VN:
				mainMarginX = 27;
				break;
			default:
				mainMarginX = 40;
				break;
		}
		#region 主武器按钮
		mainCardBtn = ComUICtrl.CreateImageButton (gameObject, new Vector3(-41.08184f, 64.96214f), 
		                                           "ZhuangBei/kuang", null, MLString.Select_WuQi, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, mainMarginX, 1f);
		// Opens the selection page with the eligible main equipment and the current choice
		// highlighted.
		mainCardBtn.ButtonCallBack = () => 
		{
			EquipSelectList wuqiList =  CreatePage<EquipSelectList>(false);
			wuqiList.EquipList = MainEquieSelectList();
			wuqiList.SelectCard = mainEquipInfo;
			wuqiList.Init(delegate(OneEquipInfo equipinfo)
			              {
				mainEquipInfo = equipinfo;
				// Resets the accumulated experience before re-rendering, since the old selection
				// no longer applies to the new main equipment.
				expOfCard = 0;
				RenderUI();
				//只有点击了之后才消除
				Object.Destroy(wuqiList.gameObject);
				if (add != null)
				{
					Object.Destroy(add.gameObject);
				}
				(mainCardBtn as AutoSpriteControlBase).spriteText.Text = (string.Empty);
			});
		};
		(mainCardBtn as AutoSpriteControlBase).spriteText.transform.localPosition = new Vector3(0, -10);
		#region 训练新需求,给没有装备的主武器,修改下标题阴影,和+号闪烁
		(mainCardBtn as AutoSpriteControlBase).spriteText.gameObject.AddComponent<BlinkSprite>();
		#endregion
		
		//没有装备的主武器,+号特效
		if (mainEquipInfo == null)
		{
			// The "+" icon is created only when the page opens without a main equipment. It is
			// destroyed once one is chosen or restored.
			add = Goblin.CreateSimple(mainCardBtn.transform, new Vector3(0, 0, -5), 
			                                             "MainPageInfo/icon_Add", null);
			Vector3 pos = add.transform.position;
			pos.z = -50;
		}
		#endregion
		
		#region 全选
		// State 1 means "select page", state 2 means "clear all". RenderUI resets it to 1.
		quanxuanBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(55.6f, 27.2034f, -1), "CardGroupItem/ListSelect", QuanxuanCallback, 
		                  string.Empty, FontSize.None);
		quanxuanBtn.transform.localScale = new Vector3(1.3f, 1.3f);
			
		SpriteText quanxuanWords = ComUICtrl.CreatText (quanxuanBtn.gameObject, new Vector3 (-5, 0, 0), "quanxuan", MLString.QUAN_XUAN, Color.white, FontSize.ENBIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
		quanxuanWords.transform.localScale = new Vector3(0.7692308f, 0.7692308f, 1); 
		#endregion
		
		#region 道具使用按钮
			mItemUseObj = ComUICtrl.CreateObj(gameObject , new Vector3(-52.40263f, -57.08234f, -20f), "ItemUseObj", true);
			// Toggle for spending item 16, handled by SetTabState.
			DaoJuShiYongBtn = ComUICtrl.CreateStateButton(mItemUseObj, Vector3.zero, "CardGroupItem/ListSelect", SetTabState, string.Empty, FontSize.None);
		DaoJuShiYongBtn.transform.localScale = new Vector3(1.3f, 1.3f);
		#endregion
	   
		#region 确定按钮
		ComUICtrl.CreateTexButton (gameObject, new Vector3 (38f, -56.86002f), 
		                           () => 
		{
			// The request is sent only with a main equipment and at least one selected piece.
			// Otherwise a tip names whichever is missing, main equipment first.
			if (mainEquipInfo != null && selectCardIDs.Count > 0)
			{
				checkYinLiang();
			}
			else if (mainEquipInfo == null)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.Select_Main_WuQi, 2.5f);
			}
			else if (selectCardIDs.Count <= 0)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.Select_FuWuQi, 2.5f);
			}
		}, MLString.QUE_DING,  "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1, -1.5f);
		#endregion
	}
	
	/// <summary>
	/// Builds the candidate list for the main-equipment picker from all owned equipment.
	/// </summary>
	private List<OneEquipInfo> MainEquieSelectList()
	{
		List<OneEquipInfo> tmp = new List<OneEquipInfo>();
		foreach (KeyValuePair<int, OneEquipInfo> kvp in GameDataMng.UserInfo.userEquip)
		{
			OneEquipInfo oei = kvp.Value;
			int skid = oei.SkillID;
			// Equipment whose skill ID has no entry in EquipSkill is listed directly. Others are
			// listed when their level is within the equipment cap or their skill level is within
			// the skill's cap.
			if (GameDataMng.GameInfo.EquipSkill.ContainsKey(skid))
			{
				oei = kvp.Value;
				if (oei.Level <= oei.EquipOrgAttr.LevelCap
				    || oei.SkillLevel <= GameDataMng.GameInfo.EquipSkill[skid].LevelCap)
				{
					tmp.Add(oei);
				}
			}
			else
			{
				tmp.Add(kvp.Value);
			}
		}
		return tmp;
	}
    
   
	public void SetTabState()
	{
		// Turning on needs at least one selected piece and one item per selected piece. Turning
		// off just resets the button and flag. Both paths recompute the preview.
		if(!bIsDouble)            //使用
		{
			if(selectCardIDs.Count <= 0)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.Select_FuWuQi, 2.5f);
				return;
			}
			else
			{
				// Items still needed. For example, 5 selected with 2 held gives lack 3. At price
				// 50 that needs 150 YuanBao to buy.
				int lack = selectCardIDs.Count - iItemNum; ;  //缺少的凤旗袍的数量
				OneItemInfo itemInfo = GameDataMng.GameInfo.Item[16];
				// Marks the button on and doubles the multiplier. It is reused after a purchase
				// once enough items are held.
				Action enough = delegate
				{
					DaoJuShiYongBtn.SetButtonState(2, 0);
					bIsDouble = true;
				};
				if (lack <= 0)
				{
					enough.Invoke();
				}
				else
				{
					//判断凤旗袍是否可以购买
					if (itemInfo.Price * lack <= GameDataMng.UserInfo.YuanBao)
					{
						// The buy page's callback re-reads the held count, because the purchase
						// changes it. It only switches on when the count now covers every selected
						// piece.
						cQueRenPage queRenPage = CreatePage<cQueRenPage>(false);
						queRenPage.SetData(itemInfo, DaojuPageType.Buy, x=>
						{
							GameDataMng.UserInfo.userItem.TryGetValue(16, out iItemNum);
							if (iItemNum >= selectCardIDs.Count)
							{
								enough.Invoke();
							}
							SetListItemInfo_vice();
						}, 0);
						// The purchase quantity cannot go below what is missing.
						queRenPage.MinNum = lack;
					}
					else
					{
						// When YuanBao cannot cover the shortfall, the dialog's confirm leads to
						// the top-up screen.
						ComUICtrl.CreateDialog(gameObject, string.Format(MLString.XuanTie_BuZu, lack, itemInfo.Name, itemInfo.Price * lack), 
					                       MLString.QUE_DING, () => MainMenuMeths.Inst.SetChongZhi(), null);
					}
				}
			}
		}
		else if(bIsDouble)
		{
			// Switching off does not check anything, and the closing SetListItemInfo_vice call
			// drops the preview back to the single multiplier.
			DaoJuShiYongBtn.SetButtonState(1, 0);
			bIsDouble = false;
		}
		SetListItemInfo_vice();
	}
	
	
	
	//***更新卡片升级模块***
	protected override void Update ()
	{
		
	}
	
	/// <summary>
	/// 判断两个卡片是否带有相同的技能
	/// 任一无技能 false;
	/// 技能相同 true;
	/// 技能不同 false
	/// </summary>
	/// <returns><c>true</c>, if same skill was ised, <c>false</c> otherwise.</returns>
	/// <param name="e1">E1.</param>
	/// <param name="e2">E2.</param>
	public static bool IsSameSkill(OneEquipInfo e1, OneEquipInfo e2)
	{
		// An item without a skill (ID 0) never matches. Otherwise both skill ID and FateCardID
		// must be equal.
		if (e1.SkillID == 0 || e2.SkillID == 0)
			return false;
		return e1.SkillID == e2.SkillID && e1.FateCardID == e2.FateCardID;
	}
	
	//从总列表中取得卡片列表
	void GetListCard ()
	{
		// Sorts all owned equipment with RongLianComparer, filters it, and appends the IDs in
		// pages of ten.
		List<int> templist = new List<int> ();
		List<OneEquipInfo> TempEqipList = new List<OneEquipInfo> ();
		TempEqipList.AddRange (GameDataMng.UserInfo.userEquip.Values);
		// The sort order decides which equipment lands on which page.
		TempEqipList.Sort (new RongLianComparer ());
		bool mainIsMax = false;
		if (mainEquipInfo != null && mainEquipInfo.Level == mainEquipInfo.EquipOrgAttr.LevelCap)
		{
			mainIsMax = true;
		}
		foreach (OneEquipInfo oei in TempEqipList) {
			if (oei.ID == mainEquipID) {
				//跳过主卡
				continue;
			}
			if (mainEquipInfo != null && mainEquipInfo.Type != oei.Type)
			{
				continue;
			}
			// Once the main equipment is at its level cap, only equipment sharing its skill is
			// offered.
			if (mainIsMax && !IsSameSkill(oei, mainEquipInfo))
			{
				continue;
			}
			// Equipment with a nonzero Site and an attached EquipCard is left out.
			if (oei.Site != 0 && oei.EquipCard != null)
			{
				continue;
			}

			templist.Add (oei.ID);
			// When a page fills, a new one starts. For example, 23 candidates give pages of 10, 10
			// and 3.
			if (templist.Count == 10)
			{
				equipList.Add(templist);
				templist = new List<int>();
			}
		}
		if (templist.Count > 0)
		{
			equipList.Add(templist);
		}
	}
	
	//全选按钮
	private bool mSelectAllBtnClicking = false;
	/// <summary>
	/// mSelectAllBtnClicking is raised for the duration so card callbacks pass an empty lock tip.
	/// </summary>
	void QuanxuanCallback ()
	{
		mSelectAllBtnClicking = true;
		if (equipList.Count == 0)
			return;
		// State 1 selects the snapped page's cards, up to the ten-piece limit, then switches the
		// button to "clear" if a main equipment exists. State 2 deselects across every built page.
		if (quanxuanBtn.getState () == 1) {
			int equiptype = 0;
			if (cardList.SnappedItem != null)
				equiptype = cardList.SnappedItem.Index; 
			quanXuanState = true;
			// With page 1 snapped, this walks buttons 10 to 19, or fewer on a short last page.
			for (int i = equiptype * 10 ; i < equiptype * 10 + 10 && i < cardButtonList.Count ; i ++) {
				cardButtonList [i].ButtonCallBack ();
			}
			quanXuanState = false;
			if (mainEquipInfo != null)
			{
				quanxuanBtn.SetButtonState (2, 0);
			}
		} else if (quanxuanBtn.getState () == 2) {
			int equiptype = 0;
			if (cardList.SnappedItem != null)
				equiptype = cardList.SnappedItem.Index; 
			quanXuanState = true;
			// Every button's callback runs, and CardImageBtnCallback only acts on those in the
			// selected state.
			for (int i = 0; i < cardButtonList.Count ; i ++) {
				cardButtonList [i].ButtonCallBack ();
			}
			quanXuanState = false;
			quanxuanBtn.SetButtonState (1, 0);
		
		}
		mSelectAllBtnClicking = false;
	}
	
	//创建list
	private void UpdateCardList (int cardListIndex)
	{
		// Returns without building anything when there are no pages.
		if (cardListIndex > equipList.Count || equipList.Count == 0)
			return;
		UIListItemContainer cardbase = ComUICtrl.CreateComponent<UIListItemContainer> (null);

		int i = 0;
		// Each card gets an image, short name, level label and select button. A long press opens
		// its detail page and flags the head as clicked.
		for (; i < equipList[cardListIndex].Count; i++) {
			//获取对象oneEquip
			OneEquipInfo cardInfoTemp = GameDataMng.UserInfo.userEquip[equipList [cardListIndex][i]];
			// ViceCardPos holds ten slots. Indices 0 to 4 form the top row at y_1 and 5 to 9 the
			// bottom row at y_2, 23.5 apart from x = -47 to 47.
			EquipCommon cardTempObj = ComUICtrl.CreateComponent<EquipCommon>(cardbase.transform, ViceCardPos[i]);
			cardTempObj.LongPressAction = () =>
			{
				cardTempObj.HeadClicked = true;
				PagesRoot.CreatePage<EquipInfoUI>(false).Init(cardInfoTemp);
			};
			cardTempObj.transform.localScale = new Vector3(0.74265f, 0.74265f, 1f);
			cardTempObj.Init(cardInfoTemp, true);
			//确定显示的字符串是否ok
			SpriteText cardTempName = ComUICtrl.CreatText(cardTempObj.gameObject, new Vector3(11.93412f, 7.465959f, -10), "CardName",
			             cardInfoTemp.NameSX, Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
			ComUICtrl.CreatText(cardTempName.gameObject, new Vector3(-cardTempName.boundary.x / 2, -cardTempName.boundary.y + 1.5f), "CardNameLV", "LV" + cardInfoTemp.Level,
			 Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
			QiangHuaCardList.Add(cardTempObj.gameObject);
			int cardID = equipList[cardListIndex][i];
			StateButton cardButton = ComUICtrl.CreateStateButton(cardTempObj.gameObject, new Vector3(8.796883f, -9.2121f, -20), "CommonBtnUI/select_big", null, string.Empty); 
			cardButton.transform.localScale = new Vector3(0.6410052f, 0.6410052f, 1f); 
			cardButton.ButtonCallBack = () => {
				// When lockActionTip returns true, the card's selection is left unchanged.
				if (cardTempObj.lockActionTip(mSelectAllBtnClicking ? string.Empty : MLString.LockTip_Source))
				{
					return ;
				}
				CardImageBtnCallback(cardButton, cardTempObj, cardInfoTemp, cardID);

				// The discount is shown as tenths. For example, Discount 0.8 gives 8 and a ZHE_KOU
				// suffix. With no discount, result stays 10 and no suffix is added. The cost turns
				// red when it exceeds held gold.
				int result = 10;
				if (GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo != null)
				{
					result =  (int)(GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo.Discount*10);
				}
				if(result==10)
				{
					xuYaoYinLiang.Text = 
						MLString.SUOXU_TONGQIAN + (getCurNeedGold() > GameDataMng.UserInfo.Gold
						                           ? MLString.COMMON_RED
						                           : MLString.TIAOZHAN_ORANGE) + getCurNeedGold();
				}else{
					xuYaoYinLiang.Text = 
						MLString.SUOXU_TONGQIAN + (getCurNeedGold() > GameDataMng.UserInfo.Gold
						                           ? MLString.COMMON_RED
						                           : MLString.TIAOZHAN_ORANGE) + getCurNeedGold()+
							string.Format(MLString.ZHE_KOU,result);
				}
				xuanZeWuJiang.Text = string.Format(MLString.Select_ZhuangBei_Num, selectCardIDs.Count);
			};
			// Tapping the card head runs the same toggle as its select button.
			cardTempObj.HeadAct = cardButton.ButtonCallBack;
			// Equipment sharing the main equipment's skill gets an extra skill badge.
			if (mainEquipInfo != null && IsSameSkill(cardInfoTemp, mainEquipInfo))
			{
				Goblin pp = Goblin.CreateSimple(cardTempObj.transform, new Vector3(0, -22.92743f, -5), "WenZi/jineng", null);
				pp.transform.localScale = new Vector3(1.3f, 1.3f);
			}
			cardButtonList.Add(cardButton);
		}
		
		// A page with fewer than five cards is padded with blank, transparent cards in the
		// remaining top-row slots. For example, 3 cards get blanks at slots 3 and 4.
		for (; i < 5; i++)
		{
			EquipCommon cec = ComUICtrl.CreateComponent<EquipCommon>(cardbase.transform, ViceCardPos[i]);
			cec.Init(null, false);
			cec.SetColor(Color.clear);
		}
		
		cardList.AddItem(cardbase);
		cardList.snap = true;
		cardList.ScrollToItem(0, 0);

	}
	//点击选卡操作
	void CardImageBtnCallback (StateButton cardButton, EquipCommon cardTempObj, OneEquipInfo cardInfoTemp, int cardID)
	{
		// Nothing can be selected before a main equipment exists.
		if (mainEquipInfo == null)
		{
			#region 主卡没选中
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.Select_Main_WuQi, 2.5f);
			return;
			#endregion
		}
		//主卡选中了
		
		#region 全选操作
		if (quanXuanState)
		{
			// Bulk select only adds cards still unselected, and stops adding once ten are
			// selected.
			if (quanxuanBtn.getState () == 1) {                            //选择全部
				if (selectCardIDs.Count >= 10) {                            //已经选择了10个
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.VICECARDSELECT_MAX, 2.5f);
				} else {
					//未被选中
					if (cardButton.getState() == 1) {
						cardButton.SetButtonState(2, 0);
						selectCardIDs.Add(cardInfoTemp);
						QiangHuaCardList.Add(cardTempObj.gameObject);
						cardTempObj.SetGray();
						if (IsSameSkill(cardInfoTemp, mainEquipInfo))
						{
							skillCnt++;
						}
						// Experience per piece is round((20 + 10*level + prestige*2/(grade+1)) /
						// fourth root of main level). For example, main level 16 and a level 3
						// piece with prestige 10, grade 1 give 60 / 2 = 30.
						expOfCard += System.Math.Round(1f / System.Math.Sqrt(System.Math.Sqrt((double)GameDataMng.UserInfo.userEquip[mainEquipID].Level)) * (20 + cardInfoTemp.Level * 10 + cardInfoTemp.Prestige * 2 / (cardInfoTemp.Grade + 1)));
					}
					#region 选择10个之前通过初始化时的2种状态判断设置道具使用状态
					// Once selections outnumber the held items, an active item toggle is switched
					// off with a tip.
					if (iItemNum < selectCardIDs.Count)
					{
						if (bIsDouble)
						{
							bIsDouble = false;
							DaoJuShiYongBtn.SetButtonState(1, 0);
							MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.XuanTie_BuZuo, 2.5f);
						}
					}
					#endregion
				}
			} else if (quanxuanBtn.getState () == 2) {                    //取消全部选择
				// Bulk clear only acts on selected cards and subtracts the same per-piece
				// experience it added.
				if (cardButton.getState () == 2)  //已被选中
				{
					cardButton.SetButtonState (1, 0);
					selectCardIDs.Remove (cardInfoTemp);
					cardTempObj.SetCommon();
					QiangHuaCardList.Remove (cardTempObj.gameObject);
					if (IsSameSkill(cardInfoTemp, mainEquipInfo))
					{
						skillCnt--;
					}
					expOfCard -= System.Math.Round(1f / System.Math.Sqrt(System.Math.Sqrt((double)GameDataMng.UserInfo.userEquip[mainEquipID].Level)) * (20 + cardInfoTemp.Level * 10 + cardInfoTemp.Prestige * 2 / (cardInfoTemp.Grade + 1)));
				}
			}
		#endregion
			//单张卡片操作
		} else {            							//不是通过全选按钮点击的
			// Single-card taps toggle between state 1 (unselected) and state 2 (selected), under
			// the same ten-piece limit.
			if (cardButton.getState () == 1) {       	//选择
				if (selectCardIDs.Count >= 10) {         //已经选择了10个
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.VICECARDSELECT_MAX, 2.5f);
				} else {
					//副卡未被选中
					cardButton.SetButtonState (2, 0);
					//测试结果导致了强化后topoint的点击消失然后重新添出来
					//原因是之前将选中的卡片从全列表中移除了
					QiangHuaCardList.Add(cardTempObj.gameObject);
					selectCardIDs.Add (cardInfoTemp);
					cardTempObj.SetGray();
					#region 选择10个之前通过初始化时的2种状态判断设置道具使用状态
					if (iItemNum < selectCardIDs.Count)
					{
						if (bIsDouble)
						{
							bIsDouble = false;
							DaoJuShiYongBtn.SetButtonState(1, 0);
							MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.XuanTie_BuZuo, 2.5f);
						}
					}
					#endregion
					if (IsSameSkill(cardInfoTemp, mainEquipInfo))
					{
						skillCnt++;
					}
					// Uses the same formula as the bulk branch, so deselecting subtracts exactly
					// what selecting added while the main level is unchanged.
					expOfCard += System.Math.Round(1f / System.Math.Sqrt(System.Math.Sqrt((double)GameDataMng.UserInfo.userEquip[mainEquipID].Level)) * (20 + cardInfoTemp.Level * 10 + cardInfoTemp.Prestige * 2 / (cardInfoTemp.Grade + 1)));
				}
			} else if (cardButton.getState () == 2) {             	//取消选择
				//已被选中
				cardButton.SetButtonState (1, 0);
				// The card returns to its normal colour and its experience is subtracted below.
				QiangHuaCardList.Remove (cardTempObj.gameObject);
				selectCardIDs.Remove (cardInfoTemp);
				cardTempObj.SetCommon();
				//检测是否还有4,5星装备被选中
				RemoveStarEquipWarn();
				if (IsSameSkill(cardInfoTemp, mainEquipInfo))
				{
					skillCnt--;
				}
				expOfCard -= System.Math.Round(1f / System.Math.Sqrt(System.Math.Sqrt((double)GameDataMng.UserInfo.userEquip[mainEquipID].Level)) * (20 + cardInfoTemp.Level * 10 + cardInfoTemp.Prestige * 2 / (cardInfoTemp.Grade + 1)));
			}
		}
		SetListItemInfo_vice();
	}

	void RemoveStarEquipWarn()
	{
		for (int i = 0; i < selectCardIDs.Count; i++)
		{
			OneEquipInfo oei = selectCardIDs[i];
			if (oei.Grade >= 2)
			{
				return;
			}
		}
	}
   
	//在点击卡片选择按钮时执行的调整程序
	public void SetListItemInfo_vice()
	{
		#region 天赋： 炼制
		// The talent level is looked up under TalentCaolian, and TalentDetail maps that level to a
		// percentage bonus. It stays 0 if either lookup fails.
		int TalentXIU_LIAN = 0;   //炼制天赋的  id数值
		int TalentXIU_LIANValue =0; //炼制天赋的数值
		TalentInfo_M mTalentInfo_M;
		TalentOrgInfo TalentOrgInfo; 
		if (GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out TalentXIU_LIAN))
		{
			if (GameDataMng.GameInfo.TalentDetail.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out mTalentInfo_M) && mTalentInfo_M.TalentInfo.TryGetValue(TalentXIU_LIAN, out TalentOrgInfo))
			{
				TalentXIU_LIANValue = TalentOrgInfo.intValue;
			}
		}
		#endregion
		
		double experience;
		// For example, expOfCard 30 with a 10 percent talent gives 33, or 63 with the item toggle
		// on.
		if (!bIsDouble)
		{
			experience = expOfCard * (1 + TalentXIU_LIANValue / 100f);
		}
		else
		{
			experience = expOfCard * (2 + TalentXIU_LIANValue / 100f);
		}
		
		// The preview adds to the main equipment's current exp. For example, exp 80 plus 33 gives
		// 113.
		int AllEXP = (int) System.Math.Round (CardOld.Exp + experience);
		
		// Every 100 points is one level. For example, 113 raises the level by 1 and leaves exp 13,
		// then the level is clamped to the cap.
		CardNew.Level = AllEXP / 100 + mainEquipInfo.Level;
		CardNew.Exp = AllEXP % 100;
		if (CardNew.Level >= mainEquipInfo.EquipOrgAttr.LevelCap)
		{
			CardNew.Level = mainEquipInfo.EquipOrgAttr.LevelCap;
		}
		EquipUpgreadText();
		
		// The used-item count turns red when selections exceed the items held.
		xuanTie_Num.Text = string.Format(MLString.XuanTian_Num, (selectCardIDs.Count <= iItemNum ? selectCardIDs.Count.ToString() : MLString.COMMON_RED + selectCardIDs.Count + MLString.COMMON_WHITE), iItemNum);
	}
	
	int getCurNeedGold()
	{
		#region 获取折扣
		// Without a discount the full cost is returned. Otherwise it is scaled by Discount and
		// truncated.
		if(GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo == null)
		{
			return getNeedGold(); 
		}
		else
		{	
			return (int)(getNeedGold()*GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo.Discount);
		}
		#endregion
	}
	
	int getNeedGold()
	{
		// Returns 0 until a main equipment that exists in userEquip is chosen.
		if (!GameDataMng.UserInfo.userEquip.ContainsKey(mainEquipID))
		{
			return (0);
		}
		// Cost per piece is (int)(level^0.2 * (300 + 40*grade) * 0.2) * 5. For example, level 32,
		// grade 1 gives 2 * 340 = 680, then 136 * 5 = 680 per piece, and 2040 for 3 pieces.
		double tmp = System.Math.Pow((double)GameDataMng.UserInfo.userEquip[mainEquipID].Level, 0.2) * (300 + GameDataMng.UserInfo.userEquip[mainEquipID].Grade * 40);
		return ((int)(tmp * 0.2f) * 5 * selectCardIDs.Count);
	}
	void checkYinLiang ()
	{
		// The gold check uses the discounted cost, the same one the label shows.
		if (getCurNeedGold() > GameDataMng.UserInfo.Gold)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50,0), null).SetData(MLString.EQUIP_STRENGTHEN_WRONG, 2.5f);
		}
		else
		{
			// Any selected piece with Grade 2 or higher requires a confirmation dialog before
			// sending.
			bool star45 = false;
			foreach (OneEquipInfo oei in selectCardIDs)
			{
				if (oei.Grade >= 2)
				{
					star45 = true;
					break;
				}
			}
			
			if (star45)
			{
				ComUICtrl.CreateDialog(gameObject, MLString.RongLian_GaoXinJi, MLString.QUE_DING, 
				                       () => rongLian(), null);
			}
			else
			{
				rongLian();
			}
		}
	}
	void rongLian()
	{
		// The main ID comes first, then the selected pieces, joined by commas, for example
		// "12,40,41".
		List<OneEquipInfo> cards = new List<OneEquipInfo>();
		cards.Add(mainEquipInfo);
		cards.AddRange(selectCardIDs);
		string ids = string.Empty;
		for (int i= 0; i < cards.Count; i++)
		{
			ids += cards[i].ID.ToString();
			if (i < cards.Count - 1)
			{
				ids += ',';
			}
		}
		// Type "1" is sent when the item toggle is on, "0" otherwise.
		if (!bIsDouble)
		{
			new WebRequest("userEquip", "equipStrengthen", StrengthenMsgCallBack, new string[] { "params", ids, "type", "0" });
		}
		else
		{
			new WebRequest("userEquip", "equipStrengthen", StrengthenMsgCallBack, new string[] { "params", ids, "type", "1" });
		}
	}
	
	void StrengthenMsgCallBack (LitJson.JsonData msg) {
		// On success, the result page gets CardOld as the before state along with the consumed
		// pieces.
		if ((string)msg ["result"] == "Succeed") {
			StrengthenResultMsg srm = GameDataMng.JsonToObject<StrengthenResultMsg>(msg);
			RonglianEffect rongLian = CreatePage<RonglianEffect>(true);
			rongLian.init(mainEquipInfo, CardOld, selectCardIDs);
		} else if ((string)msg ["result"] == "Failure") {
			// On "Failure", the user sees a message whose button leads to SetBtnMainQiangHua. Any
			// other result is only logged.
			MyDebug.LogError ("StrengthenMsgCallBack Eorr2");
			PopWindowRoot.instance.MsgBox(MLString.TONG_QIAN_BU_ZU_TIP, MLString.QUE_DING, () =>
			{MainMenuMeths.Inst.SetBtnMainQiangHua();}, string.Empty);
		} else {
			MyDebug.Log ("StrengthenMsgCallBack Eorr");
		}
	}
}
