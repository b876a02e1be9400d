/*
 * Builds and runs the current boss-challenge screen. Start reads GameDataMng.UserInfo.bossData and
 * builds the boss card with its HP bar, a row of junLing balls, three attack buttons, a score and
 * rank bar, an escape countdown and an optional buff timer, then RefreshPanel fills in current
 * values. Update polls the buff timer, the escape time, the restore countdown and the boss status
 * every frame. An attack goes Attack, then the server request, then AttackCallback, then either
 * in-place effects or a BattlePage, then the award chain from GetAwardPanelAction. The settings
 * popup saves two toggles under the "showBattleBtn" and "autoBtn" keys, with values 1 or 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

/// <summary>
/// 当前挑战界面
/// </summary>
class CurTiaoZhanPanel : MyPanelBase {

	/// <summary>
	/// Parent of all battle widgets. Destroying it on a win removes them, while the user bar and
	/// timesRoot survive because they hang off the panel's own transform.
	/// </summary>
	private GameObject m_PanelRoot;
	/// <summary>
	/// Host for delayed actions scheduled by showEffects through addTimerAction.
	/// </summary>
	private MyPanelBase timesRoot;
	private StateButton autoBtn;
	/// <summary>
	/// 1 or 2, default 1. When it is 2, Attack spends an owned XingJunLing item automatically if
	/// the attack count falls short.
	/// </summary>
	private int autoState;
	private StateButton showBattleBtn;
	/// <summary>
	/// 1 plays hit effects in place. Any other value opens a BattlePage first.
	/// </summary>
	private int showBattleState;
	private ImageButton sheZhiBtn;
	/// <summary>
	/// Sized once from AttackNumMax. CreateCurJunLing must fill every slot, because RefreshJunLing
	/// walks the full length.
	/// </summary>
	private Goblin[] junLings = new Goblin[GameDataMng.UserInfo.AttackNumMax];
	private string mainPath = "TiaoZhan/";
	private Func<TiaoZhanPanel, MyPanelBase> selectPanel;
	/// <summary>
	/// Snapshot of the boss status taken when the panel is built. FaileAction sets it to fail so
	/// the failure UI is built once, and GetAwardPanelAction compares it against the live status.
	/// </summary>
	private BossStatus bossStatus;
	private CountdownTimer timer = new CountdownTimer();
	/// <summary>
	/// Y position of the damage message block. It drops from 66 to about 47.8 when the buff icon
	/// occupies the upper slot.
	/// </summary>
	private float text_Y = 66;
	private SpriteText zhanGongText;
	private SpriteText dailyRankText;
	private SpriteText totalRankText;
	private SpriteText jingJiuBufferTime;
	private SpriteText leftTimeText;
	private SpriteText harmAndExploit;
	private SpriteText huiFuTime;
	/// <summary>
	/// Cached maximum HP. RefreshPanel divides by it but never re-reads it.
	/// </summary>
	private int hpFull;
	private BossInfo bossInfo;
	private SpriteText hpLeft;
	private ProChanged hPBarChange;
	private Goblin bossCardTex;
	private Goblin bossCardBG;
	private StateButton jingJiuBuff;
	private Goblin sheZhiBG;
	private GameObject userInfoObj;
	public bool NeedAni { get; set; }
	private bool m_HasFailure = false;
	/// <summary>
	/// Order matters here: RefreshPanel dereferences bossInfo, hPBarChange, hpLeft, junLings and
	/// the rank texts, so every Create call must run before it.
	/// </summary>
	public override void Start()
	{
		base.Start();
		MyDebug.Assert(GameDataMng.UserInfo.bossData != null);
		m_PanelRoot = CreateObj(gameObject, "PanelRoot", Vector3.zero);
		// Both toggles default to 1 when no saved setting exists.
		showBattleState = UserSetting.getCurUserSetting().GetInt("showBattleBtn", 1);
		autoState = UserSetting.getCurUserSetting().GetInt("autoBtn", 1);

		CreateBossInfo();
		CreateCurJunLing();
		CreateAttackBtns();
		CreateUserInfo();
		CreateTimeLeft();
		CreateZuiJiuBuff();
		RefreshPanel();

		float sheZhiBtnX = 59.43745f;
		if (GameConfig.Language == LanguageType.EN)
		{
			sheZhiBtnX = 58.14f;

		}
		
	  	sheZhiBtn = ComUICtrl.CreateImageButton(m_PanelRoot.gameObject, new Vector3(sheZhiBtnX, 85.0311f, -10f), mainPath + "shezhi_btn", SheZhiCallback);
		sheZhiBtn.transform.localScale = new Vector3(1.35f, 1.35f, 1);
		float textx = 0.0f;
		if (GameConfig.Language == LanguageType.TH)
		{
			textx = -1.3986f;
		}
		ComUICtrl.CreatText(sheZhiBtn.gameObject, new Vector3(textx, 0, -1), "SheZhi", MLString.MAINMENU_SHEZHI, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center
		  ).transform.localScale = new Vector3(0.6875347f, 0.6875347f, 1);


		// Parented to the panel's transform, not m_PanelRoot, so pending timer actions outlive the
		// Destroy(m_PanelRoot) done on a win.
		timesRoot = ComUICtrl.CreateComponent<MyPanelBase>(transform, Vector3.zero);

		timer.Seconds = ComUICtrl.CalculateHuiFuTime();
	}
	protected override void Update()
	{
		// Set only when the buff existed at Start. Destroying jingJiuBuff also destroys this child
		// text, so Unity's null check stops the branch on later frames.
		if (jingJiuBufferTime != null)
		{
			// The cast truncates, so a remaining time below one second already counts as expired.
			if ((int)GameDataMng.UserInfo.Toast.UpdateTimer <= 0)
			{
				Destroy(jingJiuBuff.gameObject);
			}
			else
			{
				jingJiuBufferTime.Text = MLString.COMMON_YELLOW + ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.Toast.UpdateTimer);
			}
		}
		if (leftTimeText != null)
		{
			leftTimeText.Text = ChangeTimeForm.SetTimeInfo(bossInfo.bossTime);
		}

		UpdateHuiFuTimer();

		// Checked every frame. FaileAction's own guard keeps the failure UI from being built
		// again.
		if (GameDataMng.UserInfo.bossData.getBossStatus() == BossStatus.fail)
		{
			FaileAction();
		}
	}
	/// <summary>
	/// Must run before Start, because Start reads NeedAni and the buttons built there call
	/// selectPanel.
	/// </summary>
	public void Init(Func<TiaoZhanPanel, MyPanelBase> selectPanel, bool needAni = false)
	{
		this.selectPanel = selectPanel;
		NeedAni = needAni;
	}
	/// <summary>
	/// GameObject.Find returns only an active object with that name, and Destroy takes effect at
	/// frame end. A leftover object from an earlier panel is removed while the new one is created
	/// right away.
	/// </summary>
	private GameObject CreateObj(GameObject parent, string name, Vector3 pos)
	{
		GameObject existObj = GameObject.Find(name);
		if (existObj != null)
		{
			Destroy(existObj);
		}
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent.transform;
		obj.transform.localPosition = pos;
		return obj;
	}
	private void CreateBossInfo()
	{
		bossInfo = GameDataMng.UserInfo.bossData;
		hpFull = bossInfo.hpFull;
		bossStatus = bossInfo.getBossStatus();
		GameObject bossObj = CreateObj(m_PanelRoot.gameObject, "BossObj", Vector3.zero);
		Goblin BG = Goblin.CreateSimple(bossObj.transform, new Vector3(0, 24.22307f), "comm/firebg", anchor: GBE_Anchor.MiddleCenter);
		BG.SetCellColor(new Color(1, 1, 1, 0.78431374f));
		Rect bgRect = new Rect(0, 20, 256, 230);
		bossCardBG = Goblin.CreateSimple(bossObj.transform, new Vector3(0f, 49.11277f, 0.5f), "CardBG/hecheng_nv", bgRect, GBE_Anchor.MiddleCenter);
		bossCardTex = Goblin.CreateSimple(bossCardBG.transform, new Vector3(0f, 0f, -1f), "Cards/" + bossInfo.image, anchor: GBE_Anchor.MiddleCenter);
		bossCardBG.transform.localScale = new Vector3(2.5f, 2.5f, 1);
		bossCardTex.transform.localScale = new Vector3(0.7636737f, 0.7636737f, 1);

		ComUICtrl.CreatText(bossObj.gameObject, new Vector3(0, 88.17458f, -1),
			"Name", bossInfo.name + "Lv" + bossInfo.level, Color.white);
		ImageProgressBar bgBar = ComUICtrl.CreatUIProgressBarBtn(bossObj.gameObject, new Vector3(0, 94.81235f, -2),
						mainPath + "hp", 50f, ProgressBarType.red);
		// RefreshPanel later sets PerEnd to the fraction of HP left.
		hPBarChange = bossObj.AddComponent<ProChanged>();
		hPBarChange.Init(bgBar, 0, 1, 1);

		hpLeft = ComUICtrl.CreatText(bgBar.gameObject, new Vector3(0, 0, -2),
					 "HPText", bossInfo.hpLeft + "/" + bossInfo.hpFull, Color.white, FontSize.MID);
	}

	private void CreateCurJunLing()
	{
		GameObject junLingObj = CreateObj(m_PanelRoot, "JunLingObj", new Vector3(0, 4.735458f, 0));
		if (NeedAni)
		{
			iTween.ScaleFrom(junLingObj, iTween.Hash("x", 3, "y", 3, "easeType", iTween.EaseType.linear, "time", 1f));
			iTween.MoveFrom(junLingObj, iTween.Hash("y", 36.46039f, "easeType", iTween.EaseType.linear, "time", 1f));
		}
		Goblin bg = Goblin.CreateSimple(junLingObj.transform, new Vector3(0, -6.640213f, -5), mainPath + "junlingbg", anchor: GBE_Anchor.MiddleCenter);
		// At full HP, outside a dev build, a tip is shown instead of a friend invite. Otherwise
		// FriendHelpCallback opens the helper page.
		ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(-56f, 0, -1), mainPath + "zi_yuan", () =>
			{
				bool isDev = GameConfig.IsFHDev();

				if (bossInfo.hpLeft == bossInfo.hpFull && !isDev)
				{
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50), null).SetData(MLString.ManXueBoss_YuanZhu_Tip, 2.5f);
				}
				else WebRequestHelper.InviteFriend(FriendHelpCallback);
			});
		// Retreat asks for confirmation, sends the retreat request, and only then returns to the
		// Home panel.
		ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(56f, 0, -1), mainPath + "zi_che", () => CheJunBtn(
			() => selectPanel(TiaoZhanPanel.Home)
		));
		float posX = -40.375f;
		float deltaX = 16.15f;
		// Balls are spaced 16.15 apart from -40.375. With six balls they sit at -40.375, -24.225,
		// -8.075, 8.075, 24.225 and 40.375, symmetric about 0. With AttackNum 4, balls 4 and 5 are
		// grayed.
		for (int i = 0; i < GameDataMng.UserInfo.AttackNumMax; i++)
		{
			junLings[i] = Goblin.CreateSimple(bg.transform, new Vector3(posX, 4.575285f, -1), mainPath + "ball", anchor: GBE_Anchor.MiddleCenter);
			if (i >= GameDataMng.UserInfo.AttackNum)
			{
				junLings[i].SetGray();
			}
			posX += deltaX;
		}
	}

	private void CreateAttackBtns()
	{
		GameObject attackObj = CreateObj(m_PanelRoot, "AttackObj", new Vector3(0, -37.64679f, 2));
		// The third argument is the attack multiplier that the button passes to Attack.
		CreateOneBtn(attackObj, new Vector3(-41.5f, 0, 0), 1);
		CreateOneBtn(attackObj, Vector3.zero, 2);
		CreateOneBtn(attackObj, new Vector3(41.5f, 0, 0), 3);
	}

	private void CreateOneBtn(GameObject parent, Vector3 pos, int cnt)
	{
		ImageButton btn = ComUICtrl.CreateImageButton(parent, pos, mainPath + "btn_attack", () => Attack(cnt));
		if (NeedAni)
		{
			// 播放动画
			if (cnt == 3)
			{
				// Only the third button fires NewPlayerGuide on completion, passing itself. iTween
				// finds that method by its string name on this gameObject, so renaming it breaks
				// the guide. With a 0.9s delay plus a 0.5s move, the guide starts about 1.4s in.
				iTween.MoveFrom(btn.gameObject, iTween.Hash("y", -82.6756f, "oncomplete", "NewPlayerGuide", "onCompleteTarget", gameObject, "oncompleteparams", btn, "time", .5f, "delay", cnt * 0.3f));
			}
			else
			{
				// Delays of cnt*0.3 stagger the buttons at 0.3s, 0.6s and 0.9s.
				iTween.MoveFrom(btn.gameObject, iTween.Hash("y", -82.6756f, "time", .5f, "delay", cnt * 0.3f));
			}
		}
		Goblin.CreateSimple(btn.transform, new Vector3(0, 5.565506f, -1), mainPath + "zi_gongji_" + cnt, anchor: GBE_Anchor.MiddleCenter);
		Vector3 s = new Vector3(1.2f, 1.2f, 1);
		ComUICtrl.CreatText(btn.gameObject, new Vector3(1.711952f, -7.805782f, -1),
			"BtnDesc", MLString.XIAO_HAO + cnt, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
		ComUICtrl.CreatText(btn.gameObject, new Vector3(0f, -15.40535f, -1),
			"BtnDesc", string.Empty + (cnt * 2 - 1) + MLString.ATTACK_BEI, Color.white);
		Goblin junLingTag = Goblin.CreateSimple(btn.transform, new Vector3(6.87442f, -3f, -1), mainPath + "ball", anchor: GBE_Anchor.MiddleCenter);
		junLingTag.transform.localScale = new Vector3(0.7834314f, 0.7834314f, 1);
	}

	private void NewPlayerGuide(ImageButton btn)
	{
		// The second guide runs only after the first one finishes, and it points at the third
		// attack button.
		GuidePage.CheckGuide(null, GuidePage.GuideType.TiaoZhan_TiShi_1, null, () => GuidePage.CheckGuide(null, GuidePage.GuideType.TiaoZhan_TiShi_2, btn));
	}

	private void CreateTimeLeft()
	{
		GameObject timeObj = ComUICtrl.CreateObj(m_PanelRoot, new Vector3(-65.19632f, 80, -10), "TimeObj");
		ComUICtrl.CreatText(timeObj, Vector3.zero,
					 "TimeLeft", MLString.JU_LI_TAO_PAO, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Left);
		leftTimeText = ComUICtrl.CreatText(timeObj, new Vector3(0, 1.6956f),
						"TimeLeft", string.Empty, Color.red, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left);
	}
	private void CreateZuiJiuBuff()
	{
		// The buff widget exists only if the timer was still running when Start ran. It is never
		// created later.
		if ((int)GameDataMng.UserInfo.Toast.UpdateTimer > 0)
		{
			jingJiuBuff = ComUICtrl.CreateStateButton(m_PanelRoot, new Vector3(-55.58396f, 67.13491f, -10),
					"MainPageInfo/ico", null);
			jingJiuBufferTime = ComUICtrl.CreatText(jingJiuBuff.gameObject, new Vector3(-3.117764f, -7.683159f, -1),
			 "txtJingJiuBuffTimer", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);
			jingJiuBuff.SetButtonState(GameDataMng.UserInfo.Toast.ID);
			text_Y = 47.80578f;
		}
	}
	/// <summary>
	/// The first call builds the block at text_Y. Later calls, once the buff text is gone, move the
	/// existing block back up to y 66.
	/// </summary>
	private void CreateMsg(BattleInfo battleInfo)
	{
		if (harmAndExploit == null)
		{
			GameObject harmObj = ComUICtrl.CreateObj(m_PanelRoot, new Vector3(-65.19632f, text_Y, -10), "HarmObj");
			ComUICtrl.CreatText(harmObj, Vector3.zero, "Damage", MLString.FA_DONG_GONG_JI, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Left);
			harmAndExploit = ComUICtrl.CreatText(harmObj, Vector3.zero,
							 "HarmAndEcploit", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, default(SpriteText.Alignment_Type), 100, -1);
		}
		else if (jingJiuBufferTime == null)
		{
			GameObject existHuoLiCountDownMsg = GameObject.Find("HarmObj");
			if (existHuoLiCountDownMsg != null)
			{
				existHuoLiCountDownMsg.transform.localPosition = new Vector3(-65.19632f, 66f, -10);
			}
		}
		// Two lines, damage in red and earned score in green, using inline color tags.
		harmAndExploit.Text = "[#ff0000]" + string.Format(MLString.ZAO_CHENG_N_SHANG_HAI, battleInfo.harm) + "\n[#00ff00]"
												 + string.Format(MLString.HUO_DE_N_ZHAN_GONG, battleInfo.intergral);
	}

	/// <summary>
	/// The countdown shows while the root exists, AttackNumNextUpdateTimer is not -1 and timer is
	/// positive. Otherwise the text is destroyed, and Unity's bool conversion treats it as absent,
	/// so it is rebuilt when the conditions hold again.
	/// </summary>
	private void UpdateHuiFuTimer()
	{
		int remainTimers = GameDataMng.UserInfo.AttackNumNextUpdateTimer;
		if (m_PanelRoot != null && remainTimers != -1 && timer.Seconds > 0)
		{
			if (huiFuTime == null)
			{
				huiFuTime = ComUICtrl.CreatText(m_PanelRoot, new Vector3(0, -14.42245f, -10), "HuiFuShiJian", string.Empty, Color.white);
			}
			huiFuTime.Text = ChangeTimeForm.SetTimeInfo((int)timer.Seconds) + MLString.HUI_MAN;
		}
		else if (huiFuTime)
		{
			Destroy(huiFuTime.gameObject);
		}
	}

	/// <summary>
	/// Runs its body once: a gray card, a failure sprite, a dark overlay and a blinking prompt that
	/// returns to Home when tapped.
	/// </summary>
	private void FaileAction()
	{
		if (bossStatus != BossStatus.fail)
		{
			bossCardTex.SetGray();
			Goblin.CreateSimple(m_PanelRoot.transform, new Vector3(0, 32.22025f, -42.64534f), mainPath + "shibai", anchor: GBE_Anchor.MiddleCenter);
			ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, -350), 0.4f);
			ComUICtrl.CreateBlinkBase(gameObject, () => selectPanel(TiaoZhanPanel.Home), 1, 1, MLString.DIAN_JI_PING_MU_JI_XU,
			new Vector3(1, 1, 1), -350, -36.09741f);
			bossStatus = BossStatus.fail;
		}
	}

	private void CreateUserInfo()
	{
		Goblin topBgGoblin = Goblin.CreateSimple(transform, new Vector3(0, -62.34764f, -1), "CommonBg/tiaotiao_bg", anchor: GBE_Anchor.MiddleCenter);
		Vector3 s = new Vector3(1.426942f, 1.426942f, 1);
		Goblin zhanGongTag = Goblin.CreateSimple(topBgGoblin.transform, new Vector3(-55.94607f, 0, -1), mainPath + "zi_zhangong", anchor: GBE_Anchor.MiddleCenter);
		zhanGongText = ComUICtrl.CreatText(zhanGongTag.gameObject, new Vector3((zhanGongTag.SizeRect.width * 0.20833333f) / 2 + 2, 0.3215332f),
						 "ZhanGong", MLString.TIAOZHAN_YELLOW + GameDataMng.UserInfo.BossIntergral, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);

		Goblin dailyRankTag = Goblin.CreateSimple(topBgGoblin.transform, new Vector3(-2.250704f, 0, -1), mainPath + "zi_meiripaiming", anchor: GBE_Anchor.MiddleCenter);
		dailyRankText = ComUICtrl.CreatText(dailyRankTag.gameObject, new Vector3((dailyRankTag.SizeRect.width * 0.20833333f) / 2 + 2, 0.3215332f),
						 "MeiRiPaiMing", MLString.TIAOZHAN_BLUE + GameDataMng.UserInfo.DailyRank, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);

		Goblin totalRankTag = Goblin.CreateSimple(topBgGoblin.transform, new Vector3(40.8342f, 0, -1), mainPath + "zi_zongpaiming", anchor: GBE_Anchor.MiddleCenter);
		totalRankText = ComUICtrl.CreatText(totalRankTag.gameObject, new Vector3((totalRankTag.SizeRect.width * 0.20833333f) / 2 + 2, 0.3215332f),
						"ZongPaiMing", MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.BossRank, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left);
	}

	/// <summary>
	/// bossData is re-read because attack responses may replace it, while hpFull stays cached. For
	/// example, hpLeft 250 with hpFull 1000 gives PerEnd 0.25 and the text "250/1000".
	/// </summary>
	private void RefreshPanel()
	{
		bossInfo = GameDataMng.UserInfo.bossData;
		RefreshJunLing();
		hPBarChange.PerEnd = bossInfo.hpLeft * 1f / hpFull;
		hpLeft.Text = string.Empty + bossInfo.hpLeft + "/" + hpFull;
		zhanGongText.Text = MLString.TIAOZHAN_YELLOW + GameDataMng.UserInfo.BossIntergral;
		dailyRankText.Text = MLString.TIAOZHAN_BLUE + GameDataMng.UserInfo.DailyRank;
		totalRankText.Text = MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.BossRank;
	}

	private void RefreshJunLing()
	{
		for (int i = 0; i < junLings.Length; i++)
		{
			if (i >= GameDataMng.UserInfo.AttackNum)
			{
				junLings[i].SetGray();
			}
			else
			{
				junLings[i].SetCommon();
			}
		}
	}

	/// <summary>
	/// Attack count needed = chanllengeAttactNumUsed * attackTimes. For example, a cost of 1 with
	/// attackTimes 3 and AttackNum 2 falls short.
	/// </summary>
	private void Attack(int attackTimes = 1)
	{
		Action attackRequest = () =>
		{
			WebRequestHelper.LianJiBoss(attackTimes, msg =>
			{
				AttackCallback(msg, attackTimes);
			});
		};


		if (GameDataMng.UserInfo.AttackNum < GameDataMng.GameInfo.chanllengeAttactNumUsed * attackTimes)
		{
			int param;
			// TryGetValue leaves param at 0 when the item is missing, so auto-use is skipped.
			GameDataMng.UserInfo.userItem.TryGetValue((int)DaoJuID.XingJunLing, out param);
			if (autoState == 2 && param > 0)
			{

				// The balls are refreshed and the attack is sent only after the auto-use request
				// answers.
				WebRequestHelper.AutoUseXingJunLing(GameDataMng.UserInfo.ID, (int)DaoJuID.Boss, msg =>
				 {
					 RefreshJunLing();
					 attackRequest();
				 });
			}
			else
			{
				// The attack is not sent. The lack panel calls RefreshPanel when it closes.
				ComUICtrl.createLackTipPanel(gameObject, DaoJuID.Boss, RefreshPanel);
			}

		}
		else attackRequest();
	}

	/// <summary>
	/// Values are refreshed before the result UI is built, so the HP bar and balls show the
	/// post-attack state.
	/// </summary>
	private void AttackCallback(JsonData msg, int attackTimes)
	{
		RefreshPanel();
		BattleInfo attackBossResult = GameDataMng.JsonToObject<BattleInfo>(msg);
		CreateMsg(attackBossResult);
		Action awardAction = GetAwardPanelAction(attackBossResult);

		if (showBattleState == 1)
		{
			showEffects(attackTimes, attackBossResult, awardAction);
		}
		else
		{
			// The BattlePage callback goes straight to awards on a win. On a loss it plays the
			// in-place effects first.
			BattlePage page = PagesRoot.CreatePage<BattlePage>(false);

			page.init(attackBossResult, () =>
			{
				if (attackBossResult.IsWin())
				{
					awardAction();
				}
				else
				{
					showEffects(attackTimes, attackBossResult, awardAction);
				}
			}, FightFromType.TiaoZhanBoss, true, false);
			// Multiplier 2 marks a LianJi battle and 3 a MengJi battle.
			page.IsLianJi = attackTimes == 2;
			page.IsMengJi = attackTimes == 3;
		}
	}

	/// <summary>
	/// Hits are spaced 0.5s apart, and awards come 1s after the last hit. For 3 attacks, hits land
	/// at 0.5s, 1.0s and 1.5s, input is blocked for 2.5s and the award action runs at 2.5s. The
	/// damage number lives 0.3 + 3*0.3 = 1.2s.
	/// </summary>
	private void showEffects(int attakTimes, BattleInfo attackBossResult, Action awardAction)
	{
		float delay = 0;
		for (int i = 0; i < attakTimes; i++)
		{
			// The loop index is copied so that each delayed lambda keeps its own value.
			int tempIdx = i;
			delay += .5f;
			timesRoot.addTimerAction(delay, () =>
			{
				createAttackEff(tempIdx);
			});
		}
		delay += 1;
		MainMenuMeths.Inst.CreateTempDisableInputBtn(delay);
		NumberSprite numSp = ComUICtrl.CreateNumSprite(gameObject, new Vector3(0, 40, -20), "ImageNum/NormalAttack", 22, NumberSprite.Align.Center);
		numSp.SetNumber("-" + attackBossResult.harm);
		numSp.gameObject.AddComponent<BattlefieldTextEff>().AgeMax = 0.3f + attakTimes * 0.3f;
		numSp.transform.localScale = new Vector3(2, 2, 1);
		timesRoot.addTimerAction(delay, awardAction);
	}

	/// <summary>
	/// Even indices slash one way and odd indices are mirrored. Both slash sprites are destroyed
	/// after 0.5s, and the shake grows with the hit: 3 units for index 0, 9 for index 2.
	/// </summary>
	private void createAttackEff(int idx)
	{
		bool isLeft = idx % 2 == 0;
		Goblin dgRad = Goblin.CreateSimple(transform, new Vector3(8.097771f, 50, -15), "TiaoZhan/daoguang", anchor: GBE_Anchor.MiddleCenter);
		SEManager.playSE("chopping");
		dgRad.transform.localScale = new Vector3(isLeft ? 2 : -2, 2, 1);
		dgRad.gameObject.AddComponent<DestroyAtTime>().Init(.5f);

		Goblin dgRad2 = Goblin.CreateSimple(transform, new Vector3(-1.742691f, 50, -15), "TiaoZhan/daoguang", anchor: GBE_Anchor.MiddleCenter);
		dgRad2.transform.Rotate(0f, 0f, 90f);
		dgRad2.transform.localScale = new Vector3(isLeft ? 1 : -1, 1, 1);
		dgRad2.gameObject.AddComponent<DestroyAtTime>().Init(.5f);
		iTween.ShakePosition(bossCardTex.gameObject, new Vector3(3, 3, 0) * (idx + 1), .4f);
	}

	/// <summary>
	/// Builds the post-attack chain from the inside out. The base action switches to ZhanYi if the
	/// boss status changed since this panel's snapshot. A nonzero score reward shows
	/// JiFenAwardPanel first, and a win wraps everything behind ScoreLevelPanel after clearing the
	/// battle widgets.
	/// </summary>
	private Action GetAwardPanelAction(BattleInfo attackBossResult)
	{
		Action afterAwardAction = () =>
		{
			if (GameDataMng.UserInfo.bossData.getBossStatus() != this.bossStatus)
			{
				selectPanel(TiaoZhanPanel.ZhanYi);
			}
		};
		if (attackBossResult.IntergralReward != 0)
		{
			// The previous delegate is copied because afterAwardAction is reassigned. Capturing
			// the variable itself would make the new lambda call itself.
			Action tempAction = afterAwardAction;
			afterAwardAction = () =>
			{
				JiFenAwardPanel awardPanel = CreatePanel<JiFenAwardPanel>(transform, Vector3.forward * -400);
				awardPanel.Init(attackBossResult, tempAction);
			};
		}
		return attackBossResult.IsWin() ? (Action)(() =>
		{
			Destroy(m_PanelRoot);
			ScoreLevelPanel scorePanel = CreatePanel<ScoreLevelPanel>(transform, Vector3.forward * -400);
			scorePanel.Init(attackBossResult, afterAwardAction, () => Destroy(userInfoObj), attackBossResult.RewardMsg);
		}) : afterAwardAction;
	}

	/// <summary>
	/// Opens or closes the settings popup. The button stays disabled for the 0.5s tween and is
	/// re-enabled by CreateSelectBtn or DestroySelectBtn, which iTween reaches by string name.
	/// </summary>
	private void SheZhiCallback()
	{
		if (sheZhiBG == null)
		{
			sheZhiBtn.controlIsEnabled = false;
			sheZhiBG = Goblin.CreateSimple(m_PanelRoot.transform, new Vector3(44.87416f, 65.68838f, -5), mainPath + "shezhi_bg", anchor: GBE_Anchor.MiddleCenter);
			iTween.ScaleFrom(sheZhiBG.gameObject, iTween.Hash("x", 0, "y", 0, "onComplete", "CreateSelectBtn", "onCompleteTarget", gameObject, "time", 0.5f));
			iTween.MoveFrom(sheZhiBG.gameObject, iTween.Hash("x", sheZhiBtn.transform.localPosition.x + 1, "y", sheZhiBtn.transform.localPosition.y + 1, "time", 0.5f));
		}
		else
		{
			// These buttons exist only after CreateSelectBtn ran. The disabled button keeps the
			// close path from being reached earlier.
			Destroy(showBattleBtn.gameObject);
			Destroy(autoBtn.gameObject);
			sheZhiBtn.controlIsEnabled = false;
			iTween.ScaleTo(sheZhiBG.gameObject, iTween.Hash("x", 0, "y", 0, "onComplete", "DestroySelectBtn", "onCompleteTarget", gameObject, "time", 0.5f));
			iTween.MoveTo(sheZhiBG.gameObject, iTween.Hash("x", sheZhiBtn.transform.localPosition.x + 1, "y", sheZhiBtn.transform.localPosition.y + 1, "time", 0.5f));
		}
	}

	/// <summary>
	/// Each toggle flips 1 to 2 and anything else to 1, then saves under the key Start reads.
	/// English uses a different height and size and scales the labels down.
	/// </summary>
	private void CreateSelectBtn()
	{

		float temp = 6.656982f;
		float size = 19f;
		if (GameConfig.Language == LanguageType.EN)
		{
			temp = 8.1927f;
			size = 25;
		}
		showBattleBtn = ComUICtrl.CreateStateButton(sheZhiBG.gameObject, new Vector3(9.531456f, temp, -5), "CommonBtnUI/Select", null);
		showBattleBtn.SetButtonState(showBattleState);
		showBattleBtn.ButtonCallBack = () =>
		{
			showBattleState = showBattleBtn.getState() == 1 ? 2 : 1;
			showBattleBtn.SetButtonState(showBattleState);
			UserSetting.getCurUserSetting().SetInt("showBattleBtn", showBattleState);
		};
		SpriteText guanKan = ComUICtrl.CreatText(showBattleBtn.gameObject, new Vector3(-24.40637f, 0, -1), "GuanKan", MLString.TIAOZHAN_GUANKAN_ZHANDOU, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, default(SpriteText.Alignment_Type), 19f);

		autoBtn = ComUICtrl.CreateStateButton(sheZhiBG.gameObject, new Vector3(9.531456f, -7.605995f, -5), "CommonBtnUI/Select", null);
		autoBtn.SetButtonState(autoState);
		autoBtn.ButtonCallBack = () =>
		{
			autoState = autoBtn.getState() == 1 ? 2 : 1;
			autoBtn.SetButtonState(autoState);
			UserSetting.getCurUserSetting().SetInt("autoBtn", autoState);
		};
		SpriteText ziDongHuiFu = ComUICtrl.CreatText(autoBtn.gameObject, new Vector3(-24.40637f, 0, -1), "AutoRestore", MLString.ZI_DONG_HUI_FU, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, default(SpriteText.Alignment_Type), size);
		sheZhiBtn.controlIsEnabled = true;

		if (GameConfig.Language == LanguageType.EN)
		{
			Vector3 pp = new Vector3(0.85f, 0.85f, 1);
			guanKan.transform.localScale = pp;
			ziDongHuiFu.transform.localScale = pp;

		}
	}
	/// <summary>
	/// After the destroy, Unity's null check makes the next SheZhiCallback take the open path.
	/// </summary>
	private void DestroySelectBtn()
	{
		Destroy(sheZhiBG.gameObject);
		sheZhiBtn.controlIsEnabled = true;
	}
	/// <summary>
	/// A null friendHelp counts as zero helpers. The result passed back from LeiguPage is handled
	/// as a single attack, so one hit effect plays.
	/// </summary>
	private void FriendHelpCallback(LitJson.JsonData msg)
	{
		Dictionary<int, FriendInfo> friends = GameDataMng.JsonToObject<Dictionary<int, FriendInfo>>(msg);
		LeiguPage page = PagesRoot.CreatePage<LeiguPage>(false);
		page.init(friends.Values.ToList(), GameDataMng.UserInfo.bossData.friendHelp == null ? 0 : GameDataMng.UserInfo.bossData.friendHelp.Count, msg2 =>
		{
			AttackCallback(msg2, 1);
		});
	}
	/// <summary>
	/// Static, so other code can reuse the retreat confirmation. The callback runs only after the
	/// "bossRetreat" response, and a null callback is skipped.
	/// </summary>
	public static void CheJunBtn(Action OKBtnCallback)
	{
		PopWindowRoot.instance.MsgBox(MLString.QUEREN_FANGQI_TIP, MLString.QUE_REN, () =>
		{
			ZhanYiPage.MyWebRequest(msg =>
			{
				if (OKBtnCallback != null) OKBtnCallback();
			}, "bossRetreat");
		}, MLString.QU_XIAO);
	}
}
