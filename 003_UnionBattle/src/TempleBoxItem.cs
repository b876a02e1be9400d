/*
 * One prayer box in the union temple list. It looks up its prayer config from PrayLevel, builds a
 * hidden plate under the parent page, and owns a pray button that starts gray and disabled. A
 * click checks the prayers left and the cost, then sends the pray request. On a "Succeed" reply it
 * runs a chain of animations: boxShake ends by calling plateAdvance, plateAdvance's last tween
 * calls showOrcale, and showOrcale calls getReward half a second later to pass the scores to the
 * parent page. m_click blocks repeat clicks until a failure path or CheckEnable clears it.
 */
using System;
using LitJson;
using UnityEngine;

internal class TempleBoxItem : UIListItemContainer
{
    #region level_union_temple

    private const string mainPath = "Union/Temple/";
	
    /// <summary>
    /// Config key read lazily by PrayerInfo, so it must be set before PrayerInfo is first read.
    /// </summary>
    public int				PrayLevel;
	
    private UnionPrayerInfo prayerInfo;
	
    private UnionTemplePage parent;
	
    private TexButton		btnPray;
	
    private bool			m_click;
	
    private GameObject		plate;
	
    /// <summary>
    /// Reply of the last successful request; showOrcale and getReward read it, so they must run
    /// only after the request callback has stored it.
    /// </summary>
    private TempleBoxItem.Orcale orcale;
	
    private Goblin orcaletype;

    /// <summary>
    /// s_r_* set the rotation shake and s_p_* set the position shake that boxShake applies to the
    /// button.
    /// </summary>
    public float	 s_r_x		= 10f;

	public float	 s_r_z		= 20f;

	public float	 s_p_x		= 3f;
	
    public float	 s_p_y		= 2f;

	public iTween.EaseType typeUp	 = iTween.EaseType.easeOutSine;

	public iTween.EaseType typeDown  = iTween.EaseType.easeInSine;

	public iTween.EaseType typeRotate= iTween.EaseType.linear;
	
    /// <summary>
    /// The plate's rise and fall take half of this each and its scale-up takes all of it. The final
    /// flip starts 0.1 s after it ends.
    /// </summary>
    public float	 allTime	= 0.7f;


	public UnionPrayerInfo PrayerInfo
	{
		get
		{
			// A failed lookup leaves the field null, so the lookup is tried again on every read
			// until it succeeds.
			if (this.prayerInfo == null)
			{
				GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig.TryGetValue((int)this.PrayLevel, out this.prayerInfo);
			}
			return this.prayerInfo;
		}
	}

	private UnionTemplePage Parent
	{
		get
		{
			if (this.parent == null)
			{
				this.parent = PageBase.GetParent<UnionTemplePage>(base.gameObject);
			}
			return this.parent;
		}
	}

	public override void Start2()
	{
		base.Start2();
		this.createUIs(this.Parent.gameObject);
		// The button texture comes from index / 3, so items 0–2 use chouqian_0 and items 3–5 use
		// chouqian_1.
		this.btnPray = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(0f, 0f, -1f), delegate
		{
			if (this.m_click)
			{
				return;
			}
			this.m_click = true;
			UnionMember unionMember = GameDataMng.UserInfo.Union.UnionMember;
			if (unionMember.PrayerLeft <= 0)
			{
				// With no prayers left, the VIP tip shows when the member's level is within the
				// config count and VIP is enabled; otherwise the plain limit tip shows. Each early
				// return clears m_click so the button works again.
				if (unionMember.PrayerLevel <= GameDataMng.GameInfo.UnionConfig.TempleConfig.PrayerConfig.Count && !GameConfig.DisableVIP())
				{
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(edStr.Inst.GetStr("UnionTemple_VIPLimit"), 2.5f);
				}
				else
				{
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionTemple_Limit, 2.5f);
				}
				this.m_click = false;
				return;
			}
			UnionPrayerInfo prayerInfo = unionMember.PrayerInfo;
			if (!unionMember.CheckPrayCost())
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionTemple_LackOfMoney, 2.5f);
				this.m_click = false;
				return;
			}
			try
			{
				// A successful request leaves m_click set. Only the failure branch, the catch, or
				// a later CheckEnable clears it.
				WebRequestHelper.UnionPray(delegate(JsonData msg)
				{
					this.orcale = GameDataMng.JsonToObject<TempleBoxItem.Orcale>(msg);
					if ("Succeed" == this.orcale.result)
					{
						this.boxShake();
					}
					else
					{
						MyDebug.LogError(MLString.UnionTemple_Error);
						this.m_click = false;
					}
				});
			}
			catch (Exception ex)
			{
				MyDebug.LogError(ex.Message);
				this.m_click = false;
			}
		}, string.Empty, string.Format("Union/Temple/chouqian_{0}", this.index / 3), SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 0x1e, false, 1f, -1.5f);
		// The button stays inert until CheckEnable enables it.
		this.btnPray.SetGray();
		this.btnPray.controlIsEnabled = false;
	}

	private void createUIs(GameObject parent)
	{
		this.plate = ComUICtrl.CreateObj(parent, new Vector3(0f, -15.87338f, -30f), "Plate", false);
		// Zero x/y scale hides the plate until plateAdvance scales it to 1. CheckEnable restores
		// this scale and position.
		this.plate.transform.localScale = new Vector3(0f, 0f, 1f);
		Goblin.CreateSimple(this.plate.transform, new Vector3(0f, 0f, 0.1f), "Union/Temple/qian_front");
		Goblin.CreateSimple(this.plate.transform, new Vector3(0f, 0f, -0.1f), "Union/Temple/qian_back");
		this.plate.transform.localScale = new Vector3(0f, 0f, 1f);
	}

	public string GetTipStr()
	{
		if (this.PrayerInfo == null)
		{
			MyDebug.LogError(string.Format("Config error:cannot find pary by type {0}.", this.PrayLevel));
			return string.Empty;
		}
		if (GameDataMng.UserInfo.Union.UnionMember.PrayerLeft <= 0)
		{
			return MLString.UnionTemple_Limit2;
		}
		return string.Format(MLString.UnionTemple_Tip, this.PrayerInfo.Name, this.GetPrayCost(), this.PrayerInfo.PointGet);
	}

	public string GetImg()
	{
		if (this.PrayerInfo == null)
		{
			MyDebug.LogError("Error, prayerInfo is null");
			return string.Empty;
		}
		// CostType 1 selects one currency icon; any other value selects the other.
		if (this.PrayerInfo.CostType == 1)
		{
			return "DaoJu/YinLiang";
		}
		return "DaoJu/YuanBao";
	}

	public int GetCost()
	{
		if (this.PrayerInfo == null)
		{
			return 0;
		}
		return this.PrayerInfo.Cost;
	}

	public int GetPointGet()
	{
		if (this.PrayerInfo == null)
		{
			return 0;
		}
		return this.PrayerInfo.PointGet;
	}

	public string GetMedal()
	{
		if (this.PrayerInfo == null)
		{
			return string.Empty;
		}
		// Medal 9 gives Small, 10–49 Middle, 50–79 Big, and 80 or more Large.
		if (this.PrayerInfo.Medal < 10)
		{
			return MLString.UnionTemple_Small;
		}
		if (this.PrayerInfo.Medal < 50)
		{
			return MLString.UnionTemple_Middle;
		}
		if (this.PrayerInfo.Medal < 80)
		{
			return MLString.UnionTemple_Big;
		}
		return MLString.UnionTemple_Large;
	}

	private string GetPrayCost()
	{
		if (this.PrayerInfo == null)
		{
			return string.Empty;
		}
		// Amount and currency word are joined with no space, e.g. Cost 100 gives "100" followed by
		// the word.
		return string.Format("{0}{1}", this.PrayerInfo.Cost, this.getPrayerCost());
	}

    private string getPrayerCost()
    {
        if (this.PrayerInfo != null)
        {
            if (this.PrayerInfo.CostType == 1)
            {
                return MLString.TONG_QIAN;
            }
            return MLString.YUAN_BAO;
        }

        return string.Empty;
    }

	public void CheckEnable()
	{
		UnionMember unionMember = GameDataMng.UserInfo.Union.UnionMember;
		this.plate.transform.localScale = new Vector3(0f, 0f, 1f);
		this.plate.transform.localPosition = new Vector3(0f, -15.87338f, -30f);
		this.btnPray.controlIsEnabled = true;
		// Only a box whose level is at or above the member's PrayerLevel can turn common, and only
		// when prayers are left and the cost is payable. Any other box calls the parent's
		// TimesZero and stays gray, though the control is enabled either way.
		if (this.PrayerInfo != null && (int)this.PrayLevel >= unionMember.PrayerLevel)
		{
			if (unionMember.PrayerLeft > 0 && unionMember.CheckPrayCost())
			{
				this.btnPray.SetCommon();
			}
			else
			{
				this.btnPray.SetGray();
			}
			this.m_click = false;
			return;
		}
		this.Parent.TimesZero();
		this.btnPray.SetGray();
		this.m_click = false;
	}

	private void boxShake()
	{
		// Both shakes last 1 s. Only the position shake has oncomplete, so plateAdvance runs once.
		iTween.ShakeRotation(this.btnPray.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.s_r_x,
			"z",
			this.s_r_z,
			"time",
			1
		}));
		iTween.ShakePosition(this.btnPray.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.s_p_x,
			"y",
			this.s_p_y,
			"time",
			1,
			"oncomplete",
			"plateAdvance",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void plateAdvance()
	{
		// All tweens start together. With allTime 0.7, the plate spins and rises to y 44 over 0.35
		// s, falls to 9.39 over the next 0.35 s, and scales up over 0.7 s. The y flip starts at
		// 0.8 s, lasts 0.3 s, and then calls showOrcale.
		iTween.RotateAdd(this.plate.gameObject, iTween.Hash(new object[]
		{
			"z",
			360,
			"time",
			this.allTime / 2f,
			"easetype",
			iTween.EaseType.linear
		}));
		iTween.MoveTo(this.plate.gameObject, iTween.Hash(new object[]
		{
			"y",
			44f,
			"easetype",
			this.typeUp,
			"time",
			this.allTime / 2f
		}));
		iTween.MoveTo(this.plate.gameObject, iTween.Hash(new object[]
		{
			"y",
			9.390543f,
			"easetype",
			this.typeDown,
			"time",
			this.allTime / 2f,
			"delay",
			this.allTime / 2f
		}));
		iTween.ScaleTo(this.plate.gameObject, iTween.Hash(new object[]
		{
			"x",
			1,
			"y",
			1,
			"easetype",
			this.typeRotate,
			"time",
			this.allTime
		}));
		iTween.RotateAdd(this.plate.gameObject, iTween.Hash(new object[]
		{
			"y",
			180,
			"easetype",
			iTween.EaseType.spring,
			"time",
			0.3f,
			"delay",
			this.allTime + 0.1f,
			"oncomplete",
			"showOrcale",
			"oncompletetarget",
			base.gameObject
		}));
	}

	private void showOrcale()
	{
		// buffLevel 1 maps to ji_0. Values are clamped, so 0 or less gives ji_0 and 6 or more
		// gives ji_4.
		string str = "Union/Temple/ji_" + Mathf.Clamp(this.orcale.buffLevel - 1, 0, 4);
		this.orcaletype = Goblin.CreateSimple(this.plate.transform, new Vector3(0f, 26.3291f, 0.2f), str);
		// The plate has been flipped 180 degrees on y, so the label is turned back to face
		// forward.
		this.orcaletype.transform.Rotate(0f, 180f, 0f);
		base.Invoke("getReward", 0.5f);
		Goblin goblin = Goblin.CreateSimple(this.plate.transform, new Vector3(0f, 0f, -1f), "GainCardInfo/guang");
		goblin.transform.localScale = new Vector3(2.5f, 2.5f, 1f);
		iTween.PunchScale(goblin.gameObject, iTween.Hash(new object[]
		{
			"x",
			3,
			"y",
			3
		}));
	}

	private void getReward()
	{
		// BaseScore 10 and AddScore 5 are shown as "10+5".
		this.Parent.ShowResult(string.Format("{0}+{1}", this.orcale.BaseScore, this.orcale.AddScore), this.orcale.Medal);
	}

	public void PlateDisable()
	{
        this.plate.gameObject.SetActive(false);
	}
	
    #endregion

    #region server_union_temple

    /// <summary>
    /// Filled by field name from the pray reply; result must equal "Succeed" for the animation to
    /// run.
    /// </summary>
    private class Orcale
	{
		public string result;
		
		public int BaseScore;
		
		public int AddScore;
		
		public int buffLevel;
		
		public int Medal;
	}

    #endregion
}
