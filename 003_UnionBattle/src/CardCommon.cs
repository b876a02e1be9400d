/*
 * Draws a card as four cells (background, head image, grade frame, arms icon), plus optional grade
 * stars, a dark cover, a lock icon and a fading "+N" label, and sends taps and long presses on it
 * to callers. SetOrgInfo builds the card Goblin lazily from whatever card info is set at that
 * moment. Later CardInfo assignments repaint it through UpdateCard instead. Stars, cover, label,
 * lock icon and button are each created on first need and then reused, so they can be toggled
 * repeatedly. Init sets the card before the stars and cover because the star count reads the
 * card's Grade.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CardCommon : MonoBehaviour
{
	/// <summary>
	/// Texture for the head cell when no card is set; it is a public field, so each instance can
	/// replace it.
	/// </summary>
	public string JianYing = "Card/Head/jianyin";

	private GB_Goblin_Info _gbInfo;

	private OneCardInfo _cardInfo;

	private Goblin _blackCover;

	private bool _wantStar;

	private Goblin _cardGoblin;

	private Goblin[] _stars;

	private GoblinButton _headBtn;

	/// <summary>
	/// Set by the HeadAct wrapper and consumed in OnEnable to refresh the lock icon.
	/// </summary>
	protected bool mHeadClicked;

	private SpriteText _shenKaTip;

	/// <summary>
	/// Only affects a null card: true shows just the head cell with JianYing, false shows just the
	/// default frame. It is read when the card is drawn, so set it before Init.
	/// </summary>
	public bool IsSilhouette;

	/// <summary>
	/// The frame texture is this prefix plus the grade capped by SelectFrame, plus "_u" when ComN
	/// is at least 4, e.g. grade 3 with ComN 4 gives CommonBg/lv_kuang_128_3_u.
	/// </summary>
	protected virtual string FramePath
	{
		get { return "CommonBg/lv_kuang_128_"; }
	}

	protected virtual GB_Goblin_Info GbInfo
	{
		// Created once from the CommonCard template; SetOrgInfo fills its cells before the card
		// Goblin is made from it.
		get { return _gbInfo ?? (_gbInfo = new GB_Goblin_Info(gbd_comm.CommonCard)); }
	}

	public OneCardInfo CardInfo
	{
		get { return _cardInfo; }
		set
		{
			_cardInfo = value;
			// SetOrgInfo returns false when it has just built the Goblin from this info, so the
			// repaint runs only for a card that already existed.
			if(SetOrgInfo())
				UpdateCard();

			// The label shows combination points above 4: ComN 6 shows "+2". ComN of 4 or less, or
			// no card, clears the label, but only if it already exists, so it is not created just
			// to be blanked.
			if(_cardInfo == null || _cardInfo.ComN <= 4)
			{
				if(_shenKaTip != null)
					ShenkaTip.Text = string.Empty;
			}
			else
				ShenkaTip.Text = "+" + (_cardInfo.ComN - 4);
		}
	}

	protected bool WantBlack
	{
		set
		{
			// The cover is created only when first turned on; turning it off when it was never
			// made does nothing. Once made it is kept and switched between translucent black
			// (alpha 150/255) and clear.
			if(value || _blackCover != null)
			{
				if(_blackCover == null)
				{
					_blackCover = Goblin.CreateSimple(transform, new Vector3(0, 0, -1.5f), "MainPageInfo/White_BG");
					_blackCover.transform.localScale = new Vector3(25.75112f, 25.75112f, 1);
				}
				_blackCover.SetCellColor(value ? new Color(0f, 0f, 0f, 150f / 255f) : Color.clear);
			}
		}
	}

	protected bool WantStar
	{
		set
		{
			// Stores the flag for SetGray, SetCommon and SetColor, and skips building stars when
			// they are off and were never made. The lit stars are the first Grade ones: Grade 3
			// lights stars 0 to 2 of 7.
			if((_wantStar = value) || _stars != null)
			{
				for(int i = 0; i < Stars.Length; i++)
				{
					if(value && _cardInfo != null && i < _cardInfo.Grade)
						Stars[i].SetCellColor(Color.white);
					else
						Stars[i].SetCellColor(Color.clear);
				}
			}
		}
	}

	public Goblin CardGoblin
	{
		get
		{
			// Builds the Goblin on first access; if no CardInfo has been set yet, it gets the
			// empty-card look.
			SetOrgInfo();
			return _cardGoblin;
		}
	}

	protected Goblin[] Stars
	{
		get
		{
			if(_stars == null)
			{
				_stars = new Goblin[7];

				// _stars is already assigned, so reading Stars.Length here returns the new array
				// instead of recursing. Each star sits 2.939672 units right of the previous one,
				// e.g. star 2 at StarPos.x + 5.879.
				for(int i = 0; i < Stars.Length; i++)
				{
					_stars[i] = Goblin.CreateSimple(transform, StarPos + new Vector3(i * 2.939672f, 0),
					                                "comm/star3");
					_stars[i].transform.localScale = new Vector3(0.7578909f, 0.7578909f, 1);
				}
			}

			return _stars;
		}
	}

	public GoblinButton HeadBtn()
	{
		return _headBtn;
	}

	protected virtual Vector3 StarPos
	{
		get { return new Vector3(-10.69927f, -10.55399f, -1); }
	}

	public bool HeadClicked
	{
		get { return mHeadClicked; }
		set { mHeadClicked = value; }
	}

	public Action HeadAct
	{
		set
		{
			SetOrgInfo();
			if(_headBtn == null)
				_headBtn = GoblinButton.Create(_cardGoblin, null);
			// Replaces any earlier head callback; the wrapper records the tap so OnEnable can
			// refresh the lock icon later.
			_headBtn.buttonCallBack = () =>
				{
					mHeadClicked = true;
					value();
				};
		}
	}

	//---长按
	public Action LongPressAction
	{
		set
		{
			SetOrgInfo();
			// HeadAct and LongPressAction share one button on the card Goblin, and whichever
			// setter runs first creates it.
			if(_headBtn == null)
				_headBtn = GoblinButton.Create(_cardGoblin, null);
			_headBtn.LongPressCallback = value;
		}
	}

	public bool Selected { get; set; }

	protected SpriteText ShenkaTip
	{
		get
		{
			if(_shenKaTip == null)
			{
				// Created on first use with a FadeInAndOut component at speed 1, so the label
				// fades in and out.
				_shenKaTip = ComUICtrl.CreatText(gameObject, new Vector3(9.226955f, -10.74352f, -5f), "shenka", 
				                                 string.Empty, Color.red, FontSize.SML, 
				                                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
				FadeInAndOut fio = _shenKaTip.gameObject.AddComponent<FadeInAndOut>();
				fio.speed = 1f;
			}

			return _shenKaTip;
		}
	}

	public void Init(int orgID, bool wangStar = false, bool wantBlack = false)
	{
		try
		{
			// An orgID missing from CardAllInfo makes the dictionary indexer throw
			// KeyNotFoundException, which is turned into an empty card.
			Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[orgID]), wangStar, wantBlack);
		}
		catch(System.Collections.Generic.KeyNotFoundException)
		{
			Init(null, wangStar, wantBlack);
		}
	}

	public void Init(OneCardInfo cardInfo, bool wantStar = false, bool wantBlack = false)
	{
		// The card comes first because setting it builds the Goblin, and WantStar reads Grade from
		// it.
		CardInfo = cardInfo;
		WantStar = wantStar;
		WantBlack = wantBlack;
	}

	/// <summary>
	/// Repaints the existing Goblin by the same rules SetOrgInfo applies to the template, here
	/// through the Goblin's own cell setters.
	/// </summary>
	protected virtual void UpdateCard()
	{
		if(_cardInfo == null)
		{
			if(IsSilhouette)
			{
				_cardGoblin.SetCellColor(Color.clear, 0);
				_cardGoblin.SetCellColor(Color.clear, 2);
				_cardGoblin.SetCellColor(Color.white, 1);
				_cardGoblin.SetCellColor(Color.clear, 3);
			}
			else
			{
				_cardGoblin.SetCellColor(Color.clear, 0);
				_cardGoblin.SetCellColor(Color.white, 2);
				_cardGoblin.SetCellColor(Color.clear, 1);
				_cardGoblin.SetCellColor(Color.clear, 3);
			}

			_cardGoblin.SetCellTexture(JianYing, 1, 0, 0.5f);
			_cardGoblin.SetCellTexture(FramePath + 1, 2, 0, 0.5f);
			setLockIcon();
		}
		else
		{
			string frameImage = FramePath + SelectFrame(_cardInfo.Grade);
			if(_cardInfo.ComN >= 4)
				frameImage += "_u";

			_cardGoblin.SetCellColor(Color.white, 0);
			_cardGoblin.SetCellColor(Color.white, 1);
			_cardGoblin.SetCellColor(Color.white, 2);
			_cardGoblin.SetCellColor(Color.white, 3);
			_cardGoblin.SetCellTexture("Card/Head/" + _cardInfo.Image, 1, 0, 0.5f);
			_cardGoblin.SetCellTexture("Card/Bg/" + _cardInfo.ImageBg, 0, 0, 0.5f);
			_cardGoblin.SetCellTexture(frameImage, 2, 0, 0.5f);
			_cardGoblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[_cardInfo.ArmsID].Image, 3, 0, 0.5f);
			setLockIcon();
		}
	}

	public virtual void SetImage(string imageName)
	{
		_cardGoblin.SetCellTexture("Card/Head/" + imageName, 1, 0, 0.5f);
	}

	/// <summary>
	/// Caps the frame index at 6: grade 2 gives 2, grade 9 gives 6.
	/// </summary>
	public static int SelectFrame(int grade)
	{
		return Math.Min(grade, 6);
	}

	//---该函数返回true，使得设置CardInfo的时候调用了UpdateCard
	protected virtual bool SetOrgInfo()
	{
		// Returns true only when the Goblin already exists; otherwise it fills the template from
		// the current card (or the empty look) and creates the Goblin from it.
		if(_cardGoblin != null)
			return true;

		if(_cardInfo != null)
		{
			string frameImage = FramePath + SelectFrame(_cardInfo.Grade);
			if(_cardInfo.ComN >= 4)
				frameImage += "_u";

			GbInfo.SetCellColor(Color.white, 0);
			GbInfo.SetCellColor(Color.white, 1);
			GbInfo.SetCellColor(Color.white, 2);
			GbInfo.SetCellColor(Color.white, 3);
			GbInfo.SetCellTexture("Card/Head/" + _cardInfo.Image, 1);
			GbInfo.SetCellTexture("Card/Bg/" + _cardInfo.ImageBg, 0);
			GbInfo.SetCellTexture(frameImage, 2);
			GbInfo.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[_cardInfo.ArmsID].Image, 3);
			setLockIcon();
		}
		else
		{
			if(IsSilhouette)
			{
				GbInfo.SetCellColor(Color.clear, 0);
				GbInfo.SetCellColor(Color.clear, 2);
				GbInfo.SetCellColor(Color.white, 1);
				GbInfo.SetCellColor(Color.clear, 3);
			}
			else
			{
				GbInfo.SetCellColor(Color.clear, 0);
				GbInfo.SetCellColor(Color.white, 2);
				GbInfo.SetCellColor(Color.clear, 1);
				GbInfo.SetCellColor(Color.clear, 3);
			}

			GbInfo.SetCellTexture(JianYing, 1);
			GbInfo.SetCellTexture(FramePath + 1, 2);
		}

		_cardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), GbInfo);
		return false;
	}

	public virtual void SetGray()
	{
		_cardGoblin.SetGray();

		// Runs only when stars are wanted, so this never builds stars that stay hidden.
		if(_wantStar)
			foreach(Goblin star in Stars)
				star.SetGray();
	}

	public virtual void SetCommon()
	{
		_cardGoblin.SetCommon();

		if(_wantStar)
			foreach(Goblin star in Stars)
				star.SetCommon();
	}

	public virtual void SetColor(Color color)
	{
		_cardGoblin.SetTotalColor(color);
		// Reapplies the star colors from the current grade after tinting the card.
		WantStar = _wantStar;
	}

	//---锁定相关start....	
	private Goblin mLockIcon;

	/// <summary>
	/// Shows the lock icon while the card's LockState is set, creating it once at (13.2, 13.2) at
	/// scale 0.7; an unlocked card hides it.
	/// </summary>
	public void setLockIcon()
	{
		// A null card hides any existing lock icon.
		if(_cardInfo == null)
		{
			if(null != mLockIcon)
				mLockIcon.gameObject.SetActive(false);
			return;
		}

		if(_cardInfo.LockState)
		{
			if(null == mLockIcon)
			{
				mLockIcon = Goblin.CreateSimple(transform, new Vector3(13.2f, 13.2f, -5), ComUICtrl.gLockIcon);
				mLockIcon.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
			}
			else
				mLockIcon.gameObject.SetActive(true);
		}
		else if(null != mLockIcon)
			mLockIcon.gameObject.SetActive(false);
	}

	//----锁定的动作判定
	public bool lockActionTip(string tip = "")
	{
		// Expects a card to be set. Returns true for a locked card and shows the tip as a pop-up
		// only if one is given; the empty default shows nothing.
		if(_cardInfo.LockState)
		{
			if(string.Empty != tip)
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(tip, 2.5f);
			return true;
		}
		return false;
	}
	//---锁定相关end....

	void OnEnable()
	{
		// After a head tap, the next enable clears the flag and re-reads the lock state, so the
		// icon matches any lock change made in the meantime.
		if(mHeadClicked)
		{
			mHeadClicked = false;
			setLockIcon();
		}
	}
}
