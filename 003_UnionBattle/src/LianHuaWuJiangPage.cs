/*
 * Lists cards for the LianHua screen on top of ChooseWuJiangPage, supplying the title, a
 * LianHuaWuJiangRule as the filter and sort rule, the scroll list and the row proxy. Start adds
 * the four category tabs with WuJiang, the first tab, drawn as active. The other three tabs lead
 * through LianHuaCommon to the equipment pages, and picks return to LianHuaLuPage.
 */
using System;
using UnityEngine;

public class LianHuaWuJiangPage : ChooseWuJiangPage
{
    /// <summary>
    /// Created on the first read of Factory, with this page passed to the rule, and reused
    /// afterwards.
    /// </summary>
    private WuJiangFilterAndTaxisFactory factory = null;

    /// <summary>
    /// Unlike the equipment pages, Title here is a protected getter only, fixed to
    /// MLString.LianHua.
    /// </summary>
    protected override string Title
    {
        get { return MLString.LianHua; }
    }

    protected override string LeftText { get { return null; } }
    protected override Action LeftButtonCallback { get { return null; } }

    protected override WuJiangFilterAndTaxisFactory Factory
    {
        get
        {
            if (this.factory == null)
            {
                this.factory = new LianHuaWuJiangRule(this);
            }

            return factory;
        }
    }

    public override void Start()
    {
        base.Start();

        // y is really the x coordinate: the tabs land at x = -50, -17, 16 and 49.
        float y = -50f;

        // Active tab: Tab_2 sprite and no callback; unlike the active tab on the equipment pages,
        // it still passes the -1.5f argument.
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), null, MLString.WU_JIANG, "CommonBtnUI/Tab_2", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);

        y += 33f;
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), LianHuaCommon.GotoWuQiPage, MLString.EquipType_WuQi, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);

        y += 33f;
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), LianHuaCommon.GotoFangJuPage, MLString.EquipType_FangJu, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);

        y += 33f;
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), LianHuaCommon.GotoBaoWuPage, MLString.EquipType_BaoWu, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);
    }

    protected override UIEffectList CreateScrollList()
    {
        // The last argument is a literal 1.2f here, where the equipment pages pass CommonDelta.
        return this.CreateScrollEffectList<UIEffectList>(79f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        // Rows send taps to BtnCallback and pass MLString.LianHua through to
        // WuJiangChooseNodeProxy.
        WuJiangChooseNodeProxy item = WuJiangChooseNodeProxy.CreateItem(cardInfo, this.BtnCallback, ref imp, MLString.LianHua);
        return item;
    }
}
