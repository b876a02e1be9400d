/*
 * Shows a dimmed modal with a notice and two text buttons. SetData must be called before Start,
 * because without layout info Start draws nothing. A missing left or right callback defaults to
 * destroying this panel, so that button simply closes it.
 */
using System;
using UnityEngine;
internal class NoEnoughGold : MyPanelBase
{
	public override void Start()
	{
		base.Start();
		if (this.info == null)
		{
			return;
		}
		ComUICtrl.CreatBlackBg(base.gameObject, new Vector3(0f, 0f, 0f), 20f, 30f, 0.5f, true);
		Goblin goblin = Goblin.Create(base.transform, "bg", new Vector3(0f, 0f, -1f), this.info);
		ComUICtrl.CreatText(goblin.gameObject, new Vector3(-23.15723f, 30.14118f, -1f), "Notice", this.notice, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 85f, 0f, true);
		// The two buttons sit 39 units apart on the same row and share one texture, differing only
		// in callback and label.
		ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(3f, -4f, -1f), this.leftCallBack, this.leftText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(42f, -4f, -1f), this.rightCallBack, this.rightText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
	}
	
	/// <summary>
	/// Only stores values; nothing is drawn until Start runs.
	/// </summary>
	public void SetData(GB_Goblin_Info info, string noticeStr, Action leftCallBack, Action rightCallBack, string leftText = "", string rightText = "")
	{
		this.info = info;
		this.notice = noticeStr;
		if (leftCallBack == null)
		{
			this.leftCallBack = new Action(this.Destroy);
		}
		else
		{
			this.leftCallBack = leftCallBack;
		}
		if (rightCallBack == null)
		{
			this.rightCallBack = new Action(this.Destroy);
		}
		else
		{
			this.rightCallBack = rightCallBack;
		}
		this.leftText = leftText;
		this.rightText = rightText;
	}
	
	protected override void Update()
	{
		base.Update();
	}
	
	/// <summary>
	/// Removes the whole panel game object; this is the default action for any button left without
	/// a callback.
	/// </summary>
	private void Destroy()
	{
		UnityEngine.Object.Destroy(base.gameObject);
	}
	
	private GB_Goblin_Info info;
	
	private Action leftCallBack;
	
	private Action rightCallBack;
	
	private string notice;
	
	private string leftText;
	
	private string rightText;
}
