/*
 * Drives the in-game main menu: it builds the bottom button bar, routes each button to a page
 * created through PagesRoot, and polls game state each frame. StartInGameUI sets the static
 * IsInGame flag that gates Update's timers and checks, and DestroyInGameUI clears it and tears the
 * bar down. Update fires daily and arena resets, a union war-stage query and a one-time YunLiang
 * dialog, then refreshes the recruit badge. Static lists hold a working copy of the card lineup
 * that InitEditGroup loads from UserInfo and changeUsingCards edits. Most page openers first check
 * a level gate and show a tip instead when the player is below it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;


public class MainMenuMeths : PagesRoot
{
	/// <summary>
	/// Static handle read by static callers such as SetBtnGroup, gotoFacebook and GotoNovice, so it
	/// must point at the live menu before they run.
	/// </summary>
	public static MainMenuMeths Inst = null;
	public GameObject MainBtnGO;
	/// <summary>
	/// True between StartInGameUI and DestroyInGameUI; Update and the resume check do their in-game
	/// work only while it is set.
	/// </summary>
	public static bool IsInGame = false;
	public static bool CanShowGlobalChat = false;
	public static DaLaBaChatPanel daLaBaPanel;
	public int BackDoor;

	private UIButton guideDisableInputBtn;

	/// <summary>
	/// Time of the last pause; on resume it is compared with the current time to measure how long
	/// the app was in the background.
	/// </summary>
	static DateTime pauseGameTime = DateTime.Now;
	protected void OnApplicationPause(bool pause)
	{
		if (pause)
		{
			pauseGameTime = DateTime.Now;
		}
		else
		{
			// Resuming more than 3600 seconds after the pause while in game resets the app and
			// shows the loading page with starLogin set, so the player logs in again; shorter
			// pauses keep the session.
			if ((DateTime.Now - pauseGameTime).TotalSeconds > 3600.0f && IsInGame)
			{
				MyDebug.Log("reset game");
				SNSCardApp.instance.reset();
				if (PagesRoot.instance != null)
				{ 
					PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
					LoadingUIMeths.starLogin = true;
					SNSCardApp.instance.reset();
				}
			}
		}
	}

	static bool isYunLiangChecked = false;
	protected new void Update()
	{
		// The guide blocker only takes clicks while a guide runs, so its collider follows
		// GuidePage.isGuiding every frame.
		if (guideDisableInputBtn != null)
			guideDisableInputBtn.GetComponent<Collider>().enabled = GuidePage.isGuiding;

		if (IsInGame)
		{
			if (GameDataMng.UserInfo.TodayCountdownTimer <= 0)
			{
				// The timer is set back to 300 before the request, so the next frame does not send
				// another reset while it is still positive.
				GameDataMng.UserInfo.TodayCountdownTimer = 300.0f;
				WebRequestHelper.DailyReset();
			}
			if ((int)GameDataMng.UserInfo.ArenaRewardTimer <= 0)
			{
				// Re-armed to 24 * 3600 seconds, so the arena reset request goes out once per
				// expiry.
				GameDataMng.UserInfo.ArenaRewardTimer = 24 * 3600;
				WebRequestHelper.JingJiChangReset();
			}

			bool hasUnion = GameDataMng.UserInfo.Union.ID == 0 ? false : true;
			bool isCheck = isChecked();
			bool isWar = GameDataMng.UserInfo.Union.IsWarinTime();
			// The war stage is queried only for players in a union, during war time, and when
			// isChecked says no check has happened since today's war start boundary. LastCheckTime
			// is written first so the following frames see it as checked.
			if (hasUnion && !isCheck && isWar)
			{
				GameDataMng.UserInfo.Union.LastCheckTime = GameDataMng.UserInfo.CurrentTime;
				WebRequestHelper.GetWarStage(getWarStageCallback);
			}


			// Seconds since local midnight in the offset zone. Example: TimeOffset 8 and a
			// CurrentTime of 3600 past a multiple of 86400 give (3600 + 28800) % 86400 = 32400,
			// which is 09:00.
			int seconds = (GameDataMng.UserInfo.CurrentTime + GameDataMng.GameInfo.TimeOffset * 3600) % 86400;
			YunLiangConfig yunLiangCfg = GameDataMng.GameInfo.YunLiang;
			// isYunLiangChecked is static and only set, never cleared, so the YunLiang dialog
			// shows at most once per run, and only when the time of day is in [HuodongStartTime,
			// HuodongEndTime).
			if (hasUnion && !isYunLiangChecked && yunLiangCfg != null && seconds < yunLiangCfg.HuodongEndTime && seconds >= yunLiangCfg.HuodongStartTime)
			{
				isYunLiangChecked = true;
				ComUICtrl.CreateDialog(gameObject, MLString.UnionTrans_BuffTip, MLString.Union_YunLiang,
					() =>
					{
						UnionPage.Inst.SwitchPanel(UnionPanel.YunLiang);
					}, MLString.HUODONG_IKNOW, null, -501, false);
			}
		}

		// Runs every frame whether or not the player is in game; UpdateZhaoMuNum returns early
		// when user data or the badge is missing.
		UpdateZhaoMuNum();
	}

	/// <summary>
	/// Returns true, meaning no query is needed, when the union or war config is missing. Otherwise
	/// times is how far CurrentTime lies past the last daily boundary set by StartTime, and the
	/// check counts as done if the last check is no older than that. Example: times 3600 and a last
	/// check 1000 s ago gives true; a last check 5000 s ago gives false, so Update queries again.
	/// </summary>
	bool isChecked()
	{
		if (GameDataMng.GameInfo.UnionConfig == null)
			return true;
		if (GameDataMng.GameInfo.UnionConfig.WarConfig == null)
			return true;
		WarConfig wc = GameDataMng.GameInfo.UnionConfig.WarConfig;
		int times = (GameDataMng.UserInfo.CurrentTime - wc.StartTime) % 86400;
		int elapse = GameDataMng.UserInfo.CurrentTime - GameDataMng.UserInfo.Union.LastCheckTime;
		return elapse <= times;
	}


	void getWarStageCallback(JsonData data)
	{
		string stage = (string)data["stage"];
		// Any stage other than "warin" is ignored. The whole response is deserialized into
		// UnionBattleInfo only when the player confirms the dialog.
		if (stage == "warin")
		{
			GameDataMng.UserInfo.Union.IsWarin = true;
			ComUICtrl.CreateDialog(gameObject, MLString.UnionBattle_CanZhan_Text, MLString.UnionBattle_CanZhan,
				() =>
				{
					UnionBattle.UnionBattleInfo ret = JsonMapper.ToObject<UnionBattle.UnionBattleInfo>(data.ToJson());
					GameDataMng.UserInfo.Union.Countdown = ret.countdown;
					UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle, ret);
				}, MLString.HUODONG_IKNOW, null, -501, false);
		}
	}

	/// <summary>
	/// Puts a full-screen (640x960 scaled) empty button in front at z -320 to swallow clicks. Its
	/// DestroyAtTime component is given time, default 1.
	/// </summary>
	public void CreateTempDisableInputBtn(float time = 1f)
	{
		UIButton disableInputButton = ComUICtrl.CreateEmptyButton(gameObject, new Vector3(0, 0, -320), "DisableInputBtn");
		disableInputButton.SetSize(640 / UIManager.ScreenPos2LocalPos, 960 / UIManager.ScreenPos2LocalPos);
		disableInputButton.gameObject.AddComponent<DestroyAtTime>().Init(time);
	}
	/// <summary>
	/// Order matters: IsInGame goes on first so Update starts its work, the page stack is cleared,
	/// and the player info panel and bottom bar are built only once while cMainPlayerInfo.Inst is
	/// null.
	/// </summary>
	public void StartInGameUI()
	{
		IsInGame = true;
		ClearStack();
		if (cMainPlayerInfo.Inst == null)
		{
			cMainPlayerInfo.Inst = MyPanelBase.CreatePanel<cMainPlayerInfo>(transform, new Vector3(0, 0, 5));
			CreatMainBtnMenuInfo();
		}
		// Loads the lineup working copy from UserInfo before any page can read it.
		InitEditGroup();
		if (guideDisableInputBtn == null)
		{
			guideDisableInputBtn = ComUICtrl.CreateEmptyButton(gameObject, new Vector3(0, 0, -320), "guideDisableInputBtn");
			guideDisableInputBtn.SetSize(640 / UIManager.ScreenPos2LocalPos, 960 / UIManager.ScreenPos2LocalPos);
		}

		PlatformFactory.getPlatformHelper().SetExtraInfo(0, "" + ExtDataUp.curGameServer.part + ";" + ExtDataUp.curGameServer.Name);

		// A player with no guide key 0 gets the prologue with guide type -999; anyone else goes to
		// the activity page, with their nickname reported to the platform helper.
		if (!GameDataMng.UserInfo.Guide.ContainsKey(0))
		{
			PagesRoot.CreatePageAtRoot<Prologue1Page>();
			GuidePage.CurGuideType = -999;
		}
		else
		{
			HuoDongPage.IsJustLogin = true;
			PlatformFactory.getPlatformHelper().SetExtraInfo(1, GameDataMng.UserInfo.NickName);
			if (PlatformFactory.getPlatformHelper() is CWPlatformHelper){
				CWPlatformHelper helper = null;
				helper = (CWPlatformHelper)PlatformFactory.getPlatformHelper();
				helper.CollectGameData(1, GameDataMng.UserInfo.NickName);
			}
			CreatHuoDongPage();
		}
	}
	/// <summary>
	/// Reverses StartInGameUI. Both Unity null checks are kept, so already-destroyed objects are
	/// skipped. guideDisableInputBtn is left in place.
	/// </summary>
	public void DestroyInGameUI()
	{
		IsInGame = false;
		if (cMainPlayerInfo.Inst != null && cMainPlayerInfo.Inst)
		{
			Destroy(cMainPlayerInfo.Inst.gameObject);
		}
		if (MainBtnGO != null && MainBtnGO)
		{
			Destroy(MainBtnGO);
		}
	}

	void CreatMainBtnMenuInfo()
	{
		// Builds the bottom bar under MainBtnGO at z -300. Six state buttons sit 21.408 apart from
		// x -53.52, so the last is at -53.52 + 5 * 21.408 = 53.52 and the row is centred. Each
		// click goes through DoManiBtn with its index.
		const string commonBtnUIPrefix = "CommonBtnUI/";
		MainBtnGO = new GameObject("MainBtn");
		MainBtnGO.transform.parent = transform;
		MainBtnGO.transform.localPosition = new Vector3(0, -83.854164f, -300);

		Goblin.CreateSimple(MainBtnGO.transform, new Vector3(0, 0, 1), "CommonBg/bottomBg");

		float x = -53.52f;
		float gap = 21.408f;
		float y = -3.584381f;
		zhuYeBtnArr[0] = ZhuYeBtn = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(x, y, 0), commonBtnUIPrefix + "ico_0", () => { DoManiBtn(SetBtnMainZhuYe, 0); }, string.Empty);
		zhuYeBtnArr[1] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(x + gap * 1, y, 0), commonBtnUIPrefix + "ico_1", () => { DoManiBtn(SetBtnGroup, 1); }, string.Empty);
		zhuYeBtnArr[2] = ChuangGuanBtn = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(x + gap * 2, y, 0), commonBtnUIPrefix + "ico_2", () => { DoManiBtn(SetBtnMainNeiZheng, 2); }, string.Empty);
		zhuYeBtnArr[3] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(x + gap * 3, y, 0), commonBtnUIPrefix + "ico_3", () => { DoManiBtn(CreateGeRenZhanPage, 3); }, string.Empty);
		zhuYeBtnArr[4] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(x + gap * 4, y, 0), commonBtnUIPrefix + "ico_4", () => { DoManiBtn(SetBtnDailyTask, 4); }, string.Empty);
		zhuYeBtnArr[5] = ComUICtrl.CreateStateButton(MainBtnGO, new Vector3(x + gap * 5, y, 0), commonBtnUIPrefix + "ico_5", () => { DoManiBtn(SetBtnMainBazaar, 5); }, string.Empty);

		// Thai text uses a different badge x offset on the last button.
		float numX;
		if (GameConfig.Language == LanguageType.TH)
		{
			numX = 6.61f;
		}
		else
		{
			numX = 9.449612f;
		}
		// Recruit-count badge on button 5. It starts hidden, and UpdateZhaoMuNum shows it and sets
		// its number.
		zhaoMuNumBG = Goblin.CreateSimple(zhuYeBtnArr[5].transform, new Vector3(numX, 5.558685f, -5), "MainPageInfo/quan_0");
		zhaoMuNum = ComUICtrl.CreateNumSprite(zhaoMuNumBG.gameObject, new Vector3(0, 0.0f, -1), "ImageNum/PinkNum", 19, NumberSprite.Align.Center); 
		zhaoMuNum.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		zhaoMuNumBG.gameObject.SetActive(false);

		ComUICtrl.CreatGongGao(MainBtnGO, new Vector3(0, 11.23502f, -10));

		// The effect helpers read zhuYeBtnArr[1] and zhuYeBtnArr[4], so they must run after the
		// buttons are created.
		AddZhengRongBtnEffect();
		AddStateButtonEffective();
	}

	/// <summary>
	/// Slot being replaced in the lineup working copy: 0 is mainCards[0], k &gt; 0 is viceCards[k -
	/// 1], and -1 (set by InitEditGroup) means not chosen yet.
	/// </summary>
	public static int changeUsingCardsIndex = 0;
	public static List<int> mainCards = new List<int>();
	public static List<int> viceCards = new List<int>();
	public static List<int> notUsingCards = new List<int>();
	public static int curBigMapID = 0;
	public static int curStageIndex = 0;
	public static int CurAreaID = 1; //当前正在战斗的据点
	public static bool isFirstChuangGuan = true;

	public static List<int> equipSoldCards = new List<int>();
	public static int strengthenMainEquip = -1;
	public static List<int> strengthenViceEquips = new List<int>();
	public static int equipCardID = -1;
	public static List<int> OwnEquips = new List<int>();

	public static List<int> DaoJuList = new List<int>();

	/// <summary>
	/// Replaces the first occurrence of idOld with idNew; does nothing if idOld is absent.
	/// </summary>
	static void tempChangeCards(List<int> list, int idOld, int idNew)
	{
		int index = list.FindIndex(x => { return x == idOld; });
		if (index >= 0)
			list[index] = idNew;
	}
	/// <summary>
	/// Swaps newCardId into the chosen slot. If the new card already sits in another slot or in
	/// notUsingCards, that spot gets the outgoing card idOld. NoCardID entries are then removed
	/// from notUsingCards, so an empty slot being filled adds no placeholder. changeUsingCardsIndex
	/// must be set beforehand.
	/// </summary>
	public static void changeUsingCards(int newCardId)
	{
		int idOld = getChangeUsingCardsID();
		tempChangeCards(mainCards, newCardId, idOld);
		tempChangeCards(viceCards, newCardId, idOld);

		tempChangeCards(notUsingCards, newCardId, idOld);
		notUsingCards.RemoveAll(x => { return x == OneCardInfo.NoCardID; });
		if (changeUsingCardsIndex == 0)
			mainCards[0] = newCardId;
		else
			viceCards[changeUsingCardsIndex - 1] = newCardId;
	}

	bool bTaskAchieveFlag = true;
	public void CreatHuoDongPage()
	{
		PagesRoot.CreatePageAtRoot<HuoDongPage>();
		CanShowGlobalChat = true;
	}
	public void CreatBangDanPage()
	{
		PagesRoot.CreatePageAtRoot<RankBase>();
	}
	/// <summary>
	/// The activity page opens only when guide keys 0 and 1000 both exist, no guide is running and
	/// the activity page has not been visited. Every other case opens the main page list.
	/// </summary>
	public void SetBtnMainZhuYe()
	{
		if (!GameDataMng.UserInfo.Guide.ContainsKey(0))
		{
			PagesRoot.CreatePageAtRoot<cMainPageList>();
		}
		else if (!GameDataMng.UserInfo.Guide.ContainsKey(1000))
		{
			PagesRoot.CreatePageAtRoot<cMainPageList>();
		}
		else if (!GuidePage.isGuiding && !HuoDongPage.IsVisitThisPage)
		{
			PagesRoot.CreatePageAtRoot<HuoDongPage>();
		}
		else
		{
			PagesRoot.CreatePageAtRoot<cMainPageList>();
		}
	}
	public void SetBtnCardGroup()
	{
		SetBtnCardGroup(0);
	}
	/// <summary>
	/// The pending free-state hint from CheckUserInfoCards goes to the lineup page once and is then
	/// reset to none. Under guide type 2112 no page opens and the hint is kept.
	/// </summary>
	public void SetBtnCardGroup(int index)
	{
		InitEditGroup();
		if (GuidePage.CurGuideType != 2112)
		{
			var card = PagesRoot.CreatePageAtRoot<ZhenRongPage>();
			card.startIndex = index;
			card.FreeState = _zhenRongFreeState;
			_zhenRongFreeState = (int)eZhenRongFreeState.none;
		}
	}

	public void InitBiandui()
	{
		InitEditGroup();
	}

	public void SetBtnDailyTask()
	{
		if (!checkDailyTaskOpenLevel())
			return;
		PagesRoot.CreatePageAtRoot<MeiRiRenWuPage>();
	}
	/// <summary>
	/// Fills the working lists with copies, so edits do not touch UserInfo's lists, and marks no
	/// slot as chosen.
	/// </summary>
	public static void InitEditGroup()
	{
		mainCards.Clear();
		viceCards.Clear();
		notUsingCards.Clear();
		mainCards = new List<int>(GameDataMng.UserInfo.mainCards);
		viceCards = new List<int>(GameDataMng.UserInfo.viceCards);
		notUsingCards = new List<int>(GameDataMng.UserInfo.notUsingCards);
		changeUsingCardsIndex = -1;
	}

	public static void InitGroup()
	{
	}

	/// <summary>
	/// Asserts that a slot is chosen and within UsingCardMax. Example: index 2 reads viceCards[1].
	/// </summary>
	public static int getChangeUsingCardsID()
	{
		MyDebug.Assert(changeUsingCardsIndex >= 0 && changeUsingCardsIndex < GameDataMng.GameInfo.UsingCardMax, " MainMenuMeths.changeUsingCardsIndex not init !!");
		return changeUsingCardsIndex == 0 ? mainCards[0] : viceCards[changeUsingCardsIndex - 1];
	}

	public static void SetBtnGroup()
	{
		Inst.SetBtnCardGroup();
	}
	//----------------------------
	public void CreateLiaoTianPage()
	{
		// Does nothing while ChuangGuanPage.IsInProcess is set. With no chat page, it fetches data
		// and pushes one. If a chat page exists, it pops and destroys pages until the chat page is
		// current, then resets it.
		if (ChuangGuanPage.IsInProcess) return;

		if (LiaoTianPage.Inst == null)
		{
			WebRequestHelper.OpenGongGaoCon((JsonData msg) =>
				{
					ChatNormalContext curMsg = GameDataMng.JsonToObject<ChatNormalContext>(msg);
					PagesRoot.CreatePage<LiaoTianPage>().SetData(curMsg);
				});
		}
		else
		{
			bool isLiaoTianPage = PagesRoot.instance.CurPage is LiaoTianPage;
			while (!isLiaoTianPage)
			{
				PagesRoot.instance.PopPage().DestroySelf();
				isLiaoTianPage = PagesRoot.instance.CurPage is LiaoTianPage;
			}
			LiaoTianPage.Inst.Reset();
		}
	}

	public void CreateUnionLiaoTianPage(string param)
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.Chat, param);
	}

	public void SetBtnMainNeiZheng()
	{
		SetBtnMainNeiZheng(false);
	}
	/// <summary>
	/// flag is true while guiding, or when the reached stage is the first of its big map, crossing
	/// is enabled, and the stage has no record or Complete &lt;= 0. The map UI opens on the first
	/// visit outside a guide, or during guide 1004 with flag. Otherwise the stage page opens,
	/// forced to big map 1 during a guide.
	/// </summary>
	public void SetBtnMainNeiZheng(bool isFirstComplete)
	{
		bool flag = false;
		int nowStageID = cMapMainUI.getPastStageID(false);
		int bigMapID = GameInfoHelp.GetBigMapIDFromStage(nowStageID);
		OneStageInfo bigMapStr = UserInfoUtils.getFirstStage(bigMapID);

		if (GuidePage.isGuiding ||
			(bigMapStr.ID == nowStageID
			&& UserInfoUtils.isStageCrossingEnable(nowStageID)
			&& (GameDataMng.UserInfo.userCrossing.ContainsKey(nowStageID)
				? GameDataMng.UserInfo.userCrossing[nowStageID].Complete <= 0
				: true)))
		{
			flag = true;
		}

		if ((isFirstChuangGuan && !GuidePage.isGuiding) || (GuidePage.CurGuideType == 1004 && flag))
		{
			PagesRoot.CreatePageAtRoot<cMapMainUI>();
		}
		else
		{
			if (GuidePage.isGuiding)
			{
				curBigMapID = 1;
				isFirstComplete = false;
			}
			PagesRoot.CreatePageAtRoot<ChuangGuanPage>().setBigMapID(curBigMapID, isFirstComplete);
		}
	}

	public void SetBtnMainQiangHua()
	{
		PagesRoot.CreatePageAtRoot<XunLianSelect>();
	}

	public void SetBtnMainshouchongfanbei()
	{
		PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Recharge);
	}
	public void SetBtnFuBen()
	{
	}

	/// <summary>
	/// Shares the OpenFighting level gate with CreateGongChengZhanPage and recomputes CurAreaID
	/// before the player list request.
	/// </summary>
	public void CreateGeRenZhanPage()
	{
		if (!checkTaofaOpenLevel())
			return;
		resetCurAreaID();
		WebRequestHelper.TaofaPlayerList(delegate(JsonData msg) 
		{
			PagesRoot.CreatePageAtRoot<GeRenZhanPage>().SetData(GameDataMng.JsonToObject<TaoFaPlayerList>(msg));
		});
	}

	/// <summary>
	/// Returns false and shows a tip with the required level when the player is below OpenFighting.
	/// </summary>
	bool checkTaofaOpenLevel()
	{
		bool ret = false;
		if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.OpenFighting)
		{
			ret = true;
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.TAO_FA_XIA_YI_GUAN_TIP, GameDataMng.GameInfo.OpenFighting));
		}
		return ret;
	}

	public bool checkDailyTaskOpenLevel()
	{
		MyDebug.Log("GameDataMng.GameInfo.DailyTaskUnlockLv    " + GameDataMng.GameInfo.DailyTaskUnlockLv);
		if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.DailyTaskUnlockLv)
		{
			return true;
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.LvOfDialyTaskOpen, GameDataMng.GameInfo.DailyTaskUnlockLv));
			return false;
		}
	}

	public void CreateGongChengZhanPage()
	{
		if (!checkTaofaOpenLevel())
			return;
		resetCurAreaID();
		PagesRoot.CreatePageAtRoot<GongChengZhanPage>();
	}
	/// <summary>
	/// Starts at the next area, but steps back one when the previous area exists in AreaInfo and
	/// its reward has not been claimed. Example: next area 5, area 4 exists, no reward for 4 gives
	/// CurAreaID 4.
	/// </summary>
	public static void resetCurAreaID()
	{
		CurAreaID = UserInfoUtils.GetNextAreaID();
		int preID = CurAreaID - 1;
		if (GameDataMng.GameInfo.AreaInfo.ContainsKey(preID) && !GameDataMng.UserInfo.areaReward.ContainsKey(preID))
			CurAreaID--;
	}

	//---------------------------------
	public void SetBtnMainBazaar()
	{
		PagesRoot.CreatePageAtRoot<BazaarPage>();
	}

	public void SetBtnCardHome()
	{
		PagesRoot.CreatePageAtRoot<KaPaiHomePage>();
	}
	public void SetBtnCardChuShou()
	{
		PagesRoot.CreatePageAtRoot<SaleWuJiangPage>();
	}
	public void SetBtnHaoYouPage()
	{
		PagesRoot.CreatePageAtRoot<HaoYouPage>();
	}

	public void SetBtnDaoJu(float ScrollToItemPos = 0)
	{
		if (DaoJuList == null)
		{
			initDaoJuMoKuai();
		}

		PagesRoot.CreatePageAtRoot<DaoJuPage>().Init(DaoJuPage.PanelType.Item, ScrollToItemPos);
	}

	/// <summary>
	/// Rebuilds DaoJuList from the item table keys, in the dictionary's enumeration order.
	/// </summary>
	public void initDaoJuMoKuai()
	{
		DaoJuList.Clear();

		foreach (KeyValuePair<int, OneItemInfo> item in GameDataMng.GameInfo.Item)
		{
			DaoJuList.Add(item.Key);
		}
	}

	public void SetSettingPage()
	{
		PagesRoot.CreatePageAtRoot<SettingPage>();
	}

	public void SetShop2()
	{
		SetShop();
	}
	public void SetShop(float ScrollToItemPos = 0)
	{
		if (DaoJuList == null)
		{
			initDaoJuMoKuai();
		}

		PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item, ScrollToItemPos);
	}

	/// <summary>
	/// Some store setups buy a fixed product at once instead of opening the recharge panel.
	/// </summary>
	public void SetChongZhi()
	{
		if (GameConfig.StoreType == StoreType.GaoQStore)
		{
			Store.Buy(Store.EProduct.P100001);
		}
        //*****特殊渠道使用------商品大礼包直接进行购买*/vivo渠道测试
        else if (GameConfig.curConfig == 26 && GameConfig.StoreType == StoreType.PritadexStore)
        {
            Store.Buy(Store.EProduct.P100007);
        }
		else
		{
			PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Recharge);
		}
	}

	public void SetLibao(float scrollTo = 0)
	{
		PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Libao, scrollTo);
	}

	public static int curMsgTotalNum = 0;
	public static RequestMsg requestMsg = RequestMsg.neverQuest;
	public enum RequestMsg
	{ 
		neverQuest,
		alreadyQuest,
	}
	/// <summary>
	/// Resets requestMsg to neverQuest before opening the message page.
	/// </summary>
	public void SetBtnMsgSyestm()
	{
		requestMsg = RequestMsg.neverQuest;
		PagesRoot.CreatePageAtRoot<MsgPage>();
	}

	public static TalentType talentType = TalentType.JunShi;
	public enum TalentType
	{ 
		JunShi,
		NeiZheng,
		KeJi,
	}

	public void GotoArenaCallback()
	{
		if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.ArenaLevel)
		{
			PagesRoot.CreatePageAtRoot<ArenaPage>();
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.MainMenu_JingJiChangWeiJieSuo, GameDataMng.GameInfo.ArenaLevel));
		}
	}

	public void SetBtnBaoGuo()
	{
		SetBtnDaoJu(0);
	}

	public void SetBtnTiaozhan()
	{
		PagesRoot.CreatePageAtRoot<TiaoZhanPage>();
	}
	public void SetBtnTiaozhan(TiaoZhanPanel startPanel)
	{
		PagesRoot.CreatePageAtRoot<TiaoZhanPage>().init(startPanel);
	}
	public void SetBtnQingbao()
	{
		if (!checkDailyTaskOpenLevel())
			return;
		PagesRoot.CreatePageAtRoot<MeiRiRenWuPage>();
	}

	/// <summary>
	/// With isBackToMainPage the VIP page is created at the root; otherwise through CreatePage on
	/// the current stack. The page is returned to the caller either way.
	/// </summary>
	public VipPage SetBtnVipPage(bool isBackToMainPage = false)
	{
		VipPage ret = null;

		if (isBackToMainPage)
		{
			ret = PagesRoot.CreatePageAtRoot<VipPage>();
		}
		else
		{
			ret = PagesRoot.CreatePage<VipPage>();
		}
		return ret;
	}

	//=============facebook==============
	public void gotoFacebook()
	{
		new WebRequest("Activity", "facebookShare", Inst.SetFacebook, new string[] { "", "show" });
	}

	public void SetFacebook(JsonData msg)
	{ 
		FaceBook.FaceBookShareConfig cur = GameDataMng.JsonToObject<FaceBook.FaceBookShareConfig>(msg);
		PagesRoot.CreatePageAtRoot<FaceBook>().FaceBookInfo = cur;
	}

	//新手任务
	public void GotoNovice(RewardType enterType = RewardType.Null)
	{
		WebRequestHelper.NoviceTaskInfo((JsonData msg) =>
		{
			Inst.SetNoviceTask(msg,enterType);
		});
	}

	/// <summary>
	/// Expects msg to hold a "Novice" object that maps to int keys and values, and an int
	/// "isOldPlayer".
	/// </summary>
	public void SetNoviceTask(JsonData msg,RewardType enterType)
	{
		Dictionary<int, int> load = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["Novice"]);
		LingJiangPage page = PagesRoot.CreatePageAtRoot<LingJiangPage>();
		page.SetData(load, (int)msg["isOldPlayer"]);
		page.EnterType = enterType;
	}

	public void SetJunShiZhuYan()
	{
		PagesRoot.CreatePage<JunShiZhuYanPage>();
	} 

	//============军团==============
	public void gotoUnion()
	{
		WebRequestHelper.UnionGetInfo(0, su);
	}
	/// <summary>
	/// The response body is not read; the choice rests on GameDataMng.UserInfo.Union. A missing
	/// union or ID 0 gets a create-or-find dialog, and a member goes to the union home.
	/// </summary>
	void su(JsonData msg)
	{
		UnionInfo info = GameDataMng.UserInfo.Union;
		if (info == null || info.ID == 0)
		{
			GameObject pop = ComUICtrl.CreateDialog(gameObject, MLString.UnionEmptyTip, MLString.UnionCreate, createUnion, MLString.UnionFind, findUnion, -501, true, string.Empty, true);
		}
		else
		{
			UnionPage.Inst.SwitchPanel(UnionPanel.Home);
		}
	}

	void createUnion()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.Create);
	}
	void findUnion()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.FindUnion);
	}

	static void so()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.YunLiang);
	}

	public void GotoLianHuaLu()
	{
		MyDebug.Log("GameDataMng.GameInfo.RefineUnlockLv    " + GameDataMng.GameInfo.RefineUnlockLv);
		if (GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.RefineUnlockLv)
		{
			PagesRoot.CreatePageAtRoot<LianHuaLuPage>();
		}
		else
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.MainMenu_RefineLocked, GameDataMng.GameInfo.RefineUnlockLv));
		}
	}

	public void gotoFavorPage()
	{
		PagesRoot.CreatePageAtRoot<FavorPage>();
	}

    //图鉴
    public void SetBtnPhoto()
    {
        PagesRoot.CreatePageAtRoot<TuJianPage>();
    }

	//资料
	public void SetBtnZiLiao()
	{
		WebRequestHelper.GetPlayerInfo(GameDataMng.UserInfo.ID, LookPlayerInfo);
	}

	public void LookPlayerInfo(JsonData msg)
	{
		LookPlayerInfoMsg lp = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
		LookPlayerInfoPage page = PagesRoot.CreatePage<LookPlayerInfoPage>();
		page.lookPlayerInfoMsg = lp.result;
	}

	int zhaoMuItemNum = 0;
	public static int userinfo_change = 0;

	private int showNum = 0;//临时计算当前数量，已防止频繁设置数字带来的表现上重叠
	/// <summary>
	/// Recounts the three recruit items only when CheckValueChanged reports a change through
	/// userinfo_change; TryGetValue leaves 0 for a missing item. Every frame it adds one per free
	/// draw that is ready: the intimacy draw only under PumpingMaxNum, plus the two YuanBao timers.
	/// Example: items 2 + 0 + 1 and two ready timers give 5, and above 99 it shows "99+".
	/// </summary>
	void UpdateZhaoMuNum()
	{
		if (GameDataMng.UserInfo == null || GameDataMng.UserInfo.userItem == null)
			return;

		if (GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
		{
			int num1 = 0;
			int num2 = 0;
			int num3 = 0;
			GameDataMng.UserInfo.userItem.TryGetValue(110, out num2);
			GameDataMng.UserInfo.userItem.TryGetValue(111, out num3);
			GameDataMng.UserInfo.userItem.TryGetValue(112, out num1);
			zhaoMuItemNum = num1 + num2 + num3;
			// Card-count change detection rides on the same change check, so it runs only when
			// user info changed.
			CheckUserInfoCards();
		}


		if (zhaoMuNumBG == null)
		{
			return;
		}

		int num = 0;
		if (GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
		{
			if ((int)GameDataMng.UserInfo.PIntimacyCTime <= 0)
			{
				num++;
			}
		}
		if ((int)GameDataMng.UserInfo.PYuanBao50CTime <= 0)
		{
			num++;
		}
		if ((int)GameDataMng.UserInfo.PYuanBao200CTime <= 0)
		{
			num++;
		}
		int result = zhaoMuItemNum + num;
		// The sprite is touched only when the total changes, so a steady count costs nothing per
		// frame.
		if (result != showNum)
		{
			if (result > 0)
			{
				zhaoMuNumBG.gameObject.SetActive(true);
				zhaoMuNum.SetNumber(result > 99 ? "99+" : result.ToString());
                zhaoMuNum.SetShader("myShader/White");
			}
			else
			{
				zhaoMuNumBG.gameObject.SetActive(false);
			}
			showNum = result;
		}
	}

	private int _lastCardNum = 0;
	private int _curCardNum = 0;
	private int _lastEquipNum = 0;
	private int _curEquipNum = 0;
	private int _zhenRongFreeState = (int)eZhenRongFreeState.none;
	/// <summary>
	/// Sets the needNewCard hint when the card count grew since the last check and fewer cards are
	/// in use than CurUsingCardCnt. The first call only records the count, because _lastCardNum is
	/// still 0.
	/// </summary>
	void CheckUserInfoCards()
	{
		_curCardNum = GameDataMng.UserInfo.cards.Count;
		if (_lastCardNum != 0 && _lastCardNum < _curCardNum && 
			GameDataMng.UserInfo.usedCards.Count < GameDataMng.UserInfo.CurUsingCardCnt)
		{
			_zhenRongFreeState = (int)eZhenRongFreeState.needNewCard;
		}
		_lastCardNum = _curCardNum;
	}

	void CheckUserInfoEquips()
	{
		_curEquipNum = GameDataMng.UserInfo.userEquip.Count;
		if (_lastEquipNum != 0 && _lastEquipNum < _curEquipNum)
		{
			for (int index = 0; index < GameDataMng.UserInfo.usedCards.Count; index++)
			{
				OneCardInfo card = GameDataMng.UserInfo.usedCards[index];
				if (card.Equips[0] == null)
				{
					_zhenRongFreeState = (int)eZhenRongFreeState.needNewWeapon;
					break;
				}
				else if (card.Equips[1] == null)
				{
					_zhenRongFreeState = (int)eZhenRongFreeState.needNewArmor;
					break;
				}
				else if (card.Equips[2] == null)
				{
					_zhenRongFreeState = (int)eZhenRongFreeState.needNewShoe;
					break;
				}
			}
		}
		_lastEquipNum = _curEquipNum;
	}

	int m_curBottomY = 0;
	/// <summary>
	/// Hides the bottom bar when bottom_Y is below -331 and shows it otherwise. The value is cached
	/// even before start or before the bar exists, so a later call with the same Y needs bForce to
	/// apply it.
	/// </summary>
	public void SetShowLevel(int bottom_Y, bool bForce = false)
	{
		if (m_curBottomY == bottom_Y && bForce == false)
			return;
		m_curBottomY = bottom_Y;

		//底部菜单专用 按区域控制显示和隐藏
		if (!m_started) return;
		if (MainBtnGO == null) return;
		const int bottom_down_down = -331;
		const int bottom_1280_showcenter = bottom_down_down;

		if (bottom_Y < bottom_1280_showcenter)
		{
			if (MainBtnGO.activeSelf) MainBtnGO.SetActive(false);
		}
		else
		{
			if (!MainBtnGO.activeSelf) MainBtnGO.SetActive(true);
		}
	}

	/// <summary>
	/// Button 1 highlights only at level 7 or above while a lineup hint is pending. The returned
	/// state is polled by ChangeStateButton with 0.25 and round_up, and fTimeStep 0.4.
	/// </summary>
	void AddZhengRongBtnEffect()
	{
		System.Func<int> effFunc = () => 
		{
			if (GameDataMng.UserInfo.Level < 7)
			{
				return (int)ChangeStateButton.EEffectState.unselected;
			}
			else if (_zhenRongFreeState > (int)eZhenRongFreeState.none)
			{
				return (int)ChangeStateButton.EEffectState.selected;
			}
			else
			{
				return (int)ChangeStateButton.EEffectState.unselected;
			}
		};
		ChangeStateButton way = zhuYeBtnArr[1].gameObject.AddComponent<ChangeStateButton>();
		way.SetFucUpdate(effFunc, 0.25f, (int)StateButton.EBtnState.round_up);
		way.fTimeStep = 0.4f;
	}

	/// <summary>
	/// TaskAchieve 1 highlights button 4 and arms bTaskAchieveFlag. A later 0 with the flag armed
	/// returns finished once, then writes -1 so later polls fall back to unselected.
	/// </summary>
	void AddStateButtonEffective()
	{
		System.Func<int> effFunc = () =>
		{
			if (GuidePage.isGuiding)
			{
				return (int)ChangeStateButton.EEffectState.unselected;
			}
			else if (GameDataMng.UserInfo.TaskAchieve == 1)
			{
				bTaskAchieveFlag = true;
				return (int)ChangeStateButton.EEffectState.selected;
			}
			else if (GameDataMng.UserInfo.TaskAchieve == 0 && bTaskAchieveFlag == true)
			{
				bTaskAchieveFlag = false;
				GameDataMng.UserInfo.TaskAchieve = -1;
				return (int)ChangeStateButton.EEffectState.finished;
			}
			else
			{
				return (int)ChangeStateButton.EEffectState.unselected;
			}
		};
		ChangeStateButton week = zhuYeBtnArr[4].gameObject.AddComponent<ChangeStateButton>();
		week.SetFucUpdate(effFunc, 0.25f, (int)StateButton.EBtnState.round_up);
		week.fTimeStep = 0.4f;
	}

	public StateButton[] zhuYeBtnArr = new StateButton[6];
	public StateButton ZhuYeBtn;
	public StateButton ChuangGuanBtn;
	/// <summary>
	/// Resets every other button to normal and marks this one clicked. Button 5 passes an extra 1
	/// to SetButtonState, and its action runs only when iStateCount is 0 or UIManager has a focus
	/// object; the others always run.
	/// </summary>
	void DoManiBtn(Action doAction, int btnIndex)
	{
		for (int i = 0; i < zhuYeBtnArr.Length; i++)
		{
			if (btnIndex != i)
				zhuYeBtnArr[i].SetButtonState((int)StateButton.EBtnState.normal);
		}
		if (btnIndex == 5)
			zhuYeBtnArr[btnIndex].SetButtonState((int)StateButton.EBtnState.click, 1);
		else
			zhuYeBtnArr[btnIndex].SetButtonState((int)StateButton.EBtnState.click);

		if (btnIndex != 5 || (btnIndex == 5 && (zhuYeBtnArr[btnIndex].iStateCount == 0 || UIManager.instance.FocusObject != null)))
			doAction();
	}

	private NumberSprite zhaoMuNum;
	private Goblin zhaoMuNumBG;

	#region activityState
	public static Dictionary<int, bool> activityOpenState = new Dictionary<int, bool>();

	/// <summary>
	/// Toggles curID's entry and sets every other entry to false; the default -1 clears them all.
	/// It loops over a copy of the keys so values can be assigned during the loop.
	/// </summary>
	public static void ResetaActivityOpenState(int curID = -1)
	{
		List<int> keys = new List<int>(activityOpenState.Keys);
		foreach (int key in keys)
		{
			if (key == curID)
			{
				activityOpenState[key] = !activityOpenState[key];
			}
			else
			{
				activityOpenState[key] = false;
			}
		}
	}
	#endregion

	//活动首个相应按钮的下标
	public static int lasetClickHuoDongItemIndex = -100;

    //测试充值功能
    public static bool isTest_ChongZhi = false;
    public static string chongZhiOrder = string.Empty;

    //等待商品服务器返回时间
    public static float? buyWaitTime = null;

    /// <summary>
    /// 创建充值页面
    /// </summary>
    /// <param name="getParentPage">true:获得当前页，false:压在当前页上</param>
    /// <returns></returns>
    public static BazaarPage CreateRechargePanel(bool getParentPage = false, PageFromType pageFrom = 0)
    {
        if (GameConfig.StoreType == StoreType.GaoQStore)
        {
            Store.Buy(Store.EProduct.P100001);
            return null;
        }

        BazaarPage page = PagesRoot.CreatePage<BazaarPage>(getParentPage);
        page.Init(BazaarPage.PanelType.Recharge, 0, pageFrom);
        return page;
    }
}
