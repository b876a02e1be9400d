/*
 * Card list item that adds a lineup-bonus label. updateCtrls appends the card's HP, attack and
 * defence additions to the base texts and fills the label from the stored grid.
 * SetBingFaXiaoGuoJiaCheng stores a grid snapshot and redraws the item.
 */
using System.Collections.Generic;
using UnityEngine;

class FormationPageItem : CardListItemBase
{
    public SpriteText bingFaXiaoGuoJiaCheng;

    System.Collections.Generic.Dictionary<int, OneCardInfo> GridsInfo;

    public override void aAwake()
    {
        base.aAwake();

        bingFaXiaoGuoJiaCheng = ComUICtrl.CreatText(gameObject, new Vector3(-23.34726F, -46.12706F, -1), "bingFaXiaoGuo", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
    }

    public override void updateCtrls()
    {
        
        base.updateCtrls();
        if (!IsEmptyCard)
        {
            // += appends to the text that base.updateCtrls has just written, instead of replacing
            // it.
            life.Text += cardInfo.GetAddHP().ToString();
            attack.Text += cardInfo.GetAddAttack().ToString();
            defence.Text += cardInfo.GetAddDefence().ToString();
            bingFaXiaoGuoJiaCheng.Text = FormationPage.GetBingFaXiaoGuoJieGuo(GridsInfo);
        }
    }

    public void SetBingFaXiaoGuoJiaCheng(Dictionary<int, OneCardInfo> GridsInfo)
    {
        this.GridsInfo = GridsInfo;
        updateCtrls();
    }
}
