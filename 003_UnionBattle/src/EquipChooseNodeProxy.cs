/*
 * Holds a list row's data (equipment, choose callback, button text, grey flag) apart from its
 * visual node. CreateItem binds the proxy to a given node, or builds a new EquipChooseNode when
 * none is passed, and OnPrepareItem pushes these settings into the node through ApplyCardSetting.
 */
using System;

public class EquipChooseNodeProxy : EquipNodeProxyBase
{
    protected System.Action<OneEquipInfo> m_ChooseAct;
    protected string btnText;
    
    public bool isGray = false;

    public string BtnText
    {
        get { return btnText; }
    }

    public System.Action<OneEquipInfo> ChooseAct
    {
        get { return m_ChooseAct; }
    }

    public static EquipChooseNodeProxy CreateItem(OneEquipInfo equipInfo, System.Action<OneEquipInfo> chooseAct, 
        ref IUIListObject imp, string btnText = "", bool isGrey = false)
    {
        EquipChooseNodeProxy item = new EquipChooseNodeProxy();
        item.m_EquipInfo = equipInfo;
        item.m_ChooseAct = chooseAct;
        item.btnText = btnText;
        item.isGray = isGrey;
        // imp is passed by ref. When it is null, a new node is created, written back to the
        // caller, and given Index -1.
        if (imp == null)
        {
            imp = EquipChooseNode.CreateItem(equipInfo, chooseAct, null);
            imp.Index = -1;
        }
        item.SetImplement(imp);

        return item;
    }

    #region 替换/普通--比较装备
    public static EquipChooseNodeProxy CreateItem(OneEquipInfo equipInfo, OneEquipInfo maskEquip,
        System.Action<OneEquipInfo> chooseAct, ref IUIListObject imp, string btnText = "", bool isGrey = false)
    {
        EquipChooseNodeProxy item = new EquipChooseNodeProxy();
        item.m_EquipInfo = equipInfo;
        item.m_ChooseAct = chooseAct;
        item.btnText = btnText;
        item.isGray = isGrey;
        // maskEquip is used only when a new node is built. The proxy does not store it, so a node
        // passed in keeps its own mask.
        if (imp == null)
        {
            imp = EquipChooseNode.CreateItem(equipInfo, maskEquip, chooseAct, null);
            imp.Index = -1;
        }
        item.SetImplement(imp);

        return item;
    }
    #endregion

    /// <summary>
    /// The bound implement must be an EquipChooseNode; any other type throws InvalidCastException
    /// here.
    /// </summary>
    protected override void OnPrepareItem()
    {        
        ((EquipChooseNode)this.m_UIListObjImp).ApplyCardSetting(this);
    }
}
