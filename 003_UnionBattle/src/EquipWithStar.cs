/*
 * Adds a row of seven star sprites under the equipment icon and lights the first Grade stars when
 * wantStar is set. The stars follow the gray, common and clear states.
 */
using UnityEngine;
public class EquipWithStar : EquipBase
{
	protected override string FramePath
	{
		get
		{
			return "CommonBg/lv_kuang_128_b_";
		}
	}
	
	protected override GB_Goblin_Info Gb_Info
	{
		get
		{
			return gbd_comm.Equip128_B;
		}
	}

	public virtual Vector3 StarPos
	{
		get
		{
			return new Vector3(-10.6982f, -13.67825f, -1f);
		}
	}
	
	/// <summary>
	/// wantStar must be set before Init, because Init redraws immediately and UpdateCtrl reads it.
	/// </summary>
	public void Init(OneEquipInfo equipInfo, bool wantStar)
	{
		this.wantStar = wantStar;
		this.Init(equipInfo);
	}
	
	protected override void SetOrgInfo()
	{
		base.SetOrgInfo();
		for (int i = 0; i < this.stars.Length; i++)
		{
			// Stars sit 3.61506 apart from StarPos, so star 2 is at StarPos.x + 7.23012.
			this.stars[i] = Goblin.CreateSimple(base.transform, this.StarPos + new Vector3((float)i * 3.61506f, 0f), "comm/Star", null, GBE_Anchor.MiddleLeft);
			this.stars[i].transform.localScale = new Vector3(0.8958579f, 0.8958579f, 1f);
		}
	}
	
	protected override void UpdateCtrl()
	{
		// The base call must run first: it creates the sprite and, through this SetOrgInfo
		// override, fills stars before the loop reads them. For example, Grade 3 lights stars 0 to
		// 2.
		base.UpdateCtrl();
		for (int i = 0; i < this.stars.Length; i++)
		{
			if (this.wantStar && this.equipInfo != null && i < this.equipInfo.Grade)
			{
				this.stars[i].SetCellColor(Color.white, 0, 0);
			}
			else
			{
				this.stars[i].SetCellColor(Color.clear, 0, 0);
			}
		}
	}
	
	public override void SetGray()
	{
		base.SetGray();
		for (int i = 0; i < this.stars.Length; i++)
		{
			this.stars[i].SetGray();
		}
	}
	
	public override void SetCommon()
	{
		base.SetCommon();
		for (int i = 0; i < this.stars.Length; i++)
		{
			this.stars[i].SetCommon();
		}
	}
	
	public override void SetClear()
	{
		base.SetClear();
		for (int i = 0; i < this.stars.Length; i++)
		{
			this.stars[i].SetCellColor(Color.clear, 0, 0);
		}
	}
	
	protected bool wantStar;
	
	protected Goblin[] stars = new Goblin[7];
}
