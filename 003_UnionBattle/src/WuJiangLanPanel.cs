/*
 * Shows a full-screen popup for unlocking a new slot. It draws a half-transparent black backdrop,
 * a spinning glow, a picture that grows from 0.2 to full size, the name text and two buttons. Both
 * buttons call the action set by SetData when it is non-null. The left button first calls
 * MainMenuMeths.SetBtnGroup.
 */
using System;
using UnityEngine;

public class WuJiangLanPanel : MyPanelBase
{
	private GameObject showPrentObj;

	private Action action;

	public override void Start()
	{
		base.Start();
		ComUICtrl.CreatBlackBgFullScreen(base.gameObject, new Vector3(0f, 0f, 5f), 0.5f);
		this.CreateNeiRong(this.NeiRongObj());
	}

	public void SetData(Action action)
	{
		this.action = action;
	}

	private RenWuBaoXiangNeiRong NeiRongObj()
	{
		RenWuBaoXiangNeiRong result = new RenWuBaoXiangNeiRong
		{
			TexturePath = "Cards/wujiangjianying",
			Name = MLString.JIE_SUO_XIN_WU_JIANG_LAN,
			Count = string.Empty,
			Type = baoXiaoNeiRongType.WuJiangLan
		};
		return result;
	}

	private void CreateNeiRong(RenWuBaoXiangNeiRong neiRong)
	{
		SEManager.playSE("huode", false, false, null);
		// showPrentObj groups the glow, picture and name under one parent at the panel origin. The
		// tip background and buttons attach to the panel directly.
		this.showPrentObj = new GameObject("showPrentObj");
		this.showPrentObj.transform.parent = base.transform;
		this.showPrentObj.transform.localPosition = new Vector3(0f, 0f, 0f);
		Goblin goblin = Goblin.CreateSimple(this.showPrentObj.transform, new Vector3(0f, 2.25f, -17f), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
		goblin.transform.localScale = Vector3.one * 3.6f;
		goblin.transform.localRotation = new Quaternion(30f, 0f, 0f, 0f);
		// The punch runs for 3 s, while the rotation turns 360 degrees every 3 s and loops without
		// end.
		iTween.PunchScale(goblin.gameObject, new Vector3(10f, 10f, 0f), 3f);
		iTween.RotateAdd(goblin.gameObject, iTween.Hash(new object[]
		{
			"z",
			360,
			"time",
			3,
			"easeType",
			iTween.EaseType.linear,
			"loopType",
			iTween.LoopType.loop
		}));
		Goblin.Create(base.transform, "Msg/bg_tip", new Vector3(0f, -20f, -18f), gbd_Msg.bg_tip);
		AsyncTextureSprite asyncTextureSprite = ComUICtrl.CreateAsyncTextureSprite(this.showPrentObj, new Vector3(0f, 6f, -25f), neiRong.TexturePath, null);
		asyncTextureSprite.transform.localScale = Vector3.one * 0.2f;
		iTween.ScaleTo(asyncTextureSprite.gameObject, new Vector3(1f, 1f, 1f), 1.5f);
		// Count is empty, so the text is the name followed by two spaces.
		ComUICtrl.CreatText(this.showPrentObj, new Vector3(0f, -20f, -25f), "name", neiRong.Name + "  " + neiRong.Count, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
		// This button calls SetBtnGroup before the shared action.
		ComUICtrl.CreateTexButton(base.gameObject, new Vector3(-21f, -38f, -27f), delegate()
		{
			MainMenuMeths.SetBtnGroup();
			if (this.action != null)
			{
				this.action();
			}
		}, MLString.LI_JI_BIAN_DUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		// This button only calls the shared action.
		ComUICtrl.CreateTexButton(base.gameObject, new Vector3(21f, -38f, -27f), delegate()
		{
			if (this.action != null)
			{
				this.action();
			}
		}, MLString.SHAO_HOU_BIAN_DUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
	}
}
