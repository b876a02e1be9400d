/*
 * Drives the battle screen overlay: a white fade-in, a skip button, a round counter, name and
 * level bars for both players, and tweened banners for the start of the fight and for
 * end-of-battle buffs. The owner must fill the write-only properties before Unity calls Start,
 * since Start and createSkipButton read battleInfo, fightFromType and canReplay. iTween
 * "oncomplete" callbacks chain each animation step by method name on this GameObject, so renaming
 * startStartFight, finishStartFight or the afterXxx methods breaks the chain without a compile
 * error. The buff methods return whether a banner was started; its last step calls battleField to
 * apply the buff.
 */
using System;
using UnityEngine;

public class BattleUI : MonoBehaviour
{
  private BattlePage battlePage;
	private BattleField battleField;
  private BattleInfo battleInfo;
	private FightFromType fightFromType;	// 标记：区别PVP战斗和闯关战斗
	/// <summary>
	/// When false, skip() refuses to end the battle while the attacking player's level is below 10.
	/// </summary>
	private bool canSkip;
	/// <summary>
	/// Read only in createSkipButton: when true, a PVP battle outside the guide is never greyed
	/// out, whatever the player's level or Vip.
	/// </summary>
	private bool canReplay;

  public BattlePage BattlePage
  {
    set { battlePage = value; }
  }

  public BattleInfo BattleInfo
  {
    set { battleInfo = value; }
  }

	public FightFromType FightFromType
  {
    set { fightFromType = value; }
  }

	public bool CanSkip
	{
		set { canSkip = value; }
	}

	public bool CanReplay
	{
		set { canReplay = value; }
	}

	public BattleField BattleField
  {
    set { battleField = value; }
  }

	/// <summary>
	/// Read by AddLianjiMengjiBuff together with IsMengJi; if both are true, the isMengJi image and
	/// bonus win because they are assigned second.
	/// </summary>
	public bool IsLianJi
	{
		set { isLianJi = value; }
	}

	public bool IsMengJi
	{
		set { isMengJi = value; }
	}

	private bool isLianJi;
	private bool isMengJi;

  //第一个帧刷新之前执行
	SpriteText txtRound;	//回合数
  /// <summary>
  /// Runs once before the first frame, so battleInfo must already be set here; the round text
  /// starts at 0 and OnRoundChange rewrites it with the same format and arguments.
  /// </summary>
  void Start()
  {
    ComUICtrl.CreateComponent<FadeInWhite>(transform, new Vector3(0f, 0f, -1f));
		createSkipButton();	//跳过当前战斗
		createInfo();

    txtRound = ComUICtrl.CreatText(gameObject, new Vector3(-50f, 97f, -1f), "round", string.Format(MLString.HUI_HE, 0, battleInfo.maxRound), 
			Color.white, FontSize.None, SpriteText.Anchor_Pos.Left_Middle, SpriteText.Alignment_Type.Left, 100f, 0f, true);
  }

  void Update()
  {
  }

	/// <summary>
	/// Set only in createSkipButton for blocked PVP battles and cleared by OnRoundChange from round
	/// 2; skip() checks it before anything else.
	/// </summary>
	bool cannotSkip;
	ImageButton btnSkip;
	private void createSkipButton()
	{
		btnSkip = ComUICtrl.CreateImageButton(gameObject, new Vector3(60.2f, 10, -1f), Globle.BTN_RIGHT,
			skip, MLString.TIAO_GUO, SpriteText.Anchor_Pos.Bottom_Middle, SpriteText.Alignment_Type.Center, 100, 1f);
    if (GuidePage.isGuiding)
    {
      btnSkip.controlIsEnabled = false;
    }

		if (fightFromType == FightFromType.PVP)
		{
			// Example: a level 25, Vip 3 player with canReplay false starts a PVP fight unable to
			// skip; reaching level 30, Vip 4, or having canReplay set lifts the block.
			if (GuidePage.isGuiding || (!canReplay && GameDataMng.UserInfo.Level < 30 && GameDataMng.UserInfo.Vip < 4))
			{
				cannotSkip = true;
				btnSkip.SetGray();
			}
		}


	}

	/// <summary>
	/// Checks run in order: the PVP block first, then the level-10 rule for callers that did not
	/// set canSkip, and only when both pass does battlePage.End() finish the battle. Example:
	/// canSkip false with attacker level 9 shows the Battle_Over10LvSkip tip and returns.
	/// </summary>
	private void skip()
	{
		if (cannotSkip)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.CANNOT_SKIP, 2.5f);
			return;
		}
		if (!canSkip && battleInfo.attackPlayer.Level < 10)
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.Battle_Over10LvSkip, 2.5f);
			return;
		}
		battlePage.End();
	}

	/// <summary>
	/// Called with the new round number; from round 2 on, a PVP battle outside the guide gets its
	/// skip button back, undoing the grey state set in createSkipButton.
	/// </summary>
	public void OnRoundChange(int roundNow)
	{
		txtRound.Text = string.Format(MLString.HUI_HE, roundNow, battleInfo.maxRound);
		if (fightFromType == FightFromType.PVP && roundNow > 1 && !GuidePage.isGuiding)
		{
			cannotSkip = false;
			btnSkip.SetCommon();
		}
	}


  //剩余的文本框;
	private void createInfo()
  {
	//右上角
    GameObject goTopRight = new GameObject("top_right");
    // The defender's name and level go in the top-right group; the attacker's go in the
    // bottom-left group at the mirrored position.
    goTopRight.transform.parent = transform;
    goTopRight.transform.localPosition = new Vector3(31f, 97f, -30f);
    Goblin barTopRight = Goblin.CreateSimple(goTopRight.transform, new Vector3(0f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "top_right_bar", null, GBE_Anchor.MiddleRight);
    
    ComUICtrl.CreatText(goTopRight, new Vector3(0f, 3f, -1f), "OtherName", battleInfo.defensePlayer.NickName,
			new Color(0.15f, 0.75f, 1f), FontSize.None, SpriteText.Anchor_Pos.Middle_Middle, SpriteText.Alignment_Type.Center, 100f, 0f, true);
    ComUICtrl.CreatText(goTopRight, new Vector3(30f, 3f, -1f), "OtherLevel", MLString.DENG_JI + " " + battleInfo.defensePlayer.Level.ToString(),
			Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Middle, SpriteText.Alignment_Type.Center, 100f, 0f, true);

	//左下角
    GameObject goBottomLeft = new GameObject("bottom_left");
    goBottomLeft.transform.parent = transform;
    goBottomLeft.transform.localPosition = new Vector3(-31f, -97f, -30f);
    Goblin barBottomLeft = Goblin.CreateSimple(goBottomLeft.transform, new Vector3(0f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "bottom_left_bar", null, GBE_Anchor.MiddleLeft);

    ComUICtrl.CreatText(goBottomLeft, new Vector3(-30f, 3f, -1f), "SelfName", battleInfo.attackPlayer.NickName,
			new Color(0.75f, 0.39f, 0.2f), FontSize.None, SpriteText.Anchor_Pos.Left_Middle, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    ComUICtrl.CreatText(goBottomLeft, new Vector3(7f, 3f, -1f), "SelfLevel", MLString.DENG_JI + " " + battleInfo.attackPlayer.Level.ToString(),
			Color.white, FontSize.None, SpriteText.Anchor_Pos.Left_Middle, SpriteText.Alignment_Type.Left, 100f, 0f, true);
  }

  //开始战斗的特效效果;
  public void CreateStartText()
  {
	// Boss demo fights get no start banner at all.
	if (fightFromType == FightFromType.ChuangGuanBossDemo1 || fightFromType == FightFromType.ChuangGuanBossDemo2) return;
    
    Goblin goStartBg = Goblin.CreateSimple(transform, new Vector3(-66.89053f, 9f, -25f), Globle.PATH_BATTLE_PAGE + "txtbg", null, GBE_Anchor.MiddleCenter);
	goStartBg.SetFadeInTime(0f);
    // Starts at a tenth of its height so the later ScaleTo to y 1 opens it vertically.
    goStartBg.transform.localScale = new Vector3(1f, 0.1f, 1f);
	iTween.MoveTo(goStartBg.gameObject, iTween.Hash("x", 0f + transform.position.x, "time", 0.3f));
    // The 0.3 s delay starts the opening when the slide ends; oncomplete hands the background to
    // startStartFight.
    iTween.ScaleTo(goStartBg.gameObject, iTween.Hash("y", 1, "delay", 0.3f, "time", 0.3f, "oncomplete", "startStartFight", "oncompletetarget", base.gameObject, "oncompleteparams", goStartBg));

  }

	/// <summary>
	/// EN and KR show one banner image; other languages show four separate images that fly in from
	/// both sides. Each tween gets its own array pairing the shared background with one image, so
	/// finishStartFight runs once per image and each call also targets the background.
	/// </summary>
	void startStartFight(Goblin temp)
	{
		if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.KR)
		{
			//创建"开始战斗"的动画
			Goblin goFight = Goblin.CreateSimple(transform, new Vector3(-60f, 10, -30f), Globle.PATH_BATTLE_PAGE + "zhandoukaishi", null, GBE_Anchor.MiddleCenter);

			Goblin[] btemp = new Goblin[] { temp, goFight };
			iTween.MoveTo(goFight.gameObject, iTween.Hash("x", 0f + transform.position.x, "y", 10 + transform.position.y, "z", -30f + transform.position.z, "time", 1, "oncomplete", "finishStartFight", "oncompletetarget", base.gameObject, "oncompleteparams", btemp));
		}
		else
		{
			//创建"开始战斗"的动画 分为四个字
			Goblin goFight1 = Goblin.CreateSimple(transform, new Vector3(86f, 28, -30f), Globle.PATH_BATTLE_PAGE + "zhan", null, GBE_Anchor.MiddleCenter);
			Goblin goFight2 = Goblin.CreateSimple(transform, new Vector3(120f, 28, -30f), Globle.PATH_BATTLE_PAGE + "dou", null, GBE_Anchor.MiddleCenter);
			Goblin goFight3 = Goblin.CreateSimple(transform, new Vector3(-111f, -8, -30f), Globle.PATH_BATTLE_PAGE + "kai", null, GBE_Anchor.MiddleCenter);
			Goblin goFight4 = Goblin.CreateSimple(transform, new Vector3(-81f, -8, -30f), Globle.PATH_BATTLE_PAGE + "shi", null, GBE_Anchor.MiddleCenter);

			Goblin[] btemp;

			btemp = new Goblin[] { temp, goFight1 };
			// Targets are offsets from this object's world position, e.g. the first image ends at
			// world x -46 plus transform.position.x after one second.
			iTween.MoveTo(goFight1.gameObject, iTween.Hash("x", -46f + transform.position.x, "y", 25 + transform.position.y, "z", -30f + transform.position.z, "time", 1, "oncomplete", "finishStartFight", "oncompletetarget", base.gameObject, "oncompleteparams", btemp));

			btemp = new Goblin[] { temp, goFight2 };
			iTween.MoveTo(goFight2.gameObject, iTween.Hash("x", -12f + transform.position.x, "y", 25 + transform.position.y, "z", -30f + transform.position.z, "time", 1, "oncomplete", "finishStartFight", "oncompletetarget", base.gameObject, "oncompleteparams", btemp));

			btemp = new Goblin[] { temp, goFight3 };
			iTween.MoveTo(goFight3.gameObject, iTween.Hash("x", 20f + transform.position.x, "y", -10 + transform.position.y, "z", -30f + transform.position.z, "time", 1, "oncomplete", "finishStartFight", "oncompletetarget", base.gameObject, "oncompleteparams", btemp));

			btemp = new Goblin[] { temp, goFight4 };
			iTween.MoveTo(goFight4.gameObject, iTween.Hash("x", 50f + transform.position.x, "y", -10 + transform.position.y, "z", -30f + transform.position.z, "time", 1, "oncomplete", "finishStartFight", "oncompletetarget", base.gameObject, "oncompleteparams", btemp));
		}
	}

	/// <summary>
	/// Destroys every object in the pair handed over by the tween; the null check skips entries
	/// already destroyed by an earlier call.
	/// </summary>
	void finishStartFight(Goblin [] temp)
	{
		//删除相关的对象
		foreach (var go in temp)
		{
			if (go != null)
			{
				UnityEngine.Object.Destroy(go.gameObject);
			}
		}
		temp = null;
	}

  //战斗结束前绘制军衔加成
	public bool AddJunXianBuff()
	{
		// Returns true only when the two players' MBuff values sum above zero, starting the banner
		// whose last step applies the buff; false means neither banner nor buff. Example: 0 and 0
		// returns false, 0 and 5 returns true.
		if (battleInfo.attackPlayer.MBuff + battleInfo.defensePlayer.MBuff > 0)
		{
			Goblin blackBgMask = Goblin.CreateSimple(transform, new Vector3(120f, 7, -50f), Globle.PATH_BATTLE_PAGE + "qi", null);
			blackBgMask.SetFadeInTime(0f);

			Goblin goFight = Goblin.CreateSimple(blackBgMask.transform, new Vector3(0f, 0f, -1f), Globle.PATH_BATTLE_PAGE + "junxianjiacheng");
			goFight.SetFadeInTime(0f);
			// The banner pauses 0.5 s, slides from local x 120 to the centre, then
			// afterJunXianMoveIn sends it to -120 and afterJunXianMove removes it, about 1.6 s in
			// all.
			iTween.MoveTo(blackBgMask.gameObject, iTween.Hash("x", 0f + transform.position.x, "delay", 0.5f, "time", 0.3f, "oncomplete", "afterJunXianMoveIn", "oncompletetarget", base.gameObject, "oncompleteparams", blackBgMask));
			return true;
		}
		return false;
	}
	void afterJunXianMoveIn(Goblin qi)
	{
		iTween.MoveTo(qi.gameObject, iTween.Hash("x", -120f + transform.position.x, "delay", 0.5f, "time", 0.3f, "oncomplete", "afterJunXianMove", "oncompletetarget", base.gameObject, "oncompleteparams", qi));
  }
	void afterJunXianMove(Goblin qi)
	{
		UnityEngine.Object.Destroy(qi.gameObject);
        // The buff is applied only here, after the banner has left the screen.
        battleField.AddJunXianBuff();
        SEManager.playSE("buff");
	}


  //战斗结束前绘制恋爱蜜月加成
	public bool AddLianjiMengjiBuff()
	{
		// Only PVP and TiaoZhanBoss fights qualify, and only when at least one of the two flags is
		// set; the same 1.6 s slide-in and slide-out path as the rank banner follows.
		if (fightFromType == FightFromType.PVP || fightFromType == FightFromType.TiaoZhanBoss)
		{
			if (isLianJi || isMengJi)
			{
				string mapImage = string.Empty;

				if (isLianJi) mapImage = "BattlePage/lianjijiachen_2";
				if (isMengJi) mapImage = "BattlePage/lianjijiachen_3";

				Goblin blackBgMask = Goblin.CreateSimple(transform, new Vector3(120f, 7, -50f), Globle.PATH_BATTLE_PAGE + "qi", null);
				blackBgMask.SetFadeInTime(0f);

				// mapImage already carries its folder, unlike the Globle.PATH_BATTLE_PAGE paths
				// used elsewhere.
				Goblin goFight = Goblin.CreateSimple(blackBgMask.transform, new Vector3(0f, 0f, -1f), mapImage);
				goFight.SetFadeInTime(0f);

				iTween.MoveTo(blackBgMask.gameObject, iTween.Hash("x", 0f + transform.position.x, "delay", 0.5f, "time", 0.3f, "oncomplete", "afterLianjiMengjiMoveIn", "oncompletetarget", base.gameObject, "oncompleteparams", blackBgMask));

				return true;
			}
		}
		return false;
	}
	void afterLianjiMengjiMoveIn(Goblin qi)
	{
        iTween.MoveTo(qi.gameObject, iTween.Hash("x", -120f + transform.position.x, "delay", 0.5f, "time", 0.3f, "oncomplete", "afterLianjiMengjiMove", "oncompletetarget", base.gameObject, "oncompleteparams", qi));
  }
	void afterLianjiMengjiMove(Goblin qi)
	{
		UnityEngine.Object.Destroy(qi.gameObject);
		// The bonus depends on fight type and flag: TiaoZhanBoss gives 300 for isLianJi or 500 for
		// isMengJi, PVP gives 20 or 50, and with both flags the later isMengJi line wins.
		// AddLianjiMengjiBuff starts this chain only for these four cases.
		int param = 0;
		if (fightFromType == FightFromType.TiaoZhanBoss && isLianJi) param = 300;
		if (fightFromType == FightFromType.TiaoZhanBoss && isMengJi) param = 500;
		if (fightFromType == FightFromType.PVP && isLianJi) param = 20;
		if (fightFromType == FightFromType.PVP && isMengJi) param = 50;
		battleField.AddLianJiBuff(param);
        SEManager.playSE("buff");
	}

}
