/*
 * Level-up popup. initWithParam turns the first parameter into a cUpLevel that Start reads, so it
 * has to run before Start. Start draws the old-to-new rows for energy, friend limit and hero
 * columns, the congratulation and reward texts, the particle and trail effects, and a blink
 * button. CreateText also stores the level's chest id in liBaoId. DoBlink uses it to show a chest
 * panel, then a column panel when columns grew, before destroying the page and running the guide
 * checks. When the guide wants the main page, the blink goes straight there instead.
 */
using UnityEngine;
using System.Collections.Generic;
 
public class cUpgradePage : UpgradeBase
{
	cUpLevel msg;
	SpriteText tiLiHuiFuText;
	int liBaoId;
	/// <summary>
	/// Kept so DoBlink can remove the blink before it opens the follow-up panels.
	/// </summary>
	ImageButton blinkBtn;
	
	// trailEffect object
	GameObject trailObj;
	
	public cUpgradePage() : base()
	{
	}
	
	public override void Start()
	{
		base.Start();
		Goblin.Create(transform ,"UpGrade/Kuang_BG" , new Vector3(0f, -9f ,2f), gbd_UpGrade.Kuang_BG);	
		UpgradeData tiUpgradeData = new  UpgradeData(MLString.TI_LI_SHANG_XIAN_ZHI , "   " + msg.userOldEnergy , " -> " + MLString.COMMON_GREEN + msg.userNewEneygy);
		UpgradeData haoCaiUpgradeData = new  UpgradeData(MLString.HAO_YOU_SHANG_XIAN_ZHI , "   " + msg.userOldMaxFriend , " -> " + MLString.COMMON_GREEN + msg.userNewMaxFriend);
		UpgradeData wujiangUpgradeData = new  UpgradeData(MLString.WU_JIANG_LAN_WEI_SHU , "   " + msg.userOldColumn , " -> " + MLString.COMMON_GREEN + msg.userNewColumn);
		
		List<UpgradeData> upgradeDatalist = new List<UpgradeData>( ){tiUpgradeData , haoCaiUpgradeData, wujiangUpgradeData};
		SetTextData(upgradeDatalist);
		SetLvUpObj("UpGrade/lv_up");
		
		CreateText();
		System.Action callback;
		// The action is picked once here; if the guide state changes later, the blink keeps this
		// action.
		if(GuidePage.guideGoMainPage())
		{
			callback = GoMainMenuGuide;
		}
		else
		{
			callback = DoBlink;
		}
		//upgrade effect
		createUpgradeEffect();
		blinkBtn = ComUICtrl.CreateBlink(this.gameObject , callback , -79.25f, -100f);
		
		if(GameDataMng.UserInfo.Level == 5 && GameConfig.curConfig == 100)
		{
			PlatformFactory.getPlatformHelper().Analysis(0);
		}
	}
	
	/// <summary>
	/// Each Go...Guide helper calls CreateTempDisableInputBtn, destroys this page and every popup
	/// under PopWindowRoot, then switches the main menu to its target.
	/// </summary>
	void GoNoviceGuide()
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn();
		DestroySelf();
		PopWindowRoot.instance.DestroyAllChildren();
		MainMenuMeths.Inst.GotoNovice(RewardType.Null);
	}
	
	void GoChuangGuanGuide()
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn();
		DestroySelf();
		PopWindowRoot.instance.DestroyAllChildren();
		MainMenuMeths.Inst.SetBtnMainNeiZheng();
	}
	
	void GoMainMenuGuide()
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn();
		DestroySelf();
		PopWindowRoot.instance.DestroyAllChildren();
		MainMenuMeths.Inst.SetBtnMainZhuYe();
	}
	
	void SetTextData( List<UpgradeData> upgradeDataList)
	{
		// Rows start at y 17.042 and step down 9.712 each, so the three rows sit at about 17.04,
		// 7.33 and -2.38. tip is empty, so each row reads type, old value and arrow to new value.
		float xPos = -26.69841f;
		float yPos = 17.042f;
		foreach(UpgradeData data in upgradeDataList)
		{
			string tip = string.Empty;
			ComUICtrl.CreatText(this.gameObject , new Vector3(xPos,yPos, -2) , "upgradeDataListDataItem" , data.upTypeStr + tip +data.upOrgValue +data.upCurValue , Color.white , FontSize.SML , SpriteText.Anchor_Pos.Middle_Left);
			yPos += -9.712f ;
		}
	}
	
	void DoBlink()
	{	
		// Positive when the level-up added hero columns; it decides whether the column panel is
		// shown.
		int column = msg.userNewColumn - msg.userOldColumn;
		
		// liBaoId is set by CreateText. When it is set, the chest comes first and its close
		// callback picks the next step.
		if(liBaoId >0)
		{
			if(blinkBtn != null)
			{
				GameObject.Destroy( blinkBtn.gameObject );
			}
			BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0f, 0f, -37));
			bagReward bagReward = GameDataMng.GameInfo.BagReward[liBaoId];
			baoXiang.SetData(bagReward, new System.Action(()=>{
				// A chest with a VIP value goes straight to the main page, which destroys this
				// page and all popups, so the column panel is skipped even when columns grew.
				if(bagReward.Vip>0)
				{
					GoMainMenuGuide();
					return;
				}
				if( column > 0)
				{
					WuJiangLanPanel wuJiangLanPage;
					wuJiangLanPage = MyPanelBase.CreatePanel<WuJiangLanPanel>(transform , new Vector3(0f, 0, -33));
					wuJiangLanPage.SetData(new System.Action(()=>{
						// Unity's object bool check is false once the object is destroyed, so the
						// page is destroyed only if it still exists.
						if(this.gameObject)
						{
							GameObject.Destroy( this.gameObject );
						}
					}));					
				}
				else
				{
					if(this.gameObject)
					{
						GameObject.Destroy( this.gameObject );
					}
				}
			}));
		}
		else if( column > 0 )
		{
			if(blinkBtn != null)
			{
				GameObject.Destroy( blinkBtn.gameObject );
			}
			WuJiangLanPanel wuJiangLanPage;
			wuJiangLanPage = MyPanelBase.CreatePanel<WuJiangLanPanel>(transform , new Vector3(0f, 0, -33));
			wuJiangLanPage.SetData(new System.Action(()=>{
				if(this.gameObject)
				{
					GameObject.Destroy( this.gameObject );
				}
			}));			
		}
		else
		{
			// With no chest and no new columns the page closes at once. Destroy takes effect at
			// the end of the frame, so the guide checks below still run.
			GameObject.Destroy( gameObject );
		}
		MyDebug.LogError(GuidePage.CurGuideType.ToString());
		
		if(GameDataMng.UserInfo.Level == 3)
		{
			GuidePage.mUpgradePageLv3 = true;
		}
		
		// When CheckGuide returns true, the guide takes over and the main-page fallback below is
		// skipped. Its callback chains the ShengJi guide onto the fourth main-menu button.
		if(GuidePage.CheckGuide(null, GuidePage.GuideType.GuideConquerStart, null, 
		()=>{ GuidePage.CheckGuide(null, GuidePage.GuideType.ShengJi, MainMenuMeths.Inst.zhuYeBtnArr[3], null);}))
		{
			return;
		}
		
		//不是升级引导页-》回到首页
		if( GuidePage.isGuiding && GuidePage.CurGuideType != (int)GuidePage.GuideType.ShengJi
			&& GuidePage.CurGuideType != (int)GuidePage.GuideType.RenWu_ShengJi && GuidePage.CurGuideType != (int)GuidePage.GuideType.Upgrade_OpenBox)
		{
			MainMenuMeths.Inst.SetBtnMainZhuYe();
		}
		
		if(GameDataMng.UserInfo.Level == 9)
		{
			SNSCardApp.instance.ShowRate(true);
		}
	}
	
	void CreateText()
	{
		tiLiHuiFuText = ComUICtrl.CreatText(this.gameObject , new Vector3(0f , 30.67281f, -2) , "TI_LI_HE_JUN_LING" , string.Empty , Color.white , FontSize.SML , SpriteText.Anchor_Pos.Middle_Center , SpriteText.Alignment_Type.Center);
		// The recovery text depends on whether the player's level is still below OpenChibizhizhan.
		string str = (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenChibizhizhan ) ? MLString.TI_LI_HE_JUN_LING : MLString.TI_LI_HE_JUN_LING_2;
		
		tiLiHuiFuText.Text = string.Format(MLString.GONG_XI_ZHU_GONG_SHENG_JI , " " + GameDataMng.UserInfo.Level + " ");
		FontSize ft = FontSize.None;
		if(GameConfig.Language == LanguageType.EN)
		{
			ft = FontSize.SHI;
		}
		ComUICtrl.CreatText(this.gameObject , new Vector3(0f , -24.96142f, -2) , "HuiFuStr" , MLString.COMMON_YELLOW  + str , Color.white , ft , SpriteText.Anchor_Pos.Middle_Center , SpriteText.Alignment_Type.Center);
		
		ComUICtrl.CreatText(this.gameObject , new Vector3(0f , -17.62097f , -2) , "shengJiJiangLi" , MLString.SHENG_JI_JIANG_LI , Color.white , FontSize.SML , SpriteText.Anchor_Pos.Middle_Center , SpriteText.Alignment_Type.Center);
		
		// The rewards (and the chest DoBlink opens) stay 0 when the table has no entry for the
		// current level.
		int gold = 0, yuanBao = 0;
		// Takes gold, YuanBao and the chest id from the entry whose key equals the current level.
		foreach(KeyValuePair<int,UserLevelExpMax_t> item in GameDataMng.GameInfo.UserLevelExpMax)
		{
			if(item.Key == GameDataMng.UserInfo.Level)
			{
				gold = item.Value.Gold;
				yuanBao = item.Value.YuanBao;
				liBaoId = item.Value.RewardID;
				break;
			}
		}
		
		ComUICtrl.CreatText(this.gameObject , new Vector3(-11.31618f, -37.39569f , -2) ,
			"shengJiTongQian" , gold.ToString() , Color.white , FontSize.SML , SpriteText.Anchor_Pos.Middle_Left , SpriteText.Alignment_Type.Center);
		ComUICtrl.CreatText(this.gameObject , new Vector3(-11.31618f, -56.89784f , -2) ,
			"shengJiYuanBao" , yuanBao.ToString() , Color.white , FontSize.SML , SpriteText.Anchor_Pos.Middle_Left , SpriteText.Alignment_Type.Center);
	}
	
	/// <summary>
	/// Returns the first level above curLevel whose entry has a chest id, or 0 when there is none.
	/// With curLevel 4, no chest at 5 and one at 6, it returns 6. The search stops before i reaches
	/// the table's entry count.
	/// </summary>
	int GetNextReward(int curLevel)
	{
		int levelReward = 0;
		for( int i = curLevel = curLevel +1; i < GameDataMng.GameInfo.UserLevelExpMax.Count ; i++)
		{
			if(GameDataMng.GameInfo.UserLevelExpMax[i].RewardID > 0)
			{
				levelReward = i;
				break;
			}
		}
		return levelReward;
	}
	
	void initWithParam( object[] param)
    {
        msg = GameDataMng.JsonToObject<cUpLevel>(  param[0] as LitJson.JsonData);
	}
	
	void createUpgradeEffect(){
		// The trail is set up only when the particle prefab loads; if it doesn't load, none of the
		// animation runs.
		GameObject go  = GameObject.Instantiate(Resources.Load("Particles/lv_up")) as GameObject;
		
		if(go != null){
			go.transform.parent  =  this.transform;
			go.transform.localPosition = new Vector3(0f,0f,15f);
			
			trailObj  = GameObject.Instantiate(Resources.Load("fbx/lvupTrail")) as GameObject;
			if(trailObj != null){
				trailObj.transform.parent = this.transform;
				trailObj.transform.localPosition = new Vector3(0f,25f,-82.06313f);
				trailObj.transform.localRotation = new Quaternion(0f,0,0,0);
				trailObj.transform.localScale = Vector3.one * 5;
				
				// Three full turns (1080 degrees) over one second after a half-second delay.
				// iTween calls playUpgradeSE on this page by name when the turn starts.
				iTween.RotateTo(trailObj,iTween.Hash("y",1080,"time",1f,"delay",0.5f,"easetype",iTween.EaseType.easeOutSine,"onstart","playUpgradeSE","onstarttarget",gameObject));
				// The trail starts at y -220 and moves back to its placed position over two
				// seconds.
				iTween.MoveFrom(trailObj,iTween.Hash("y",-220,"time",2f,"delay",0.5f));		
				// Feeds updateTrailFade, by name, values from 0.5 down to 0 over 0.4 seconds,
				// starting 0.6 seconds in, so the method name must stay as it is.
				iTween.ValueTo(gameObject, iTween.Hash("from",0.5f,"to",0,"time",0.4f, "delay",0.6f,"onUpdate","updateTrailFade"));
			}
		}
	}
	
	void updateTrailFade(float value){
		if(trailObj!= null){
			// Renderer.material gives this renderer its own material instance, so only the trail's
			// _LightenMain value changes.
			Material mat = trailObj.GetComponent<Renderer>().material;
			mat.SetFloat("_LightenMain", value);
		}
	}
	
	void playUpgradeSE(){
		SEManager.playSE ("huanhu",false,false);
	}
}
