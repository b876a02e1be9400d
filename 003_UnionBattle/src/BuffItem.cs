/*
 * Builds one list row that offers a buff: a background, an icon, title, description and tip texts,
 * and a button, with an optional yuanbao price drawn on the button. Callers set the row's content
 * with Init, and aAwake later lays out the controls from the stored fields. Init therefore has to
 * run before aAwake, or the controls are built from nulls and zero.
 */
using System;
using UnityEngine;


public class BuffItem : UIListItemContainer {

	private string imageName;
	private string title;
	private string desc;
	private string tip;
	private string buttonText;
	private Action buttonCallback;
	private int yuanbao;

	public BuffItem(){
	}

	/// <summary>
	/// Only stores the values and draws nothing. yuanbao defaults to 0, which aAwake treats as no
	/// price.
	/// </summary>
	public void Init(string imageName,string title,string desc,string tip,string buttonText,Action buttonCallback,int yuanbao = 0){
		this.imageName = imageName;
		this.title = title;
		this.desc = desc;
		this.tip = tip;
		this.buttonText = buttonText;
		this.buttonCallback = buttonCallback;
		this.yuanbao = yuanbao;
	}

	public override void aAwake ()
	{
		base.aAwake ();

		Goblin tmpGoblin = Goblin.Create (transform, "NodeBG", Vector3.zero, gbd_ZhuangBei.bg_Node);

		Goblin.CreateSimple (transform, new Vector3(-47.79738f, 0, -1), imageName, null, GBE_Anchor.MiddleCenter);
		float txtX = -24.72970f;
		ComUICtrl.CreatText (gameObject, new Vector3 (txtX, 18.58801f, -1), "title", title, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

		// A black cell tinted half-transparent white and stretched to 52 by 10, placed between the
		// title and the description.
		Goblin lineGb = Goblin.CreateSimple(transform, new Vector3(18.10505f, 4.103836f, 0), "blackwhite/black", null, GBE_Anchor.MiddleCenter);
		lineGb.transform.localScale = new Vector3 (52, 10, 1);
		lineGb.SetCellColor (new Color(1, 1, 1, 0.5f), 0, 0);
		SpriteText tempDesc;
		// English descriptions get different size arguments than other languages (85 and -1.3
		// instead of 90 and 0). Both branches set the same line spacing.
		if (GameConfig.Language == LanguageType.EN) {
			tempDesc = ComUICtrl.CreatText (gameObject, new Vector3 (txtX, 12.64910f, -1), "desc", desc, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85, -1.3f, true);
			tempDesc.SetLineSpacing (1f);
		} else {
			tempDesc = ComUICtrl.CreatText (gameObject, new Vector3 (txtX, 12.64910f, -1), "desc", desc, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 90, 0, true);
			tempDesc.SetLineSpacing (1f);
		}

		ComUICtrl.CreatText (gameObject, new Vector3 (txtX, -7.000687f, -1), "tip", tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

		TexButton tempBtn = ComUICtrl.CreateTexButton (gameObject, new Vector3(44.65916f,-12.07011f, -1), buttonCallback, buttonText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None,30,false,1,-1.5f);
		// A nonzero yuanbao moves the button label left to make room. It then adds the
		// DaoJu/YuanBao image, scaled to 0.3 and tilted by 10 degrees, with the amount as text to
		// its right. For example, yuanbao 50 shows the label, the image and "50".
		if (yuanbao != 0) {
			tempBtn.spriteText.transform.localPosition = new Vector3 (-9.656109f, 0.4851990f, -1);
			Goblin tempGBYB = Goblin.CreateSimple (tempBtn.transform, new Vector3 (1.759228f, 0.7290001f, -1), "DaoJu/YuanBao", null, GBE_Anchor.MiddleCenter);
			tempGBYB.transform.localScale = new Vector3 (0.3f, 0.3f, 1);
			tempGBYB.transform.Rotate (0, 0, -10);

			ComUICtrl.CreateTextDJ (tempBtn.gameObject, new Vector3 (10.79358f, 0.4851990f, -1), "yb", yuanbao.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,100);
		}
	}
}
