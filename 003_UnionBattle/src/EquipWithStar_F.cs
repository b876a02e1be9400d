/*
 * Same starred icon, but with the plain frame path, the CommonEquip layout and stars placed a
 * little higher.
 */
using UnityEngine;
public class EquipWithStar_F : EquipWithStar
{
	protected override string FramePath
	{
		get
		{
			return "CommonBg/lv_kuang_128_";
		}
	}
	
	public override Vector3 StarPos
	{
		get
		{
			return new Vector3(-10.52724f, -10.4206f, -1f);
		}
	}
	
	protected override GB_Goblin_Info Gb_Info
	{
		get
		{
			return gbd_comm.CommonEquip;
		}
	}
}
