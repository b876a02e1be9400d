/*
 * Lists FangJu-type equipment for the LianHua screen, reusing ChooseEquipPage and only supplying
 * the title, the filter and sort rule, the scroll list and the row proxy. Start adds the four
 * category tabs and draws the FangJu tab, third in the row, as the active one. The other three
 * tabs go through LianHuaCommon, which sends the pick back to LianHuaLuPage.
 */
using System;
using UnityEngine;

public class LianHuaFangJuPage : ChooseEquipPage
{
    /// <summary>
    /// Lazily created by Factory and kept for the life of the page.
    /// </summary>
    private EquipFilterAndTaxisFactory factory = null;

    public override string Title
    {
        // The getter is fixed to MLString.LianHua, whatever was assigned through the setter.
        get
        {
            return MLString.LianHua;
        }
        set
        {
            base.Title = value;
        }
    }

    protected override string LeftText { get { return null; } }
    protected override Action LeftButtonCallback { get { return null; } }

    protected override EquipFilterAndTaxisFactory Factory
    {
        get
        {
            if (this.factory == null)
            {
                // The page itself is the IFilterAndTaxis target, and the filter admits FangJu
                // items only.
                this.factory = new LianHuaEquipRule(this, EquipType.FangJu);
            }

            return factory;
        }
    }


    public override void Start()
    {
        base.Start();

        // y actually moves the tabs along x: -50, -17, 16, 49, each 33 apart.
        float y = -50f;

        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), LianHuaCommon.GotoWuJiangPage, MLString.WU_JIANG, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);

        y += 33f;
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), LianHuaCommon.GotoWuQiPage, MLString.EquipType_WuQi, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);

        y += 33f;
        // Active tab: Tab_2 sprite, no callback, and no trailing -1.5f argument, unlike its
        // neighbours.
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), null, MLString.EquipType_FangJu, "CommonBtnUI/Tab_2", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f);

        y += 33f;
        ComUICtrl.CreateTexButton(this.gameObject, new Vector3(y, 85f, -210f), LianHuaCommon.GotoBaoWuPage, MLString.EquipType_BaoWu, "CommonBtnUI/Tab_1", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30, false, 1f, -1.5f);
    }

    protected override UIEffectList CreateScrollList()
    {
        // Same list geometry as the WuQi and BaoWu pages, with CommonDelta as the last argument.
        return this.CreateScrollEffectList<UIEffectList>(79f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, CommonDelta);
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo cardInfo, ref IUIListObject imp)
    {
        // Rows route taps to BtnCallback and carry MLString.LianHua into EquipChooseNodeProxy.
        EquipChooseNodeProxy item = EquipChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, MLString.LianHua, false);
        return item;
    }
}
