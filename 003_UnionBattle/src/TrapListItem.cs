/*
 * A list row for the trap page. Start2 puts a background sprite at RightRange and places a city
 * info panel, a trap-count control and a tip text on it. MoveObj returns that background so list
 * effects move it.
 */
using UnityEngine;

class TrapListItem : IUIListEffectItem
{
    Goblin itemBg;
    public XianJingSettingControll trapSetCtrl;
    public CityPartItemControll cityPartCtrl;

    public override void Start2()
    {
        base.Start2();
        itemBg = Goblin.CreateSimple(this.transform, new Vector3(RightRange, 0, -1), "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);
        cityPartCtrl = MyPanelBase.CreatePanel<CityPartItemControll>(itemBg.transform, new Vector3(0, 0f, -1));

        trapSetCtrl = MyPanelBase.CreatePanel<XianJingSettingControll>(itemBg.transform, new Vector3(0, 0f, -1));
        ComUICtrl.CreatText(itemBg.gameObject, new Vector3(11.516f, 4, -1), "TrapModifyTip", MLString.TrapModifyTip, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER);
    }

    protected override void CreateUIs(GameObject parent)
    {
    }

    /// <summary>
    /// Nothing is filled here and success is always reported. The owning page sets this row's
    /// controls through its public fields.
    /// </summary>
    public override bool FillUIs(object obj)
    {
        return true;
    }

	protected override GameObject MoveObj{
		get {
			return itemBg.gameObject;
		}
	}
}
