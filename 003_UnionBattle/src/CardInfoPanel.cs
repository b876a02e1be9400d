/*
 * Builds a detail panel for one OneCardInfo. Init stores the card and an optional swap callback,
 * and Start then draws the card art, the level bar and the stats block from that card. ShowAttr
 * also sums equipment minor attributes into a tip dialog and shows the first skill. When Enabled
 * is true it adds a lock toggle and the train and second-action buttons. The lock toggle's server
 * reply comes back through lockCallback, which redraws the icon.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

class CardInfoPanel : MyPanelBase
{

	OneCardInfo _cardInfo;
	/// <summary>
	/// When set, the second action button calls this with the shown card instead of opening an
	/// awaken or break-through page.
	/// </summary>
	Action<OneCardInfo> _changeAct;//换卡
	bool _isItween = false;
	GameObject _obj1; //收缩
	/// <summary>
	/// Read in ShowAttr, so it must be set before Start; false builds a view-only panel with no
	/// lock toggle and no action buttons.
	/// </summary>
	public bool Enabled = true;

	public float Time = 0.5f;

	public iTween.EaseType EaseType = iTween.EaseType.linear;

	#region UI Elements
	/// <summary>
	/// Created only when Enabled is true; lockCallback is reached only from its click, so it always
	/// has a button to update.
	/// </summary>
	ImageButton mLockBtn;
	#endregion UI Elements


	int _state = 2;

	public CardInfoPanel()
	{
	}

	/// <summary>
	/// Must run before Start, since every Show method reads _cardInfo; a null changeAct selects the
	/// awaken or break-through button.
	/// </summary>
	public void Init(OneCardInfo cardInfo, Action<OneCardInfo> changeAct = null)
	{
		_cardInfo = cardInfo;
		_changeAct = changeAct;
	}

	public override void Start()
	{
		base.Start();

		ShowCard();

		ShowLevel();
		
		ShowAttr();
	}

	void ShowCard()
	{
		//立绘底
		GB_Goblin_Info info = SelectGbInfo();
		// Cell 1 takes the portrait, cell 0 the background and cell 2 a frame picked by Grade, so
		// a grade 3 card loads CommonBg/card_kuang_3.
		info.SetCellTexture("Cards/" + _cardInfo.Image, 1);

		//背景底
		info.SetCellTexture("CardBG/" + _cardInfo.ImageBg, 0); 

		//武将底
		info.SetCellTexture("CommonBg/card_kuang_" + _cardInfo.Grade, 2); 
		//卡片样式
		Card317 card = ComUICtrl.CreateComponent<Card317>(transform, new Vector3(-21.03049f, 44.81847f));
		card.transform.localScale = new Vector3(1.05f, 1.05f, 1f); 
		card.Init(_cardInfo, true);
	}

	void ShowLevel()
	{
		GameObject levelObj = ComUICtrl.CreateObj(gameObject, new Vector3(-21.5f, -4, -5f), "LevelObj");
		levelObj.transform.localScale = new Vector3(0.9214121f,0.9060869f, 1.0f);


		//底框
		Goblin bg = Goblin.CreateSimple(levelObj.transform, new Vector3(7.329959f, 0.0f, 1.0f), "comm/expbar");


		//等级数字
		NumberSprite number = ComUICtrl.CreateNumSprite(bg.gameObject, new Vector3(-45.00957f,-0.496457f, -1), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
		// Level is shown plus one, so a card with Level 0 reads 1.
		number.SetNumber((_cardInfo.Level + 1).ToString());
		number.transform.localScale = new Vector3(0.6644286f, 0.7568906f, 1);


		// The bar is full at max level; otherwise it uses the last two digits of Exp as a
		// fraction, so Exp 250 gives 50 / 100 = 0.5.
		float percent;
		if (_cardInfo.Level == _cardInfo.MaxLevel)
		{
			percent = 1;
		}
		else
		{
			percent = _cardInfo.Exp % 100 / 100f;
		}

		// The bar texture is cropped to 443 * percent wide, so 0.5 gives a 221.5-wide strip and a
		// label of 50%.
		Rect rect = new Rect(0, 0, 443f * percent, 14f);
		Goblin process = Goblin.CreateSimple(bg.transform, new Vector3(-37.27271f, -2.100139f, -1f), rect, "comm/jindutiao");
		process.transform.localScale = new Vector3(0.965f, 1.2234f, 1f);

		SpriteText text = ComUICtrl.CreatText(bg.gameObject, new Vector3(6.9f, 0, -2f), "Percent", string.Empty);
		// For non-negative Exp, Exp % 100 is at most 99 below max level, so MAX appears only at
		// max level.
		text.Text = Mathf.Approximately(percent, 1) ? "MAX" : (int)(percent * 100) + "%";
	}

	void ShowAttr()
	{
		//显示主属性
		GameObject obj1 = ComUICtrl.CreateObj(gameObject, new Vector3(0, -49.524f), "AttrObj");
		GameObject obj1_1 = ComUICtrl.CreateObj(obj1, new Vector3(-7.424315f, 13.72397f), "MainAttrObj");
		GameObject obj1_1_1 = ComUICtrl.CreateObj(obj1_1, new Vector3(47.20672f, 80.86716f, -10), "MainAttrValueObj");
		ImageButton txtbg1 = ComUICtrl.CreateImageButton(obj1_1_1, Vector3.zero, "comm/txtbg1");
		txtbg1.transform.localScale = new Vector3(0.8434971f, 0.8434971f, 1);

		int otherPos = 0;
		float x = -54.79305f;
		// English text needs more room, so the skill texts start at -59.81 instead of -54.79.
		if (GameConfig.Language == LanguageType.EN)
		{
			x = -59.8125f;
		}

		float y = -12.96703f;
		// Each stat row sits intev (8) below the previous one, and otherPos++ numbers the rows.
		// The first row is at 28.31, the second at 20.31 and the seventh at -19.69; the variable y
		// supplies the x coordinate.
		float yLine = 28.31184f;
		float intev = 8;
		float z = -1f;

		_obj1 = ComUICtrl.CreateObj(obj1_1_1, Vector3.zero, "Obj1");
		if (Enabled)
		{
			string lockIconPath = ComUICtrl.gUnlockIcon;
			if (_cardInfo.LockState)
			{
				lockIconPath = ComUICtrl.gLockIcon;
			}
			// The click asks for the opposite of the current LockState: 0 when the card is locked,
			// 1 otherwise. The icon changes only in lockCallback after a successful reply.
			mLockBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(48, -4, -20), lockIconPath, () =>
			{
				WebRequestHelper.cardLock(_cardInfo.ID, _cardInfo.LockState ? 0 : 1, lockCallback);
			});
			mLockBtn.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
		}

		//攻击
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.GONG_1 + ":[#FFFFFF]" + (_cardInfo.Attack + _cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.AttackType)), string.Empty);

		//防御
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.FANG_1 + ":[#FFFFFF]" + (_cardInfo.Defence + _cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.DefenceType)), string.Empty);
		//生命
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.XUE_1 + ":[#FFFFFF]" + (_cardInfo.HP + _cardInfo.favorAttributeAdd(OneCardInfo.AttributeType.HPType)), string.Empty);

		// Crit, dodge and hit come from the shared GameInfo.CardOtherAttr rather than from
		// _cardInfo.
		int cardBJ = GameDataMng.GameInfo.CardOtherAttr.CARD_BJ;
		int cardDS = GameDataMng.GameInfo.CardOtherAttr.CARD_DS;
		int cardMZ = GameDataMng.GameInfo.CardOtherAttr.CARD_MZ;
		//暴击
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.BAO_JI + ":[#FFFFFF]" + cardBJ + "%", string.Empty);
		//闪避
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.DUO_SHAN + ":[#FFFFFF]" + cardDS + "%", string.Empty);
		//命中
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.MING_ZHONG + ":[#FFFFFF]" + cardMZ + "%", string.Empty);


		//伤兵
		CreateOneAttr(_obj1, new Vector3(y, yLine - (intev * otherPos++), z), MLString.COMMON_YELLOW_3 + MLString.WEI_WANG + ":[#FFFFFF]" + _cardInfo.Price, string.Empty);

		// Totals minor attributes across the equipped items by attribute id, skipping null slots.
		// Each equip adds both of its (id, value) pairs, so A (3, 10), (5, 4) and B (3, 6), (7, 2)
		// give {3: 16, 5: 4, 7: 2}.
		Dictionary<int, int> minorAttrDic = new Dictionary<int, int>();
		foreach(var equip in _cardInfo.Equips)
		{
			if(equip == null){
				continue;
			}
			if(minorAttrDic.ContainsKey(equip.MinorAttr1)){
				minorAttrDic[equip.MinorAttr1] += equip.MinorAttrValue1;
			} else {
				minorAttrDic.Add(equip.MinorAttr1, equip.MinorAttrValue1);
			}
			if(minorAttrDic.ContainsKey(equip.MinorAttr2)){
				minorAttrDic[equip.MinorAttr2] += equip.MinorAttrValue2;
			} else {
				minorAttrDic.Add(equip.MinorAttr2, equip.MinorAttrValue2);
			}
		}

		List<int> minorAttrKeyList = new List<int>(minorAttrDic.Keys);
		minorAttrKeyList.Sort((int x1, int x2)=>{
			return x1-x2;
		});

		string message = string.Empty;
		if(minorAttrKeyList.Count == 0){
			message = MLString.CardInfo_NoMinorAttr;
		} else {
			for(int i=0; i<minorAttrKeyList.Count; i++){
				int minorAttrKey = minorAttrKeyList[i];
				// Each line divides the summed raw value by the attribute's Rate and formats it
				// fixed-point into Format. For example, 16 with Rate 10 shows 1.60 under a culture
				// with two default decimals.
				MinorAttrInfo minorAttrInfo = minorAttrKey.GetMinorAttr1();
				message = message + MLString.COMMON_YELLOW + minorAttrInfo.Name + ":[#ffffff]" + string.Format(minorAttrInfo.Format, ((float)minorAttrDic[minorAttrKey]/(float)minorAttrInfo.Rate).ToString("F")) + "\n";
			}
		}

		// The message is built once here, so the tip shows the equipment as it was when the panel
		// started.
		ComUICtrl.CreateButtonText(_obj1, new Vector3(0f, -29.5f, z), ()=>{
			ComUICtrl.CreateDialogTip(gameObject, message, null, null, MLString.XiLian_XiLiangShuXing);
		}, MLString.XiLian_XiLiangShuXing, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center, 0, null, 100f, true);

		//显示技能

		Goblin obj2 = Goblin.CreateSimple(obj1.transform, gbd_comm.TextBG1, new Rect(0,0, 610, 134), "MainInfoBg");
		obj2.transform.localPosition = new Vector3(0f, 20.2222f);

		Goblin.CreateSimple(obj2.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 602, 128), "comm/bg_Fang4").SetCellColor(new Color(1, 1, 1, 55f/255));

		//技能文本
		OneSkillInfo skillInfo = _cardInfo.SkillInfo1;
		string skillNameStr = MLString.NOTHING;
		
		if (skillInfo != null) 
		{
			skillNameStr = string.Format("{0}({1}/{2})", skillInfo.Name, _cardInfo.SkillLevel1, skillInfo.LevelCap);
			// Skill values grow linearly from level 1: Pro + (SkillLevel1 - 1) * ProGrowth, so
			// level 3 with Pro 10 and ProGrowth 2 gives 14. Effect grows the same way, and the two
			// fill {0} and {1} of Desc.
			string skillDescrStr = string.Format(skillInfo.Desc, ((_cardInfo.SkillLevel1 - 1) * skillInfo.ProGrowth) + skillInfo.Pro, ((_cardInfo.SkillLevel1 - 1) * skillInfo.EffectGrowth) + skillInfo.Effect);
			ComUICtrl.CreatText(obj2.gameObject, new Vector3(x, 3.201687f, z), "SkillDescr", skillDescrStr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, GameConfig.Language == LanguageType.EN ? 120 : 94);
		}

		SpriteText skillRuleText = ComUICtrl.CreateButtonText(obj1, new Vector3(45f, 27.74613f, z), () =>
		{
			ComUICtrl.CreateDialogTip(gameObject, MLString.Card_Up_Tip);
		}, MLString.RUHE_TISHENG, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 0, null, 100f, false);
		Goblin line1 = Goblin.CreateSimple(skillRuleText.transform, new Vector3(0,-2.771423f), "comm/bg_Fang4");
		line1.SetCellColor(Color.yellow);
		// The yellow underline is stretched to the link text's boundary width and made 0.2 high.
		line1.transform.localScale = new Vector3(skillRuleText.boundary.x, 0.2f);

		ComUICtrl.CreatText(obj2.gameObject, new Vector3(x, 10.67143f, z), "SkillInfo", MLString.COMMON_YELLOW_3 + MLString.WUJIANG_INFO5 + ":[#ffffff]" + skillNameStr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left);

		//操作按钮
		if(Enabled)
		{
			var btnobj = new GameObject("button");
			btnobj.transform.parent = transform;
			//训练
			var trainbtn = ComUICtrl.CreateTexButton(btnobj.gameObject, new Vector3(-30, -57.13655f), ()=>{
				var page = PagesRoot.CreatePageAtRoot<XunLianPage>();
				page.MainCard(_cardInfo);
			}, MLString.XUN_LIAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
			
			TexButton secondbtn;
			if(_changeAct != null)
			{
				// In swap mode this button is not gated by grade; only the card-id range check
				// below can disable it.
				secondbtn = ComUICtrl.CreateTexButton(btnobj.gameObject, new Vector3(30, -57.13655f), ()=>{
					_changeAct(_cardInfo);
				}, MLString.GEN_HUAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
			} else
			{
				secondbtn = ComUICtrl.CreateTexButton(btnobj.gameObject, new Vector3(30, -57.13655f), ()=>{
					// Cards with ComN below 4 open the awaken page and the rest open the
					// break-through page; the label uses the same test.
					if(_cardInfo.ComN < 4)
					{
						var page = PagesRoot.CreatePageAtRoot<JueXingPage>();
						page.MainCard(_cardInfo);
					} else
					{
						var page = PagesRoot.CreatePageAtRoot<TuPoPage>();
						page.MainCardInfo = _cardInfo;
					}
				}, _cardInfo.ComN < 4 ? MLString.JUE_XING : MLString.TuPo, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
				// Enabled only when Grade is above 0 and the card has not reached break-through
				// max.
				secondbtn.controlIsEnabled = _cardInfo.Grade > 0 && !_cardInfo.IsBreakThroughMax();
			}

			// Cards with OrgCardID from 5001 to 5019 get both buttons disabled, overriding the
			// setting above.
			if(_cardInfo.OrgCardID < 5020 && _cardInfo.OrgCardID >= 5001)
			{
				trainbtn.controlIsEnabled = false;
				secondbtn.controlIsEnabled = false;
			}
		}
	}

	///<summary>
	///创建一个属性的文本节点
	/// </summary>	
	GameObject CreateOneAttr(GameObject parent, Vector3 pos, string type, string value)
	{
		// Every caller in this panel passes an empty value, so each row shows its formatted type
		// text followed by a white colour tag.
		var text = ComUICtrl.CreatText(parent, pos, "AttrName", type + " [#ffffff]" + value, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);
		
		return text.gameObject;
	}


	///<summary>
	///选择边框类型和颜色
	/// </summary>
	GB_Goblin_Info SelectGbInfo()
	{
		// Returns a new info built on gbd_comm.CommonCard_B; no card data affects the choice.
		return new GB_Goblin_Info(gbd_comm.CommonCard_B);
	}

	void CreatStar(Transform parent, int num)
	{
		// A non-positive num draws nothing; stars are spaced 7 apart from x = -31.48, so three
		// stars land at -31.48, -24.48 and -17.48.
		if (num > 0) {
			float x = -31.48355f;
			for (int i = 0; i < num; i++) {
				var pos = new Vector3(x, -30.27364f, -10);
				Goblin.CreateSimple(parent, pos, "CardGroupItem/Star2");
				x += 7;
			}
		}
	}
	
	void lockCallback(LitJson.JsonData msg)
	{
		// Any other result leaves the icon as it was.
		if ((string)msg["result"] != "Succeed") return;

		string lockIconPath = ComUICtrl.gUnlockIcon;
		// The icon follows _cardInfo.LockState as it is when the reply arrives; nothing in this
		// panel changes LockState.
		if (_cardInfo.LockState)
		{
			lockIconPath = ComUICtrl.gLockIcon;
		}
		mLockBtn.SetTextureDynamic(lockIconPath);
	}

}
