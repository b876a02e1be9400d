/*
 * An equipment slot row used when dressing a general. It adds a centred type label over the
 * equipment icon, shows typeText only while the slot is empty, and opens EquipInfoUI with no
 * choose callback when the icon is tapped on a filled slot.
 */
using UnityEngine;

class DressEquipNode : EquipChooseNode
{        
    protected SpriteText equipType;
    protected string typeText;

    /// <summary>
    /// typeText is stored after base.Init, so the label text takes effect on the next UpdateCtrl.
    /// </summary>
    public void Init(OneEquipInfo equipInfo, System.Action<OneEquipInfo> chooseAct, string typeText, string btnText = "")
    {
        base.Init(equipInfo, chooseAct, btnText);
        this.typeText = typeText;
    }

    public override void aAwake()
    {
        base.aAwake();      
        // The label is created in aAwake, before any UpdateCtrl call writes its Text.
        equipType = ComUICtrl.CreatText(m_Equip.gameObject, Vector3.back, "EquipType", string.Empty, Color.white,
                                       FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER, 100f, 0.0f, true);        
    }

    protected override void UpdateCtrl()
    {
        base.UpdateCtrl();
        if (equipInfo != null)
        {
            FightCityReward reward = GameDataMng.GameInfo.Official[MainMenuMeths.CurAreaID];
            int num = (int)EquipInfo.Attribute;

            if(reward.EquipATN > 0 )
            {
                switch (equipInfo.Type)
                {
                    case 1:
                        num = (int)equipInfo.Attribute + reward.EquipATN;
                        break;

                    case 2:
                        num = (int)equipInfo.Attribute + reward.EquipAHP;
                        break;

                    case 3:
                        num = (int)equipInfo.Attribute + reward.EquipDEF;
                        break;
                }
            }
        }

        // A filled slot clears the label and an empty slot shows the type name, for example the
        // slot's category text.
        if (equipInfo != null)
        {
            equipType.Text = string.Empty;
        }
        else
        {
            equipType.Text = typeText;
        }
    }

    protected override void ImageBtnCallback()
    {
        // An empty slot ignores the tap.
        if(equipInfo != null)
            PagesRoot.CreatePage<EquipInfoUI>(false).Init(equipInfo, (System.Action<OneEquipInfo>)null);

    }
}
