/*
 * Draws one equipment slot as a layered sprite object: cell 0 holds a type background, cell 1 the
 * equipment image and cell 2 a grade frame, while cell 3 is hidden when created. SetOrgInfo
 * creates the sprite lazily, the first time EquipGoblin, HeadAct, LongPressAction or UpdateCtrl
 * needs it. Subclasses override SetOrgInfo, FramePath and Gb_Info to change the layout and frames.
 * Init stores the equipment and redraws at once, and a null equipment draws an empty slot.
 */
using System;
using UnityEngine;
public class EquipBase : MyPanelBase
{
	protected GB_Goblin_Info gb_Info;
	
	protected GoblinButton headBtn;
	
	protected Goblin m_EquipGoblin;

	public int IsSilhouette;
	
	protected OneEquipInfo equipInfo;

	protected virtual string FramePath
	{
		get
		{
			return "CommonBg/lv_kuang_128_";
		}
	}
	
	/// <summary>
	/// Cached on first read; the subclasses shown here override it to return a value directly
	/// instead.
	/// </summary>
	protected virtual GB_Goblin_Info Gb_Info
	{
		get
		{
			if (this.gb_Info == null)
			{
				this.gb_Info = new GB_Goblin_Info(gbd_comm.CommonEquip);
			}
			return this.gb_Info;
		}
	}
	
	public Goblin mEquipGoblin
	{
		get
		{
			return this.m_EquipGoblin;
		}
	}
	
	/// <summary>
	/// Shares one button with LongPressAction, so setting both attaches a tap and a long-press
	/// handler to the same sprite.
	/// </summary>
	public Action HeadAct
	{
		set
		{
			if (this.m_EquipGoblin == null)
			{
				this.SetOrgInfo();
			}
			if (this.headBtn == null)
			{
				this.headBtn = global::GoblinButton.Create(this.m_EquipGoblin, null, 0);
			}
			this.headBtn.buttonCallBack = value;
		}
	}
	
	public Action LongPressAction
	{
		set
		{
			if (this.m_EquipGoblin == null)
			{
				this.SetOrgInfo();
			}
			if (this.headBtn == null)
			{
				this.headBtn = global::GoblinButton.Create(this.m_EquipGoblin, null, 0);
			}
			this.headBtn.LongPressCallback = value;
		}
	}
	
	public Goblin EquipGoblin
	{
		get
		{
			if (this.m_EquipGoblin == null)
			{
				this.SetOrgInfo();
			}
			return this.m_EquipGoblin;
		}
	}
	
	public void Init(OneEquipInfo equipInfo)
	{
		this.equipInfo = equipInfo;
		this.UpdateCtrl();
	}
	
	protected virtual void UpdateCtrl()
	{
		if (this.m_EquipGoblin == null)
		{
			this.SetOrgInfo();
		}
		// Empty slot: a nonzero IsSilhouette shows its placeholder and hides the frame, e.g. 3
		// gives "EquipBG/empty_3"; zero hides the background and shows frame 1 instead.
		if (this.equipInfo == null)
		{
			if (this.IsSilhouette != 0)
			{
				this.m_EquipGoblin.SetCellColor(Color.white, 0, 0);
				this.m_EquipGoblin.SetCellTexture("EquipBG/empty_" + this.IsSilhouette, 0, 0, 0.5f);
				this.m_EquipGoblin.SetCellColor(Color.clear, 2, 0);
			}
			else
			{
				this.m_EquipGoblin.SetCellColor(Color.clear, 0, 0);
				this.m_EquipGoblin.SetCellTexture(this.FramePath + 1, 2, 0, 0.5f);
				this.m_EquipGoblin.SetCellColor(Color.white, 2, 0);
			}
			this.m_EquipGoblin.SetCellColor(Color.clear, 1, 0);
		}
		else
		{
			string str = this.FramePath + CardBase.SelectFrame(this.equipInfo.Grade);
			this.m_EquipGoblin.SetCellColor(Color.white, 0, 0);
			this.m_EquipGoblin.SetCellColor(Color.white, 1, 0);
			this.m_EquipGoblin.SetCellColor(Color.white, 2, 0);
			// Grade picks the background level through SelectBGLevel, e.g. Type 2 at Grade 6 loads
			// "EquipBG/type_2_4".
			this.m_EquipGoblin.SetCellTexture(string.Format("EquipBG/type_{0}_{1}", this.equipInfo.Type, EquipBase.SelectBGLevel(this.equipInfo.Grade)), 0, 0, 0.5f);
			this.m_EquipGoblin.SetCellTexture("Equips/" + this.equipInfo.Image, 1, 0, 0.5f);
			this.m_EquipGoblin.SetCellTexture(str, 2, 0, 0.5f);
		}
	}
	
	protected virtual void SetOrgInfo()
	{
		this.m_EquipGoblin = Goblin.Create(base.transform, "Equip", new Vector3(0f, 0f, -0.5f), this.Gb_Info);
		this.m_EquipGoblin.SetCellColor(Color.clear, 3, 0);
	}
	
	public virtual void SetGray()
	{
		this.EquipGoblin.SetGray();
	}
	
	public virtual void SetCommon()
	{
		this.EquipGoblin.SetCommon();
	}
	
	public virtual void SetClear()
	{
		this.EquipGoblin.SetTotalColor(Color.clear);
	}
	
	/// <summary>
	/// Caps grade at 4; lower values, including zero or negatives, pass through unchanged.
	/// </summary>
	public static int SelectBGLevel(int grade)
	{
		if (grade >= 4)
		{
			return 4;
		}
		return grade;
	}
}
