/*
 * Renders one card entry in a UI list: the card image as a button, three equipment slots filled
 * from the equips attached to that card, and a row of stars for its grade. Start2 does all the
 * building, and only once cardInfo is set. Every slot and the image send clicks to ToCardGroup,
 * which opens the card group chosen by the card's UseStatus.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MainCardItem : UIListItemContainer
{
	/// <summary>
	/// Card shown by this item; Start2 builds nothing when it is null.
	/// </summary>
	public OneCardInfo cardInfo;
	public OneCardInfo nextCardInfo;
	public OneCardInfo preCardInfo;
	
	/// <summary>
	/// Three slots indexed by equip Type minus one; a slot left null is drawn as an empty
	/// placeholder.
	/// </summary>
	List<OneEquipInfo> equipList = new List<OneEquipInfo>();
	public override void Start2 ()
	{
		base.Start2();
		if(cardInfo == null) return;

		// Pre-fills the three slots so the indexed writes below can land in any order.
		for(int i = 0; i < 3 ; i++)
		{
			equipList.Add(null);
		}
		//按钮
		UIButton btn = ComUICtrl.CreateImageButton(gameObject, new Vector3(6.942026f,12.19260216f,-5), "Cards/"+cardInfo.Image, ToCardGroup, string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, 100, 1f);
		btn.transform.localScale = new Vector3(1.2307f,1.2307f,1f);

		foreach(var one in GameDataMng.UserInfo.userEquip)
		{
			var t = one.Value;
			// Only equips whose CardID matches this card are placed. Type 1 to 3 maps to slot 0 to
			// 2, and a later equip of the same type overwrites an earlier one.
			if(t.CardID == cardInfo.ID)
			{
				equipList[t.Type - 1] = t;
			}
		}
		
		float x = -9.555122f;
		float xl = 19f;
		// Slots are laid out left to right in type order 1, 3, 2, spaced 19 units apart: x =
		// -9.56, 9.44 and 28.44.
		CreateEquip(equipList[0] ,1, new Vector3(x + xl * 0,-28.83845f,-10));
		CreateEquip(equipList[2] ,3, new Vector3(x + xl * 1,-28.83845f,-10));
		CreateEquip(equipList[1] ,2, new Vector3(x + xl * 2,-28.83845f,-10));	

		CreateStar(cardInfo.Grade);
		
	}

	void CreateEquip(OneEquipInfo equipInfo, int type,  Vector3 pos)
	{

		if(equipInfo == null)
		{
			Goblin empty = Goblin.CreateSimple(transform, pos, "EquipBG/empty_" + type, null, GBE_Anchor.MiddleCenter);
			empty.transform.localScale = new Vector3(0.328125f, 0.328125f,1f);
			
			GoblinButton.Create(empty, ToCardGroup);
		}
		else
		{	// 装备图标
			Goblin equipback = Goblin.Create(transform, "EquipSlot", pos, gbd_comm.CommonEquip);
			equipback.transform.localScale = new Vector3(0.6176f, 0.6176f,1f);

			// Cells 0 to 2 take a background chosen by type and grade, the equip image and a grade
			// frame; cell 3 is set fully transparent.
			equipback.SetCellColor(Color.clear, 3);
			equipback.SetCellTexture("EquipBG/type_" + equipInfo.Type + "_" + EquipBase.SelectBGLevel(equipInfo.Grade)	, 0);
			equipback.SetCellTexture("Equips/" + equipInfo.Image, 1);
			equipback.SetCellTexture("CommonBg/lv_kuang_128_" + equipInfo.Grade, 2);
			GoblinButton.Create(equipback, ToCardGroup);
		}
	}

    void ToCardGroup()
	{
		// UseStatus is lowered by one to give the index passed to the card group menu, so
		// UseStatus 1 selects index 0.
		MainMenuMeths.Inst.SetBtnCardGroup(cardInfo.UseStatus-1);
	}

	void CreateStar(int grade)
	{
		float x = - 10.56647f;
		float xl = 8.6999f;
		// Draws one star per grade point, 8.7 units apart starting at x = -10.57; a grade of 0 or
		// less draws none.
		for(int i = 0;i < grade;i++)
		{
			Goblin star = Goblin.CreateSimple(transform, new Vector3(x + xl* i, -15.61106f, -10f), "comm/Star2",null, GBE_Anchor.MiddleCenter);
			star.transform.localScale = new Vector3(1f, 1f, 1f);
		}	
	}
	
	void CreateName()
	{
        // The name plate sits below the card, and the name text is placed one unit in front of it.
        Goblin name_bg = Goblin.CreateSimple(transform, new Vector3(15.20243f, -51.56902f, -1f), "comm/name_bg", null, GBE_Anchor.MiddleCenter);
		ComUICtrl.CreateTextDJ(name_bg.gameObject, new Vector3(0,0,-1), "Name", cardInfo.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left);
	}
	
}
