/*
 * A page for swapping the equipment in one slot. Init takes the currently worn piece (the mask),
 * the slot type, a choose callback and a remove callback. The list leaves out the mask and every
 * other type, each row shows its attribute difference from the mask, and the remove button sends
 * an equipRemove request. While the guide runs, Start points the guide at the first row's select
 * button, so Init must come before Start.
 */
using UnityEngine;
using System;
using LitJson;

class DressEquipPage : ChooseEquipPage
{
    private OneEquipInfo _maskEquip = null;
    private Action _removeCallback = null;

    private int _type;

	/// <summary>
	/// The setter forwards to base, but the getter always returns this fixed title.
	/// </summary>
	public override string Title
    {  
        get { return  MLString.XuanZe_GengHuan_ZhuangBei; }
        set { base.Title = value; }
    }

    protected override float ListStartY                 
    {
        get { return 72.93653f; }
    }

    public void Init(OneEquipInfo maskEquip, int type, System.Action<OneEquipInfo> btnCallback, System.Action removeCallback)
    {
        Init(btnCallback);
        _maskEquip = maskEquip;
        _removeCallback = removeCallback;

        _type = type;
    }

    public override void Start()
    {
        base.Start();

        // When nothing is worn the button is only greyed out; RemoveCallback itself handles that
        // case by showing a tip.
        TexButton removeBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-46f, 81.17696f, -200), RemoveCallback, MLString.YI_CHU);
        if (_maskEquip == null)
            removeBtn.SetGray();

        if (GuidePage.isGuiding)
        {  
            // Row 0 exists at this point only because base.Start has already built the list.
            EquipChooseNodeProxy proxy = ScrollList.GetItem(0) as EquipChooseNodeProxy;
            if (proxy != null)
            {
                EquipChooseNode node = proxy.GetImplement() as EquipChooseNode;
                if (node != null)
                {
                    GuidePage.CheckGuide(this, GuidePage.GuideType.WuQi_Select, node.selectButton.Btn);
                }
            }
        }
    }   

    void RemoveCallback()
    {
        if (_maskEquip == null)
            CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.MeiYou_ZhuangBei, 2.5f);
        else        
        {
            // The server response is not read; any reply simply runs _removeCallback.
            WebRequest req = new WebRequest("userEquip", "equipRemove", (JsonData msg) =>
            {
                if (_removeCallback != null)
                    _removeCallback();
            }, "equipID", _maskEquip.ID.ToString());            
        }
    }

    protected override bool OtherFilterCondition(OneEquipInfo equipInfo)
    {
        // Returns true for the worn piece and for any piece of another type. With type 1 and mask
        // ID 7, equipment ID 7 or any type-2 piece gives true, and other type-1 pieces give false.
        if ((_maskEquip != null && _maskEquip.ID == equipInfo.ID) || _type != equipInfo.Type)
            return true;

        return false; 
    }

    protected override void PaiXuCallback()
    {
        EquipFilterAndTaxisPage fafatp = CreatePage<EquipFilterAndTaxisPage>(false);
        // After the filter and sort page confirms, the list is rebuilt, slides in from the left,
        // and QueDingAct runs.
        fafatp.Init(this, () =>
        {
            CreateList();
            ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);

            QueDingAct(); 
        });
    }

    protected override EquipChooseNodeProxy CreateOneNodes(OneEquipInfo equipInfo, ref IUIListObject imp)
    {        
        // Passing _maskEquip lets each newly created row compute its difference against the worn
        // piece.
        var item = EquipChooseNodeProxy.CreateItem(equipInfo,
                                                    _maskEquip,
                                                    BtnCallback,
                                                    ref imp);
        return item;
    } 
}
