/*
 * Plays a short full-screen effect before an equipment skill fires: a dimmed backdrop, the card
 * image darting to the centre and out, a smoke line and burst, then the skill's name image with a
 * text group and a light flash. Init must run before Start, because Start reads the skill id, side
 * and card info to choose images and directions. Start schedules every step at once as delayed
 * iTween tweens, and Update counts frames until the panel destroys itself.
 */
using UnityEngine;

//装备技能使用前的特效──放出装备技能
public class EquipSkillPanel : MyPanelBase
{
    private int skillID;
    private bool isMyCard;
    private BattleCardInfo cardInfo;

    private Goblin cardGoblin;
    private Goblin smokeLine;
    private Goblin smokeBoom;
    private SpriteText[] spriteTextArray;

    /// <summary>
    /// Lifetime is counted in frames, not seconds: from -6 up to 50 gives 57 Update calls before
    /// DestroySelf.
    /// </summary>
    private int frameNo = -6;

	/// <summary>
	/// Must be called before Start; myCard true puts the card and smoke on the negative-y side
	/// (-140 and -300), false mirrors them to +140 and +300.
	/// </summary>
	public void Init(int sid, bool myCard, BattleCardInfo info)
	{
		skillID = sid;
		isMyCard = myCard;
		cardInfo = info;
	}

	public override void Start()
	{
		base.Start();
		// Every tween below is scheduled here with its own delay: card in 0.5–0.75 s, smoke line
		// in 0.55–0.8 s and fading 0.7–0.95 s, burst 0.65–0.95 s, name and text growing 1.0–1.4 s,
		// flash 1.0–1.5 s, card out 1.4–1.65 s.
		ImageButton blackBg = ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 10), 0.8f);
		iTween.FadeFrom(blackBg.gameObject, 0f, 0.2f);
		// The card later leaves towards -cardFrom, the side opposite the one it entered from.
		float cardFrom = -140f;
		float smokeFrom = -300f;
		if (!isMyCard)
		{
			cardFrom = 140f;
			smokeFrom = 300f;
		}
		//卡牌 
		cardGoblin = Goblin.CreateSimple(transform, new Vector3(0f, cardFrom, -5f), Globle.PATH_CARDS_IMAGE + cardInfo.Image, null, GBE_Anchor.MiddleCenter);
		cardGoblin.transform.localScale = Vector3.one * 1.3f;
		//smoke_line
		smokeLine = Goblin.CreateSimple(transform, new Vector3(0f, smokeFrom, 0f), Globle.PATH_BATTLE_PAGE + "baofa/smoke_line", null, GBE_Anchor.MiddleCenter);
		smokeLine.transform.localScale = new Vector3(2f, 4f, 1f);
		if (!isMyCard)
		{
			smokeLine.transform.Rotate(new Vector3(0f, 0f, 180f));
		}
		//smoke_boom
		smokeBoom = Goblin.CreateSimple(transform, new Vector3(0f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "baofa/smoke_boom", null, GBE_Anchor.MiddleCenter);
		// Zero scale hides the burst until its ScaleTo at 0.65 s grows it to 5.
		smokeBoom.transform.localScale = Vector3.zero;
		//技能名字
		int skillLevel = 0;
		string skillImg = getSkillImg(ref skillLevel);
		Goblin skillSpriteGb = Goblin.CreateSimple(transform, new Vector3(0f, isMyCard ? -70 : 50, -5f), Globle.PATH_BATTLE_PAGE + "txt/" + skillImg, null, GBE_Anchor.MiddleCenter);
		skillSpriteGb.transform.localScale = Vector3.zero;
		if (skillLevel == 2)
		{
			Rect rect = skillSpriteGb.GetCellSrcRect(0);
			// Places the level2 image past the name's right edge; e.g. a 240-wide cell gives 240 /
			// 4.8 / 2 + 6.145833 ≈ 31.15.
			float posx = rect.width / 4.8f / 2 + 6.145833f;
			Goblin skillLevelGb = Goblin.CreateSimple(skillSpriteGb.transform, new Vector3(posx, 0f, 0f), Globle.PATH_BATTLE_PAGE + "txt/level2", null, GBE_Anchor.MiddleCenter);
		}
		//光
		Goblin gunagGob = Goblin.CreateSimple(skillSpriteGb.transform, new Vector3(0f, 9.7f, 0.5f), Globle.PATH_BATTLE_PAGE + "baofa/cbs_light", null, GBE_Anchor.MiddleCenter);
		gunagGob.transform.localScale = Vector3.zero;
		gunagGob.SetFadeInTime(0f);
		//超必杀
		GameObject goSkillTextCbs = new GameObject("cbs_text");
        goSkillTextCbs.transform.parent = transform;
		// Sets the world position, unlike its siblings' local positions, so this group ignores
		// where the panel sits.
		goSkillTextCbs.transform.position = new Vector3(0f, isMyCard ? -50 : 70, -35f);
		goSkillTextCbs.transform.localScale = Vector3.zero;

		// EN, TH and VN show one image; other languages show three images spaced 30 apart.
		if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.TH || GameConfig.Language == LanguageType.VN)
		{
			Goblin gobSkillCbsChao = Goblin.CreateSimple(goSkillTextCbs.transform, new Vector3(0f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "txt/chao", null, GBE_Anchor.MiddleCenter);
		}
		else
		{
			Goblin gobSkillCbsChao = Goblin.CreateSimple(goSkillTextCbs.transform, new Vector3(-30f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "txt/chao", null, GBE_Anchor.MiddleCenter);
			Goblin gobSkillCbsBi = Goblin.CreateSimple(goSkillTextCbs.transform, new Vector3(0f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "txt/bi", null, GBE_Anchor.MiddleCenter);
			Goblin gobSkillCbsSa = Goblin.CreateSimple(goSkillTextCbs.transform, new Vector3(30f, 0f, 0f), Globle.PATH_BATTLE_PAGE + "txt/sa", null, GBE_Anchor.MiddleCenter);
		}


		//中间卡牌动一下
		iTween.MoveTo(cardGoblin.gameObject, iTween.Hash("position", new Vector3(0f, 0f, -35f), "time", 0.25f, "delay", 0.5f));
		//回去
		iTween.MoveTo(cardGoblin.gameObject, iTween.Hash("position", new Vector3(0f, -cardFrom, -35f), "time", 0.25f, "delay", 1.4f, "easetype", iTween.EaseType.easeInQuart));
		//smokeline移动到中间
		iTween.MoveTo(smokeLine.gameObject, iTween.Hash("position", new Vector3(0f, 0f, -30f), "time", 0.25f, "delay", 0.55f));
		iTween.FadeTo(smokeLine.gameObject, iTween.Hash("alpha", 0, "time", 0.25f, "delay", 0.7f));

		//smokeboom爆掉
		iTween.ScaleTo(smokeBoom.gameObject, iTween.Hash("scale", new Vector3(5f, 5f, 1f), "time", 0.3f, "delay", 0.65f));
		iTween.FadeTo(smokeBoom.gameObject, iTween.Hash("alpha", 0, "time", 0.3f, "delay", 0.65f));

		//技能名字原图大小
		iTween.ScaleTo(skillSpriteGb.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.4f, "delay", 1f));
		//超必杀
		iTween.ScaleTo(goSkillTextCbs.gameObject, iTween.Hash("scale", new Vector3(1f, 1f, 1f), "time", 0.4f, "delay", 1f));

		//闪光的线
		iTween.ScaleTo(gunagGob.gameObject, iTween.Hash("scale", new Vector3(3f, 1f, 1f), "time", 0.1f, "delay", 1f));
		iTween.FadeTo(gunagGob.gameObject, iTween.Hash("alpha", 0, "time", 0.3f, "delay", 1.2f));
	}

	//为了展现，对技能的命名稍微有偏差
	private string getSkillImg(ref int level)
	{
		// Maps skillID to a name image; ids 38 and 40–45 reuse a level-one image and set level to
		// 2, e.g. 45 gives the same image as 9 with level 2. Unknown ids return string.Empty with
		// level 1.
		string skillImg = string.Empty;
		level = 1;
		switch (skillID)
		{
			case 9:
				skillImg = "dihoutouxi";
				break;
			case 45:
				level = 2;
				skillImg = "dihoutouxi";
				break;
			case 6:
				skillImg = "fenjuancanyun";
				break;
			case 43:
				level = 2;
				skillImg = "fenjuancanyun";
				break;
			case 10:
				skillImg = "guzhuyizhi";
				break;
			case 4:
				skillImg = "henshaoqianjun";
				break;
			case 38:
				level = 2;
				skillImg = "henshaoqianjun";
				break;
			case 7:
				skillImg = "lianyuhuohai";
				break;
			case 3:
				skillImg = "wangjianchuanxin";
				break;
			case 41:
				level = 2;
				skillImg = "wangjianchuanxin";
				break;
			case 2:
				skillImg = "yijiansuangdiao";
				break;
			case 40:
				level = 2;
				skillImg = "yijiansuangdiao";
				break;
			case 5:
				skillImg = "zhidaohuanglong";
				break;
			case 42:
				level = 2;
				skillImg = "zhidaohuanglong";
				break;
			case 1:
				skillImg = "zhimingyiji";
				break;
			case 8:
				skillImg = "zhonglutupo";
				break;
			case 44:
				level = 2;
				skillImg = "zhonglutupo";
				break;
			case 23:
				skillImg = "pojia";
				break;
			case 24:
				skillImg = "zhejian";
				break;
			case 25:
				skillImg = "shipo";
				break;
			default:
				break;
		}
		return skillImg;
	}

	/// <summary>
	/// 技能的名称放满屏幕了 开始的时候缩小一点来动画 然后震动
	/// </summary>
	/// <param name="text"></param>
	private void onStartSkillName(Goblin text)
	{
		text.transform.localScale = new Vector3(3.5f, 3.5f, 1f);
	}

	private void onCompleteSkillName(Goblin text)
	{
		iTween.ShakePosition(base.gameObject, iTween.Hash("x", 3, "y", 3, "time", 1));
		iTween.ShakePosition(text.gameObject, iTween.Hash("x", 0.5f, "y", 0.5f, "time", 0.2f));
	}

	//为了获得形式上的冲击效果
	protected override void Update()
	{
		base.Update();

		if (frameNo == 50)
		{

			DestroySelf();
			return;
		}
		frameNo++;
	}

	private void onCompleteMoveGuang(GameObject guang)
	{
        UnityEngine.Object.Destroy(guang);
	}
}
