/*
 * Builds and refreshes the main page panel: two info bars for card count and power, a server
 * clock, a large event panel with its challenge entry, four side buttons, and a horizontal strip
 * of small icon buttons over a background strip that follows it. Start builds everything in a
 * fixed order, then runs the level-dependent guide checks, and plays the slide-in animation only
 * when no recorded guide step started. Update refreshes the clock, the novice gift countdown, the
 * event countdown, the background strip's scroll position and the power text. Most clicks are
 * handed to MainMenuMeths.Inst, and iconPaths and iconCallback are parallel lists matched by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

/// <summary>
/// Start and Update are overrides of MyPanelBase, and both call the base version first.
/// </summary>
public class MainPageMeths : MyPanelBase
{
	/// <summary>
	/// TiaoZhanBtn is the event panel's own button. FakeTiaoZhanBtn below is a rect button laid
	/// over the same area that shares its callback, and it is the target the ChiBi and PVP_Begin
	/// guide steps point at.
	/// </summary>
	private GoblinButton TiaoZhanBtn;
	
	//假按钮
	private UIButton FakeTiaoZhanBtn;
	private ImageButton XunLianBtn;
	private ImageButton JingJiChangBtn;
	private ImageButton JunTuanBtn;
	private ImageButton LianHuaLuBtn;
	private ImageButton BazaarBtn;
	private ImageButton HaoYouBtn;
	private ImageButton jiangLiBtn;
	
	/// <summary>
	/// middleBtnList is the scrolling icon strip. btnBackList is a background strip that cannot be
	/// touched and is kept at the strip's scroll position from Update. TaoFaBtnList is filled only
	/// by CreateTaoFaBtnList.
	/// </summary>
	private UIScrollList middleBtnList;
	private UIScrollList TaoFaBtnList;
	private UIScrollList btnBackList;
	
	/// <summary>
	/// Text under the novice gift button, rewritten each frame by UpdateNoviceTime while the button
	/// exists.
	/// </summary>
	private SpriteText noviceGiftTimer;
	private ImageButton noviceGiftBtn;
	/// <summary>
	/// Assigned both in the CreateTaoFaBtnList loop and for the "junshi" icon, so it holds
	/// whichever of those buttons was created last.
	/// </summary>
	private ImageButton junShiZhuYanBtn;
	private ImageButton junTuanBtn;
	private ImageButton jinJiChangBtn;
	private ImageButton zhanLiBtn;
	
	private ImageButton mFavorBtn;//好感
	
	/// <summary>
	/// Static, so it is shared by every instance of the page. While it is false, reaching exactly
	/// level 3 makes the gift button fly in.
	/// </summary>
	public static bool guideNovece = false;
	
	SpriteText zhanLiText = null;
	SpriteText wuJiangText = null;
	/// <summary>
	/// Strip arrows, created only at level 3 or higher, and read by MidSnapDelegate on every snap.
	/// </summary>
	Goblin leftArrow;
	Goblin rightArrow;
	Goblin leftTaoFaArrow;
	Goblin rightTaoFaArrow;
	string BtnPath = "MainPageInfo/";
	/// <summary>
	/// Collects the result of each level-specific guide check in NewGuide. Any true entry stops
	/// showMainMenuButtonEffect from animating the side buttons.
	/// </summary>
	private List<bool> m_isGuideList;
	#region 战意活动
	
	/// <summary>
	/// Colour string passed as the first format argument to the card-count and power texts.
	/// </summary>
	string col = ComUICtrl.ColorTransform(255, 221, 65);
	
	private SpriteText stTime;
	/// <summary>
	/// Static handle to the particle effect created in CreatButtonInfo, so it refers to the most
	/// recently built page.
	/// </summary>
	public static GameObject temp_texiao;
	/// <summary>
	/// Paired by index with iconTaoFasCallback; the third icon has a null callback.
	/// </summary>
	string[] iconTaoFas = new string[]
	{
		"geren",
		"gongcheng",
		"gonghui",
	};
	/// <summary>
	/// Method-group delegates in these initializers bind to MainMenuMeths.Inst when this panel
	/// object is constructed, so that instance must already exist at that point.
	/// </summary>
	System.Action[] iconTaoFasCallback = new System.Action[]
	{
		MainMenuMeths.Inst.CreateGeRenZhanPage,
		MainMenuMeths.Inst.CreateGongChengZhanPage,
		null,
	};
	
	/// <summary>
	/// Icon names in strip order, paired by index with iconCallback (13 entries each).
	/// CreateSmallBtnList may move "chongzhi" to the front as "chongzhi_0", moving its callback
	/// with it.
	/// </summary>
	List<string> iconPaths = new List<string>()
	{
		"haogan",
		"jiangli",
		"junshi",
		"haoyou",
		"youjian",
		"baoguo",
		"kapai",
		"huodong",
		"bangdan",
		"chongzhi",
		"tujian",
		"share",
		"xitong",
	};
	private ImageButton shouchongfanbeiBtn;
	
	
	/// <summary>
	/// Must stay in the same order as iconPaths, because the strip pairs iconPaths[i] with
	/// iconCallback[i].
	/// </summary>
	List<System.Action> iconCallback = new List<System.Action>()
	{
		MainMenuMeths.Inst.gotoFavorPage,
		delegate()
		{
			// Wrapped in a lambda so that GotoNovice with RewardType.Null is called only on click.
			MainMenuMeths.Inst.GotoNovice(RewardType.Null);
		},
		MainMenuMeths.Inst.SetJunShiZhuYan,
		MainMenuMeths.Inst.SetBtnHaoYouPage,
		MainMenuMeths.Inst.SetBtnMsgSyestm,
		MainMenuMeths.Inst.SetBtnBaoGuo,
		MainMenuMeths.Inst.SetBtnCardHome,
		MainMenuMeths.Inst.CreatHuoDongPage,
		MainMenuMeths.Inst.CreatBangDanPage,
		MainMenuMeths.Inst.SetChongZhi,
		MainMenuMeths.Inst.SetBtnPhoto,
		MainMenuMeths.Inst.gotoFacebook,
		MainMenuMeths.Inst.SetSettingPage,
	};
	
	/// <summary>
	/// Running x position advanced by GetTLBtnX; the first call returns -56.
	/// </summary>
	float x_Start = -76.5f;
	
	#endregion
	
	/// <summary>
	/// Passed by ref to UserInfo.CheckValueChanged in Update; the power text is rebuilt only when
	/// that call returns true.
	/// </summary>
	private int userinfo_change;
	
	/// <summary>
	/// Order matters here. CreatButtonInfo creates the buttons NewGuide points its steps at,
	/// NewGuide fills m_isGuideList before showMainMenuButtonEffect reads it, and CreateTime sets
	/// stTime, which Update writes every frame.
	/// </summary>
	public override void Start()
	{
		base.Start();
		WuJiangAndZhanLi();
		CreatButtonInfo();
		CreateTime();
		NewGuide();
		showMainMenuButtonEffect();
	}
	
	/// <summary>
	/// Fires guide steps through GuidePage.CheckGuide. The first group runs on every start; the
	/// later ones run only when the level matches an unlock level. isGuide is reused, so each
	/// assignment replaces the previous result.
	/// </summary>
	private void NewGuide()
	{
		bool isGuide = false;
		m_isGuideList = new List<bool>();
		m_isGuideList.Clear();
		GuidePage.CheckGuide(null, GuidePage.GuideType.BianduiZhanli, null, MainMenuMeths.Inst.SetBtnMainZhuYe);
		// Zhang_Jie is checked only when the current guide type is 0 or 1 after the BianduiZhanli
		// check, and its completion chains the ZhuYe_ZhaoMu step on zhuYeBtnArr[5].
		if(GuidePage.CurGuideType >= 0 && GuidePage.CurGuideType <= 1)
		{
			GuidePage.CheckGuide(null, GuidePage.GuideType.Zhang_Jie, null, delegate()
			{
				GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ZhaoMu, MainMenuMeths.Inst.zhuYeBtnArr[5]);
			});
		}
		GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_HuanYing, null, delegate()
		{
			// When item 14 is in the user's items, finishing the welcome step first opens a single
			// ChangeNamePage and returns to the main page through its EndAction; otherwise it
			// returns at once.
			if(GameDataMng.UserInfo.userItem.ContainsKey(14))
			{
				ChangeNamePage page = PagesRoot.CreatePage<ChangeNamePage>(false);
				page.IsSingle = true;
				page.EndAction = delegate()
				{
					MainMenuMeths.Inst.SetBtnMainZhuYe();
				};
			}
			else
			{
				MainMenuMeths.Inst.SetBtnMainZhuYe();
			}
		});
		GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_RenWu, MainMenuMeths.Inst.zhuYeBtnArr[2]);//任务
		GuidePage.CheckGuide(null, GuidePage.GuideType.Zhanli, null, 
		delegate()
		{
			MainMenuMeths.Inst.SetBtnMainZhuYe();
		}
		);
		GuidePage.CheckGuide(null, GuidePage.GuideType.Qiang_Hua, XunLianBtn);
		// Equality checks mean each step fires only at exactly that level. At level 6, for
		// example, Three_Level_Reward points at jiangLiBtn, which CreateSmallBtnList creates from
		// level 6 on.
		if(GameDataMng.UserInfo.Level == 6)
		{
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Three_Level_Reward, jiangLiBtn);
			m_isGuideList.Add(isGuide);
		}
		if(GameDataMng.UserInfo.Level == 5)
		{
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Three_Level_Task, MainMenuMeths.Inst.zhuYeBtnArr[4]);
			m_isGuideList.Add(isGuide);
		}
		if(GameDataMng.UserInfo.Level == 7)
		{
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.GoRewardTwice, jiangLiBtn);
			m_isGuideList.Add(isGuide);
		}
		if(GameDataMng.UserInfo.Level == GameDataMng.GameInfo.ArenaLevel)
		{
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_JingJiChang, JingJiChangBtn);
			m_isGuideList.Add(isGuide);
		}
		// The ChiBi step needs the level to equal the unlock level, the current time to be within
		// StartTime..EndTime inclusive, and season type 0.
		if(GameDataMng.UserInfo.Level == GameDataMng.GameInfo.OpenChibizhizhan)
		{
			OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
			int curTime = GameDataMng.UserInfo.CurrentTime;
			bool isOpen = false;
			if(curTime >= season.StartTime && curTime <= season.EndTime && (GameDataMng.GameInfo.BossSeasonData.BossSeasonType == 0))
			{
				isOpen = true;
			}
			if(isOpen)
			{
				isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.ZhuYe_ChiBi, FakeTiaoZhanBtn);
				m_isGuideList.Add(isGuide);
			}
		}
		// Unlike the type 0 case, this type 1 season step fires at any level at or above the
		// unlock level while the season runs.
		if(GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.OpenChibizhizhan && (GameDataMng.GameInfo.BossSeasonData.BossSeasonType == 1))
		{
			OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
			int curTime = GameDataMng.UserInfo.CurrentTime;
			bool isOpen = false;
			if(curTime >= season.StartTime && curTime <= season.EndTime)
			{
				isOpen = true;
			}
			if(isOpen)
			{
				isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.PVP_Begin, FakeTiaoZhanBtn);
				m_isGuideList.Add(isGuide);
			}
		}
		if(GameDataMng.UserInfo.Level == GameDataMng.GameInfo.OpenCity)
		{
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.GongCheng_TaoFa, MainMenuMeths.Inst.zhuYeBtnArr[3]);
			m_isGuideList.Add(isGuide);
		}
		if(GameDataMng.UserInfo.Level == GameDataMng.GameInfo.RefineUnlockLv)
		{
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.GoRefinePage, LianHuaLuBtn);
			m_isGuideList.Add(isGuide);
		}
		
		// In the KR language the union step needs the level to be at least the threshold and the
		// time to be past UnionOpenTime; elsewhere the level must equal the threshold exactly.
		bool enoughLv = false;
		if(GameConfig.Language == LanguageType.KR)
		{
			enoughLv = GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.UnionConfig.LevelThreshold && GameDataMng.UserInfo.CurrentTime > GameDataMng.UserInfo.UnionOpenTime;
		}
		else
		{
			enoughLv = GameDataMng.UserInfo.Level == GameDataMng.GameInfo.UnionConfig.LevelThreshold;
		}
		
		// isGuide holds only the latest assigned result. If the arena step returned true but a
		// later refine check returned false, this block still runs.
		if(enoughLv && !isGuide)
		{
			// mFavorBtn exists only if the "haogan" icon was built, which needs this same level
			// limit and level 3 or higher.
			if(GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.FavorLevelLimit)
			{
				isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Favor_Enter, mFavorBtn);
				m_isGuideList.Add(isGuide);
			}
			isGuide = GuidePage.CheckGuide(null, GuidePage.GuideType.Favor_RelativeUnion, JunTuanBtn);
			m_isGuideList.Add(isGuide);
		}
	}
	
	private void guideGoBazaar()
	{
	}
	
	/// <summary>
	/// Builds two frame buttons mirrored at x ±47.4. The card-count bar opens AllWuJiangPage with
	/// this panel as LastPage. The power bar starts with the text "00000" until Update formats the
	/// real value.
	/// </summary>
	void WuJiangAndZhanLi()
	{
		wuJiangText = CreateOneInfo(new Vector3(-47.4f, 65.99518f, -1f), string.Format(MLString.ZhuYe_WuJiang, col, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum), delegate()
		{
			AllWuJiangPage page = PagesRoot.CreatePage<AllWuJiangPage>(false);
			page.LastPage = this;
		}, col);
			
		zhanLiText = CreateOneInfo(new Vector3(47.4f, 65.99518f, -1f), string.Format(MLString.ZhuYe_ZhanLi, col, "00000"), delegate()
		{
			PagesRoot.CreatePage<AttrCheckPage>(false);
		}, col);
	}
	
	/// <summary>
	/// 创建信息条
	/// </summary>
	private SpriteText CreateOneInfo(Vector3 pos, string str, System.Action act, string col)
	{
		// The frame button and its centred text share act, so clicking either one runs it. The
		// text is returned so callers can rewrite it later.
		ImageButton imgBtn = ComUICtrl.CreateImageButton(gameObject, pos, BtnPath + "kuang", act,string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		SpriteText text = ComUICtrl.CreateButtonText(imgBtn.gameObject, new Vector3(0f, 0f, -1f), act, str, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 0, null, 100f, true, ComUICtrl.ColorTransform(col));
		return text;
	}
	
	/// <summary>
	/// 左右判断做区分
	/// </summary>
	/// <param name='pos'>
	/// Position.
	/// </param>
	/// <param name='text1'>
	/// Text1.
	/// </param>
	/// <param name='text2'>
	/// Text2.
	/// </param>
	/// <param name='act'>
	/// Act.
	/// </param>
	private SpriteText CreateOneInfo(Vector3 pos, string text1, string text2, System.Action act)
	{
		ImageButton imgBtn = ComUICtrl.CreateImageButton(gameObject, pos, BtnPath + "kuang", act,string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
		SpriteText sS1;
		SpriteText sS2;
		// Two-text version: a yellow label anchored left and a white value anchored right, and
		// only the value text is returned. TH uses other x offsets and 0.9 character spacing, and
		// scales the label to 0.83 × 0.90.
		if(GameConfig.Language == LanguageType.TH)
		{
			sS1 = ComUICtrl.CreatText(imgBtn.gameObject, new Vector3(-18.9342f, 0f, -1f), "Info", text1, new Color(1f, 0.866666675f, 0.2549019f), FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
			sS2 = ComUICtrl.CreatText(imgBtn.gameObject, new Vector3(17.4769f, 0f, -1f), "Info", text2, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
			sS2.characterSpacing = 0.9f;
			sS1.characterSpacing = 0.9f;
		}
		else 
		{
			sS1 = ComUICtrl.CreatText(imgBtn.gameObject, new Vector3(-16.03761f, 0f, -1f), "Info", text1, new Color(1f, 0.866666675f, 0.2549019f), FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
			sS2 = ComUICtrl.CreatText(imgBtn.gameObject, new Vector3(16.6f, 0f, -1f), "Info", text2, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
		}
		if(GameConfig.Language == LanguageType.TH)
		{
			sS1.transform.localScale = new Vector3(0.83f, 0.90f, 1f);
		}
		return sS2;
		
	}
	
	void CreateTime()
	{
		GameObject gameObject;
		// The local gameObject hides the inherited property, so this.gameObject is the parent. The
		// clock starts from CurrentTime converted by MyTime and shown as HH:mm:ss, and Update
		// rewrites it each frame.
		gameObject= ComUICtrl.CreateObj(this.gameObject, new Vector3(-47.5f, 58f, -1f), "time", false);

		Goblin.CreateSimple(gameObject.transform, Vector3.zero,"CommonBg/time_bg");	
		
		stTime = ComUICtrl.CreatText(gameObject.gameObject, new Vector3(-6f, 0f, -1f), "Time", MyTime.ConvertUnixTimeToServerTime(GameDataMng.UserInfo.CurrentTime).ToString("HH:mm:ss"), Color.white, FontSize.None);
	}
	
	void CreatButtonInfo(){
		if(GameDataMng.UserInfo.Level >= 3)
		{
			CreateNoviceBtn();
		}
		
		// The event panel shows the boss season's card: its head image as a button that opens
		// CardInfoPage at 0.6 scale, and one star per grade.
		OneCardInfo cardInfo = GameInfoHelp.GetOneCardInfo(GameDataMng.GameInfo.BossSeasonData.CardID);
		string imgName = "Card/Head/" + cardInfo.Image;	
		string imgNameBg = "Card/Bg/" + cardInfo.ImageBg;
		int grade = cardInfo.Grade;
		
		
		GameObject bigBtnObj = ComUICtrl.CreateObj(this.gameObject, new Vector3(0, 3.576569f), "BigBtnObj", false);
		// Side buttons sit at xTwo = 39, and x is used as their y: 10, -6.7, -23.4 and -40.1,
		// stepping down by y = 16.7.
		float x = 10f;
		float y = 16.7f;
		
		float xTwo = 39f;
		float zOffset = -20f;
		
		ComUICtrl.CreateImageButton(bigBtnObj.gameObject, new Vector3(24.11534f, 47.90432f, -26f), imgName, delegate() 
		{
			CardInfoPage page = PagesRoot.CreatePage<CardInfoPage>(false);
			page.Init(cardInfo, null);
			page.Enabled = false;
		}, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).transform.localScale = new Vector3(0.6f, 0.6f, 1f);
		
		Goblin tiantiBg = Goblin.CreateSimple(bigBtnObj.transform, new Vector3(13.0f, 38.16454f, zOffset),"MainPageInfo/tianti_bg", null, GBE_Anchor.MiddleLeft);
		Goblin.CreateSimple(tiantiBg.transform, new Vector3(0.1335f, 8.8666f, zOffset + 5f),"MainPageInfo/tianti2_bg", null, GBE_Anchor.MiddleLeft);
		// Stars are 3 units apart, starting at 4.6626, so grade 3 gives 4.6626, 7.6626 and
		// 10.6626.
		for(int i = 0; i < grade; ++i)
		{
			Goblin.CreateSimple(tiantiBg.transform, new Vector3(4.6626f + i * 3, 5.2838f, zOffset + 4f),"comm/star_Main", null, GBE_Anchor.MiddleLeft);
		}
		// localPosition is set while the effect has no parent, so it is a world position.
		// Assigning transform.parent afterwards keeps that world position.
		temp_texiao = (GameObject)UnityEngine.Object.Instantiate(UnityEngine.Resources.Load("Particles/fx_kuang_all", typeof(GameObject)))as GameObject;
		temp_texiao.transform.localPosition= new Vector3(39.3221f, 45.2334f, -30f);
		temp_texiao.transform.parent = tiantiBg.transform;
		
		// Below level 12 the effect is hidden and the background grayed, but the button stays
		// clickable and its callback decides what to show.
		if(GameDataMng.UserInfo.Level < 12)
		{
			temp_texiao.gameObject.SetActive(false);
			tiantiBg.SetGray();
		}
		else
		{
			temp_texiao.gameObject.SetActive(true);
		}
		
		// The click checks the level first: below the unlock level it shows an unlock tip, outside
		// StartTime..EndTime (inclusive) it shows a not-started tip, and otherwise it enters
		// through SetBtnTiaozhan.
		TiaoZhanBtn = GoblinButton.Create(
		tiantiBg,
		delegate()
        {
            OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
            int curTime = GameDataMng.UserInfo.CurrentTime;
            bool isOpen = false;
            if(curTime >= season.StartTime && curTime <= season.EndTime)
            {
                isOpen = true;
            }
			if(GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenChibizhizhan)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50f,0), null).SetData(string.Format(MLString.MainMenu_ZhanYiWeiJieSuo, GameDataMng.GameInfo.OpenChibizhizhan), 2.5f);
			}
			else if(!isOpen)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50f,0), null).SetData(MLString.HuoDongWeiKaiShi, 2.5f);
			}
			else
			{
				MainMenuMeths.Inst.SetBtnTiaozhan();
			}
			
        }
		, 0);
		// Reuses TiaoZhanBtn's callback, so a click here takes the same path. It is created as
		// 60×40 and then resized to 50×34.
		FakeTiaoZhanBtn = ComUICtrl.CreateBGButton(bigBtnObj, new Rect(0f, 0f,60f, 40f), TiaoZhanBtn.buttonCallBack, 0f);
		FakeTiaoZhanBtn.transform.localPosition = new Vector3(39.28512f, 38.34975f, 10f);
		FakeTiaoZhanBtn.width = 50;
		FakeTiaoZhanBtn.height = 34;
		
		//名字
		SpriteText siText0 = ComUICtrl.CreatText(TiaoZhanBtn.gameObject, new Vector3(11.3678f, 1.9466f, -15.6528f), "people_name", MLString.Current_reward, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		siText0.SetBlack();

		float nameX;
		float statustext3Width;
		float tryPeopleNumY;
		float statusX;
		float statusY;
		float timeY;

		// TH text is laid out in a narrower column with larger vertical gaps than the other
		// languages.
		if(GameConfig.Language == LanguageType.TH)
		{
			nameX = -4.2863f;
			statustext3Width = 36f;
			tryPeopleNumY = 12.8339f;
			timeY = -12.495f;
			statusY = -6.277f;
			statusX = 2.6774f;
		}
		else
		{
			tryPeopleNumY = 10.72243f;
			timeY = -9.991356f;
			statusY = -3.0f;
			statusX = 4.020912f;
			nameX = 33.7406f;
			statustext3Width = 100f;
		}

		SpriteText siText10 = ComUICtrl.CreatText(TiaoZhanBtn.gameObject, new Vector3(nameX, tryPeopleNumY, -1f), "ZhanYiHuoDong", GameDataMng.GameInfo.BossSeasonData.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
		siText10.SetBlack();
		// Reading material gives this renderer its own material instance, so the EN outline colour
		// changes only this text.
		if(GameConfig.Language == LanguageType.EN)
		{
			Material material =siText10.GetComponent<MeshRenderer>().material; 
			material.SetColor("_OLColor", new Color(160f/256f, 160f/256f, 160f/256f, 0f));
		}
		// The status text takes its y from statusX. Its opening "opens at level N" text is
		// replaced every frame by UpdateZhanYiPanel.
		zhanYiStatus = ComUICtrl.CreatText(TiaoZhanBtn.gameObject, new Vector3(nameX, statusX, -1f), "ZhanYiHuoDong", string.Format("[#ffb910](" + MLString.X_JI_KAI_FANG + ")", GameDataMng.GameInfo.OpenChibizhizhan), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, statustext3Width, 0, true);
		if(GameConfig.Language == LanguageType.TH)
		{
			zhanYiStatus.characterSpacing = 1f;
		}
		// A boss rank of 0 is shown as MLString.NOTHING instead of a number.
		SpriteText siText8 = ComUICtrl.CreatText(TiaoZhanBtn.gameObject, new Vector3(nameX, statusY, -1f), "ZhanYiHuoDong", string.Format(MLString.RankFormat, GameDataMng.UserInfo.BossRank == 0 ? MLString.NOTHING : GameDataMng.UserInfo.BossRank.ToString()), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
		siText8.SetBlack();
		if(GameConfig.Language == LanguageType.EN)
		{
			Material material =siText8.GetComponent<MeshRenderer>().material; 
			material.SetColor("_OLColor", new Color(120f/256f, 120f/256f, 120f/256f, 0f));
		}
		
		// The starting countdown text is overwritten on the first Update by UpdateZhanYiPanel.
		zhanYiTimer = ComUICtrl.CreatText(TiaoZhanBtn.gameObject, new Vector3(nameX-7.4f, timeY, -1f), "ZhanYiHuoDong", ChangeTimeForm.SetTimeInfo_C(2872524), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 50f, 0, true);
		zhanYiTimer.SetBlack();
		if(GameConfig.Language == LanguageType.EN)
		{
			Material material =zhanYiTimer.GetComponent<MeshRenderer>().material; 
			material.SetColor("_OLColor", new Color(120f/256f, 120f/256f, 120f/256f, 0f));
		}
		
		
		XunLianBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(xTwo, x, zOffset), BtnPath + "mid_botton_2", MainMenuMeths.Inst.SetBtnMainQiangHua, " ", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		JingJiChangBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(xTwo, x - y * 1f, zOffset), BtnPath + "mid_botton_4", MainMenuMeths.Inst.GotoArenaCallback, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		JunTuanBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(xTwo, x - y * 2f, zOffset), BtnPath + "mid_botton_7", MainMenuMeths.Inst.gotoUnion, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		LianHuaLuBtn = ComUICtrl.CreateImageButton(bigBtnObj, new Vector3(xTwo, x - y * 3f, zOffset), BtnPath + "mid_botton_8", MainMenuMeths.Inst.GotoLianHuaLu, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		
		
		float bottomYPos = -60.5f;
		
		
		
		// Below level 3 the arrows, the icon strip and its background are never created, so
		// middleBtnList stays null, which Update checks.
		if(GameDataMng.UserInfo.Level >= 3)
		{
			//左右小按钮
			leftArrow = Goblin.CreateSimple(base.transform, new Vector3(-63.9f, bottomYPos, -5f), "CommonBtnUI/jiantou_small", null, GBE_Anchor.MiddleCenter); 
			leftArrow.transform.Rotate(0, 0, 180);
			leftArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
			
			rightArrow = Goblin.CreateSimple(base.transform, new Vector3(63.9f, bottomYPos, -5f), "CommonBtnUI/jiantou_small", null, GBE_Anchor.MiddleCenter); 
			rightArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
			
	
			
			//消息列表
			CreateSmallBtnList();
			CreateSmallBtnBack();
		}
		
		// Each side button below its unlock level goes through CreateLock, which replaces its
		// click action with an unlock tip.
		if(GameDataMng.UserInfo.Level < GameDataMng.GameInfo.ArenaLevel)
		{
			string str = string.Format(MLString.MainMenu_JingJiChangWeiJieSuo, GameDataMng.GameInfo.ArenaLevel);
			CreateLock(JingJiChangBtn, str, true);
		}
		if(GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenXunLianLevel)
		{
			CreateLock(XunLianBtn, string.Format(MLString.QIANGHUA_WEIJIESUO, GameDataMng.GameInfo.OpenXunLianLevel), true);
		}
		if(GameDataMng.UserInfo.Level < GameDataMng.GameInfo.UnionConfig.LevelThreshold)
		{
			CreateLock(JunTuanBtn, string.Format(MLString.UnionOpen, GameDataMng.GameInfo.UnionConfig.LevelThreshold), true);
		}
		
		if(GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
		{
			CreateLock(LianHuaLuBtn, string.Format(MLString.MainMenu_RefineLocked, GameDataMng.GameInfo.RefineUnlockLv), true);
		}
	}
	
	/// <summary>
	/// 新手礼包按钮
	/// </summary>
	void CreateNoviceBtn()
	{
		// While packs remain, the gift button is created once, and only when no guide is running.
		// Its click is then re-bound each call. With no packs left the button is destroyed.
		if(GameDataMng.UserInfo.NoviceCurrentPacks > 0)
		{	
			if(noviceGiftBtn==null && !GuidePage.isGuiding)
			{
				noviceGiftBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(-1.9595f, 64.00284f, -40f), "MainPageInfo/jiangli", null,string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 25, 1f);
				// At exactly level 3, and while guideNovece is false, the button moves in from (0,
				// 150, -40) over 2 seconds.
				if(GameDataMng.UserInfo.Level == 3 && !guideNovece)
				{
					iTween.MoveFrom(noviceGiftBtn.gameObject, iTween.Hash("position", new Vector3(0f, 150f, -40f), "time", 2));
				}
				// VN gives the timer text a 22-unit width instead of 100.
				float width = 100f;
				if(GameConfig.Language == LanguageType.VN)
				{
					width = 22;
				}
				noviceGiftTimer = ComUICtrl.CreatText(noviceGiftBtn.gameObject, new Vector3(0f, -6.2897f, -2f), "CoolDown", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, width, 0, true);
				if(GameConfig.Language == LanguageType.TH)
				{
					noviceGiftTimer.SetLineSpacing(0.6f);
				}
			}
			
			if(noviceGiftBtn != null)
			{
				// While the cooldown is running the click only shows a tip. Otherwise it requests
				// the award, parses msg["Reward"] into a bagReward, and opens BaoXiang with
				// CreateNoviceBtn as its callback, so the button is rebuilt or removed after
				// claiming.
				noviceGiftBtn.ButtonCallBack = delegate()
				{
					if(GameDataMng.UserInfo.NoviceLessTimes > 0)
					{
						MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50f,0), null).SetData(MLString.LENG_QUE_WEI_DAO, 2.5f);
					}
					else
					{
						WebRequestHelper.NoviceAwardDid(msg =>
                        {
							bagReward bReward = GameDataMng.JsonToObject<bagReward>(msg["Reward"]);
							BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -40f));
							baoXiang.SetData(bReward, CreateNoviceBtn);
						});
					}
				};
			}
		}
		else
		{
			if(noviceGiftBtn)
			{
				UnityEngine.Object.Destroy(noviceGiftBtn.gameObject);
			}
		}
		
	}
	
	/// <summary>
	/// 创建中间竖的按钮
	/// </summary>
	void CreateTaoFaBtnList()
	{
		// A half-transparent full-screen backdrop at z -310 sits behind the list and its own
		// arrows at -311. Snaps are routed to MidSnapDelegate, the same handler the icon strip
		// uses.
		ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, -310f), 0.5f);
		TaoFaBtnList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 10f, -311f), "MiddleBtnList", new Vector2(120f, 90), false, UIScrollList.ORIENTATION.HORIZONTAL, 3f);


		TaoFaBtnList.snapEasing = EZAnimation.EASING_TYPE.Linear;
		
		
		
		leftTaoFaArrow = Goblin.CreateSimple(base.transform, new Vector3(-63.9f, 10f, -311f), "CommonBtnUI/jiantou_small", null, GBE_Anchor.MiddleCenter); 
		leftTaoFaArrow.transform.Rotate(0, 0, 180);
		leftTaoFaArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
		
		rightTaoFaArrow = Goblin.CreateSimple(base.transform, new Vector3(63.9f, 10f, -311f), "CommonBtnUI/jiantou_small", null, GBE_Anchor.MiddleCenter); 
		rightTaoFaArrow.gameObject.AddComponent<MoveUpDown>().orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
		
		for(int i = 0; i < iconTaoFas.Length; ++i)
		{
			UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			// Each icon is shrunk to half size; the third entry gets a null callback.
			junShiZhuYanBtn = ComUICtrl.CreateImageButton(item.gameObject, Vector3.zero, BtnPath+"ico_" + iconTaoFas[i], iconTaoFasCallback[i], string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
			junShiZhuYanBtn.transform.localScale = new Vector3(.5f, .5f, 1f);
			TaoFaBtnList.AddItem(item);
		}
		
		TaoFaBtnList.AddItemSnappedDelegate(MidSnapDelegate);
		TaoFaBtnList.ScrollToItem(0);
		TaoFaBtnList.snap = true;
		
	}
	
	void CreateSmallBtnList()
	{
		// The strip is centred between yStart and yEnd, at y -58.416, and is 18 units tall.
		float yStart = -49.416f;
		float yEnd = -67.416f;
		middleBtnList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, (yStart + yEnd) / 2f, -1f), "MiddleBtnList", new Vector2(120f, yStart - yEnd), false, UIScrollList.ORIENTATION.HORIZONTAL, 3f);
		
		middleBtnList.snapEasing = EZAnimation.EASING_TYPE.Linear;
		
		// The recharge entry and its callback are taken out at the same index and both put at
		// index 0, so the pairing holds. Since these are instance lists, a later call finds no
		// "chongzhi" and changes nothing.
		if(UserInfoUtils.IsNotFirstRecharged())
		{
			int index = iconPaths.IndexOf("chongzhi");
			if(index != -1)
			{
				iconPaths.Remove(iconPaths[index]);
				System.Action act1 = iconCallback[index];
				iconCallback.Remove(act1);
				iconPaths.Insert(0, "chongzhi_0");
				iconCallback.Insert(0, act1);
			}
		}
		
		for(int i = 0; i < iconPaths.Count; ++i)
		{
			// The share icon shows only for the Fenvevia third party, with a share count of zero or
			// more, and never in the KR language.
			if(iconPaths[i] == "share" && (GameConfig.ThirdParty != ThirdPartyType.Fenvevia || GameDataMng.UserInfo.ShareNum < 0 || GameConfig.Language == LanguageType.KR))
			{
				continue;
			}
			else if(iconPaths[i] == ("juntuan"))
			{
				bool lvEnough = GameDataMng.UserInfo.Level < GameDataMng.GameInfo.UnionConfig.LevelThreshold;
				if(GameConfig.Language == LanguageType.KR)
				{
					lvEnough = lvEnough || GameDataMng.UserInfo.CurrentTime < GameDataMng.UserInfo.UnionOpenTime;
				}
				if(lvEnough)
				{
					continue;
				}
			}
			else if(iconPaths[i] == ("jiangli") && GameDataMng.UserInfo.Level < 6)
			{
				continue;
			}
			else if(iconPaths[i] == "haogan" && GameDataMng.UserInfo.Level < GameDataMng.GameInfo.FavorLevelLimit)
			{
				continue;
			}
			
			// Only icons that pass the checks above become list items, so an item's list index can
			// be lower than i.
			UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			ImageButton imageBtn = ComUICtrl.CreateImageButton(item.gameObject, Vector3.zero, BtnPath + "ico_" + iconPaths[i], iconCallback[i],string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
			// Badge count per icon: jiangli uses the claimable reward count, youjian the sum of
			// the four message counters, haoyou pending invites, and junshi the to-do count from
			// level 3 on. With invites pending, the haoyou click opens DengDaiHaoYouPage instead.
			int num = 0;
			if(iconPaths[i] == "juntuan")
			{
				junTuanBtn = imageBtn;
			}
			else if(iconPaths[i] == "haogan")
			{
				mFavorBtn = imageBtn;
			}
			else if(iconPaths[i] == "jiangli")
			{
				num = LingJiangPage.getRewardItemNum();
				jiangLiBtn = imageBtn;
			}
			else if(iconPaths[i] == "youjian")
			{
				num = GameDataMng.UserInfo.MsgGift + GameDataMng.UserInfo.MsgPlayer + GameDataMng.UserInfo.MsgSystem + GameDataMng.UserInfo.MsgBattle;
			}
			else if(iconPaths[i] == "haoyou")
			{
				num = GameDataMng.UserInfo.MsgInvite;
				if(num > 0)
				{
					imageBtn.ButtonCallBack = delegate()
					{
						PagesRoot.CreatePageAtRoot<DengDaiHaoYouPage>().SetBackAction(delegate()
                        {
							MainMenuMeths.Inst.SetBtnHaoYouPage();
						});
					};
				}
			}
			else if(iconPaths[i] == "junshi")
			{
				junShiZhuYanBtn = imageBtn;
				if(GameDataMng.UserInfo.Level >= 3)
				{
					num = JunShiZhuYanPage.GetToDoNum();
				}
			}
			
			// A badge with the number at 0.7 scale is drawn at the item's top right only when the
			// count is positive.
			if(num > 0)
			{
				Goblin hong = Goblin.CreateSimple(item.transform, new Vector3(7f, 5.5f, -2f), "MainPageInfo/quan_0");
				NumberSprite numSimple = ComUICtrl.CreateNumSprite(hong.gameObject, new Vector3(0,0,-1f), "ImageNum/PinkNum", 19, NumberSprite.Align.Center);
				numSimple.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
				numSimple.SetNumber(num.ToString());
				numSimple.SetShader("myShader/White");
			}
			
			middleBtnList.AddItem(item);
		}
		
		// Scrolls to the first item before snapping is turned on, and each later snap updates the
		// arrows.
		middleBtnList.AddItemSnappedDelegate(MidSnapDelegate);
		middleBtnList.ScrollToItem(0);
		middleBtnList.snap = true;
	}
	
	/// <summary>
	/// The left arrow stops when the snapped index is 2 or less, and the right arrow when the index
	/// is Count - 3 or more. With 12 items the right arrow stops from index 9. When both move, the
	/// right arrow mirrors the left's x and runs at the opposite speed.
	/// </summary>
	void MidSnapDelegate(IUIListObject item)
	{
		MoveUpDown LArrow = leftArrow.GetComponent<MoveUpDown>();
		
		MoveUpDown RArrow = rightArrow.GetComponent<MoveUpDown>();
		
		if(item.Index <= 2)
		{
			LArrow.isStop = true;
		}
		else
		{
			LArrow.BeStart = true;
		}
		if(item.Index >= middleBtnList.Count - 3)
		{
			RArrow.isStop = true;
		}
		else if(RArrow)
		{
			RArrow.BeStart = true;
		}
		
		
		if(!LArrow.isStop && !RArrow.isStop)
		{
			RArrow.transform.localPosition = new Vector3(-LArrow.transform.localPosition.x,LArrow.transform.localPosition.y,LArrow.transform.localPosition.z);
			RArrow.speed = -LArrow.speed;
		}
	}
	
	void CreateSmallBtnBack()
	{
		// Centred at y -60.5205 and 13.125 tall, over a black bar scaled to 640×25. It holds
		// iconPaths.Count + 1 backgrounds, counted after CreateSmallBtnList has reordered the
		// lists.
		float yStart = -53.958f;
		float yEnd = -67.083f;
		btnBackList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, (yStart + yEnd) / 2f, 0), "BtnBackList", new Vector2(140, yStart - yEnd), false, UIScrollList.ORIENTATION.HORIZONTAL,  3.85f);
		Goblin backBgHei = Goblin.CreateSimple(btnBackList.transform, new Vector3(0, 0f, 2f), "comm/bg_Fang2", new Rect(1, 0, 1, 5), GBE_Anchor.MiddleCenter);

		backBgHei.transform.localScale = new Vector3(640f, 25f, 1f);
		backBgHei.SetCellColor(new Color(0f, 0f, 0f, 1f));
		
		for(int i = 0; i < iconPaths.Count+1; ++i)
		{
			UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
			Goblin.CreateSimple(item.transform, Vector3.zero, BtnPath+"tuodong_bg");	
			btnBackList.AddItem(item);
		}
		
		btnBackList.ScrollListTo(0);
		// Touch is off, so the list moves only through CulBackListScro.
		btnBackList.touchScroll = false;
	}
	
	void CulBackListScro()
	{
		// Copies the icon strip's scroll position so the backgrounds line up with the icons.
		float scrollPos = middleBtnList.ScrollPosition;
		btnBackList.ScrollListTo(scrollPos);
	}
	
	
	public static bool IsTiaoZhanOpen()
	{
		// True once the user's Guide dictionary has key 303.
		return GameDataMng.UserInfo.Guide.ContainsKey(303);//挑战
	}

	/// <summary>
	/// Grays the button, discards its previous action in favour of a 2.5-second tip showing str,
	/// and adds a lock icon that is shrunk to about 0.56 scale when needZoom is true.
	/// </summary>
	public static void CreateLock(ImageButton btn, string str, bool needZoom = false)
	{
		btn.SetGray();
		btn.ButtonCallBack = delegate()
	    {
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0,50f,0), null).SetData(str, 2.5f);
		};
		Goblin lock_icon = Goblin.CreateSimple(btn.transform, new Vector3(0f, -0.6418152f, -1f), "CommonBtnUI/lock_icon");
		if(needZoom)
		{
			lock_icon.transform.localScale = new Vector3(0.5595074f, 0.5595074f, 1f);
		}
	}
	
	void CreateNote(ImageButton btn)
	{
		//添加便签
		Goblin note = Goblin.Create(btn.transform,"NoteBianXian", new Vector3(0, -9f, 1f),gbd_comm.BtnNote);
		if(btn.spriteText != null)
		{
			//文字
			btn.spriteText.transform.localPosition = note.transform.localPosition + new Vector3(0,-1f,0);
		}
	}
	
	
	float GetTLBtnX()
	{
		// The compound assignment returns the new value, so calls give -56, -35.5, -15 and so on,
		// advancing the shared x_Start.
		return x_Start += 20.5f;
	}
	
	void UpdateNoviceTime()
	{
		if(noviceGiftTimer != null)
		{
			FadeInAndOut ident = noviceGiftTimer.GetComponent<FadeInAndOut>();
			// While the cooldown runs, the fade is removed and the material alpha is set back to 1
			// so the countdown is fully visible. Once it reaches zero, the fade is added only if
			// it is missing and the text becomes the claim prompt.
			if(GameDataMng.UserInfo.NoviceLessTimes > 0)
			{
				if(ident != null)
				{
					UnityEngine.Object.Destroy(ident);
					MeshRenderer mesh = noviceGiftTimer.GetComponent<MeshRenderer>();
					if(mesh != null)
					{
						Material mat = mesh.material;
						if(mat != null)
						{
							Color col = mat.color;
							col.a = 1f;
							mat.color = col;
						}
					}
				}
				noviceGiftTimer.Text = MLString.COMMON_YELLOW + ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.NoviceLessTimes);
			}
			else
			{
				if(ident == null)
				{
					noviceGiftTimer.gameObject.AddComponent<FadeInAndOut>().speed = 3f;
					noviceGiftTimer.Text = MLString.DIAN_JI_LING_JIANG;
				}
			}
		}
	}
	
	#region 战意活动面板
	private SpriteText zhanYiTimer;
	private SpriteText zhanYiStatus;
	
	
	/// <summary>
	/// Three phases: before StartTime it shows time to start; from StartTime it shows time to end;
	/// at or after EndTime it shows time to NextStartTime, clamped at 0. For example, start 1000
	/// and now 400 shows 600.
	/// </summary>
	void UpdateZhanYiPanel()
	{
		if(zhanYiTimer == null)
		{
			return;
		}
		OneBossSeason season = GameDataMng.GameInfo.BossSeasonData;
		int curTime = GameDataMng.UserInfo.CurrentTime;
		if(season.StartTime - curTime > 0)
		{
			zhanYiTimer.Text = "[#000000]" + ChangeTimeForm.SetTimeInfo_C(season.StartTime - curTime);
			zhanYiStatus.Text = MLString.JuLiKaiFang;
		}
		else if(season.EndTime - curTime > 0)
		{
			zhanYiTimer.Text = "[#000000]" + ChangeTimeForm.SetTimeInfo_C(season.EndTime  - curTime);
			zhanYiStatus.Text = MLString.ZhanYi_DianJiJingRu;
		}
		else
		{
			zhanYiTimer.Text = "[#000000]" + ChangeTimeForm.SetTimeInfo_C(Mathf.Max(season.NextStartTime - curTime, 0));
			zhanYiStatus.Text = MLString.JuLiKaiFang;
		}
	}
	
	#endregion
	
	protected override void Update()
	{
		base.Update();
		UpdateNoviceTime();
		UpdateZhanYiPanel();
		
		stTime.Text =  MyTime.ConvertUnixTimeToServerTime(GameDataMng.UserInfo.CurrentTime).ToString("HH:mm:ss");
		if(middleBtnList != null)
		{
			// The backgrounds are synced only while the strip is being dragged, auto-scrolling or
			// has moved.
			if(middleBtnList.IsScrolling || middleBtnList.AutoScrolling || middleBtnList.ListMoved)
			{
				CulBackListScro();
			}
		}
		if(GameDataMng.UserInfo == null)
		{
			return;
		}
		
		// Power text is formatted from cMainPlayerInfo.Inst.zhanLi through ComUICtrl.ModifyZhanLi.
		if(GameDataMng.UserInfo.CheckValueChanged(ref userinfo_change))
        { 
        	zhanLiText.Text = string.Format(MLString.ZhuYe_ZhanLi, col, ComUICtrl.ModifyZhanLi(cMainPlayerInfo.Inst.zhanLi));
        }
	}
	
	void OnEnable()
	{
		// Unity calls OnEnable before Start on the first enable, when wuJiangText is still null.
		// Later enables refresh the card count, for example after returning from AllWuJiangPage.
		if(wuJiangText != null)
		{
			wuJiangText.Text = string.Format(MLString.ZhuYe_WuJiang, col, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum);
		}
	}
	
	/// <summary>
	/// 主菜单动画
	/// </summary>
	private void showMainMenuButtonEffect()
	{
		// No animation runs during a guide or when any recorded guide step started.
		if(GuidePage.isGuiding)
		{
			return;
		}
		for(int i = 0; i < m_isGuideList.Count; i++)
		{
			if(m_isGuideList[i])
			{
				return;
			}
		}
		
		float time = 0.1f;
		float delay = 0.1f;
		float motionTime = 0.3f;
		float movex = 100;
		// Each side button slides in from x = 100 over 0.3 seconds, with delays of 0.1, 0.2, 0.3
		// and 0.4 that stagger them top to bottom.
		iTween.MoveFrom(XunLianBtn.gameObject, iTween.Hash("x", movex, "time", motionTime, "delay", delay));  
		
		delay = delay + time;
		iTween.MoveFrom(JingJiChangBtn.gameObject, iTween.Hash("x", movex, "time", motionTime, "delay", delay));  
		
		delay = delay + time;
		iTween.MoveFrom(JunTuanBtn.gameObject, iTween.Hash("x", movex, "time", motionTime, "delay", delay));  
		
		delay = delay + time;
		iTween.MoveFrom(LianHuaLuBtn.gameObject, iTween.Hash("x", movex, "time", motionTime, "delay", delay));  
	}
	
	private void checkGuide()
	{
		
	}
}
