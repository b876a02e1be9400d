/*
 * Builds the union temple prayer page: a horizontal snapping list with one TempleBoxItem per
 * configured prayer level, an info block, and six blinking stars behind them. Dragging is turned
 * off, so the list moves only through ScrollToItem calls. Each snap fills the info block for the
 * selected item. ShowResult slides a result panel in; when the slide ends, prayerEnd adds a blink
 * button, and tapping it removes both and scrolls to the user's current prayer level.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

class UnionTemplePage : UnionPageBase
{
	private const string midPath = "Temple/";
		
	private UIScrollList list;
	private TexButton btnPray;
	private SpriteText yuanbaoNeed;
	private SpriteText gongxianGet;
	private SpriteText medalGet;
	private SpriteText leftTimes;
	private Goblin needImg;
	private GameObject info;
	private float z = -1;
	
	/// <summary>
	/// Parallel to positions: entry i gives the start scale of the star placed at positions[i];
	/// Star reads exactly six of each.
	/// </summary>
	private float[] scales = new float[]{
		0.25f,
		0.3f,
		0.3f,
		0.5f,
		0.25f,
		0.5f,
	};
	
	private Vector3[] positions = new Vector3[]{
		new Vector3(-49.42161f,61.73288f,-50),
		new Vector3(-22.9771f,48.63315f,-50),
		new Vector3(11.59046f,47.83836f,-50),
		new Vector3(20.16925f,57.70792f,-50),
		new Vector3(27.24266f,55.22224f,-50),
		new Vector3(43.78518f,54.39001f,-50)
	};
	
	public override string HelpStr
	{
		get{
			return MLString.UnionHelp_Temple;
		}
	}

	public override void Start() 
    {
		base.Start();
			
		UnionPage.Inst.SetTitle(MLString.UnionTemple);
			
		list = ComUICtrl.CreateScrollList(this.gameObject, new Vector3(0,-40,-10), "List", new Vector2(135, 80), false, UIScrollList.ORIENTATION.HORIZONTAL, 60);
		list.snap = true;
		list.AddItemSnappedDelegate(snapDelegate);
		// Turning off touch scrolling means snaps happen only after the ScrollToItem calls on this
		// page.
		list.touchScroll = false;
			
		createUIs(this.gameObject);
			
		Star();
    }
	
	private void Star()
	{
		GameObject binObj = new GameObject("star");	
		binObj.transform.parent = this.transform;
		// The star holder sits at z = 10, behind the list and info block, which use negative z.
		binObj.transform.localPosition = new Vector3(0,0,10);
		
		// 1.6 × π² gives a blink period of about 15.79 for every star.
		float onceTime = 1.6f * (float)Math.Pow(Math.PI,2);
		
		for(int i = 0;i < 6;i++)
		{
			Goblin star = Goblin.CreateSimple(binObj.transform, positions[i], "QiangHua/light_star", null, GBE_Anchor.MiddleCenter);
			LocalScaleChange change = star.gameObject.AddComponent<LocalScaleChange>();
			change.setBlinkTime(onceTime,scales[i]);
			// OrgScale is set to the same value given to setBlinkTime, so each star's base scale
			// matches its blink scale.
			change.OrgScale = scales[i];
		}
	}
	
	public override void BackCallback ()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.Home);
	}
	
	private void createUIs(GameObject parent)
	{
		Goblin.CreateSimple(parent.transform,
				new Vector3(0,10,0),
				"Union/Temple/foxiang",
				null,
				GBE_Anchor.MiddleCenter).transform.localScale = new Vector3(1 , 1.03f , 1);
		
		// One list item per entry in PrayerConfig, each storing its prayer level from the key.
		foreach(KeyValuePair<int,UnionPrayerInfo> pair in GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig)
		{
			TempleBoxItem item = ComUICtrl.CreateComponent<TempleBoxItem>(null);
			item.PrayLevel = pair.Key;
			list.AddItem(item);
		}
		
		GameObject infoRoot = ComUICtrl.CreateObj(parent,new Vector3(0,-53.39172f,-1),"info",false);
		// Prayer details go under the inner info object so TimesZero can hide them alone. The
		// backgrounds and leftTimes, parented to infoRoot, stay visible.
		info = ComUICtrl.CreateObj(infoRoot,Vector3.zero,"info",false);
		
		float fontY = 15;
        Goblin.CreateSimple(infoRoot.transform, gbd_comm.TextBackLeft, new Rect(0, 0, 330, 126), "LeftBg", GBE_Anchor.MiddleLeft).transform.localPosition = new Vector3(0,8,0);
		
		ComUICtrl.CreatText(info,
		                         new Vector3(-37,fontY,-2),
		                         "Need",
		                         MLString.UnionTemple_Need,
		                         Color.white,
		                         FontSize.SML,
		                         SpriteText.Anchor_Pos.Middle_Center,
		                         SpriteText.Alignment_Type.Center,
		                         48,
		                         -1,
		                         true);
		
		float imgY = 4;
		needImg = Goblin.CreateSimple(info.transform,
				new Vector3(-45 , imgY , -2),
				"DaoJu/YuanBao",
				null,
				GBE_Anchor.MiddleCenter);
		needImg.transform.localScale = new Vector3(0.3682961f , 0.3682961f , 1);
				
		yuanbaoNeed = ComUICtrl.CreatText(info.gameObject,
			new Vector3(-34.5f,imgY,-2),
			"YuanBaoNeed",
			"",
			Color.white,
			FontSize.SML,
			SpriteText.Anchor_Pos.Middle_Center,
			SpriteText.Alignment_Type.Center,
			90,
			-1,
			true);
		
		Goblin.CreateSimple(infoRoot.transform, gbd_comm.TextBackRight, new Rect(0, 0, 330, 126), "LeftBg", GBE_Anchor.MiddleRight).transform.localPosition = new Vector3(0,8,0);
		
		ComUICtrl.CreatText(info,
		                         new Vector3(37,fontY,-2),
		                         "CanGet",
		                         MLString.UnionTemple_CanGet,
		                         Color.white,
		                         FontSize.SML,
		                         SpriteText.Anchor_Pos.Middle_Center,
		                         SpriteText.Alignment_Type.Center,
		                         90,
		                         -1,
		                         true);
		
		float gongXianHeight = 0.85f;
		Goblin.CreateSimple(info.transform,
			new Vector3(21,imgY - gongXianHeight,-2),
			"Union/Home/ico_gongxian",
			null,
			GBE_Anchor.MiddleCenter);
		
		gongxianGet = ComUICtrl.CreatText(info,
			new Vector3(31.5f,imgY,-2),
			"GongxianGet",
			"",
			Color.white,
			FontSize.SML,
			SpriteText.Anchor_Pos.Middle_Center,
			SpriteText.Alignment_Type.Center,
			90,
			-1,
			true);
			
		Goblin.CreateSimple(info.transform,
			new Vector3(41.5f,imgY - 0.5f,-2),
			"Union/Home/ico_jinpai",
			null,
			GBE_Anchor.MiddleCenter);
		
		medalGet = ComUICtrl.CreatText(info,
			new Vector3(45.0f,imgY,-2),
			"ExpGet",
			"",
			Color.white,
			FontSize.SML,
			SpriteText.Anchor_Pos.Middle_Left,
			SpriteText.Alignment_Type.Center,
			20,
			-1,
			true);
		
		leftTimes = ComUICtrl.CreatText(infoRoot.gameObject,
			new Vector3(0,-9,-1),
			"LeftTimes",
			"",
			Color.yellow,
			FontSize.SML,
			SpriteText.Anchor_Pos.Middle_Center,
			SpriteText.Alignment_Type.Left,
			100,
			0,
			true);
		
		// Level L selects item L - 1, clamped to the list, e.g. level 0 gives item 0, and level 9
		// with six items gives item 5. Time 0 means the first view opens without animation.
		list.ScrollToItem(Mathf.Clamp(GameDataMng.UserInfo.Union.UnionMember.PrayerLevel - 1 , 0 , list.Count - 1) , 0);
	}
	
	private void fillInfo(TempleBoxItem boxItem)
	{
		needImg.SetCellTexture(boxItem.GetImg(),0,0,0.5f);
		yuanbaoNeed.Text = boxItem.GetCost().ToString();
		gongxianGet.Text = boxItem.GetPointGet().ToString();
		medalGet.Text = boxItem.GetMedal();
		leftTimes.Text = string.Format(MLString.UnionTemple_Left,GameDataMng.UserInfo.Union.UnionMember.PrayerLeft);
	}
	
	/// <summary>
	/// Stops at the snapped item, so only items before it are disabled and items after it are left
	/// alone.
	/// </summary>
	private void snapDelegate(IUIListObject obj)
	{
		for(int i = 0;i < list.Count;i++)
		{
			TempleBoxItem item = list.GetItem(i) as TempleBoxItem;
			if(i == obj.Index)
			{
				fillInfo(item);
				item.CheckEnable();
				break;
			}
			if(i < obj.Index)
			{
				item.PlateDisable();
			}
		}
	}
	
	public void TimesZero()
	{
		info.SetActive(false);
	}
	
	/// <summary>
	/// The panel is built at z = -60, in front of the list and info block. getStr is shown in the
	/// "[#00ff00]" colour tag, and a medal row is added only when medal is above 0.
	/// </summary>
	public void ShowResult(string getStr,int medal)
	{
		Goblin backGround = Goblin.CreateSimple(transform, gbd_CommonBg.HighLightBorder, new Rect(0, 0, 564, 200), "InfoFrame", GBE_Anchor.MiddleCenter);
	    backGround.transform.localPosition = new Vector3(0, -44.9364f, -60);

        Goblin innerBg = Goblin.CreateSimple(backGround.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 562, 198), "InFoBack", GBE_Anchor.MiddleCenter);
	    innerBg.transform.localPosition = new Vector3(0, 0, 1);
	    innerBg.SetFadeInTime(0);
	    innerBg.SetCellColor(new Color(0, 0, 0, 0.7f), 0, 0);


        ComUICtrl.CreatText(innerBg.gameObject,
		                          new Vector3(-25.55956f,0,-1),
		                          "Get",
		                          MLString.UnionTemple_TotalGet,
		                          Color.white,
		                          FontSize.SML,
		                          SpriteText.Anchor_Pos.Middle_Center,
		                          SpriteText.Alignment_Type.Left,
		                          100,
		                          0,
		                          true);
		
		GameObject result = ComUICtrl.CreateObj(backGround.gameObject , Vector3.zero , "Root" , false);
		
        Goblin.CreateSimple(result.transform, new Vector3(7.02888f, 0, -1), "Union/Home/ico_gongxian", null, GBE_Anchor.MiddleCenter);

        ComUICtrl.CreatText(result.gameObject,
            new Vector3(15.97471f , 0 , -1),
            "BPGet",
            "[#00ff00]" + getStr,
            Color.white,
            FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left,
            SpriteText.Alignment_Type.Left,
            100,
            0,
            true);
			
		if(medal > 0)
		{
            Goblin.CreateSimple(result.transform, new Vector3(7.02888f, -11.5f, -1), "Union/Home/ico_jinpai", null, GBE_Anchor.MiddleCenter);
			
            ComUICtrl.CreatText(result.gameObject,
              new Vector3(15.97471f, -11.5f, -1),
		          "ExpGet",
		          "[#00ff00]" + MLString.Union_JinPai + "x" + medal,
		          Color.white,
		          FontSize.SML,
		          SpriteText.Anchor_Pos.Middle_Left,
		          SpriteText.Alignment_Type.Left,
		          100,
		          0,
		          true);
			
			// Adding the medal row 11.5 units below the first row moves the group up 5.75, half
			// that gap, so both rows stay centred.
			Vector3 pos = result.transform.localPosition;
			pos.y += 5.75f;
			result.transform.localPosition = pos;
		}
		
		// MoveFrom starts the panel at y = -105.9598 and springs it to its placed position over
		// 0.5 s. It then calls prayerEnd on this object, passing the panel.
		iTween.MoveFrom(backGround.gameObject , iTween.Hash(
			"y",-105.9598f,
			"time",0.5f,
			"easeType",iTween.EaseType.spring,
			"oncomplete","prayerEnd",
			"oncompletetarget",this.gameObject,
			"oncompleteparams",backGround.gameObject
		));
	}
	
	/// <summary>
	/// Tapping the blink button destroys the button and the result panel, then scrolls over 1 s to
	/// the item for the current prayer level, using the same clamping as createUIs.
	/// </summary>
	private void prayerEnd(GameObject obj)
	{
		ImageButton btn = ComUICtrl.CreateBlink(gameObject , null , -79.25f , -100f);
		btn.ButtonCallBack = () =>
		{
			GameObject.Destroy(btn.gameObject);
			GameObject.Destroy(obj);
			
			list.ScrollToItem(Mathf.Clamp(GameDataMng.UserInfo.Union.UnionMember.PrayerLevel - 1 , 0 , list.Count - 1) , 1);
		};
	}
}
