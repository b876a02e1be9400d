/*
 * Runs the floor-by-floor screen of the boss tower: a title bar, energy and merit bars, a walking
 * figure on a scrolling track, an award popup, and one event scene built from the user's current
 * boss map. SelectEvent reads UserBossMap.Event and builds that scene under _eventObj; each button
 * checks the season end and, for some events, energy, then sends a BossMap web request. Most reply
 * handlers destroy _eventObj and call NextStage, which refreshes the bars, plays the walk
 * animation and then calls SelectEvent again for the new event. Several handlers are invoked by
 * name through iTween's onComplete messages, so their names must stay as they are.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

internal class ZhanYiPage : PageBase
{
	/// <summary>
	/// Number values match the cases in SelectEvent, which switches on the raw int; 6 has no member
	/// and would be logged as a wrong event type.
	/// </summary>
	private enum EventTypes
	{
		NoEvent = 0,
		ZaBin = 1,
		Boss = 2,
		NextFloor = 3,
		PVPComm = 4,
		PVPSt = 5,
		GoblinFlag = 7
	}

	/// <summary>
	/// Static, so the popup state survives between instances of this page; starts at 0, which makes
	/// the first CreateAwardUI open the award popup.
	/// </summary>
	private static int _awardState;
	/// <summary>
	/// Left and right limits of the figure's x position, used by CalculatePos for 0 and 100 percent
	/// completion.
	/// </summary>
	private float _xMix = -50f;
	private float _xMax = 50f;
	private GameObject _proObj;
	private TextureAnimation _man;
	private SpriteText _titleObj;
	private SpriteText _curTiLi;
	private SpriteText _curZhanGong;
	private SpriteText _mIntergralPercent;
	private GameObject _eventObj;
	private GameObject _towardObj;
	private Goblin _picToward;
	private Goblin _bossPic;
	private Func<TiaoZhanPanel, MyPanelBase> _selectAction;
	public bool BaoXaing;
	private Action _nextStage;
	private Goblin _tiLiBar;
	private Goblin _zhanGongBar;
	private SpriteText _jingYingTip;
	private CountdownTimer _jingYingTime;
	private GameObject _trackObj;
	private GameObject _otherObj;
	private SpriteText _needInt;
	private SpriteText _txtRank;
	private Goblin _awardBG;
	/// <summary>
	/// Track pieces ordered from left to right; ResetTracks removes from the front and CreateTracks
	/// appends at the back.
	/// </summary>
	private List<Goblin> _proGb = new List<Goblin>();
	/// <summary>
	/// First reward threshold above the current merit that is listed in BossIntergralRewardShow;
	/// null when none remains, which makes the popup show the season-complete text.
	/// </summary>
	private BossSeasionReward _minUpper;
	/// <summary>
	/// First reward threshold above the current merit, listed or not; it is the target of the merit
	/// bar and of the threshold-reached panel.
	/// </summary>
	private BossSeasionReward _minUpperTrue;
	private BossSeasionReward _curLevel;
	private string[] _color = new string[1]
	{
		"yellow"
	};
	/// <summary>
	/// X position of the next track piece; it only grows, so pieces appended by ResetTracks land
	/// after the last existing one.
	/// </summary>
	private float _xStart = -60f;
	private Upstairs _upstairs;
	private MoveUpDown _moveUpDown;
	/// <summary>
	/// End positions of the three enemies in DogfaceEvent, one entry per enemy.
	/// </summary>
	private Vector3[] _dogfacePos = new Vector3[3]
	{
		new Vector3(0f, 27.03204f, -11f),
		new Vector3(-30.83f, 33.88156f, -10f),
		new Vector3(28.75f, 33.88156f, -10f)
	};

	public static int AwardState
	{
		// The getter logs the value on each read, including the reads made by CreateAwardUI.
		get
		{
			MyDebug.LogError("State : " + _awardState);
			return _awardState;
		}
		set
		{
			_awardState = value;
		}
	}

	public override int BG_Top_Y => MAIN_TOP;

	/// <summary>
	/// Built once and cached. ResetUserInfo refreshes the title and bars, MoveToward scrolls the
	/// background twice, and only when that finishes does SelectEvent build the next event scene;
	/// the figure moves to its new completion position over about 1.33 s at the same time. Callers
	/// destroy _eventObj first, so by the time SelectEvent runs CreateEventObj makes a fresh
	/// container.
	/// </summary>
	private Action NextStage => _nextStage ?? (_nextStage = delegate
	{
		ResetUserInfo();
		MoveToward(2, delegate
		{
			if (_moveUpDown != null)
			{
				_moveUpDown.BeStart = false;
			}
			SelectEvent();
		});
		iTween.MoveTo(_man.gameObject, iTween.Hash("x", CalculatePos(), "easeType", iTween.EaseType.linear, "time", 1.33333337f));
	});

	/// <summary>
	/// Must be called before any button is pressed: the back button, BossAttack, PVP_Attack and
	/// LastFloorCallback all call _selectAction without a null check.
	/// </summary>
	public void Init(Func<TiaoZhanPanel, MyPanelBase> selectAction)
	{
		_selectAction = selectAction;
	}

	/// <summary>
	/// SetBackground must run before SelectEvent because the event scenes place their art relative
	/// to _man, which CreateProgress creates.
	/// </summary>
	public override void Start()
	{
		base.Start();
		MyDebug.Assert(GameDataMng.UserInfo.UserBossMap != null, "Assert error!");
		SetBackground();
		SelectEvent();
	}

	/// <summary>
	/// Recomputes the elite-boss countdown text every frame. With MaxShowTime 3600, ContinueTime
	/// 1800 and CountTime 2000 the tip shows the coming text with 200 left; at CountTime 900 it
	/// shows the continue text with 900; at 0 or below, or above MaxShowTime, the tip is cleared.
	/// </summary>
	protected override void Update()
	{
		base.Update();
		if (_jingYingTip == null)
		{
			return;
		}
		if (UserInfoUtils.IsActivityOpen(17))
		{
			Activity.JingYingBoss zhanyiBossTime = GameDataMng.UserInfo.Activity.Config.ZhanyiBossTime;
			if (zhanyiBossTime.CountTime <= zhanyiBossTime.MaxShowTime)
			{
				if (zhanyiBossTime.CountTime > zhanyiBossTime.ContinueTime)
				{
					_jingYingTip.Text = (MLString.JingYingBoss_Come + "\n" + ChangeTimeForm.SetTimeInfo(zhanyiBossTime.CountTime - zhanyiBossTime.ContinueTime));
				}
				else if (zhanyiBossTime.CountTime > 0)
				{
					_jingYingTip.Text = (MLString.JingYingBoss_Continue + "\n" + ChangeTimeForm.SetTimeInfo(zhanyiBossTime.CountTime));
				}
				else
				{
					_jingYingTip.Text = string.Empty;
				}
			}
			else
			{
				_jingYingTip.Text = string.Empty;
			}
		}
		else
		{
			_jingYingTip.Text = string.Empty;
		}
	}

	private void SetBackground()
	{
		CreateTitle();
		CreateProgress();
		CreateOtherUI();
		// Y of 11.222 equals the CenterPos given to MoveUpDown in MoveToward, so the bobbing is
		// centred on the resting position.
		_towardObj = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 11.222f), "TowardObj");
		_picToward = Goblin.CreateSimple(_towardObj.transform, new Vector3(0f, 24.82947f, -1f), "JingYingFuben/bg_" + _color[0]);
		_picToward.transform.localScale = new Vector3(2f, 2f, 1f);
	}

	private void CreateTitle()
	{
		BossStageInfo userBossMap = GameDataMng.UserInfo.UserBossMap;
		// The right button toggles the award popup through ShowNextCallback. The boss picture is
		// parented outside this page (see BossEvent), so the back button destroys it explicitly
		// before leaving.
		_titleObj = ComUICtrl.CreateTitle2(base.gameObject, -20f, string.Format(MLString.TiaoZhan_TaTitle, GameDataMng.GameInfo.ZhanYiTower[userBossMap.BigID].Name, userBossMap.Floor), MLString.Jiang_li, ShowNextCallback, MLString.FAN_HUI, delegate
		{
			if (_bossPic != null)
			{
				UnityEngine.Object.Destroy(_bossPic.gameObject);
			}
			_selectAction(TiaoZhanPanel.Home);
		});
	}

	private void CreateProgress()
	{
		_proObj = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "JinDu");
		SetTrack();
		// The figure starts at the x for the current completion percentage, so it matches the
		// track before any walk animation.
		_man = ComUICtrl.CreateTexturesAnimation(_proObj, new Vector3(CalculatePos(), -59.16379f, -11f), "TextureAnimations/JingYingFuBen/xiaoren/action", 15, 5);
	}

	private void SetTrack()
	{
		_trackObj = ComUICtrl.CreateObj(_proObj.gameObject, new Vector3(0f, -58.94244f, -10f), "TrackObj");
		// Fourteen pieces initially; ResetTracks keeps that count by removing six and adding six.
		CreateTracks(14);
	}

	private void CreateTracks(int cnt)
	{
		for (int i = 0; i < cnt; i++)
		{
			// Each piece is placed at the running _xStart and the next one is offset by a fraction
			// of this piece's width, so the strip is laid out without gaps computed elsewhere.
			Goblin goblin = Goblin.CreateSimple(_trackObj.transform, new Vector3(_xStart, 0f), "JingYingFuBen/act_bg");
			_xStart += goblin.SizeRect.width * 0.20833334f;
			_proGb.Add(goblin);
		}
	}

	/// <summary>
	/// Called by name from the iTween onComplete in NextFloorCallback after the strip has scrolled
	/// left. Needs at least six entries in _proGb; the six oldest (leftmost) pieces are destroyed
	/// and six new ones appended to the right.
	/// </summary>
	private void ResetTracks()
	{
		for (int i = 0; i < 6; i++)
		{
			UnityEngine.Object.Destroy(_proGb[0].gameObject);
			_proGb.Remove(_proGb[0]);
		}
		CreateTracks(6);
	}

	private void CreateOtherUI()
	{
		_otherObj = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "OtherObj");
		// CreateAwardUI runs before the bars are reset because ResetZhanGongBar reads _curLevel
		// and _minUpperTrue, which it fills in.
		CreateAwardUI(_otherObj);
		string path = "MainPageInfo/";
		Goblin goblin = Goblin.Create(_otherObj.transform, "TiLi", new Vector3(-38.5316925f, -13.74964f, -20f), gbd_TiaoZhan.bar);
		Goblin.CreateSimple(goblin.transform, new Vector3(-13.2913f, -0.2618971f, -1f), path + "top_ico_ti");
		_tiLiBar = Goblin.CreateSimple(goblin.transform, new Vector3(3.976059f, -2.850354f, -1f), path + "bar_yellow");
		_curTiLi = ComUICtrl.CreatText(goblin.gameObject, new Vector3(3.845051f, 2.292343f), "CurTiLi", string.Empty, Color.white, FontSize.SML);
		Goblin goblin2 = Goblin.Create(_otherObj.transform, "ZhanGong", new Vector3(34.59003f, -13.74964f, -20f), gbd_TiaoZhan.bar_L);
		Goblin.CreateSimple(goblin2.transform, new Vector3(-18.16562f, 0.141943f, -1f), path + "zhangong");
		_zhanGongBar = Goblin.CreateSimple(goblin2.transform, new Vector3(3.976059f, -2.850354f, -1f), path + "bar_blue");
		_mIntergralPercent = ComUICtrl.CreatText(_zhanGongBar.gameObject, new Vector3(0f, 0f), "IntergralPercent", string.Empty, Color.white, FontSize.SML);
		_mIntergralPercent.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
		_curZhanGong = ComUICtrl.CreatText(goblin2.gameObject, new Vector3(4.17f, 2.292343f), "CurZhanGong", string.Empty, Color.white, FontSize.SML);
		// Both bars are filled only after their sprites and texts exist, since the reset methods
		// write into them without null checks.
		ResetTiLiBar();
		ResetZhanGongBar(null);
		if (GameDataMng.UserInfo.BossDailyAddAttr > 0)
		{
			ComUICtrl.CreatText(_otherObj, new Vector3(0f, -49.30237f), "Buffer", string.Format(MLString.Rank_JiaCheng, GameDataMng.UserInfo.BossDailyAddAttr), Color.white, FontSize.SML);
		}
		// English gets twice the characters per line for the elite-boss tip.
		int maxChar = 20;
		if (GameConfig.Language == LanguageType.EN)
		{
			maxChar = 40;
		}
		_jingYingTip = ComUICtrl.CreatText(_otherObj, new Vector3(-61.9781647f, 21.8102551f, -30f), "JingYingCome", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterJustified, maxChar);
	}

	private void ResetBarInfo()
	{
		ResetTiLiBar();
		ResetZhanGongBar();
	}

	private void ResetTiLiBar()
	{
		// The bar is cropped rather than scaled: the UV width is the energy fraction of the source
		// width. Energy 30 of 120 with a source width of 80 gives a visible width of 20.
		Rect srcRect = _tiLiBar.M_GBInfo.Cells[0].SrcRect;
		_tiLiBar.SetCellUVRect(new Rect(0f, 0f, (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax * srcRect.width, srcRect.height));
		_curTiLi.Text = $"{GameDataMng.UserInfo.Energy}/{GameDataMng.UserInfo.EnergyMax}";
	}

	/// <summary>
	/// With no act given, a default fills the merit bar from the fields at the time it runs. If
	/// merit has reached _minUpperTrue, a threshold panel is shown first and act waits until it
	/// closes, after CreateAwardUI has recomputed the thresholds so the bar measures against the
	/// next level.
	/// </summary>
	private void ResetZhanGongBar(Action act = null)
	{
		if (act == null)
		{
			act = delegate
			{
				Rect srcRect = _zhanGongBar.M_GBInfo.Cells[0].SrcRect;
				if (_minUpperTrue != null)
				{
					// Fraction of the way from the current level to the next threshold: level 100,
					// threshold 300 and merit 200 give 0.5, half the bar and "50%".
					float num = (float)(GameDataMng.UserInfo.BossIntergral - _curLevel.Intergral) / (float)(_minUpperTrue.Intergral - _curLevel.Intergral);
					srcRect.width = num * srcRect.width;
					_mIntergralPercent.Text = (int)(num * 100f) + "%";
				}
				_zhanGongBar.SetCellUVRect(srcRect);
				_curZhanGong.Text = GameDataMng.UserInfo.BossIntergral.ToString();
				// The remaining-merit text is only refreshed while a positive gap remains;
				// _needInt exists only after ShowAward has shown a reward.
				if (_needInt != null && _minUpper.Intergral - GameDataMng.UserInfo.BossIntergral > 0)
				{
					_needInt.Text = string.Format(MLString.HaiXu_ZhanGong, _minUpper.Intergral - GameDataMng.UserInfo.BossIntergral);
				}
				if (_txtRank != null)
				{
					_txtRank.text = string.Format(MLString.ZongPaiMing, GameDataMng.UserInfo.BossRank);
				}
			};
		}
		if (_minUpperTrue != null && GameDataMng.UserInfo.BossIntergral >= _minUpperTrue.Intergral)
		{
			JiFenAwardPanel jiFenAwardPanel = CreatePanel<JiFenAwardPanel>(base.transform, Vector3.forward * -400f);
			jiFenAwardPanel.Init(_minUpperTrue.Intergral, delegate
			{
				CreateAwardUI(_otherObj);
				if (_awardBG != null)
				{
					DestroyAwardPanel();
				}
				act();
			});
		}
		else
		{
			act();
		}
	}

	/// <summary>
	/// Recomputes the current level and both thresholds from the reward list sorted ascending. With
	/// thresholds 100, 300 and 500, merit 250 and only 500 in the show list, _minUpperTrue becomes
	/// 300 and _minUpper 500. The parent argument is not read.
	/// </summary>
	private void CreateAwardUI(GameObject parent)
	{
		_minUpper = null;
		_minUpperTrue = null;
		_curLevel = GameInfoHelp.GetCurIntergralLevel();
		List<BossSeasionReward> upperIntergrals = GameInfoHelp.GetUpperIntergrals();
		upperIntergrals.Sort((BossSeasionReward x, BossSeasionReward y) => x.Intergral - y.Intergral);
		foreach (BossSeasionReward item in upperIntergrals)
		{
			if (item.Intergral > GameDataMng.UserInfo.BossIntergral && GameDataMng.GameInfo.BossIntergralRewardShow != null && GameDataMng.GameInfo.BossIntergralRewardShow.ContainsValue(item.Intergral))
			{
				_minUpper = item;
				break;
			}
		}
		foreach (BossSeasionReward item2 in upperIntergrals)
		{
			if (item2.Intergral > GameDataMng.UserInfo.BossIntergral)
			{
				_minUpperTrue = item2;
				break;
			}
		}
		// While AwardState is 0 the popup is toggled here and the state set to 1; CreateAwardPanel
		// sets it back to 0 after showing a reward and DestroyAwardPanel sets it to 1.
		if (AwardState == 0)
		{
			AwardState = 1;
			ShowNextCallback();
		}
	}

	/// <summary>
	/// Toggles the popup. With no background it grows and moves out from the corner point, then
	/// CreateAwardPanel runs by name; otherwise it shrinks back to that point and DestroyAwardPanel
	/// runs by name. After Destroy, Unity's overloaded null check makes _awardBG compare equal to
	/// null, so the next call opens it again.
	/// </summary>
	private void ShowNextCallback()
	{
		Vector2 vector = new Vector2(-66.5945f, 88.85999f);
		if (_awardBG == null)
		{
			_awardBG = Goblin.CreateSimple(_otherObj.transform, new Vector3(-49.41525f, 68.81405f, -25f), "TiaoZhan/shezhi_bg");
			iTween.ScaleFrom(_awardBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f, "onComplete", "CreateAwardPanel", "onCompleteTarget", base.gameObject));
			iTween.MoveFrom(_awardBG.gameObject, iTween.Hash("x", vector.x, "y", vector.y, "time", 0.3f));
		}
		else
		{
			iTween.ScaleTo(_awardBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.2f, "onComplete", "DestroyAwardPanel", "onCompleteTarget", base.gameObject));
			iTween.MoveTo(_awardBG.gameObject, iTween.Hash("x", vector.x, "y", vector.y, "time", 0.2f));
		}
	}

	/// <summary>
	/// Called by name from the iTween onComplete in ShowNextCallback, once the background has
	/// grown.
	/// </summary>
	private void CreateAwardPanel()
	{
		if (_minUpper == null)
		{
			ComUICtrl.CreatText(_awardBG.gameObject, new Vector3(0f, 0f, -1f), "AllGet", MLString.SaiJi_WanCheng, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 20);
			return;
		}
		AwardState = 0;
		ShowAward(_minUpper.Reward);
	}

	private void DestroyAwardPanel()
	{
		UnityEngine.Object.Destroy(_awardBG.gameObject);
		AwardState = 1;
	}

	/// <summary>
	/// Shows a single item: only the first non-empty category in the order card, card shred, item,
	/// YuanBao, gold is used, and within a collection only the first entry found in the game
	/// configuration. When nothing matches, num stays 0 and neither the count nor the
	/// remaining-merit and rank texts are created. Returns true only when the popup background is
	/// missing.
	/// </summary>
	private bool ShowAward(bagReward bagReward)
	{
		if (_awardBG == null)
		{
			MyDebug.LogError("Empty bag reward!");
			return true;
		}
		Vector3 localScale = new Vector3(0.639439523f, 0.639439523f, 1f);
		int num = 0;
		if (bagReward.Card != null && bagReward.Card.Count != 0)
		{
			foreach (KeyValuePair<int, int> item in bagReward.Card)
			{
				if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out CardOrgAttr value))
				{
					CardCommon cardCommon = ComUICtrl.CreateComponent<CardCommon>(_awardBG.transform, new Vector3(0f, 1.028671f, -1f));
					cardCommon.Init(GameInfoHelp.getOneCardInfo(value), true, false);
					cardCommon.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
					num = item.Value;
					break;
				}
			}
		}
		else if (bagReward.CShred != null && bagReward.CShred.Count != 0)
		{
			foreach (KeyValuePair<int, int> item2 in bagReward.CShred)
			{
				if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item2.Key, out CardOrgAttr value2))
				{
					CardBig cardBig = ComUICtrl.CreateComponent<CardBig>(_awardBG.transform, new Vector3(0f, 1.028671f, -1f));
					cardBig.Init(GameInfoHelp.getOneCardInfo(value2), true, false, false);
					cardBig.transform.localScale = new Vector3(0.6686711f, 0.6686711f, 1f);
					num = item2.Value;
					break;
				}
			}
		}
		else if (bagReward.Item != null && bagReward.Item.Count != 0)
		{
			foreach (KeyValuePair<int, int> item3 in bagReward.Item)
			{
				if (GameDataMng.GameInfo.Item.TryGetValue(item3.Key, out OneItemInfo value3))
				{
					Goblin.CreateSimple(_awardBG.transform, new Vector3(0f, 2.004837f, -1f), "DaoJu/" + value3.Image);
					num = item3.Value;
					break;
				}
			}
		}
		else if (bagReward.YuanBao > 0)
		{
			Goblin.CreateSimple(_awardBG.transform, new Vector3(0f, 3.991959f, -1f), "DaoJu/YuanBao");
			num = bagReward.YuanBao;
			// Currency icons use a smaller count sprite than cards and items.
			localScale = new Vector3(0.3748854f, 0.3748854f, 1f);
		}
		else if (bagReward.Gold > 0)
		{
			Goblin.CreateSimple(_awardBG.transform, new Vector3(0f, 3.991959f, -1f), "DaoJu/YinLiang");
			num = bagReward.Gold;
			localScale = new Vector3(0.3748854f, 0.3748854f, 1f);
		}
		if (num != 0)
		{
			NumberSprite numberSprite = ComUICtrl.CreateNumSprite(_awardBG.gameObject, new Vector3(10.63316f, -9.215469f, -2f), "ImageNum/LevelNum", 37, NumberSprite.Align.Right);
			numberSprite.transform.localScale = localScale;
			numberSprite.SetNumber("x" + num);
			float y = 14.33101f;
			if (GameConfig.Language == LanguageType.TH)
			{
				y = 13.9264f;
			}
			// _minUpper is non-null here because CreateAwardPanel returns early when it is null;
			// Thai text sits slightly lower and gets tighter line spacing.
			_needInt = ComUICtrl.CreatText(_awardBG.gameObject, new Vector3(0f, y, -1f), "NeedInt", string.Format(MLString.HaiXu_ZhanGong, _minUpper.Intergral - GameDataMng.UserInfo.BossIntergral), Color.white, FontSize.None, SpriteText.Anchor_Pos.Bottom_Center, SpriteText.Alignment_Type.CenterJustified, 100, -1.5f);
			if (GameConfig.Language == LanguageType.TH)
			{
				_needInt.SetLineSpacing(0.6f);
			}
			_txtRank = ComUICtrl.CreatText(_awardBG.gameObject, new Vector3(0f, -14.9264507f, -1f), "Rank", string.Format(MLString.ZongPaiMing, GameDataMng.UserInfo.BossRank), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
		}
		return false;
	}

	private void ResetUserInfo()
	{
		BossStageInfo userBossMap = GameDataMng.UserInfo.UserBossMap;
		_titleObj.Text = string.Format(MLString.TiaoZhan_TaTitle, GameDataMng.GameInfo.ZhanYiTower[userBossMap.BigID].Name, userBossMap.Floor);
		// Set only here, so BaoXaing stays false for the first event after Start unless set from
		// outside, and is true after every NextStage.
		BaoXaing = true;
		ResetTiLiBar();
		ResetZhanGongBar();
	}

	private void SelectEvent()
	{
		switch (GameDataMng.UserInfo.UserBossMap.Event)
		{
		case 0:
			NoEvent();
			break;
		case 1:
			DogfaceEvent();
			break;
		case 2:
			BossEvent();
			break;
		case 3:
			GoUpstairsEvent();
			break;
		case 4:
		case 5:
			PVP_Comm();
			break;
		case 7:
			GoblinFlagEvent();
			break;
		default:
			MyDebug.LogError("Wrong event type! " + GameDataMng.UserInfo.UserBossMap.Event);
			break;
		}
	}

	/// <summary>
	/// The cost is ActionPoint times multiplier: ActionPoint 5 with multiplier 2 needs 10 energy,
	/// so with 8 the shortage panel opens, act is not run and the bars refresh when it closes. A
	/// multiplier of 0 makes the cost 0, so the check passes for any non-negative energy.
	/// </summary>
	private void CheckEnergy(Action act, int multiplier = 1)
	{
		if (GameDataMng.UserInfo.UserBossMap.ActionPoint * multiplier > GameDataMng.UserInfo.Energy)
		{
			ComUICtrl.createLackTipPanel(base.gameObject, DaoJuID.Tili, ResetBarInfo);
		}
		else if (act != null)
		{
			if (GameDataMng.UserInfo.UserBossMap.ActionPoint > 0)
			{
				// The floating deduction is shown alongside act, not before it; act runs at once
				// and the energy bar is re-read from UserInfo only when the effect ends.
				GameObject tiliObj = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "TiLiObj");
				tiliObj.gameObject.AddComponent<ShowReward>().ShowRewardEffect("MainPageInfo/top_ico_ti", MLString.COMMON_RED + "-" + GameDataMng.UserInfo.UserBossMap.ActionPoint * multiplier, new Vector3(-33.99603f, -24.885725f, -20f), new Vector3(1f, 1f, 1f), new Vector3(0f, -0.5372314f), delegate
				{
					UnityEngine.Object.Destroy(tiliObj);
					ResetTiLiBar();
				});
			}
			act();
		}
	}

	/// <summary>
	/// Returns true when the season's end time has passed; it then shows a tip and switches to the
	/// main page, and every caller skips its request in that case.
	/// </summary>
	private bool CheckHuoDongEnd()
	{
		if (GameDataMng.GameInfo.BossSeasonData.EndTime <= GameDataMng.UserInfo.CurrentTime)
		{
			Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f));
			tip.SetData(MLString.HuoDong_JieShu, 2.5f);
			MainMenuMeths.Inst.SetBtnMainZhuYe();
			return true;
		}
		return false;
	}

	/// <summary>
	/// The plain advance button uses the default "execute" request; energy is only charged when
	/// BossSeasonType is not 0.
	/// </summary>
	private void NoEvent()
	{
		CreateEventObj();
		TexButton texBtn = ComUICtrl.CreateTexButton(_eventObj, new Vector3(0f, -34.0741768f, -20f), delegate
		{
			CheckEnergy(delegate
			{
				MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);
				MyWebRequest(ComWebCallback);
			}, (GameDataMng.GameInfo.BossSeasonData.BossSeasonType == 0) ? 0 : 1);
		}, MLString.QIAN_JIN, "CommonBtnUI/button_H");
		GuidePage.CheckGuide(this, GuidePage.GuideType.ChiBi_QianJin, texBtn.Btn);
	}

	private void DogfaceEvent()
	{
		CreateEventObj();
		// The bandit animation is placed just right of the figure, so _man must exist.
		TextureAnimation textureAnimation = ComUICtrl.CreateTexturesAnimation(_eventObj.gameObject, _man.transform.localPosition + new Vector3(6.75f, 1f, -1f), "TextureAnimations/RenWu/Shanzei_11/shanzei", 15, 8);
		textureAnimation.transform.localScale = new Vector3(0.5127312f, 0.5127312f, 1f);
		// Entry delays grow by 0.2 s, so the three enemies fly in at 0, 0.2 and 0.4 s.
		float num = 0f;
		Goblin[] dogfaces = new Goblin[3];
		for (int i = 0; i < dogfaces.Length; i++)
		{
			Vector3 vector = _dogfacePos[i];
			int num2 = i;
			dogfaces[num2] = Goblin.CreateSimple(_eventObj.transform, new Vector3(0f, 31.33889f, -10f), "JingYingFuben/diren_1");
			dogfaces[num2].transform.localScale = new Vector3(0f, 0f, 1f);
			iTween.MoveTo(dogfaces[num2].gameObject, iTween.Hash("x", vector.x, "y", vector.y, "z", vector.z, "time", 0.5f, "delay", num));
			iTween.ScaleTo(dogfaces[num2].gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f, "delay", num));
			num += 0.2f;
		}
		ComUICtrl.CreateTexButton(_eventObj, new Vector3(0f, -34.0741768f, -20f), delegate
		{
			CheckEnergy(delegate
			{
				SEManager.playSE("zhanyi_sha_xiaobin");
				DogfaceAttack(dogfaces);
			});
		}, MLString.SHA, "CommonBtnUI/button_H");
	}

	/// <summary>
	/// Slashes start 0.1 s apart (0, 0.1, 0.2 s); only the last enemy's slash callback sends the
	/// "killZabin" request, so the reply is handled after all three have started.
	/// </summary>
	private void DogfaceAttack(Goblin[] dogfaces)
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);
		if (CheckHuoDongEnd())
		{
			return;
		}
		float time = 0.1f;
		for (int i = 0; i < dogfaces.Length; i++)
		{
			dogfaces[i].gameObject.AddComponent<MipBigToNone>().endScale = 1.2f;
			if (i < dogfaces.Length - 1)
			{
				dogfaces[i].gameObject.AddComponent<DaoGuangAnimation>().SetData(1, null, time * (float)i);
			}
			else
			{
				dogfaces[i].gameObject.AddComponent<DaoGuangAnimation>().SetData(1, delegate
				{
					MyWebRequest(DogFacesWebCallback, "killZabin");
				}, time * (float)i);
			}
			dogfaces[i].gameObject.AddComponent<MoveUpDown>().SetData(1f, 10f, time * (float)i, 2);
		}
	}

	/// <summary>
	/// Shows a banner parented two levels above this page; iTween then sends BossAccur by name with
	/// the banner's transform as its argument.
	/// </summary>
	private void BossEvent2()
	{
		CreateEventObj();
		Transform parent = base.transform.parent.parent;
		Goblin goblin = Goblin.CreateSimple(parent, new Vector3(0f, 4.672233f, -9.9f), "TiaoZhan/bossaccur");
		goblin.transform.localScale = new Vector3(1.5f, 1f, 1f);
		iTween.ScaleFrom(goblin.gameObject, iTween.Hash("y", 0, "time", 1f, "onComplete", "BossAccur", "onCompleteTarget", base.gameObject, "onCompleteParams", goblin.transform, "easeType", iTween.EaseType.easeInBack));
	}

	/// <summary>
	/// The boss picture is placed on the banner's parent. When its appear effect ends, attack and
	/// retreat buttons are added, each given an action that destroys the banner, and the banner
	/// collapses and is removed through DestroyObj.
	/// </summary>
	private void BossAccur(Transform temp)
	{
		Transform accurNode = temp.parent;
		ZhanYiBoss bossInfo = GameDataMng.UserInfo.UserBossMap.BossInfo;
		MyDebug.Assert(bossInfo != null, "BossInfo is none!");
		if (bossInfo == null)
		{
			return;
		}
		_bossPic = Goblin.CreateSimple(accurNode, new Vector3(0f, 4.672233f, -10f), "Cards/" + bossInfo.Image);
		_bossPic.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		FlashToAccur flashToAccur = _bossPic.gameObject.AddComponent<FlashToAccur>();
		flashToAccur.EndAct = delegate
		{
			Action act = delegate
			{
				UnityEngine.Object.Destroy(temp.gameObject);
			};
			ComUICtrl.CreateTexButton(_eventObj, new Vector3(-33.02497f, -34.0741768f, -20f), delegate
			{
				BossAttack(_bossPic, act);
			}, MLString.SHA, "CommonBtnUI/button_H");
			ComUICtrl.CreateTexButton(_eventObj, new Vector3(33.02497f, -34.0741768f, -20f), delegate
			{
				BossRetreat(_bossPic, bossInfo.Cost, act);
			}, MLString.CHE, "CommonBtnUI/button_H");
			iTween.ScaleTo(temp.gameObject, iTween.Hash("x", 1f, "y", 0, "time", 0.5f, "delay", 0.5f, "onComplete", "DestroyObj", "onCompleteTarget", base.gameObject, "onCompleteParams", temp.gameObject, "easeType", iTween.EaseType.easeOutBack));
		};
	}

	/// <summary>
	/// The boss picture is parented two levels above this page, outside the objects destroyed with
	/// _eventObj, so the back button and BossRetreat destroy it explicitly and BossAttack destroys
	/// it after its slash.
	/// </summary>
	private void BossEvent()
	{
		CreateEventObj();
		// Four tip letters in most languages, one in English and Thai.
		if (GameConfig.Language != LanguageType.EN && GameConfig.Language != LanguageType.TH)
		{
			string[] values = new string[4]
			{
				"TiaoZhan/m",
				"TiaoZhan/j",
				"TiaoZhan/c",
				"TiaoZhan/x"
			};
			BossAccurTip(values);
		}
		else
		{
			string[] values2 = new string[1]
			{
				"TiaoZhan/m"
			};
			BossAccurTip(values2);
		}
		TextureAnimation textureAnimation = ComUICtrl.CreateTexturesAnimation(_eventObj.gameObject, _man.transform.localPosition + new Vector3(6.5f, 0.23106f, -1f), "TextureAnimations/RenWu/BossEvent/BossEventAnima", 15, 4);
		textureAnimation.transform.localScale = new Vector3(0.3549049f, 0.3549049f, 1f);
		ZhanYiBoss bossInfo = GameDataMng.UserInfo.UserBossMap.BossInfo;
		MyDebug.Assert(bossInfo != null, "BossInfo is none!");
		// English puts the level word before the level number; other languages put it after.
		if (GameConfig.Language != LanguageType.EN)
		{
			if (bossInfo != null)
			{
				ComUICtrl.CreatText(_eventObj, new Vector3(0f, 0f, -20f), "BossName", string.Format("{0}  {1}" + MLString.JI, bossInfo.Name, bossInfo.Level), Color.white, FontSize.MID);
			}
		}
		else if (bossInfo != null)
		{
			ComUICtrl.CreatText(_eventObj, new Vector3(0f, 0f, -20f), "BossName", string.Format("{0}  " + MLString.JI + "{1}", bossInfo.Name, bossInfo.Level), Color.white, FontSize.MID);
		}
		Transform parent = base.transform.parent.parent;
		// A placeholder boss keeps the screen usable when the server sends no boss data.
		if (bossInfo == null)
		{
			bossInfo = new ZhanYiBoss
			{
				Name = "CardError",
				Image = "zhouyu"
			};
		}
		_bossPic = Goblin.CreateSimple(parent, new Vector3(0f, 31.33889f, -10f), "Cards/" + bossInfo.Image);
		_bossPic.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		iTween.MoveTo(_bossPic.gameObject, iTween.Hash("y", 36.9830627f, "z", -2, "time", 1f));
		iTween.ScaleFrom(_bossPic.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f));
		TexButton texBtn = ComUICtrl.CreateTexButton(_eventObj, new Vector3(-33.0249748f, -34.0741768f, -20f), delegate
		{
			BossAttack(_bossPic);
		}, MLString.SHA, "CommonBtnUI/button_H");
		GuidePage.CheckGuide(this, GuidePage.GuideType.TiaoZhan_DiJiangChuXian, texBtn.Btn);
		ComUICtrl.CreateTexButton(_eventObj, new Vector3(33.0249748f, -34.0741768f, -20f), delegate
		{
			BossRetreat(_bossPic, bossInfo.Cost);
		}, MLString.CHE, "CommonBtnUI/button_H");
	}

	/// <summary>
	/// Letters are placed from x = -64 in steps of 27 added before use, giving -37, -10, 17 and 44
	/// for four letters; English and Thai place all at x 0. Each grows in with a 0.1 s stagger, and
	/// after 2 s all fade; only the last letter's fade destroys the shared container through
	/// DestroyObj.
	/// </summary>
	private void BossAccurTip(string[] words)
	{
		GameObject wordsObj = new GameObject("WordsObj");
		wordsObj.transform.parent = _eventObj.transform;
		float x = -64f;
		float step = 27f;
		for (int i = 0; i < words.Length; i++)
		{
			x += step;
			Goblin word = Goblin.CreateSimple(wordsObj.transform, new Vector3(x, 47.36349f, -20f), words[i]);
			if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.TH)
			{
				word.transform.localPosition = new Vector3(0f, 47.36349f, -20f);
			}
			word.transform.localScale = Vector3.zero;
			iTween.ScaleTo(word.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1, "EaseType", "easeOutExpo", "delay", 0.2f + 0.1 * i));
			if (i == words.Length - 1)
			{
				iTween.ColorTo(word.gameObject, iTween.Hash("a", 0, "time", 1, "onComplete", "DestroyObj", "onCompleteTarget", base.gameObject, "oncompleteparams", wordsObj, "delay", 2));
			}
			else
			{
				iTween.ColorTo(word.gameObject, iTween.Hash("a", 0, "time", 1, "delay", 2));
			}
		}
	}

	/// <summary>
	/// pos needs at least as many entries as words. Each letter starts 0.45 s after the previous
	/// one and its end action adds its texture to the list; the last letter's end action then grows
	/// and fades every texture in the list and destroys each one's parent, so a letter whose end
	/// action ran later would not be included.
	/// </summary>
	private void BossAccurTip2(string[] words, Vector3[] pos)
	{
		List<Goblin> list = new List<Goblin>();
		for (int num = 0; num < words.Length; num++)
		{
			// Z of -100 minus the index puts each later letter in front of the earlier ones.
			LetterAccur2 accur = ComUICtrl.CreateComponent<LetterAccur2>(_eventObj.transform, new Vector3(0f, 39.1272659f, -100 - num));
			accur.EndPos = pos[num];
			accur.Delta = 0.45f * (float)num;
			accur.TexPath = words[num];
			Action act = delegate
			{
				list.Add(accur.Texture);
			};
			if (num != words.Length - 1)
			{
				accur.EndAct = act;
				continue;
			}
			accur.EndAct = delegate
			{
				act();
				foreach (Goblin item in list)
				{
					iTween.ScaleTo(item.gameObject, iTween.Hash("x", 8, "y", 8, "time", 0.5f, "easetype", iTween.EaseType.easeInOutExpo));
					iTween.ColorTo(item.gameObject, iTween.Hash("a", 0, "time", 0.5f, "onComplete", "DestroyObj", "onCompleteTarget", base.gameObject, "onCompleteParams", item.transform.parent.gameObject, "easetype", iTween.EaseType.easeInOutExpo));
				}
			};
		}
	}

	/// <summary>
	/// On the kill reply the boss shrinks, rises and is destroyed after its slash, act removes the
	/// banner if one was given, and the panel switches to the challenge view. A CurTiaoZhanPanel
	/// must exist in the scene by then, since the result of FindObjectOfType is cast and used
	/// directly.
	/// </summary>
	private void BossAttack(Goblin finalBoss, Action act = null)
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);
		if (!CheckHuoDongEnd())
		{
			WebRequestHelper.killBoss(delegate
			{
				SEManager.playSE("zhanyi_sha_boss");
				finalBoss.gameObject.AddComponent<MipBigToNone>();
				if (act != null)
				{
					act();
				}
				iTween.MoveTo(finalBoss.gameObject, iTween.Hash("y", 48.92971f, "time", 1));
				finalBoss.gameObject.AddComponent<DaoGuangAnimation>().SetData(1, delegate
				{
					UnityEngine.Object.Destroy(finalBoss.gameObject);
				}, 0f);
				_selectAction(TiaoZhanPanel.Tiaozhan);
				((CurTiaoZhanPanel)UnityEngine.Object.FindObjectOfType(typeof(CurTiaoZhanPanel))).NeedAni = true;
			});
		}
	}

	/// <summary>
	/// On the "bossRetreat" reply act runs, the boss picture is destroyed if it still exists, and
	/// ComWebCallback advances to the next stage. cost is not read.
	/// </summary>
	private void BossRetreat(Goblin finalBoss, int cost, Action act = null)
	{
		if (!CheckHuoDongEnd())
		{
			MyWebRequest(delegate(JsonData msg)
			{
				if (act != null)
				{
					act();
				}
				if ((bool)_bossPic)
				{
					UnityEngine.Object.Destroy(_bossPic.gameObject);
				}
				ComWebCallback(msg);
			}, "bossRetreat");
		}
	}

	private void PVP_Comm()
	{
		CreateEventObj();
		Vector3[] pos = new Vector3[4]
		{
			new Vector3(-35.14479f, 62.27684f),
			new Vector3(35.14479f, 62.27684f),
			new Vector3(-35.14479f, 15.9777f),
			new Vector3(35.14479f, 15.9777f)
		};
		string[] words = new string[4]
		{
			"TiaoZhan/m",
			"TiaoZhan/j",
			"TiaoZhan/c",
			"TiaoZhan/x"
		};
		BossAccurTip2(words, pos);
		TextureAnimation textureAnimation = ComUICtrl.CreateTexturesAnimation(_eventObj.gameObject, _man.transform.localPosition + new Vector3(6.5f, 0.23106f, -1f), "TextureAnimations/RenWu/PVP/pvpboss", 15, 4);
		textureAnimation.transform.localScale = new Vector3(0.3549049f, 0.3549049f, 1f);
		ZhanYiBoss bossInfo = GameDataMng.UserInfo.UserBossMap.BossInfo;
		MyDebug.Assert(bossInfo != null, "BossInfo is none!");
		if (bossInfo == null)
		{
			bossInfo = new ZhanYiBoss
			{
				Name = "CardError",
				Image = "zhouyu"
			};
		}
		string str = "{0}  {1}" + MLString.JI;
		if (GameConfig.Language == LanguageType.EN)
		{
			str = "{0}  " + MLString.JI + "{1}";
		}
		ComUICtrl.CreatText(_eventObj, new Vector3(0f, 0f, -20f), "PlayerName", string.Format(str, bossInfo.Name, bossInfo.Level), Color.white, FontSize.MID);
		_bossPic = Goblin.CreateSimple(_eventObj.transform, new Vector3(0f, 31.33889f, -10f), "Cards/" + bossInfo.Image);
		_bossPic.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		iTween.MoveTo(_bossPic.gameObject, iTween.Hash("y", 36.9830627f, "z", -2, "time", 1f));
		iTween.ScaleFrom(_bossPic.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f));
		// Attack takes the PVP selection path; refresh re-rolls the opponent.
		ComUICtrl.CreateTexButton(_eventObj, new Vector3(-33.0249748f, -34.0741768f, -20f), PVP_Attack, MLString.PVP_ZhanJiang, "CommonBtnUI/button_H");
		ComUICtrl.CreateTexButton(_eventObj, new Vector3(33.0249748f, -34.0741768f, -20f), PVP_Refresh, MLString.PVP_ShuaXin, "CommonBtnUI/button_H");
	}

	private void PVP_Attack()
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);
		if (!CheckHuoDongEnd())
		{
			WebRequestHelper.PvPKill(delegate
			{
				_selectAction(TiaoZhanPanel.PVP_Select);
			});
		}
	}

	/// <summary>
	/// A refresh costs twice the action points, checked through CheckEnergy with multiplier 2.
	/// </summary>
	private void PVP_Refresh()
	{
		MainMenuMeths.Inst.CreateTempDisableInputBtn(1f);
		if (CheckHuoDongEnd())
		{
			return;
		}
		CheckEnergy(delegate
		{
			MyWebRequest(RefreshPVP, "PVPRefurbish");
		}, 2);
	}

	private void RefreshPVP(JsonData msg)
	{
		UnityEngine.Object.Destroy(_eventObj);
		NextStage();
	}

	/// <summary>
	/// A single tip image in English, four elsewhere. LastMap equal to 1 shows the finish button,
	/// which handles the reply as the tower's end; otherwise the next-floor button is shown. Both
	/// send "enterNextFloor".
	/// </summary>
	private void GoUpstairsEvent()
	{
		CreateEventObj();
		if (GameConfig.Language == LanguageType.EN)
		{
			string[] values = new string[1]
			{
				"DoStage/finish/0"
			};
			BossAccurTip(values);
		}
		else
		{
			string[] values2 = new string[4]
			{
				"DoStage/finish/0",
				"DoStage/finish/1",
				"DoStage/finish/2",
				"DoStage/finish/3"
			};
			BossAccurTip(values2);
		}
		// NextFloorCallback later sets StartUp on this component, so it must be added before the
		// button can be pressed.
		_upstairs = base.gameObject.AddComponent<Upstairs>();
		Goblin.CreateSimple(_eventObj.transform, _man.transform.localPosition + new Vector3(6.5f, -1.33851f, -1f), "JingYingFuben/louti_2");
		if (GameDataMng.UserInfo.UserBossMap.LastMap == 1)
		{
			ComUICtrl.CreateTexButton(_eventObj, new Vector3(0f, -34.0741768f, 0f), delegate
			{
				if (!CheckHuoDongEnd())
				{
					MyWebRequest(LastFloorCallback, "enterNextFloor");
				}
			}, MLString.WAN_CHENG, "CommonBtnUI/button_H");
		}
		else
		{
			ComUICtrl.CreateTexButton(_eventObj, new Vector3(0f, -34.0741768f, 0f), delegate
			{
				if (!CheckHuoDongEnd())
				{
					MyWebRequest(NextFloorCallback, "enterNextFloor");
				}
			}, MLString.JinRu_XiaYiCeng, "CommonBtnUI/button_H");
		}
	}

	private void GoblinFlagEvent()
	{
		CreateEventObj();
		GoblinFlagPanel goblinFlagPanel = CreatePanel<GoblinFlagPanel>(_eventObj.transform, new Vector3(0f, 0f, -80f));
		// Copied once when the panel is created; later changes to BaoXaing do not reach it.
		goblinFlagPanel.BaoXaing = BaoXaing;
		goblinFlagPanel.EndAct = delegate
		{
			UnityEngine.Object.Destroy(_eventObj);
			NextStage();
		};
	}

	/// <summary>
	/// Uses Unity's boolean check, so a container that has been destroyed is replaced with a new
	/// one.
	/// </summary>
	private void CreateEventObj()
	{
		if (!_eventObj)
		{
			_eventObj = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "EventObj");
		}
	}

	/// <summary>
	/// Shows up to three floating rewards for experience, gold and merit. The flag limits NextStage
	/// to one call however many of them are present, and a reply with none of them, or without a
	/// "Result" key, still advances.
	/// </summary>
	private void DogFacesWebCallback(JsonData msg)
	{
		UnityEngine.Object.Destroy(_eventObj);
		try
		{
			bool flag = false;
			bagReward bagReward = GameDataMng.JsonToObject<bagReward>(msg["Result"]);
			if (bagReward != null)
			{
				float num = -24.88572f;
				if (bagReward.Exp > 0)
				{
					base.gameObject.AddComponent<ShowReward>().ShowRewardEffect("RenWu/exp", "+" + bagReward.Exp, new Vector3(-13.93943f, num, -20f), new Vector3(1f, 1f, 1f), new Vector3(0f, -0.8953705f), null);
					NextStage();
					flag = true;
				}
				if (bagReward.Gold > 0)
				{
					base.gameObject.AddComponent<ShowReward>().ShowRewardEffect("DaoJu/YinLiang", "+" + bagReward.Gold, new Vector3(10.68634f, num, -20f), new Vector3(0.3551474f, 0.3551474f, 1f), new Vector3(0f, -0.1790771f), null);
					if (!flag)
					{
						NextStage();
					}
					flag = true;
				}
				if (bagReward.BossExploit > 0)
				{
					base.gameObject.AddComponent<ShowReward>().ShowRewardEffect(MLString.COMMON_YELLOW + MLString.JI_FEN, MLString.COMMON_YELLOW + " +" + bagReward.BossExploit, new Vector3(39.15955f, num, -20f), new Vector3(0.3551474f, 0.3551474f, 1f), new Vector3(0f, -0.1790771f), null);
					if (!flag)
					{
						NextStage();
					}
					flag = true;
				}
			}
			if (!flag)
			{
				NextStage();
			}
		}
		catch (KeyNotFoundException)
		{
			NextStage();
		}
	}

	/// <summary>
	/// The continue action starts the stair animation, scrolls the track strip left over 2 s and
	/// calls ResetTracks by name when done, while NextStage runs at once. With a floor reward it
	/// waits until the reward page closes.
	/// </summary>
	private void NextFloorCallback(JsonData msg)
	{
		UnityEngine.Object.Destroy(_eventObj);
		Action act = delegate
		{
			_upstairs.StartUp = true;
			iTween.MoveBy(_trackObj, iTween.Hash("x", -104.093597f, "time", 2, "easeType", iTween.EaseType.linear, "onComplete", "ResetTracks", "onCompleteTarget", base.gameObject));
			NextStage();
		};
		// Without a floor reward the next stage starts at once, with no reward page.
		if (!msg.ContainsKey("FloorReward"))
		{
			act();
			return;
		}
		bagReward bagReward = GameDataMng.JsonToObject<bagReward>(msg["FloorReward"]);
		TiaoZhanRewardPage tiaoZhanRewardPage = CreatePage<TiaoZhanRewardPage>(false);
		tiaoZhanRewardPage.Init(TiaoZhanRewardType.FloorReward, bagReward, delegate
		{
			act();
		});
	}

	/// <summary>
	/// Tower reward and floor reward each open their own reward page; closing the tower reward
	/// refreshes the merit bar, which may first show the threshold panel, then returns home.
	/// Neither branch calls NextStage.
	/// </summary>
	private void LastFloorCallback(JsonData msg)
	{
		UnityEngine.Object.Destroy(_eventObj);
		if (msg.ContainsKey("TowerReward"))
		{
			bagReward bagReward = GameDataMng.JsonToObject<bagReward>(msg["TowerReward"]);
			CreatePage<TiaoZhanRewardPage>(false).Init(TiaoZhanRewardType.TowerReward, bagReward, delegate
			{
				ResetZhanGongBar(delegate
				{
					_selectAction(TiaoZhanPanel.Home);
				});
			});
		}
		if (msg.ContainsKey("FloorReward"))
		{
			bagReward bagReward2 = GameDataMng.JsonToObject<bagReward>(msg["FloorReward"]);
			CreatePage<TiaoZhanRewardPage>(false).Init(TiaoZhanRewardType.FloorReward, bagReward2);
		}
	}

	private void ComWebCallback(JsonData msg)
	{
		// The container may already be gone, for example after BossRetreat, so it is only
		// destroyed when it still exists.
		if ((bool)_eventObj)
		{
			UnityEngine.Object.Destroy(_eventObj);
		}
		NextStage();
	}

	/// <summary>
	/// Runs act immediately.
	/// </summary>
	private void DisplayZhanGong(Action act)
	{
		act();
	}

	/// <summary>
	/// Maps the completion percentage onto the figure's x range: Complete 0 gives -50, 50 gives 0
	/// and 100 gives 50.
	/// </summary>
	private float CalculatePos()
	{
		return (_xMax - _xMix) * (float)GameDataMng.UserInfo.UserBossMap.Complete / 100f + _xMix;
	}

	/// <summary>
	/// Adds a new scroller for each walk; repeat is the number of scroll passes before action runs.
	/// _color has one entry, so Random.Range(0, 1) always picks it. The bobbing component is
	/// created only once and re-started on each call; NextStage stops it when the walk ends.
	/// </summary>
	private void MoveToward(int repeat, Action action)
	{
		MoveToward moveToward = _picToward.gameObject.AddComponent<MoveToward>();
		moveToward.rate = 1.5f;
		moveToward.SetData(repeat, action, "JingYingFuben/bg_" + _color[UnityEngine.Random.Range(0, _color.Length)]);
		_moveUpDown = _towardObj.GetComponent<MoveUpDown>();
		if (_moveUpDown == null)
		{
			_moveUpDown = _towardObj.AddComponent<MoveUpDown>();
			_moveUpDown.CenterPos = new Vector3(0f, 11.222f);
		}
		_moveUpDown.needSound = true;
		_moveUpDown.BeStart = true;
	}

	/// <summary>
	/// Static; every BossMap request carries the ID of the user's current boss map, so UserBossMap
	/// must be set when it is called.
	/// </summary>
	public static void MyWebRequest(Action<JsonData> callback, string method = "execute")
	{
		new WebRequest("BossMap", method, callback, "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString());
	}

	/// <summary>
	/// Target of iTween onComplete messages, which pass the object to destroy as the
	/// onCompleteParams value.
	/// </summary>
	private void DestroyObj(GameObject obj)
	{
		UnityEngine.Object.Destroy(obj);
	}
}
