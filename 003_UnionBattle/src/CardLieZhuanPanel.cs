/*
 * Shows a card's biography. Start cuts a hole in the parent page's background, then CreateDescr
 * places a header image, the card's name and its description under one node. That node scrolls
 * down linearly over 10 seconds, and Init must run before Start.
 */
using System;
using UnityEngine;

class CardLieZhuanPanel : MyPanelBase
{
	OneCardInfo cardInfo;
	
	public CardLieZhuanPanel()
	{
	}

	public void Init(OneCardInfo cardInfo)
	{
		this.cardInfo = cardInfo;
	}
	
	public override void Start()
	{
		base.Start();

		ComUICtrl.DigSizeHole(gameObject, PageBase.getParentPage(gameObject).BG_Name, new Vector3(0, 0, -10f), new Rect(0, 0, 640, 960), new Vector2(0 - 50, (960 - 805)/2 - 80 - 77.5f), new Vector2(50, 442 - 434), true);
		
		CreateDescr();
	}
	
	//描述
	void CreateDescr()
	{
		var liezhuanNode = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 38.59137f), "DescrObj");
		//列传底板
		Goblin.CreateSimple(liezhuanNode.transform, new Vector3(0, 27.97559f), "WenZi/liezhuan");

		// Only the text after the last '·' is shown, so "A·B" shows "B", and a name without the
		// separator is shown whole.
		var name = cardInfo.OrgAttr.Name.Split('·');
		ComUICtrl.CreatText(liezhuanNode, new Vector3(0, 14), "Name", name[name.Length - 1], Color.white, FontSize.BIG);
		// Both branches pass width 60, since 90*2/3 is 60 in integer math; only the last argument
		// differs, -1 for English and 1 otherwise.
		if(GameConfig.Language == LanguageType.EN)
			ComUICtrl.CreatText(liezhuanNode, new Vector3(0, 6.895248f), "LieZhuan", cardInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Up, SpriteText.Alignment_Type.Left, 90*2/3, -1);	
		else
			ComUICtrl.CreatText(liezhuanNode, new Vector3(0, 6.895248f), "LieZhuan", cardInfo.Descr, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Up, SpriteText.Alignment_Type.Left, 60, 1);
			
		iTween.MoveTo(liezhuanNode, iTween.Hash("position", new Vector3(0, -73.58385f), "islocal", true, "time", 10, "easetype", iTween.EaseType.linear));
		
	}
}
