/*
 * Drives a union transport screen: a header of daily counters and totals, a two-layer scrolling
 * background, one moving TransTool per user taking part, a filter panel, the bottom YaYun/JiaSu
 * button and a wugui button fed by a server queue. Start builds the UI and asks the server for
 * data, whose reply reaches ShuaXinBtnCallback(JsonData), where the tool list, timers and counters
 * are rebuilt. Switching or refreshing a union goes through ChangeUnionEffect, which clears the
 * tools and runs a timed cover; when the cover ends, StopChangUnionEffect applies the reply stored
 * in _unionInfoMsg or requests it again. Update drives all timers and animations each frame, and
 * MyToolState (0, 1 or 2) picks which bottom button shows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

class UnionTransportPage : UnionPageBase
{
	const string MainPath = "Union/Transport/";

	/// <summary>
	/// Each value is its own bit, so they combine: all three together are 7, and _filterType is
	/// sent to the server as that int on each request.
	/// </summary>
	[Flags]
	public enum FilterType
	{
		Same = 0x1,
		Enemy = 0x4,
		Diff = 0x2,
	}
	public override string HelpStr
	{
		get { return MLString.UnionTransport_Help; }
	}

	/// <summary>
	/// Read once when the page is built; Start stops before building any UI when this is null.
	/// </summary>
	YunLiangConfig _config = GameDataMng.GameInfo.YunLiang;

	/// <summary>
	/// Fast background speeds, used only while a union change is running; StopChangUnionEffect puts
	/// back the slow ones.
	/// </summary>
	const float Speed1 = 500f;
	const float Speed2 = 400f;

	TexButton _yaYunBtn;
	GameObject _particleEffect;
	TexButton _jiaSuBtn;
	SpriteText _myCountdownTime;
	SpriteText _lessCountYL;
	int _ylLessCount;
	/// <summary>
	/// Write-only: the setter stores the value and rewrites the label in one expression, so
	/// _lessCountYL must already exist (CreateTop makes it) before any assignment.
	/// </summary>
	int YlLessCount
	{
		set { _lessCountYL.Text = string.Format(MLString.UnionTransport_LessCountYL, _ylLessCount = value); }
	}
	SpriteText _lessCountQD;
	int _qdLessCount;
	public int QDLessCount
	{
		get { return _qdLessCount; }
		set { _lessCountQD.Text = string.Format(MLString.UnionTransport_LessCountQD, _qdLessCount = value); }
	}
	SpriteText _lessCountFC;
	int _fcLessCount;
	public int FcLessCount
	{
		get { return _fcLessCount; }
		set { _lessCountFC.Text = string.Format(MLString.UnionTransport_LessCountFC, _fcLessCount = value); }
	}
	CountdownTimer _qdTimer = new CountdownTimer();
	/// <summary>
	/// Whole seconds left on the cooldown, truncated toward zero.
	/// </summary>
	public int QDTimers
	{
		get { return (int)_qdTimer.Seconds; }
	}
	CountdownTimer _jiaSuTimer = new CountdownTimer();

	SpriteText _cdQD;

	SpriteText _rankText;
	SpriteText _myZiZhong;
	SpriteText _junTuanZiZhong;

	TransTool _myTool;

	TexButton _wuGuiBtn;
	GameObject _wuGuiEffect;
	Goblin _wuGuiCattleHead;
	SpriteText _wuGuiText;
	SpriteText _wuGuiTime;
	SpriteText _doubleText;

	ImageButton _filterOpenBtn;
	ImageButton _filterCloseBtn;
	Goblin _filterBg;
	StateButton _sameUnionBtn;
	StateButton _enemyBtn;
	StateButton _diffUnionBtn;

	/// <summary>
	/// 1 means unchecked and 2 means checked; the value is passed straight to
	/// StateButton.SetButtonState.
	/// </summary>
	int _sameState = 1;
	int _enemyState = 1;
	int _diffState = 1;

	/// <summary>
	/// Union whose transports are on screen; starts as the player's own union and changes when
	/// another union is picked.
	/// </summary>
	int _unionId = GameDataMng.UserInfo.Union.ID;
	int UnionID
	{
		// Before m_started the value is only stored; after it, the wugui button gets a callback
		// only while the player's own union is shown.
		set
		{
			_unionId = value;
			if (!m_started)
				return;
			if (IsMyUnion())
				_wuGuiBtn.ButtonCallBack = WuGuiBanYunBtnCallback;
			else
				_wuGuiBtn.ButtonCallBack = null;
		}
	}
	/// <summary>
	/// Queue from the server; entry 0 is the one running and _wuGuiCD counts its time down.
	/// </summary>
	List<WuGuiUserInfo> _wuGuiList = new List<WuGuiUserInfo>();
	List<TransTool> _transToolList = new List<TransTool>();
	
	/// <summary>
	/// Raised by ReRect each time a tile is made; its starting value is 0 or 1 at random.
	/// </summary>
	int _bgCnt1;
	float _bgSpeed1 = 2f;
	GameObject _processObj1;
	float _width1;
	List<Goblin> _processBg1 = new List<Goblin>();

	int _bgCnt2;
	float _bgSpeed2 = .8f;
	GameObject _processObj2;
	float _width2;
	List<Goblin> _processBg2 = new List<Goblin>();

	/// <summary>
	/// Seconds the black cover stays during a union change; it outlasts the 0.1 s delay plus 0.5 s
	/// sweep of the light sprites.
	/// </summary>
	const float Timedelta = .7f;
	CountdownTimer _wuGuiCD = new CountdownTimer();
	WuGuiUserInfo _curWuGuiUserInfo;

	int _idx;
	/// <summary>
	/// Lane y offsets handed to new tools in turn through _idx, so vehicles do not stack on one
	/// line.
	/// </summary>
	readonly float[] _yPos = { 0f, 64f, 16f, 32f, 72f, 48f, 8f, 56f, 24f, 40f };

	/// <summary>
	/// Server reply kept while a union change runs, so StopChangUnionEffect can apply it without a
	/// second request.
	/// </summary>
	JsonData _unionInfoMsg;
	/// <summary>
	/// 0 shows the front face of the wugui button, 1 shows the back face with the particle effect.
	/// </summary>
	int _wuGuiState;
	Goblin _arrow;
	int _unionTableState;
	Goblin _unionTable;
	UIScrollList _unionList;
	ImageButton _blackCover;
	bool _changUnionState;
	float _changeTime;
	GameObject _guangs;
	public override void BackCallback()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.Home);
	}

	public override void Start()
	{
		base.Start();
		if (_config == null)
		{
			MyDebug.LogError("YunLiang config is null!");
			return;
		}
		UnionPage.Inst.SetTitle(MLString.UnionTransport);

		// CreateTop must run first: the counter setters and RefreshTitle write into labels it
		// creates.
		CreateTop(gameObject);
		CreateProcess();
		var shuaXinBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(53.5f, 51.5f, -1f), "TiaoZhan/PVP/shuaxin", null);
		// The rotation is reset before each spin so that fast repeated taps always turn by exactly
		// one full circle; the int overload then runs the union change effect even when the union
		// stays the same.
		shuaXinBtn.ButtonCallBack = () => 
		{
			shuaXinBtn.transform.localRotation = new Quaternion();
			iTween.RotateAdd(shuaXinBtn.gameObject, iTween.Hash("z", -360, "easetype", iTween.EaseType.linear, "time", .3f));
			ShuaXinBtnCallback(_unionId);
		};
		CreateFilterUIs(gameObject);

		ComUICtrl.CreateTexButton(
			gameObject,
			new Vector3(32f, -54f, -90f),
			()=>UnionPage.Inst.SwitchPanel(UnionPanel.TransRank, TransRankPanel.PanelType.Reward),
			MLString.Jiang_li,
			"CommonBtnUI/button_H",
			SpriteText.Anchor_Pos.Middle_Center,
			SpriteText.Alignment_Type.Center,
			closing: -1.5f
		);

		// Assigned after CreateTop so _wuGuiBtn exists when the setter wires its callback.
		UnionID = GameDataMng.UserInfo.Union.ID;
		// The first load goes straight to the JsonData overload, so no change effect runs on
		// entry.
		WebRequestHelper.GetUnionTransportInfo(ShuaXinBtnCallback, _unionId, (int)_filterType);

		// Makes the YaYun button show in its default state until the server reply sets the real
		// state.
		MyToolState = 0;
	}

	/// <summary>
	/// Static, so the choice outlives this page; CreateFilterUIs reads it to set the checkboxes
	/// when the page is built again.
	/// </summary>
	static FilterType _filterType = FilterType.Same | FilterType.Enemy | FilterType.Diff;

	/// <summary>
	/// True only when every bit of filter is set: with _filterType 5 (Same and Enemy),
	/// HasFlag(Diff) gives 2 &amp; 5 = 0, which is not 2, so false.
	/// </summary>
	bool HasFlag(FilterType filter)
	{
		return (filter & _filterType) == filter;
	}

	/// <summary>
	/// Sets the bit and shows the tools of that group again; the Diff branch covers tools that are
	/// neither in the viewed union nor enemies.
	/// </summary>
	public void AddFlag(FilterType filter)
	{
		_filterType = filter | _filterType;
		if(FilterType.Same == filter)
		{
			foreach(var tool in _transToolList)
			{
				if(tool.IsMyUnion)
					tool.gameObject.SetActive(true);
			}
		}
		else if(FilterType.Enemy == filter)
		{
			foreach(var tool in _transToolList)
			{
				if(tool.IsEnemy)
					tool.gameObject.SetActive(true);
			}
		}
		else
		{
			foreach(var tool in _transToolList)
			{
				if(!tool.IsMyUnion && !tool.IsEnemy)
					tool.gameObject.SetActive(true);
			}
		}
	}
	public void DelFlag(FilterType filter)
	{
		// By De Morgan this equals _filterType & ~filter: with 7 and Same (1) the result is 6, so
		// only the Same bit is cleared.
		_filterType = (FilterType)~(~(int)_filterType | (int)filter);
		if(FilterType.Same == filter)
		{
			foreach(var tool in _transToolList)
			{
				// The player's own vehicle stays visible even when the Same group is hidden.
				if(tool.IsMyUnion && !tool.IsMine)
					tool.gameObject.SetActive(false);
			}
		}
		else if(FilterType.Enemy == filter)
		{
			foreach(var tool in _transToolList)
			{
				if(tool.IsEnemy)
					tool.gameObject.SetActive(false);
			}
		}
		else
		{
			foreach(var tool in _transToolList)
			{
				if(!tool.IsMyUnion && !tool.IsEnemy)
					tool.gameObject.SetActive(false);
			}
		}
	}

	void CreateFilterUIs(GameObject parent)
	{
		// State 2 means checked, so each checkbox matches the saved flags.
		_sameState = HasFlag(FilterType.Same) ? 2 : 1;
		_enemyState = HasFlag(FilterType.Enemy) ? 2 : 1;
		_diffState = HasFlag(FilterType.Diff) ? 2 : 1;
		
		_filterOpenBtn = ComUICtrl.CreateImageButton(parent, new Vector3(62f, 0f, -99f), MainPath + "jiantou_1", FilterOpenCallback);
		_filterBg = Goblin.CreateSimple(parent.transform, gbd_HuoDong.BlackLace, new Rect(0f, 0f, 250f, 230f), "FilterTable", GBE_Anchor.MiddleCenter);
		// Starts mostly outside the view at x = 73; FilterOpenCallback slides it in to 20.8 and
		// FilterCloseCallback slides it back.
		_filterBg.transform.localPosition = new Vector3(73f, 0f, -100f);
		ComUICtrl.CreatText(_filterBg.gameObject, new Vector3(24f, 18.5f, -1f), "FilterText", MLString.UnionTransport_ShaiXuan, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
		const float yOffset = -1.6f;

		_filterCloseBtn = ComUICtrl.CreateImageButton(_filterBg.gameObject, new Vector3(-1.7f, 0f, -1f), MainPath + "jiantou_2", FilterCloseCallback);


		var bg1 = Goblin.CreateSimple(_filterBg.transform, new Vector3(24.4f, 11f + yOffset, -1f), MainPath + "itemBg_1");
		Goblin.CreateSimple(bg1.transform, new Vector3(-15f, -.3f, -1f), MainPath + "ico_qi2");
		ComUICtrl.CreatText(bg1.gameObject, new Vector3(-9f, 0, -1f), "SameText", MLString.UnionTransport_MyUnion, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		_sameUnionBtn = ComUICtrl.CreateStateButton(bg1.gameObject, new Vector3(15f, 0f, -1f), "CommonBtnUI/select_big", null, btnScaleX: 1f, btnScaleY: 1f);
		_sameUnionBtn.transform.localScale = new Vector3(.6f, .6f, 1f);
		_sameUnionBtn.SetButtonState(_sameState, 0);
		// Flips the checkbox and the flag together, so a tool's visibility changes at once, before
		// any server request.
		_sameUnionBtn.ButtonCallBack = () =>
		{
			if (_sameState == 1)
			{
				_sameState = 2;
				AddFlag(FilterType.Same);
			}
			else
			{
				_sameState = 1;
				DelFlag(FilterType.Same);
			}
			_sameUnionBtn.SetButtonState(_sameState, 0);
		};

		var bg2 = Goblin.CreateSimple(_filterBg.transform, new Vector3(24.4f, 0f + yOffset, -1f), MainPath + "itemBg_0");
		Goblin.CreateSimple(bg2.transform, new Vector3(-15f, -.3f, -1f), MainPath + "ico_qi3");
		ComUICtrl.CreatText(bg2.gameObject, new Vector3(-9f, 0, -1f), "EnemyText", MLString.UnionTransport_Enemy, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		_enemyBtn = ComUICtrl.CreateStateButton(bg2.gameObject, new Vector3(15f, 0f, -1f), "CommonBtnUI/select_big", null, btnScaleX: 1f, btnScaleY: 1f);
		_enemyBtn.SetButtonState(_enemyState, 0);
		_enemyBtn.transform.localScale = new Vector3(.6f, .6f, 1f);
		_enemyBtn.ButtonCallBack = () =>
		{
			if (_enemyState == 1)
			{
				_enemyState = 2;
				AddFlag(FilterType.Enemy);
			}
			else
			{
				_enemyState = 1;
				DelFlag(FilterType.Enemy);
			}
			_enemyBtn.SetButtonState(_enemyState, 0);
		};

		var bg3 = Goblin.CreateSimple(_filterBg.transform, new Vector3(24.4f, -11f + yOffset, -1f), MainPath + "itemBg_1");
		Goblin.CreateSimple(bg3.transform, new Vector3(-15f, -.3f, -1f), MainPath + "ico_qi4");
		ComUICtrl.CreatText(bg3.gameObject, new Vector3(-9f, 0, -1f), "DiffText", MLString.UnionTransport_Diff, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
		_diffUnionBtn = ComUICtrl.CreateStateButton(bg3.gameObject, new Vector3(15f, 0f, -1f), "CommonBtnUI/select_big", null, btnScaleX: 1f, btnScaleY: 1f);
		_diffUnionBtn.SetButtonState(_diffState, 0);
		_diffUnionBtn.transform.localScale = new Vector3(.6f, .6f, 1f);
		_diffUnionBtn.ButtonCallBack = () =>
		{
			if (_diffState == 1)
			{
				_diffState = 2;
				AddFlag(FilterType.Diff);
			}
			else
			{
				_diffState = 1;
				DelFlag(FilterType.Diff);
			}
			_diffUnionBtn.SetButtonState(_diffState, 0);
		};
	}

	void FilterOpenCallback()
	{
		iTween.MoveTo(_filterBg.gameObject, iTween.Hash("x", 20.8f, "time", .1f, "easetype", iTween.EaseType.easeOutSine));
		// Only one of the two arrows can be tapped at a time, so the panel cannot be sent toward
		// the spot it is already moving to.
		_filterOpenBtn.controlIsEnabled = false;
		_filterCloseBtn.controlIsEnabled = true;
	}
	void FilterCloseCallback()
	{
		iTween.MoveTo(_filterBg.gameObject, iTween.Hash("x", 73f, "time", .1f, "easetype", iTween.EaseType.easeInSine));
		_filterOpenBtn.controlIsEnabled = true;
		_filterCloseBtn.controlIsEnabled = false;
	}
	void DestroySelectBtn()
	{
		UnityEngine.Object.Destroy(_filterBg.gameObject);
		_filterOpenBtn.controlIsEnabled = true;
	}

	void CreateTop(GameObject parent)
	{
		var top = Goblin.CreateSimple(parent.transform, new Vector3(0f, 74.5f, -1f), MainPath + "top");

		const float fontX1 = -58f;
		const float fontZ = -1f;

		_lessCountYL = ComUICtrl.CreatText(top.gameObject, 
			new Vector3(fontX1, 9f, fontZ), 
			"JinRiKeYaCiShu", 
			string.Format(MLString.UnionTransport_LessCountYL, 0), 
			Color.white, 
			FontSize.SML, 
			SpriteText.Anchor_Pos.Middle_Left, 
			SpriteText.Alignment_Type.Left);
		// Each counter label gets a half-transparent dark strip behind it.
		CreateBack(_lessCountYL.transform);

		_lessCountQD = ComUICtrl.CreatText(top.gameObject, 
			new Vector3(fontX1, 1.5f, fontZ), 
			"JinRiKeQiangCiShu", 
			string.Format(MLString.UnionTransport_LessCountQD, 0),
			Color.white, 
			FontSize.SML, 
			SpriteText.Anchor_Pos.Middle_Left, 
			SpriteText.Alignment_Type.Left);
		CreateBack(_lessCountQD.transform);

		_lessCountFC = ComUICtrl.CreatText(top.gameObject, 
			new Vector3(fontX1, -6f, fontZ), 
			"JinRiKeFuChou",
			string.Format(MLString.UnionTransport_LessCountFC, 0), 
			Color.white,
			FontSize.SML, 
			SpriteText.Anchor_Pos.Middle_Left, 
			SpriteText.Alignment_Type.Left);
		CreateBack(_lessCountFC.transform);

		
		_cdQD = ComUICtrl.CreatText(top.gameObject, new Vector3(0, -19.5f, fontZ), "CoolDown", 
		                            string.Empty, 
		                            Color.white, 
		                            FontSize.SML, 
		                            SpriteText.Anchor_Pos.Middle_Center, 
		                            SpriteText.Alignment_Type.Left);

		_doubleText = ComUICtrl.CreatText(top.gameObject, new Vector3(0, -139f, -1f), "DoubleText", 
		                            string.Empty, 
		                            Color.white, 
		                            FontSize.SML, 
		                            SpriteText.Anchor_Pos.Middle_Center, 
		                            SpriteText.Alignment_Type.Left);

		const float fontX2 = 44.5f;
		ComUICtrl.CreatText(top.gameObject, 
			new Vector3(fontX2, 11.5f, fontZ), 
			"UnionName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

		var bg2 = ComUICtrl.CreateImageButton(top.gameObject, new Vector3(fontX2, 9f, fontZ), "MainPageInfo/kuang");
		ComUICtrl.CreatText(bg2.gameObject, new Vector3(-17f, 0f, -1f), "UnionRank", MLString.UnionRank, Color.white, FontSize.SML);
		_rankText = ComUICtrl.CreatText(bg2.gameObject, new Vector3(17, 0, -1f), "RankText",
			MLString.NOTHING, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);


		var bg1 = Goblin.CreateSimple(top.transform, new Vector3(fontX2, -6f, fontZ), "MainPageInfo/kuang");
		ComUICtrl.CreatText(bg1.gameObject, new Vector3(-17f, 0f, -1f), "UnionRank", MLString.UnionTransport_GeRenZiZhong, Color.white, FontSize.SML);
		_myZiZhong = ComUICtrl.CreatText(bg1.gameObject, new Vector3(17, 0, -1f), "RankText",
			"0", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);





		var bg3 = ComUICtrl.CreateImageButton(top.gameObject, new Vector3(fontX2, 1.5f, fontZ), "MainPageInfo/kuang");
		ComUICtrl.CreatText(bg3.gameObject, new Vector3(-17f, 0f, -1f), "UnionRank", MLString.UnionTransport_JunTuanZiZhong, Color.white, FontSize.SML);
		_junTuanZiZhong = ComUICtrl.CreatText(bg3.gameObject, new Vector3(17, 0, -1f), "RankText",
			string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

		// Built with no callback; the UnionID setter adds one only for the player's own union.
		_wuGuiBtn = ComUICtrl.CreateTexButton(top.gameObject, new Vector3(.2f, 1.1f, -30f), null, 
		                                      string.Empty, MainPath + "wuguiback", 
		                                      SpriteText.Anchor_Pos.Middle_Center,
		                                      SpriteText.Alignment_Type.Center, 
		                                      FontSize.None, 30, false, 1, -1.5f);
		_wuGuiCattleHead = Goblin.CreateSimple(_wuGuiBtn.transform, new Vector3(-.27f, -.54f, .1f), MainPath + "wuguibanyun");
		_wuGuiTime = ComUICtrl.CreatText(_wuGuiBtn.gameObject, new Vector3(0f, -.7f, -.1f), "WuGuiTime", string.Empty, 
		                                 Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		_wuGuiText = ComUICtrl.CreatText(_wuGuiBtn.gameObject, new Vector3(0f, -.7f, -.1f), "WuGuiText", string.Empty,
		                                 Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 25);
		_wuGuiText.multiline = false;


		// Starts turned 180 degrees on Y, the same pose WuGuiTurnOn ends in, so the front face is
		// showing.
		_wuGuiBtn.transform.Rotate(0f, 180f, 0f);

		_wuGuiEffect = UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_kuang_round2")) as GameObject;
		if (_wuGuiEffect != null)
		{
			_wuGuiEffect.transform.parent = top.transform;
			_wuGuiEffect.transform.localPosition = new Vector3(0.0148921f, 0.9429932f, -30f);
			_wuGuiEffect.SetActive(false);
		}
	}


	void CreateBack(Transform parent)
	{
		var back = Goblin.CreateSimple(parent, gbd_comm.TextBackCenter, new Rect(0, 0, 194, 28), "TextBack", GBE_Anchor.MiddleCenter);
		back.transform.localPosition = new Vector3(-4.5f, 0, .1f);
		back.SetCellColor(new Color(0, 0, 0, 0.5f));
	}

	float Width1
	{
		get
		{
			// Worked out once, after the first tile exists, and cached when it is at least 1;
			// subtracting one source pixel makes adjacent tiles overlap slightly. A 257-pixel tile
			// with ScreenPos2LocalPos 2 gives 128 local units.
			if (_width1 < 1 && _processBg1.Count != 0)
			{
				var rect = _processBg1[0].GetCellSrcRect(0);
				_width1 = (rect.width - 1) / UIManager.ScreenPos2LocalPos;
			}
			return _width1;
		}
	}
	float Width2
	{
		get
		{
			if (_width2 < 1 && _processBg2.Count != 0)
			{
				var rect = _processBg2[0].GetCellSrcRect(0);
				_width2 = (rect.width - 1) / UIManager.ScreenPos2LocalPos;
			}
			return _width2;
		}
	}
	void CreateProcess()
	{
		// The int form of Random.Range leaves out its max, so this draws 1 or 2, and each start
		// value has an even chance.
		_bgCnt1 = (UnityEngine.Random.Range(1, 3) == 1) ? 1 : 0;
		_bgCnt2 = (UnityEngine.Random.Range(1, 3) == 1) ? 1 : 0;
		// A random horizontal start, so the layer does not always open on the same part of the
		// tile.
		_processObj1 = ComUICtrl.CreateObj(gameObject, new Vector3(UnityEngine.Random.Range(0f, -120f), -13.8f, 0f), "ProgressObj1", false);
		_processObj1.transform.localScale = new Vector3(1f, 1.1f, 1f);
		SetProcessBg1();

		_processObj2 = ComUICtrl.CreateObj(gameObject, new Vector3(UnityEngine.Random.Range(0f, -120f), 51.57f, 1f), "ProgressObj2", false);
		_processObj2.transform.localScale = new Vector3(1f, 1f, 1f);
		SetProcessBg2();
	}

	/// <summary>
	/// Counts each tile through the ref argument and returns the same Goblin, so creation and
	/// counting fit in one expression.
	/// </summary>
	Goblin ReRect(Goblin gb, ref int cnt)
	{
		cnt++;
		return gb;
	}

	void SetProcessBg1()
	{
		var name = MainPath + "bg_1";
		// The first call lays two tiles side by side; Width1 is read after the first Add, so the
		// list is not empty when it is computed.
		if (_processBg1.Count == 0)
		{
			float x = 0;
			for (int i = 0; i < 2; i++)
			{
				var bg1 = ReRect(Goblin.CreateSimple(_processObj1.transform, new Vector3(x, 0f), name), ref _bgCnt1);
				AddDrift(bg1);
				_processBg1.Add(bg1);
				x += Width1;
			}
		}
		else
		{
			// Later calls put one tile just right of the last one and destroy the leftmost, so the
			// layer always holds exactly two tiles.
			var lastObj = _processBg1[_processBg1.Count - 1];
			float x = lastObj.transform.localPosition.x + Width1;
			var bg1 = Goblin.CreateSimple(_processObj1.transform, new Vector3(x, 0f), name);
			// A fade-in of zero makes the new tile appear at once, with no gap flashing into view.
			bg1.SetFadeInTime(0f);
			AddDrift(bg1);
			
			_processBg1.Add(ReRect(bg1, ref _bgCnt1));
			UnityEngine.Object.Destroy(_processBg1[0].gameObject);
			_processBg1.Remove(_processBg1[0]);
		}
	}

	void AddDrift(Goblin gb)
	{
		var rect = gb.GetCellSrcRect(0);
		rect.width /= UIManager.ScreenPos2LocalPos;
		rect.height /= UIManager.ScreenPos2LocalPos;
		// Puts one or two floating sprites on the tile at random spots within half its width and a
		// quarter of its height; the sprite index 0 to 2 also comes from the exclusive int range.
		int n = UnityEngine.Random.Range(1, 3);
		for (int i = 0; i < n; i++)
		{
			var gb2 = Goblin.CreateSimple(gb.transform, 
				new Vector3(UnityEngine.Random.Range(-rect.width, rect.width)/2, 
				            UnityEngine.Random.Range(-rect.height, rect.height)/4, 
				            -.1f), 
				MainPath + "piaofu_" + UnityEngine.Random.Range(0, 3));
			var ani = ComUICtrl.CreateTexturesAnimation(gb2.gameObject, new Vector3(2.5f, -1.9f, -.1f), MainPath + "shuipo", 10, 3, true);
			ani.transform.localScale = new Vector3(.35f, 1f, 1f);
			gb2.gameObject.AddComponent<MoveUpDown>().SetData(.2f, .8f, UnityEngine.Random.Range(0f, .5f));
		}
	}

	void SetProcessBg2()
	{
		var name = MainPath + "bg_2";
		if (_processBg2.Count == 0)
		{
			float x = 0;
			for (int i = 0; i < 2; i++)
			{
				_processBg2.Add(ReRect(Goblin.CreateSimple(_processObj2.transform, new Vector3(x, 0f), name), ref _bgCnt2));
				x += Width2;
			}
		}
		else
		{
			var lastObj = _processBg2[_processBg2.Count - 1];
			float x = lastObj.transform.localPosition.x + Width2;
			var bg2 = Goblin.CreateSimple(_processObj2.transform, new Vector3(x, 0f), name);
			bg2.SetFadeInTime(0f);
			_processBg2.Add(ReRect(bg2, ref _bgCnt2));
			UnityEngine.Object.Destroy(_processBg2[0].gameObject);
			_processBg2.Remove(_processBg2[0]);
		}
	}
	void UpdateProcess()
	{
		// Scrolls only during a union change or while there are vehicles, so an empty union shows
		// a still background.
		if (_changUnionState || _transToolList.Count != 0)
		{
			UpdateProcess1();
			UpdateProcess2();
		}
	}

	void UpdateProcess1()
	{
		var p = _processObj1.transform.localPosition;
		p.x -= _bgSpeed1 * Time.deltaTime;
		var lastObj = _processBg1[0];
		// Recycles once the first tile has fully left on the left: with Width1 128 and the first
		// tile at x 0, this fires when the container reaches x = -128, and the new tile goes in at
		// 256.
		if (-p.x >= lastObj.transform.localPosition.x + Width1)
		{
			SetProcessBg1();
		}
		_processObj1.transform.localPosition = p;
	}
	void UpdateProcess2()
	{
		var p = _processObj2.transform.localPosition;
		p.x -= _bgSpeed2 * Time.deltaTime;
		var lastObj = _processBg2[0];
		if (-p.x >= lastObj.transform.localPosition.x + Width2)
		{
			SetProcessBg2();
		}
		_processObj2.transform.localPosition = p;
	}
	void UpdateYaYun()
	{
		if (_myCountdownTime != null && _myCountdownTime.gameObject.activeSelf)
		{
			_myCountdownTime.Text = ChangeTimeForm.SetTimeInfo((int)_jiaSuTimer.Seconds);
		}
		// When the running transport's timer reaches zero the state becomes 2, which turns the
		// button into the reward claim.
		if (_myToolState == 1 && _jiaSuTimer.Seconds <= 0)
		{
			MyToolState = 2;
		}
	}

	protected override void Update()
	{
		// Each part updates its own state; the cooldown label below is empty whenever the cooldown
		// has run out.
		UpdateYaYun();
		UpdateWuGui();
		UpdateProcess();
		UpdateChangEffect();
		UpdateDoubleText();

		if (_qdTimer.Seconds > 0f)
		{
			_cdQD.Text = string.Format(MLString.UnionTransport_BattleCDFormat, ChangeTimeForm.SetTimeInfo((int)_qdTimer.Seconds));
		}
		else
		{
			_cdQD.Text = string.Empty;
		}
	}

	void UpdateWuGui()
	{
		if (_wuGuiBtn == null)
			return;
		// When the running entry's time is over, it is dropped and the next entry's time starts;
		// one left in the list also stays current until replaced.
		if (_wuGuiCD.Seconds <= 0f && _wuGuiList.Count != 0)
		{
			_wuGuiList.Remove(_wuGuiList[0]);
			if (_wuGuiList.Count != 0)
			{
				_curWuGuiUserInfo = _wuGuiList[0];
				_wuGuiCD.Seconds = _curWuGuiUserInfo.Time;
			}
		}
		// The button is flipped only when the shown face does not match: front when idle, back
		// while a run is active.
		if (_wuGuiCD.Seconds <= 0f || _curWuGuiUserInfo == null)
		{
			_wuGuiText.Text = string.Empty;
			_wuGuiTime.Text = string.Empty;
			if (_wuGuiState == 1)
			{
				WuGuiTurnOn();
			}
		}
		else
		{
			_wuGuiText.Text = _curWuGuiUserInfo.Name;
			_wuGuiTime.Text = string.Format(MLString.UnionTransport_WuGuiKaiQiZhe, ComUICtrl.ColorTransform(115, 225, 244) + ChangeTimeForm.SetTimeInfo((int)_wuGuiCD.Seconds) + "[#ffffff]");
			if (_wuGuiState == 0)
			{
				WuGuiTurnBack();
			}
		}
	}

	TransTool CreateOneTool(TransUserInfo transUserInfo)
	{
		YunLiangCar config;
		if (_config.Car.TryGetValue(transUserInfo.Car, out config))
		{
			var tool = ComUICtrl.CreateComponent<TransTool>(transform, Vector3.zero);
			// Lanes go round by modulo: with _idx 12 the tool gets _yPos[2], which is 16.
			tool.Init(config, transUserInfo, _yPos[_idx++ % _yPos.Length]);
			return tool;
		}
		else
		{
			MyDebug.LogError("Cannot find car by such type : " + transUserInfo.Car);
			// Callers must cope with null. The refresh loop skips a null result.
			return null;
		}
	}

	void CreateYaYunBtn()
	{
		// Built once and reused later; showing it hides the JiaSu button, as both sit in the same
		// spot.
		if (_yaYunBtn == null)
		{
			_yaYunBtn = ComUICtrl.CreateTexButton(
				gameObject,
				new Vector3(-32f, -54f, -90f),
				() => YaYunBtnCallback(),
				MLString.UnionTransport_YaYun,
				"CommonBtnUI/button_H",
				SpriteText.Anchor_Pos.Middle_Center,
				SpriteText.Alignment_Type.Center,
				closing: -1.5f
			);
			_particleEffect = UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
			if (_particleEffect != null)
			{
				_particleEffect.transform.parent = _yaYunBtn.transform;
				_particleEffect.transform.localPosition = new Vector3(0, 0, -1f);
			}
		}
		_yaYunBtn.gameObject.SetActive(true);
		if (_jiaSuBtn != null)
		{
			_jiaSuBtn.gameObject.SetActive(false);
		}
	}
	void YaYunBtnCallback()
	{
		// State 2 claims the reward; the chest popup resets the state to 0 when closed, and the
		// header totals refresh whether parsing the reward worked or failed.
		if (_myToolState == 2)
		{
			WebRequestHelper.FinishTransport(msg =>
			{
				try
				{
					bagReward reward = GameDataMng.JsonToObject<bagReward>(msg["reward"]);
					ComUICtrl.CreateComponent<BaoXiang>(transform, new Vector3(0f, 0f, -200f)).SetData(reward, () =>
					{
						MyToolState = 0;
					});
				}
				catch (Exception)
				{
					ComUICtrl.CreatePopTip(MLString.UnionTransport_LingQuShiBai);
				}
				RefreshTitle();
			});
		}
		else if (_ylLessCount <= 0)
		{
			ComUICtrl.CreatePopTip(MLString.UnionTransport_ExhaustYL);
		}
		else
		{
			// The StartTransport reply is stored and a change to the player's own union starts, so
			// the new data shows when the cover lifts; the picker closes without waiting for the
			// reply.
			var transSelectToolPanel = MyPanelBase.CreatePanel<TransSelectToolPanel>(transform, new Vector3(0f, 0f, -200f));
			transSelectToolPanel.YaYunAction = (car) => 
			{
				WebRequestHelper.StartTransport(
					msg =>
					{
						_unionInfoMsg = msg;
						ChangeUnionEffect(GameDataMng.UserInfo.Union.ID);
					}, 
					car.Type, (int)_filterType);
				UnityEngine.Object.Destroy(transSelectToolPanel.gameObject);
			};
		}
	}

	void CreateJiaSuBtn()
	{
		// Built once with a countdown label beside it; showing it hides the YaYun button.
		if (_jiaSuBtn == null)
		{
			_jiaSuBtn = ComUICtrl.CreateTexButton(
				gameObject,
				new Vector3(-21f, -54f, -90f),
				() => JiaSuBtnCallback(),
				string.Empty,
				MainPath + "quick",
				SpriteText.Anchor_Pos.Middle_Center,
				SpriteText.Alignment_Type.Center,
				closing: -1.5f
			);
			var countBg = Goblin.CreateSimple(_jiaSuBtn.transform, new Vector3(-16.6f, 0, .1f), MainPath + "timebg");
			_myCountdownTime = ComUICtrl.CreatText(countBg.gameObject, new Vector3(-1.5f, .5f, -1f), "MyCountDownTime", string.Empty,
			                                       Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
		}
		_jiaSuBtn.gameObject.SetActive(true);
		if (_yaYunBtn != null)
		{
			_yaYunBtn.gameObject.SetActive(false);
		}
	}
	void JiaSuBtnCallback()
	{
		// With too little currency the dialog's button leads to recharge; otherwise the player
		// confirms the cost first.
		if (GameDataMng.UserInfo.YuanBao < _config.YuanBaoComplete)
		{
			ComUICtrl.CreateDialog(gameObject,
				string.Format(MLString.UnionTrans_JiaSu_LackYuanBao, _config.YuanBaoComplete),
				MLString.QUE_DING,
				MainMenuMeths.Inst.SetChongZhi,
				null);
		}
		else
		{
			ComUICtrl.CreateDialog(gameObject,
			                       string.Format(MLString.UnionTransport_SpeedConfirm, _config.YuanBaoComplete),
			                       MLString.QUE_DING,
			                       () => WebRequestHelper.QuickFinishTransport(
				msg =>
				{
					// A zero timer makes UpdateYaYun switch to state 2 on the next frame.
					_jiaSuTimer.Seconds = 0;
					if (_myTool != null)
						_myTool.OnComplete();
				}),
			                       MLString.QU_XIAO,
			                       null);
		}
	}

	void WuGuiBanYunBtnCallback()
	{
		// Refused at once without enough currency; the server is only called after the queue check
		// and a confirmation.
		if (GameDataMng.UserInfo.YuanBao < _config.WuGuiBanYun)
		{
			ComUICtrl.CreateDialog(
				gameObject,
				string.Format(MLString.UnionTransport_WuGui_LackGold, _config.WuGuiBanYun),
				MLString.CHONG_ZHI,
				() => MainMenuMeths.CreateRechargePanel(false),
				MLString.QU_XIAO,
				null);
			return;
		}
		foreach (var wugui in _wuGuiList)
		{
			// The player may hold only one queue place; entry 0 gets the running message, later
			// ones the queued message.
			if (wugui.UserID == GameDataMng.UserInfo.ID)
			{
				ComUICtrl.CreatePopTip(
					wugui == _wuGuiList[0] ? 
					MLString.UnionTransport_WuGui_InExecute : 
					MLString.UnionTransport_WuGui_InArray);
				return;
			}
		}
		string warning = 
			_wuGuiList.Count == 0 ? 
			string.Format(MLString.UnionTransport_WuGui_ConfirmImmediate, _config.WuGuiBanYun) :
			string.Format(MLString.UnionTransport_WuGui_ConfirmInArray,  _config.WuGuiBanYun, _wuGuiList.Count, _curWuGuiUserInfo.Name);
		ComUICtrl.CreateDialog(
			gameObject,
			warning,
			MLString.QUE_DING,
			()=>WebRequestHelper.WuGuiBanYun(
				msg =>
				{
					_curWuGuiUserInfo = null;
					// The reply replaces the whole queue and restarts the timer from its head, the
					// same way ShuaXinBtnCallback(JsonData) does.
					var wuGuiInfo = GameDataMng.JsonToObject<Dictionary<int, WuGuiUserInfo>>(msg["Wgyl"]);
					_wuGuiList = new List<WuGuiUserInfo>(wuGuiInfo.Values);
					if (_wuGuiList.Count != 0)
					{
						_curWuGuiUserInfo = _wuGuiList[0];
						_wuGuiCD.Seconds = _curWuGuiUserInfo.Time;
					}
					var list = _transToolList;
					for (int i = 0; i < list.Count; i++)
					{
						var tool = list[i];
						if (tool.IsMyUnion)
						{
							tool.SetWuGuiEffectActive();
						}
					}
					RefreshTitle();
				}),
			MLString.QU_XIAO,
			null);
		return;
	}

	/// <summary>
	/// Flips the wugui button to the other face and stores the new state.
	/// </summary>
	void WuGuiEffect()
	{
		if (_wuGuiState == 0)
		{
			_wuGuiState = 1;
			WuGuiTurnBack();
		}
		else
		{
			_wuGuiState = 0;
			WuGuiTurnOn();
		}
	}

	void WuGuiTurnOn()
	{
		// Input is blocked for the flip's length so taps cannot overlap it.
		MainMenuMeths.Inst.CreateTempDisableInputBtn(.5f);
		_wuGuiState = 0;
		_wuGuiCattleHead.gameObject.SetActive(true);
		_wuGuiCattleHead.SetFadeInTime(.5f);
		_wuGuiEffect.SetActive(false);
		// Pose is reset to the face being left, so the flip always animates the full 180 degrees.
		DestroyWuGuiItweens(new Vector3(0f, 0f, 0f));
		
		iTween.RotateTo(_wuGuiBtn.gameObject, new Vector3(0f, 180f, 0f), .5f);
		iTween.PunchScale(_wuGuiBtn.gameObject, new Vector3(1.15f, 1.15f, 1f), .5f);
	}
	void WuGuiTurnBack()
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn(.5f);
		_wuGuiState = 1;
		_wuGuiCattleHead.gameObject.SetActive(false);
		_wuGuiEffect.SetActive(true);
		DestroyWuGuiItweens(new Vector3(0f, 180f, 0f));
		
		iTween.RotateTo(_wuGuiBtn.gameObject, new Vector3(0f, 0f, 0f), .5f);
		iTween.PunchScale(_wuGuiBtn.gameObject, new Vector3(1.15f, 1.15f, 1f), .5f);
	}
	void DestroyWuGuiItweens(Vector3 startRotate)
	{
		// Removes any running flip or punch tween so the new one starts from a known pose; scale
		// is reset because PunchScale may have left it changed.
		var tweens = _wuGuiBtn.gameObject.GetComponents<iTween>();
		for (int i = 0; i < tweens.Length; i++)
		{
			UnityEngine.Object.Destroy(tweens[i]);
		}
		
		_wuGuiBtn.transform.localRotation = new Quaternion();
		_wuGuiBtn.transform.Rotate(startRotate);
		
		_wuGuiBtn.transform.localScale = Vector3.one;
	}

	void QieHuanBtnCallback()
	{
		// Acts as a toggle: hides an open table, otherwise fetches the union list and shows it.
		if (_unionTable != null && _unionTable.gameObject.activeSelf)
		{
			_unionTable.gameObject.SetActive(false);
		}
		else
		{
			WebRequestHelper.GetUnions(msg =>
			{
				var unions = GameDataMng.JsonToObject<Dictionary<int, SelectUnionInfo>>(msg);
				ShowUnionSelectTable(new List<SelectUnionInfo>(unions.Values));
			});
		}
	}

	void ShowUnionSelectTable(List<SelectUnionInfo> unions)
	{
		if (_unionTable == null)
		{
			// Built on first use; the select action destroys it, so the next open builds it again.
			_unionTable = Goblin.CreateSimple(transform, gbd_HuoDong.BlackLace, new Rect(0f, 0f, 236, 317), "UnionTable");
			_unionTable.transform.localPosition = new Vector3(32f, -14f, -10f);
			_unionList = CreateScrollList(_unionTable.gameObject,
				new Vector3(0f, -1f, -1),
				"UnionList",
				new Vector2(42, 48.5f),
				false,
				UIScrollList.ORIENTATION.VERTICAL,
				.3f);
			_unionList.spacingAtEnds = false;
			_arrow = Goblin.CreateSimple(_unionTable.transform, new Vector3(0f, -28f, -1f), "CommonBtnUI/jiantou_small");
			_arrow.transform.localScale = new Vector3(.75f, .75f, 1f);
			_arrow.transform.Rotate(0f, 0f, 270f);
		}
		_unionTable.gameObject.SetActive(true);
		int count = unions.Count;
		int i = 0;
		const int ItemCount = 7;
		// Always fills seven rows; rows past the number of unions get null, and items past seven
		// are removed below.
		for (; i < ItemCount; i++)
		{
			if (_unionList.Count <= i)
			{
				var sui = ComUICtrl.CreateComponent<SelectUnionItem>();
				_unionList.AddItem(sui);
			}
			var item = _unionList.GetItem(i) as SelectUnionItem;
			if (item != null)
			{
				item.SelectAction = (unionID) =>
				{
					if(_unionTable != null)
						UnityEngine.Object.Destroy(_unionTable.gameObject);
					// Picking the union already shown just reloads it and shows a tip; picking
					// another union starts the change effect.
					if (_unionId == unionID)
					{
						ShuaXinBtnCallback(unionID);
						ComUICtrl.CreatePopTip(MLString.UnionTransport_Refreshed);
					}
					else
					{
						ChangeUnionEffect(unionID);
					}
				};
				item.Init(i < count ? unions[i] : null);
			}
		}

		while (i < _unionList.Count)
		{
			_unionList.RemoveItem(i, true, true);
		}

		if (_unionList.Count > ItemCount)
		{
			_arrow.SetCommon();
		}
		else
		{
			_arrow.SetGray();
		}
	}

	void PaiMingBtnCallback()
	{
		UnionPage.Inst.SwitchPanel(UnionPanel.TransRank);
	}

	void ShuaXinBtnCallback(int unionId)
	{
		// Set first so the wugui button is wired for the union being loaded; the reply is kept and
		// the change effect starts, so the data is applied when the cover ends.
		UnionID = unionId;
		WebRequestHelper.GetUnionTransportInfo(msg=> 
		{
			_unionInfoMsg = msg;
			ChangeUnionEffect(unionId);
		},
		unionId, (int)_filterType);
	}
	void ShuaXinBtnCallback(JsonData msg)
	{
		// Rebuilds everything from one reply: wugui queue, cooldown, daily counters, header totals
		// and the vehicle list.
		var info = GameDataMng.JsonToObject<TransUnionInfo>(msg);

		_curWuGuiUserInfo = null;
		_wuGuiList = new List<WuGuiUserInfo>(info.Wgyl.Values);
		if (_wuGuiList.Count != 0)
		{
			_curWuGuiUserInfo = _wuGuiList[0];
			_wuGuiCD.Seconds = _curWuGuiUserInfo.Time;
		}
		_qdTimer.Seconds = (float)info.CoolingQD;
		
		YlLessCount = info.LessCountYL;
		QDLessCount = info.LessCountQD;
		FcLessCount = info.LessCountFC;
		
		RefreshTitle();

		var tools = new List<TransTool>();
		_myTool = null;
		// A random start lane each refresh, so the same users do not always get the same rows.
		_idx = UnityEngine.Random.Range(0, _yPos.Length);
		foreach (var item in info.CarInfo)
		{
			// A tool already on screen for that user is reused and keeps its place; only missing
			// users get a new tool.
			var tool = _transToolList.Find(transTool=> transTool.IsEquals(item.Value.UserID));
			if (tool == null)
			{
				var transUserInfo = item.Value;
				tool = CreateOneTool(transUserInfo);
				if (tool == null)
					continue;
			}
			if (tool.IsMine)
			{
				_myTool = tool;
			}
			tools.Add(tool);
		}

		// Tools not in the reply are destroyed before the list is swapped, so each remaining
		// object is held by the new list only.
		for (int i = 0; i < _transToolList.Count; i++)
		{
			var item = _transToolList[i];
			if (item != null && !tools.Contains(item))
			{
				UnityEngine.Object.Destroy(item.gameObject);
			}
		}
		
		_transToolList = tools;
		MyDebug.LogError("Count: " + _transToolList.Count);

		// With no own vehicle the state stays as it was; a running one shows the JiaSu button, a
		// finished one goes to state 2 and finishes its tool.
		if (_myTool != null)
		{
			_jiaSuTimer.Seconds = _myTool.CountdownTime;
			if (_myTool.CountdownTime > 0)
			{
				MyToolState = 1;
			}
			else
			{
				if (_myTool.CountdownTime <= 0)
					MyToolState = 2;
				_myTool.OnComplete();
			}
		}
	}

	public void RefreshTitle()
	{
		// A rank of 0 is shown as the empty placeholder text.
		_rankText.Text = GameDataMng.UserInfo.Union.ZiZhongRank == 0 ? MLString.NOTHING : GameDataMng.UserInfo.Union.ZiZhongRank.ToString();
		_myZiZhong.Text = GameDataMng.UserInfo.Union.UnionMember.BuyZiZhong.ToString();
		_junTuanZiZhong.Text = GameDataMng.UserInfo.Union.UnionZiZhong.ToString();
	}

	void ChangeUnionEffect(int newUnion)
	{
		_unionId = newUnion;
		var list = _transToolList;
		// All vehicles go at once, so the next refresh creates every one again.
		for (int i = 0; i < list.Count; i++)
		{
			var tool = list[i];
			if (tool != null)
			{
				UnityEngine.Object.Destroy(tool.gameObject);
			}
		}

		_changUnionState = true;
		_changeTime = Timedelta;
		// A change started while another runs replaces the old cover and lights, so only one set
		// is on screen.
		if (_blackCover != null)
			UnityEngine.Object.Destroy(_blackCover.gameObject);
		if (_guangs != null)
			UnityEngine.Object.Destroy(_guangs);
		_blackCover = ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0f, 0f, -150f), .3f);
		_guangs = ComUICtrl.CreateObj(gameObject, new Vector3(135, 0, -151f), "guangs", false);

		var guang1 = Goblin.CreateSimple(_guangs.transform, new Vector3(-29.32535f, 19f), "BattlePage/guang");
		var guang2 = Goblin.CreateSimple(_guangs.transform, new Vector3(-37.70403f, -23f), "BattlePage/guang");
		guang2.transform.localScale = new Vector3(1, .5f, 1f);
		var guang3 = Goblin.CreateSimple(_guangs.transform, new Vector3(47.56128f, -8), "BattlePage/guang");
		guang3.transform.localScale = new Vector3(1, .5f, 1f);
		var guang4 = Goblin.CreateSimple(_guangs.transform, new Vector3(29.57178f, 7.5f), "BattlePage/guang");
		guang4.transform.localScale = new Vector3(.5f, .5f, 1f);
		var guang5 = Goblin.CreateSimple(_guangs.transform, new Vector3(0f, 3f), "BattlePage/guang");
		guang5.transform.localScale = new Vector3(1, .5f, 1f);
		var guang6 = Goblin.CreateSimple(_guangs.transform, new Vector3(-17.00378f, -3.5f), "BattlePage/guang");
		guang6.transform.localScale = new Vector3(.5f, .5f, 1f);
		var guang7 = Goblin.CreateSimple(_guangs.transform, new Vector3(70f, 15f), "BattlePage/guang");
		guang7.transform.localScale = new Vector3(1, .5f, 1f);
		var guang8 = Goblin.CreateSimple(_guangs.transform, new Vector3(64f, -34f), "BattlePage/guang");
		guang8.transform.localScale = new Vector3(.5f, .5f, 1f);

		// The light sprites sweep from x 135 to -170 after a 0.1 s delay, ending before
		// _changeTime runs out.
		iTween.MoveTo(_guangs.gameObject, iTween.Hash("x", -170f, "time", .5f, "easetype", iTween.EaseType.linear, "delay", .1f));

		_bgSpeed1 = Speed1;
		_bgSpeed2 = Speed2;
	}

	void UpdateDoubleText()
	{
		// Seconds since local midnight: CurrentTime 1000 with TimeOffset 8 gives (1000 + 28800) %
		// 86400 = 29800, which is 08:16:40.
		int endTimeToday = (GameDataMng.UserInfo.CurrentTime + GameDataMng.GameInfo.TimeOffset * 3600) % 86400;
		// The window includes its start and excludes its end; the text shows the bonus percent and
		// the seconds left until HuodongEndTime.
		if (endTimeToday < _config.HuodongEndTime && endTimeToday >= _config.HuodongStartTime)
		{
			_doubleText.Text = string.Format(MLString.UnionTransport_DoubleFormat, _config.HuodongAddPecent, ChangeTimeForm.SetTimeInfo(_config.HuodongEndTime - endTimeToday));
			var list = _transToolList;
			for (int i = 0; i < list.Count; i++)
			{
				list[i].SetWuGuiEffectActive();
			}
		}
	}

	void UpdateChangEffect()
	{
		// Counts only while a change runs; at zero it restores speeds, loads data and removes the
		// cover and lights.
		if (_changeTime > 0)
		{
			_changeTime -= Time.deltaTime;
			if (_changeTime <= 0)
			{
				StopChangUnionEffect();
				UnityEngine.Object.Destroy(_guangs.gameObject);
				UnityEngine.Object.DestroyImmediate(_blackCover.gameObject);
			}
		}
	}

	void StopChangUnionEffect()
	{
		_changUnionState = false;
		_bgSpeed1 = 2f;
		_bgSpeed2 = 1.2f;
		// A stored reply is used and cleared; otherwise the shown union is fetched again, which
		// starts another change effect.
		if (_unionInfoMsg != null)
		{
			ShuaXinBtnCallback(_unionInfoMsg);
			_unionInfoMsg = null;
		}
		else
		{
			ShuaXinBtnCallback(_unionId);
		}
	}

	int _myToolState;
	/// <summary>
	/// 0 is no transport, 1 is a transport on its way (JiaSu button with countdown), 2 is a
	/// finished transport waiting for its reward.
	/// </summary>
	public int MyToolState
	{
		set
		{
			_myToolState = value;
			if (_myToolState == 1)
			{
				CreateJiaSuBtn();
				if (_particleEffect != null)
				{
					_particleEffect.SetActive(false);
				}
			}
			else
			{
				CreateYaYunBtn();
				if (_myToolState == 2)
				{
					// CreateYaYunBtn has just run, so _yaYunBtn is set here; its text tells a
					// reward claim apart from starting a transport.
					_particleEffect.SetActive(true);
					_yaYunBtn.Text = MLString.UnionTransport_LingJinag;
				}
				else
				{
					_particleEffect.SetActive(false);
					_yaYunBtn.Text = MLString.UnionTransport_YaYun;
				}
			}
		}
	}

	public void RemoveTool(TransTool tool)
	{
		// Only drops the list entry; the tool's object is not destroyed here.
		if (_transToolList.Contains(tool))
		{
			_transToolList.Remove(tool);
		}
	}
	public bool IsMyUnion()
	{
		// Compares the union on screen, not the one stored in the player's data, with the player's
		// own.
		return _unionId == GameDataMng.UserInfo.Union.ID;
	}
	public bool CanZhanDou()
	{
		// Fights are allowed once the cooldown from the server or from AfterZhanDou has run out.
		return _qdTimer.Seconds <= 0f;
	}
	public void AfterZhanDou()
	{
		// Restarts the cooldown from config locally; the next server reply replaces it with
		// CoolingQD.
		_qdTimer.Seconds = GameDataMng.GameInfo.YunLiang.CoolingTime;
	}
}
