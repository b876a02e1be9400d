/*
 * A scrollable equipment picker page. Init stores the row callback, and Start runs the base page
 * setup and then builds the list. Each row comes from CreateOneNodes, which passes that same
 * callback to EquipChooseNodeProxy.CreateItem, so Init has to run before Start or the rows are
 * built with a null callback.
 */
using UnityEngine;

public class ChooseEquipPage : EquipListPageBase<EquipChooseNodeProxy>
{              
    protected System.Action<OneEquipInfo> BtnCallback;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// Virtual so that subclasses can move the top of the list; DressEquipPage lowers it to
    /// 72.93653.
    /// </summary>
    protected virtual float ListStartY
    {
        get { return 90; }
    }

    public void Init(System.Action<OneEquipInfo> btnCallback)
    {        
        BtnCallback = btnCallback;
    }

    public override void Start()
    {
        base.Start();
        this.CreateList();
    }

    protected override UIEffectList CreateScrollList()
    {
        // The bottom edge is BG_Botton_Y divided by UIManager.ScreenPos2LocalPos, while ListStartY
        // is passed unconverted.
        return this.CreateScrollEffectList<UIEffectList>(ListStartY, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405, true, CommonDelta);
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
    {
        var item = EquipChooseNodeProxy.CreateItem(equipInfo,                                                                                     
                                                    BtnCallback,
                                                    ref imp);
        return item;
    }                   
}
