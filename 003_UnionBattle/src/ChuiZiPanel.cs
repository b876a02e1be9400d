/*
 * A modal appraisal popup. Start dims the screen, draws a frame, a hammer animation and a progress
 * bar, and attaches a ProChanged component whose EndAct is SetInfo. SetInfo removes the
 * in-progress widgets and shows the result for the public equipInfo: its general, its skill with
 * star level, and a description filled with computed values. A blink prompt then calls ahk, which
 * fires the public EndAct and destroys the panel, so equipInfo and EndAct must be set before the
 * bar finishes.
 */
using UnityEngine;
using System;

class ChuiZiPanel : MyPanelBase
{
	TextureAnimation chuiZi;
	ImageProgressBar pro;
	
	GameObject m_Root;

	public System.Action EndAct;

	public OneEquipInfo equipInfo;

    Goblin kuang;

    public override void Start()
    {
        base.Start();
        // The sound plays once now and once more after one second. Invoke finds the method by its
        // name string, so renaming playSE silently drops the delayed call.
        playSE();
        Invoke("playSE", 1f);

        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.5f);

        kuang = Goblin.CreateSimple(transform, gbd_PopWin.bg_small, new Rect(0, 0, 450, 250), "Kuang", GBE_Anchor.MiddleCenter);
        kuang.transform.localPosition = new Vector3(0, 0, -1);

        // Every in-progress widget hangs under m_Root so that SetInfo can remove them all with one
        // Destroy.
        m_Root = ComUICtrl.CreateObj(kuang.gameObject, Vector3.zero, "Root", false);
        ComUICtrl.CreatText(m_Root.gameObject, new Vector3(0f, 17.91629f, -1), "JianDingZhong", MLString.JianDing_Zhong, Color.white,
                                       FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);

        chuiZi = ComUICtrl.CreateTexturesAnimation(m_Root, new Vector3(0, 1.17485f, -1), "TextureAnimations/ChuiZi/cuizi", 15, 7, true);
        chuiZi.DelayFrame = 5;
        pro = ComUICtrl.CreatUIProgressBarBtn(m_Root, new Vector3(0, -15.86032f, -1), "RenWu/jindu", 0, ProgressBarType.blue);

        ProChanged pc = gameObject.AddComponent<ProChanged>();
        pc.Init(pro, 0, 1, 0.5f);
        // The appraisal result appears only when ProChanged reports that the bar has finished.
        pc.EndAct = SetInfo;
    }
    
	void playSE()
	{
		SEManager.playSE("jiandinging");
	}

	void SetInfo()
	{
		SEManager.playSE("jianding");

		GameObject.Destroy (m_Root);

		// With no equipment or no skill the panel closes at once, and EndAct is never called.
		if (equipInfo == null || equipInfo.SkillInfo == null)
		{
			DestroySelf();
			return;
		}

		EquipSkillInfo esi = equipInfo.SkillInfo;

		ComUICtrl.CreatText(kuang.gameObject,new Vector3(0f, 19.97223f, -1), "WnaCheng", MLString.JianDing_ChengGong, Color.white,
		                               FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);

        // Each label is right-anchored at x -9 and its value is left-anchored at 0, which leaves a
        // fixed gap between the two columns.
        float wwwa = -9;
        // These rows are parented to the panel itself, not to kuang.
        GameObject oj1 = ComUICtrl.CreateObj(gameObject, new Vector3(0, 11.39574f, -1), "equipGeneralObj", false);
		ComUICtrl.CreatText(oj1.gameObject,new Vector3(wwwa, 0, -1), "WuJiang", MLString.ZhuanJin_WuJiang, Color.white,
		                               FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);
		ComUICtrl.CreatText(oj1.gameObject,new Vector3(0, 0, -1), "WuJiang", MLString.COMMON_YELLOW_3 + equipInfo.FateCard.Name, Color.white,
		                               FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);

        GameObject oj2 = ComUICtrl.CreateObj(gameObject, new Vector3(0, 2.8687f, -1), "equipSkillObj", false);
		ComUICtrl.CreatText(oj2.gameObject,new Vector3(wwwa, 0, -1), "XiaoGuo", MLString.ZhuanJin_JI, Color.white,
		                               FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);
        string qs = ComUICtrl.SwitchSkillColor(equipInfo.SkillLevel);
		ComUICtrl.CreatText(oj2.gameObject,new Vector3(0, 0, -1), "XiaoGuo", qs + esi.Name + string.Format(MLString.Xing,equipInfo.SkillLevel), Color.white,
		                               FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);

		Goblin baixian = Goblin.CreateSimple(kuang.transform, new Vector3(0f, -2.5344f, -1), "CommonBtnUI/BaiXian", null, GBE_Anchor.MiddleCenter);
		baixian.transform .localScale = new Vector3(0.7086737f, 0.3555409f, 1);

        // Both values grow linearly from skill level 1. For example, Pro 10 with ProGrowth 2 at
        // level 3 gives 10 + 2*2 = 14. Unlike EquipEffect.GetSkillDescr, Pro is not capped at 100
        // here.
        int Pro = esi.Pro + (equipInfo.SkillLevel - 1) * esi.ProGrowth;
        int eff = esi.Effect + (equipInfo.SkillLevel - 1) * esi.EffectGrowth;

		// Descr is a format string: {0} receives Pro and {1} receives the effect value.
		ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, -13f, -1), "Descr", string.Format(esi.Descr, Pro, eff), Color.white,
		                               FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER, 80f, 0.0f, true);
		
		// ahk is handed to the blink prompt as its callback, so the panel stays open until that
		// prompt triggers.
		ComUICtrl.CreateBlink(gameObject, ahk, -60.46149f, -10f);

	}

	void ahk()
	{
		if (EndAct != null)
			EndAct();

		DestroySelf();
	}
}
