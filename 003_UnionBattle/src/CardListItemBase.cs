/*
 * A list row for one card, built on CardAndUserListItemBase. aAwake creates the main/vice badge,
 * camp label, stat label pairs, skill line and one combination-point sprite per ComNMax.
 * updateCtrls fills them from cardInfo, or blanks them for an empty card, while Update rewrites
 * the skill line every frame from either static card data or the player's own card. SetCardIDInfo
 * swaps the card and refreshes at once only after the item has started. Tapping the head opens a
 * CardInfoPage.
 */
using UnityEngine;

public abstract class CardListItemBase : CardAndUserListItemBase
{
	public OneCardInfo cardInfo;
	public Goblin MainOrVice;

	public SpriteText zhenYing;
	public SpriteText life;
	public SpriteText Soul;
	public SpriteText attack;
	public SpriteText defence;
	public SpriteText skillName;

	private int skill_ID;

	/// <summary>
	/// When true, the skill line shows the card's OrgSkill1 from static data rather than the
	/// player's card skill.
	/// </summary>
	public bool bZhaoMuUI = false;

	/// <summary>
	/// Sized from GameInfo.ComNMax when the component is constructed, so the game data must be
	/// loaded by then.
	/// </summary>
	public AsyncTextureSprite[] CombinationPoint = new AsyncTextureSprite[GameDataMng.GameInfo.ComNMax];

	protected override string Title
	{
		get { return IsEmptyCard ? string.Empty : cardInfo.Name; }
	}

	protected override string Level
	{
		// Shown one-based: a stored Level of 0 shows "1".
		get { return IsEmptyCard ? string.Empty : (cardInfo.Level + 1).ToString(); }
	}

	protected override int DrawCardOrgId
	{
		// Empty rows report OneCardInfo.NoCardID to the base class.
		get { return IsEmptyCard ? OneCardInfo.NoCardID : cardInfo.OrgCardID; }
	}

	protected override int StarNum
	{
		get { return IsEmptyCard ? 0 : cardInfo.Grade; }
	}

	protected bool IsEmptyCard
	{
		// A null card and a placeholder with ID NoCardID both count as empty.
		get { return cardInfo == null || cardInfo.ID == OneCardInfo.NoCardID; }
	}

	protected override int Vip
	{
		get { return 0; }
	}

	// Use this for initialization
	public override void aAwake()
	{
		base.aAwake();

		MainOrVice = Goblin.CreateSimple(transform, new Vector3(21.53075f, -0.2307854f, 
			TEXT_Z), "comm/ZhuJiang");

		zhenYing = ComUICtrl.CreatText(gameObject, new Vector3(-31.5f, 0, TEXT_Z),
		                                 "ZhenYing", string.Empty, Color.white, FontSize.SML, 
		                                 SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

		// The caption labels are not kept; only the value labels, placed Name_Value_Dis to the
		// right, are stored and updated.
		ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis, TEXT_Z),
		                    "HP", MLString.SHENG_MING, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
		                    SpriteText.Alignment_Type.Left);
		life = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z),
		                           "HP", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
		                           SpriteText.Alignment_Type.Left);
		
		ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z),
		                    "Soul", MLString.WEI_WANG, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
		                    SpriteText.Alignment_Type.Left);
		Soul = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis + Name_Value_Dis, TEXT_Y + Tex_Y_Dis, TEXT_Z),
		                           "Soul", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
		                           SpriteText.Alignment_Type.Left);
		
		ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y, TEXT_Z),
		                    "attack", MLString.GONG_JI, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
		                    SpriteText.Alignment_Type.Left);
		attack = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y, TEXT_Z),
		                             "attack", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
		                             SpriteText.Alignment_Type.Left);
		
		ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Tex_X_Dis, TEXT_Y, TEXT_Z),
		                    "defence", MLString.FANG_YU, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, 
		                    SpriteText.Alignment_Type.Left);
		defence = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis + Tex_X_Dis, TEXT_Y, TEXT_Z),
		                              "defence", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
		                              SpriteText.Alignment_Type.Left);

		ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X, TEXT_Y + Tex_Y_Dis * 2, TEXT_Z),
		                    "skillName", MLString.JI_NENG, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
		                    SpriteText.Alignment_Type.Left);
		skillName = ComUICtrl.CreatText(gameObject, new Vector3(TEXT_X + Name_Value_Dis, TEXT_Y + Tex_Y_Dis * 2, 
		                                                      TEXT_Z), "skillNameValue", string.Empty, Color.white, 
		                                FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

		for(int i = 0; i < CombinationPoint.Length; ++i)
		{
			// Points run left to right 2.5 units apart from x = -38.89, e.g. point 4 at x =
			// -28.89.
			Vector3 pos = new Vector3(-38.89166f + (i * 2.5f), -43.85998f, -10);
			CombinationPoint[i] = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos);
		}
		bZhaoMuUI = false;
	}

	public override void updateCtrls()
	{
		base.updateCtrls();

		if(!IsEmptyCard)
		{
			// mainCards is checked before viceCards, so a card in both gets the comm/ZhuJiang
			// badge; a card in neither hides the badge.
			if(MainMenuMeths.mainCards.Contains(cardInfo.ID))
			{
				MainOrVice.gameObject.SetActive(true);
				MainOrVice.SetCellTexture("comm/ZhuJiang", 0, 0, 0.5f);
			}
			else if(MainMenuMeths.viceCards.Contains(cardInfo.ID))
			{
				MainOrVice.gameObject.SetActive(true);
				MainOrVice.SetCellTexture("comm/FuJiang", 0, 0, 0.5f);
			}
			else
				MainOrVice.gameObject.SetActive(false);


			zhenYing.Text = ZhenYing.getColorName(cardInfo.ZhengYing);
			life.Text = cardInfo.HP.ToString();
			Soul.Text = MLString.COLOR_ITEMG_TONG_SHUAI_VALUE + cardInfo.Soul;
			attack.Text = cardInfo.Attack.ToString();
			defence.Text = cardInfo.Defence.ToString();

			// For Grade above 0, all points are first set dim and then the first ComN are lit,
			// e.g. ComN 2 lights points 0 and 1. Grade 0 hides every point by scaling it to zero.
			if(this.cardInfo.Grade > 0)//NOTE:武将卡的阶
			{
				//---先清0
				for(int i = 0; i < CombinationPoint.Length; ++i)
				{
					CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_1");
					// Scale 1 is restored because a grade-0 card shown earlier in this row may
					// have scaled the points to zero.
					CombinationPoint[i].transform.localScale = new Vector3(1, 1f, 1f);
				}
				// ComN must fit the array, since the loop below lights CombinationPoint[0] to
				// [ComN-1].
				MyDebug.Assert((cardInfo.ComN >= 0) && (cardInfo.ComN <= (CombinationPoint.Length)), "Assert error!");
				//---有几个设置成亮
				for(int i = 0; i < cardInfo.ComN; ++i)
					CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_2");
			}
			else
			{
				for(int i = 0; i < CombinationPoint.Length; ++i)
				{
					CombinationPoint[i].setDynamicTexture("CardGroupItem/CombinationNSmall_1");
					CombinationPoint[i].transform.localScale = new Vector3(0, 0f, 0f);
				}
			}
		}
		else
		{
			// skillName is cleared here because Update stops writing it once the card is empty.
			MainOrVice.gameObject.SetActive(false);
			zhenYing.Text = string.Empty;
			life.Text = string.Empty;
			Soul.Text = string.Empty;
			attack.Text = string.Empty;
			defence.Text = string.Empty;
			skillName.Text = string.Empty;
		}
	}

	public void Update()
	{
		// Runs every frame; for a real card, skillName is filled only here and never in
		// updateCtrls.
		if(!IsEmptyCard)
		{
			if(bZhaoMuUI)
			{
				skillName.Text = MLString.COLOR_ITEMG_JI_NENG_VALUE + GameDataMng.GameInfo.CardSkill[cardInfo.OrgSkill1].Name;
			}
			else
			{
				// A card not found in the player's cards leaves the skill line as it was.
				if(GameDataMng.UserInfo.cards.ContainsKey(cardInfo.ID))
				{
					OneSkillInfo skillInfo = GameDataMng.UserInfo.cards[cardInfo.ID].SkillInfo1;
					if(skillInfo != null)
					{
						string SkillLv = " " + GameDataMng.UserInfo.cards[cardInfo.ID].SkillLevel1 + MLString.SKILL_LEVEL_JI_SHU;
						skillName.Text = MLString.COLOR_ITEMG_JI_NENG_VALUE + skillInfo.Name + SkillLv;
					}
					else
					{
						// An owned card without a first skill shows MLString.NOTHING.
						skillName.Text = MLString.COLOR_ITEMG_JI_NENG_VALUE + MLString.NOTHING;
					}
				}
			}
		}
	}

	public virtual void SetCardIDInfo(OneCardInfo cardInfo)
	{
		this.cardInfo = cardInfo;

		// Refreshes immediately only once m_started is set; before that, only the field changes.
		if(m_started)
			updateCtrls();
	}

	protected override void OnButtonHeadCallback()
	{
		// Only a null card is skipped; a NoCardID placeholder still opens the page.
		if(cardInfo != null)
			PagesRoot.CreatePage<CardInfoPage>(false).Init(cardInfo, null);
	}

	public void SetZhaoMuUI(bool bEnable)
	{
		bZhaoMuUI = bEnable;
	}

	public bool GetZhaoMuUI()
	{
		return bZhaoMuUI;
	}
}
