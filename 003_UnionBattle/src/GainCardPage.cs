/*
 * Queues rewards through the Init and Add methods: cards, equipment, HuFuInfo entries and
 * SuiPianInfo entries. Start and each reward panel's close callback run DoBlinkBGBtn, which
 * rebuilds the panel root and shows the next item in the order cards, HuFu, equipment, SuiPian.
 * When all four lists are empty, ReturnCallback destroys the page and runs the action set through
 * ReturnAct.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HuFuInfo
{
	public int ID;
	public CardOrgAttr cardInfo;
	public int num;
	
	public HuFuInfo(int id, int num=1)
	{
		// The indexer on the next lines throws KeyNotFoundException for an id missing from
		// CardAllInfo.
		MyDebug.Assert(GameDataMng.GameInfo.CardAllInfo.ContainsKey(id), "Assert error!");
		this.ID = id;
		this.cardInfo = GameDataMng.GameInfo.CardAllInfo[id];
		this.num = num;
	}
}

public class SuiPianInfo
{
	public int ID;
	public EquipOrgAttr equipInfo;
	public int num;
	
	public SuiPianInfo(int id, int num=1)
	{
		MyDebug.Assert(GameDataMng.GameInfo.Equip.ContainsKey(id), "Assert error!");
		this.ID = id;
		this.equipInfo = GameDataMng.GameInfo.Equip[id];
		this.num = num;
	}
}

class GainCardPage : PageBase
{
	GameObject m_PanelRoot;

	private Action returnAct;
	
	List<OneCardInfo> cardList = new List<OneCardInfo>();
	List<OneEquipInfo> equipList = new List<OneEquipInfo>();
	List<HuFuInfo> huFuList = new List<HuFuInfo>();
	List<SuiPianInfo> suipianList = new List<SuiPianInfo>();

	/// <summary>
	/// HuFuDel gives the repeatFlag for each HuFu panel by id, and equipScDel does the same for
	/// SuiPian panels. A null dictionary or a missing id gives 0.
	/// </summary>
	public Dictionary<int, int> HuFuDel;
	public Dictionary<int, int> equipScDel;

	OneCardInfo tempCard;
	AudioSource SE;

	public override int BG_Top_Y
	{
		get { return MAIN_TOP; }
	}

	public override string BGM_Name
	{
		get { return string.Empty; }
	}

	public Action ReturnAct
	{
		set{ 
			returnAct = value;
		}
	}

	void DoBlinkBGBtn()
	{
		GuidePage.CheckGuide(null, GuidePage.GuideType.Sign_In_Empty_2, null, DoBlinkBGBtn);

		if (m_PanelRoot)
		{
			Destroy(m_PanelRoot);
		}
		
		m_PanelRoot = ComUICtrl.CreateObj(gameObject, Vector3.zero, "PanelRoot");
		
		// Each Create method returns true when its list is empty and false after showing one item.
		// The && therefore stops at the first non-empty list, so only one panel opens per call,
		// and ReturnCallback runs only when all four lists are empty.
		if (CreateWuJiangPanel() && CreateHuFuPanel() && CreateEquipPanel() && CreateSuiPianPanel())
		{
			ReturnCallback();
		}
	}
	
	
	public void Init(OneCardInfo cardInfo)
	{
		cardList.Add(cardInfo);
	}
	public void Init(CardOrgAttr cardInfo)
	{
		this.cardList.Add(GameInfoHelp.getOneCardInfo(cardInfo));
	}
	
	public void Init(List<OneCardInfo> cardList)
	{
		this.cardList.AddRange(cardList);
	}
	public void Init(List<CardOrgAttr> cardList)
	{
		for (int i = 0; i < cardList.Count; i++)
		{
			Init(cardList[i]);
		}
	}
	
	/// <summary>
	/// An id missing from the owned cards is logged and skipped instead of throwing.
	/// </summary>
	public void AddOneCard(int cardId)
	{
		try
		{
			Init(GameDataMng.UserInfo.cards[cardId]);
		}
		catch (KeyNotFoundException)
		{
			MyDebug.LogError("Cannot find own card by ID : " + cardId);
		}
	}
	
	/// <summary>
	/// Only the keys are used, so each owned card is queued once whatever its count.
	/// </summary>
	public void AddCardDic(Dictionary<int, int> cardDic)
	{
		foreach (var pair in cardDic)
		{
			AddOneCard(pair.Key);
		}
	}
	
	public void AddOrgCard(int orgCardID)
	{
		try
		{
			Init(GameDataMng.GameInfo.CardAllInfo[orgCardID]);
		}
		catch (KeyNotFoundException)
		{
			MyDebug.LogError("Cannot find orgCard by ID : " + orgCardID);
		}
	}

	//返回值为武将+武魂的总个数
	public int AddOrgCardDic(Dictionary<int, int> orgCardDic)
	{
		// Queues one card per key but sums the values, so {101: 2, 102: 1} queues two cards and
		// returns 3.
		int numCard = 0;
		foreach (var pair in orgCardDic)
		{
			AddOrgCard(pair.Key);
			numCard += pair.Value;
		}
		return numCard;
	}
	
	public void Init(OneEquipInfo equipInfo)
	{
		equipList.Add(equipInfo);
	}
	public void Init(EquipOrgAttr equipInfo)
	{
		this.equipList.Add(GameInfoHelp.GetOneEquipInfo(equipInfo));
	}
	
	public void Init(List<OneEquipInfo> equipList)
	{
		this.equipList.AddRange(equipList);
	}
	/// <summary>
	/// Each entry goes to the SuiPian list through Init(SuiPianInfo).
	/// </summary>
	public void Init(List<SuiPianInfo> equipList)
	{
		for (int i = 0; i < equipList.Count; i++)
		{
			Init(equipList[i]);
		}
	}
	
	public void AddOrgEquip(int orgEquipID)
	{
		try
		{
			Init(GameDataMng.GameInfo.Equip[orgEquipID]);
		}
		catch (KeyNotFoundException)
		{
			MyDebug.LogError("Cannot find orgEquip by ID : " + orgEquipID);
		}
	}
	
	public void AddOrgEquipDic(Dictionary<int, int> orgEquipDic)
	{
		foreach (var pair in orgEquipDic)
		{
			AddOrgEquip(pair.Key);
		}
	}
	
	public void Init(HuFuInfo huFuInfo)
	{
		this.huFuList.Add(huFuInfo);
	}
	public void AddOneHuFu(int id, int num=1)
	{
		Init(new HuFuInfo(id, num));
	}
	
	public void AddHuFuDic(Dictionary<int, int> huFuDic)
	{
		foreach (var pair in huFuDic)
		{
			Init(new HuFuInfo(pair.Key, pair.Value));
		}
	}
	
	public void Init(SuiPianInfo suipianInfo)
	{
		this.suipianList.Add(suipianInfo);
	}
	public void AddSuiPian(int id, int num=1)
	{
		Init(new SuiPianInfo(id, num));
	}
	
	public void AddSuiPianDic(Dictionary<int, int> suipianDic)
	{
		foreach (var pair in suipianDic)
		{
			Init(new SuiPianInfo(pair.Key, pair.Value));
		}
	}
	
	public override void Start()
	{
		base.Start();

		DoBlinkBGBtn();
		
		// 指引
		GuidePage.CheckGuide(this, GuidePage.GuideType.ZhuYe_TiShiZhuJiang3, null,
		                     () => {
			var blinkTextNode = GameObject.Find("BlinkText");
			if(blinkTextNode != null){
				blinkTextNode.SetActive(false);
			}
			GuidePage.CheckGuide(this, GuidePage.GuideType.ZhuYe_TiShiZhuJiang, MainMenuMeths.Inst.zhuYeBtnArr[2], null );
		});

		// These guide callbacks also run DoBlinkBGBtn, which rebuilds the root and shows the next
		// queued item.
		GuidePage.CheckGuide(this, GuidePage.GuideType.ClickSignRewardBlank, null,
		                     () => {
			DoBlinkBGBtn();
		});
		GuidePage.CheckGuide(this, GuidePage.GuideType.ClickCottageRewardBlank, null,
		                     () => {
			DoBlinkBGBtn();
		});

	}
	
	bool CreateWuJiangPanel()
	{
		if (cardList.Count == 0) return true;
		
		// Kept in a field because CardSound reads it half a second later through Invoke.
		tempCard = cardList[0];

		var wujiangPage = MyPanelBase.CreatePanel<GainWuJiangPage>(m_PanelRoot.transform, Vector3.back);
		wujiangPage.Init(tempCard, DoBlinkBGBtn, 
		                () => {
			SEManager.playSE("jianding");
			Invoke("CardSound", .5f);
		});
		// Removing the shown item is what advances the queue on the next DoBlinkBGBtn.
		cardList.Remove(tempCard);
		return false;
	}

	void CardSound()
	{
		// Any earlier voice source is destroyed first so voices do not overlap; English plays no
		// voice.
		if(SE != null)
		{
			Destroy(SE);
		}
		if(GameConfig.Language != LanguageType.EN)
		{
			SE = SEManager.playSE(tempCard.OrgAttr.Sound);
		}
	}

	//新获得的武将发送微博
	void PostWeibo(OneCardInfo cardInfo)
	{
		// Only cards with Grade above 2 open the share dialog.
		if(cardInfo.Grade > 2)
		{
			SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.ChouKaJiangLi;
			SocialNetworkDialog infoPanel = MyPanelBase.CreatePanel<SocialNetworkDialog>(PagesRoot.instance.transform, Vector3.zero);
			infoPanel.Content = string.Format(MLString.WEI_BO_CONTENT_CHOU_KA, cardInfo.Grade, cardInfo.Name, MLString.GetAppName());
		}
	}

	bool CreateHuFuPanel()
	{
		if (huFuList.Count == 0) return true;

		var huFuInfo = huFuList[0];

		int repeatFlag = 0;
		if (HuFuDel != null)
			HuFuDel.TryGetValue(huFuInfo.ID, out repeatFlag);

		SEManager.playSE("jianding");
		var huFuPage = MyPanelBase.CreatePanel<GainHuFuPanel>(m_PanelRoot.transform, Vector3.back);
		huFuPage.Init(huFuInfo, DoBlinkBGBtn, repeatFlag);
		huFuList.Remove(huFuInfo);
		return false;
	}
	
	bool CreateSuiPianPanel()
	{
		if (suipianList.Count == 0) return true;

		var suipianInfo = suipianList[0];
		int repeatFlag = 0;
		if (equipScDel != null)
			equipScDel.TryGetValue(suipianInfo.ID, out repeatFlag);

		SEManager.playSE("jianding");
		var SuiPian = MyPanelBase.CreatePanel<GainSuiPianPanel>(m_PanelRoot.transform, Vector3.back);
		SuiPian.Init(suipianInfo, DoBlinkBGBtn, repeatFlag);
		suipianList.Remove(suipianInfo);
		return false;
	}
	
	bool CreateEquipPanel()
	{
		if (equipList.Count == 0) return true;
		
		var equipInfo = equipList[0];

		SEManager.playSE("jianding");
		var equipPage = MyPanelBase.CreatePanel<GainEquipPanel>(m_PanelRoot.transform, Vector3.back);
		equipPage.Init(equipInfo, DoBlinkBGBtn);
		equipList.Remove(equipInfo);
		return false;
	}
	
	void ReturnCallback()
	{
		// The page is destroyed before returnAct runs.
		DestroySelf();
		
		if (returnAct != null)
		{
			returnAct();
		}
	}
}
