/*
 * A hub page with two panels. The combine panel has buttons that open HuFuPage and
 * EquipSuiPianPage. The sale panel has buttons that open SaleWuJiangPage and SaleEquipPage. Start
 * builds a title whose back button goes to the main home, then each panel's icon, two buttons and
 * wall background. Korean builds also add a text image under each icon.
 */
using UnityEngine;

internal class KaPaiHomePage : PageBase
{
    public KaPaiHomePage()
    {
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

	public override void Start()
	{
		base.Start();
		ComUICtrl.CreateTitle2(base.gameObject, -10f, MLString.HeCheng_ChuShou, string.Empty, null, MLString.FAN_HUI, new System.Action(MainMenuMeths.Inst.SetBtnMainZhuYe), FontSize.TITLE);
		GameObject obj2 = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 50f, -1f), "Compose", false);
		// The combine icon sits on the left with its buttons to the right at y 9.6 and -9.6; the
		// sale panel below mirrors this layout.
		Goblin goblin = Goblin.CreateSimple(obj2.transform, new Vector3(-31f, 0f, -1f), "Compose_Sale_Enhance/ico_hecheng", null, GBE_Anchor.MiddleCenter);
        if(GameConfig.Language == LanguageType.KR)
        {
            Goblin.CreateSimple(goblin.transform, new Vector3(0f, -22f, -1f), "Atlas/font_hechen", null, GBE_Anchor.MiddleCenter);
        }
		ComUICtrl.CreateTexButton(obj2.gameObject, new Vector3(23f, 9.6f, -1f), new System.Action(this.HuFuCallback), MLString.HU_FU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateTexButton(obj2.gameObject, new Vector3(23f, -9.6f, -1f), new System.Action(this.SuiPianCallback), MLString.SUI_PIAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateWallBg(obj2, Vector3.zero, false, 213f);
		GameObject obj3 = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, -35.4f, -1f), "Sale", false);
		goblin = Goblin.CreateSimple(obj3.transform, new Vector3(31f, 0f, -1f), "Compose_Sale_Enhance/ico_chushou", null, GBE_Anchor.MiddleCenter);
        if(GameConfig.Language == LanguageType.KR) {
			Goblin.CreateSimple(goblin.transform, new Vector3(0f, -22f, -1f), "Atlas/font_chushou", null, GBE_Anchor.MiddleCenter);
		}
		ComUICtrl.CreateTexButton(obj3.gameObject, new Vector3(-23f, 9.6f, -1f), new System.Action(this.WuJiangCallback), MLString.WU_JIANG, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateTexButton(obj3.gameObject, new Vector3(-23f, -9.6f, -1f), new System.Action(this.ZhuangBeiCallback), MLString.EQUIP, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
		ComUICtrl.CreateWallBg(obj3, Vector3.zero, true, 213f);
	}

    private void CreateEquipPart()
    {
        GameObject obj2 = ComUICtrl.CreateObj(base.gameObject, Vector3.zero, "EquipObj", false);
    }

    private void CreateLace(Transform parent)
    {
        // Two copies of the same image, 30 units above and below the parent; the lower one is
        // turned 180 degrees so it mirrors the upper one.
        Goblin.CreateSimple(parent, new Vector3(0f, 30f, 0f), "TiaoZhan/shred_up", null, GBE_Anchor.MiddleCenter);
        Goblin.CreateSimple(parent, new Vector3(0f, -30f, 0f), "TiaoZhan/shred_up", null, GBE_Anchor.MiddleCenter).transform.Rotate(0f, 0f, 180f);
    }

    private void CreateWuJiangPart()
    {
        GameObject obj2 = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 53.07832f, 0f), "CardObj", false);
    }

    private void HuFuCallback()
    {
        base.CreatePage<HuFuPage>(true);
    }

    private void SuiPianCallback()
    {
        base.CreatePage<EquipSuiPianPage>(true);
    }

    private void WuJiangCallback()
    {
        base.CreatePage<SaleWuJiangPage>(true);
    }

    private void ZhuangBeiCallback()
    {
        base.CreatePage<SaleEquipPage>(false);
    }
}
