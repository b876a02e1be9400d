using UnityEngine;

/// <summary>
/// A selectable equipment row. Start2 adds the select button and an attribute-contrast label. The
/// Init overloads store the equipment, the choose callback and optional button text, and one
/// overload also takes a mask piece to compare against. ApplyCardSetting re-applies a proxy's
/// settings when the row is bound, sets the grey state, and writes the contrast against the mask.
/// </summary>
class EquipChooseNode : EquipNodeBase  
{                 
    public System.Action<OneEquipInfo> chooseAct;
    public TexButton selectButton;    

    /// <summary>
    /// This field keeps the button text until Start2 creates the button, and it is also what the
    /// lock check compares.
    /// </summary>
    protected string btnText = MLString.XUAN_ZE;

    #region 替换/普通--比较装备
    protected OneEquipInfo maskEquip;
    protected SpriteText mEquipAttrContrast;    
    #endregion
    
    public string BtnText
    {
        set
        {
            // Before Start2 the button does not exist, so only the btnText field carries the
            // value.
            if(selectButton == null) return;
            selectButton.Text = value;
        }
    }

    public void Init(OneEquipInfo equipInfo, System.Action<OneEquipInfo> chooseAct, string btnText = "")
    {
        Init(equipInfo);
        this.chooseAct = chooseAct;
        // An empty btnText leaves the previous text in place.
        if(string.IsNullOrEmpty(btnText) == false)
        {
            this.btnText = btnText;
            this.BtnText = btnText;
        }
    }

    #region 替换/普通--比较装备
    public void Init(OneEquipInfo equipInfo, OneEquipInfo pMaskEquip, System.Action<OneEquipInfo> chooseAct, string btnText = "")
    {
        this.maskEquip = pMaskEquip;
        Init(equipInfo);
        this.chooseAct = chooseAct;
        if (string.IsNullOrEmpty(btnText) == false)
        {
            this.btnText = btnText;
            this.BtnText = btnText;
        }
    }
    #endregion

    public override void Start2()
    {
        base.Start2();
        selectButton = ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(43.27246f, -8.402489f, z), () =>
         {
             // The lock prompt runs only when the button reads MLString.LianHua. If lockActionTip
             // returns true, the choice is cancelled.
             if (isLockCardEnable() && mEquip.lockActionTip(string.Format(MLString.LockTip, this.btnText)))
             {                 
                 return;
             }
             
              chooseAct(equipInfo);
         }, btnText);

        #region 替换/普通--比较装备

        // The contrast text sits one unit to the right of the attribute name's boundary.
        mEquipAttrContrast = ComUICtrl.CreatText(attrName.gameObject, 
                        new Vector3(attrName.boundary.x + 1f, 0, 0), "EquipAttributeContrast", string.Empty, Color.white,
                        FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);
        #endregion
    }

    /// <summary>
    /// A fresh GameObject is made for each call. The proxy is passed as null when
    /// EquipChooseNodeProxy.CreateItem creates the node, and ApplyCardSetting sets it later.
    /// </summary>
    public static EquipChooseNode CreateItem(OneEquipInfo equipInfo, System.Action<OneEquipInfo> chooseAct, EquipChooseNodeProxy cip)
    {
        GameObject obj = new GameObject("EquipChooseNodeItem");
        EquipChooseNode cn = obj.AddComponent<EquipChooseNode>();
        cn.Init(equipInfo, chooseAct);
        cn.m_Proxy = cip;
        return cn;
    }

    #region 替换/普通--比较装备
    public static EquipChooseNode CreateItem(OneEquipInfo equipInfo, OneEquipInfo maskEquip, System.Action<OneEquipInfo> chooseAct, EquipChooseNodeProxy cip)
    {
        GameObject obj = new GameObject("EquipChooseNodeItem");
        EquipChooseNode cn = obj.AddComponent<EquipChooseNode>();
        cn.Init(equipInfo, maskEquip, chooseAct);
        cn.m_Proxy = cip;
        return cn;
    }
    #endregion

    public void ApplyCardSetting(EquipChooseNodeProxy cip)
    {
        // The three-argument Init does not touch maskEquip, so a reused row keeps the mask it was
        // created with.
        Init(cip.EquipInfo, cip.ChooseAct, cip.BtnText);
        m_Proxy = cip;
        if (selectButton != null)
        {
            if (cip.isGray)
            {
                selectButton.SetGray();
            }
            else
            {
                selectButton.SetCommon();
            }
        }

        #region 替换/普通--比较装备

        if (this.maskEquip != null)
        {            
            // Attribute is a double and is shown unrounded in colour markup. For example, 120
            // against 100 gives "[#00ff00](+20)" and 90 against 100 gives "[#ff0000](-10)". Equal
            // values show a green "+0".
            double num = this.equipInfo.Attribute - this.maskEquip.Attribute;
            string str = num.ToString();
            if (num >= 0)
            {
                str = "[#00ff00](+" + str + ")";
            }
            else
            {
                str = "[#ff0000](" + str + ")";
            }

            this.mEquipAttrContrast.Text = str;
        }
        #endregion
    }

    /// <summary>
    /// Only the LianHua button text requires the lock check.
    /// </summary>
    private bool isLockCardEnable()
    {
        if(MLString.LianHua == this.btnText)
        {
            return true;
        } 

        return false;
    }
}
