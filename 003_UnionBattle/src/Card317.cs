/*
 * Builds a card face from a card record. One composite goblin holds the background, portrait and
 * frame cells, and a bingZhong icon, six stars and four weaken balls are separate goblins.
 * SetOrgInfo creates every sub-object once. Each helper called with a parent creates its pieces,
 * while a call without one only restyles them, so SetOrgInfo must run before UpdateCtrl restyles
 * them. Init stores the record and restyles everything through UpdateCtrl; a null record yields an
 * empty card showing the JianYing image.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using ProtoBuf;

/// <summary>
/// 卡片
/// </summary>
public class Card317 : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Created lazily by HeadAct or LongPressAction on top of m_CardGoblin, so HeadBtn() returns
	/// null until one of them has been assigned.
	/// </summary>
	protected GoblinButton headBtn;

	private Goblin m_CardGoblin;

	/// <summary>
	/// 卡片背景信息
	/// </summary>
	private GB_Goblin_Info gb_Info;

	/// <summary>
	/// 兵种类型
	/// </summary>
	private Goblin bingZhong;

	/// <summary>
	/// 星星
	/// </summary>
	private Goblin[] stars = new Goblin[6];

	/// <summary>
	/// 弱将球
	/// </summary>
	private Goblin[] weakenBalls = new Goblin[4];

	protected OneCardInfo cardInfo;

	/// <summary>
	/// 神卡提示文本
	/// </summary>
	protected SpriteText shenkaTip;
	
	/// <summary>
	/// 将影
	/// </summary>
	public string JianYing = "Cards/wujiangjianying";

	public bool IsSilhouette = true;

	private string FramePath
	{
		get
		{
			return "CommonBg/card_kuang_";
		}
	}

	private GB_Goblin_Info Gb_Info
	{
		get
		{
			if (gb_Info == null)
			{
			        gb_Info = new GB_Goblin_Info(gbd_comm.CommonCard_B);
			    }
			return gb_Info;
		}
	}

	public GoblinButton HeadBtn()
	{
		return headBtn;
	}

	public Goblin MCardGoblin
	{
		get
		{
			if (m_CardGoblin == null)
			{
				SetOrgInfo();
			}
			return m_CardGoblin;
		}
	}

	public Action HeadAct
	{
		set
		{
			// SetOrgInfo returns at once when the goblin exists, so only the first assignment
			// creates it. The button wraps that goblin and is reused, and later assignments only
			// replace its callback.
			SetOrgInfo();
			if (headBtn == null)
			{
				headBtn = GoblinButton.Create(m_CardGoblin);
			}
			headBtn.buttonCallBack = value;
		}
	}

	public Action LongPressAction
	{
		set
		{
			SetOrgInfo();
			if (headBtn == null)
			{
				headBtn = GoblinButton.Create(m_CardGoblin);
			}
			headBtn.LongPressCallback = value;
		}
	}

	public Goblin CardGoblin
	{
		get
		{
			SetOrgInfo();
			return m_CardGoblin;
		}
	}

	public OneCardInfo CardInfo
	{
		get
		{
			return cardInfo;
		}
	}

	/// <summary>
	/// 卡牌星星数量
	/// </summary>
	private int StarNum
	{
		get
		{
			if (cardInfo != null)
			{
				return cardInfo.Grade;
			}

			return 0;
		}
	}

	/// <summary>
	///  弱将球数量
	/// </summary>
	private int WeakenLevel
	{
		get
		{
			if (cardInfo != null)
			{
				// Capped at 4, the number of weaken balls. A ComN of 6 lights all four balls, and
				// UpdateCtrl shows the surplus of 2 as "+2" in shenkaTip.
				return Math.Min(cardInfo.ComN, 4);
			}

			return 0;
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="OrgId">内部ID</param>
	public void Init(int orgID, bool isWeaken = true)
	{
		try
		{
			// A missing orgID makes the dictionary lookup throw KeyNotFoundException, which is
			// turned into an empty card instead of propagating.
			this.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[orgID]), isWeaken);
		}
		catch (KeyNotFoundException)
		{
			this.Init(null, isWeaken);
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	/// <param name="cardInfo">卡片信息</param>
	public void Init(OneCardInfo cardInfo, bool isWeaken = true)
	{
		this.cardInfo = cardInfo;
		if (shenkaTip == null)
		{
			shenkaTip = ComUICtrl.CreatText(this.gameObject, new Vector3(28.02612f, -21.56728f, -0.6f), "shenka", string.Empty, Color.red);
			FadeInAndOut red = shenkaTip.gameObject.AddComponent<FadeInAndOut>();
			red.speed = 1f;
		}
		
		UpdateCtrl();
	}

	/// <summary>
	/// 界面刷新
	/// </summary>
	private void UpdateCtrl()
	{
		// This must run first. It creates m_CardGoblin, used below.
		SetOrgInfo();
		// With no record the frame uses number 0 and the bottom cell carries JianYing, drawn white
		// when IsSilhouette is set and fully transparent otherwise.
		if (cardInfo == null)
		{
			if (IsSilhouette)
			{
				m_CardGoblin.SetCellColor(Color.white, (int)CommonCard_Index.Bottom);
			}
			else
			{
				m_CardGoblin.SetCellColor(Color.clear, (int)CommonCard_Index.Bottom);
			}
			m_CardGoblin.SetCellTexture("CardBG/hecheng_wen", (int)CommonCard_Index.Bg);
			m_CardGoblin.SetCellTexture(JianYing, (int)CommonCard_Index.Bottom);
			m_CardGoblin.SetCellTexture(FramePath + 0, (int)CommonCard_Index.Frame);
			if (shenkaTip != null)
			{
				shenkaTip.Text = string.Empty;
			}
		}
		else
		{
			string path = FramePath + SelectFrame(cardInfo.Grade);
			m_CardGoblin.SetCellColor(Color.white, (int)CommonCard_Index.Bg);
			m_CardGoblin.SetCellColor(Color.white, (int)CommonCard_Index.Bottom);
			m_CardGoblin.SetCellTexture("CardBG/" + cardInfo.ImageBg, (int)CommonCard_Index.Bg);
			m_CardGoblin.SetCellTexture("Cards/" + cardInfo.Image, (int)CommonCard_Index.Bottom);
			m_CardGoblin.SetCellTexture(path, (int)CommonCard_Index.Frame);
			// ComN above 4 overflows the four weaken balls, so the excess becomes text: ComN 7
			// gives "+3", and any value up to 4 clears the tip.
			if (cardInfo.ComN > 4)
			{
				if (shenkaTip != null)
				{
					shenkaTip.Text = "+" + (cardInfo.ComN - 4);
				}
			}
			else
			{
				if (shenkaTip != null)
				{
					shenkaTip.Text = string.Empty;
				}
			}
		}

		createBingZhong();
		CreatStar();
		CreateWeakenBall();
	}

	/// <summary>
	/// 设置卡图
	/// </summary>
	public void SetImage(string imageName)
	{
		m_CardGoblin.SetCellTexture("Cards/" + imageName, (int)CommonCard_Index.Bottom);
	}

	/// <summary>
    /// 根据星级来选择卡片框体颜色
    /// </summary>
    /// <param name="grade">星星数</param>
    /// <returns>框体编号</returns>
    public static int SelectFrame(int grade)
    {
		// Grades above 6 share frame 6, so grade 9 gives "CommonBg/card_kuang_6"; lower grades
		// pass through unchanged.
		return Math.Min(grade, 6);
    }

	protected void SetOrgInfo()
	{
		if (m_CardGoblin != null)
		{
			return;
		}
		m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), Gb_Info);

		// 兵种
		this.createBingZhong(m_CardGoblin.transform);

		// 星星
		this.CreatStar(m_CardGoblin.transform);

		// 弱将图标
		this.CreateWeakenBall(m_CardGoblin.transform);
	}

	/// <summary>
	/// 置灰
	/// </summary>
	public void SetGray()
	{
		// Only the card goblin and the stars change; bingZhong and the weaken balls keep their
		// look. The stars are filled by SetOrgInfo, which must have run first.
		m_CardGoblin.SetGray();
		for (int i = 0; i < stars.Length; ++i)
		{
			stars[i].SetGray();
		}
	}

	/// <summary>
	/// 置色
	/// </summary>
	public void SetCommon()
	{
		m_CardGoblin.SetCommon();
		for (int i = 0; i < stars.Length; ++i)
		{
			stars[i].SetCommon();
		}
	}

	//----------------------------------------------

	/// <summary>
	/// 生成兵种
	/// </summary>
	private void createBingZhong(Transform parent = null)
	{
		// Created on the first call, which comes from SetOrgInfo with the card transform as
		// parent. Later calls reuse it and only set the color and texture of cell 0.
		if (bingZhong == null)
		{
			bingZhong = Goblin.CreateSimple(
				parent,
				new Vector3(-28.01689f, -21.37186f, -0.01f),
				"CardGroupItem/ico_BuBing");
		}

		if (cardInfo == null)
		{
			// 隐藏
			bingZhong.SetCellColor(Color.clear, 0, 0);
		}
		else
		{
			// 显示
			bingZhong.SetCellColor(Color.white, 0, 0);
			bingZhong.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[cardInfo.ArmsID].Image, 0, 0);
		}
	}

	/// <summary>
	/// 生成星星
	/// </summary>
	private void CreatStar(Transform parent = null)
	{
		if (parent != null)
		{
			float starStartX = -29.65064f;
			for (int i = 0; i < stars.Length; i++)
			{
				Vector3 starPos = new Vector3(starStartX, -29.25814f, -0.1f);
				stars[i] = Goblin.CreateSimple(parent, starPos, "comm/star3");
				starStartX += 5.5f;
			}
		}

		if (cardInfo == null)
		{
			for	(int j = 0; j < stars.Length; j++)
			{
				stars[j].SetCellColor(Color.clear, 0, 0);
			}
		}
		else
		{
			int starLevel = this.StarNum;
			for (int j = 0; j < stars.Length; ++j)
			{
				// A grade of 0 or less still shows one grayed star. Otherwise the first Grade
				// stars show in normal colour: Grade 3 lights indexes 0–2 and hides 3–5, and any
				// grade above 6 lights all six.
				if (this.StarNum <= 0)
				{
					if (j == 0)
					{
						stars[j].SetCellColor(Color.white, 0, 0);
						stars[j].SetGray();
					}
					else
					{
						stars[j].SetCellColor(Color.clear, 0, 0);
					}
				}
				else
				{
					if (j < this.StarNum)
					{
						stars[j].SetCellColor(Color.white, 0, 0);
						stars[j].SetCommon();
					}
					else
					{
						stars[j].SetCellColor(Color.clear, 0, 0);
					}
				}
			}
		}
	}

	private void CreateWeakenBall(Transform parent = null)
	{
		if (parent != null)
		{
			float ballStartX = 30f;
			for (int i = 0; i < weakenBalls.Length; i++)
			{
				Vector3 ballPos = new Vector3(ballStartX, -26.20501f, -0.1f);
				// Filled back to front. The first ball, at x = 30, goes into the last slot, and
				// each later one moves 5.5 left, so index 0 is the leftmost at x = 13.5 and lit
				// balls grow from the left.
				weakenBalls[weakenBalls.Length - i - 1] =
					Goblin.Create(parent, "ComBall", ballPos, gbd_comm.Zi);
				weakenBalls[weakenBalls.Length - i - 1].transform.localScale = new Vector3(0.7656127f, 0.7656127f, 1.0f);
				ballStartX -= 5.5f;
			}
		}

		// Both an empty card and a grade-0 card hide all four balls.
		if (cardInfo == null || cardInfo.Grade == 0)
		{
			for	(int j = 0; j < weakenBalls.Length; j++)
			{
				weakenBalls[j].SetTotalColor(Color.clear);
			}
		}
		else
		{
			int ballLevel = this.WeakenLevel;
			for (int j = 0; j < weakenBalls.Length; j++)
			{
				weakenBalls[j].SetTotalColor(Color.white);
				// The first WeakenLevel balls get the CombinationN_2 base and the z_A_ numeral;
				// the rest get CombinationN_1 and z_P_. ComN 2 lights balls 0 and 1.
				if (j < this.WeakenLevel)
				{
					weakenBalls[j].SetCellTexture("comm/CombinationN_2", 0);
					weakenBalls[j].SetCellTexture("comm/z_A_" + (j + 1), 1);
				}
				else
				{
					weakenBalls[j].SetCellTexture("comm/CombinationN_1", 0);
					weakenBalls[j].SetCellTexture("comm/z_P_" + (j + 1), 1);
				}
			}
		}
	}
}
