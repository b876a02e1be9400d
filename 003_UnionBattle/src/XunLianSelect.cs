/*
 * Builds the enhancement menu page as two panels of three buttons each, one under the object named
 * General and one under Equip. Every button opens another page through CreatePage. Start does all
 * of the building, points the training guide step at the first button, and locks the XiLian button
 * behind the level in GameDataMng.GameInfo.RefineUnlockLv. The JueXing button builds its candidate
 * card list at the moment it is pressed, from the user's current cards.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 强化
/// </summary>
public class XunLianSelect : PageBase
{
    #region 选项参数
    private float _yStart = 64.23717f;
    private float _yDis = 36.73f;
    #endregion

    /// <summary>
    /// Uses the base class's MAIN_TOP value as the top edge of this page's background.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public XunLianSelect()
        : base()
    {
    }

    public override void Start()
    {
        base.Start();
        //顶部工具条
        ComUICtrl.CreateTitle2(base.gameObject, -10f, MLString.QIANG_HUA, string.Empty,
            null, MLString.FAN_HUI,
            new System.Action(MainMenuMeths.Inst.SetBtnMainZhuYe), FontSize.TITLE);
        //武将端
        GameObject mCardGameObject = ComUICtrl.CreateObj(base.gameObject, new Vector3(0,51f, -1f), "General", false);
        // Both wall backgrounds are stretched to 1.275 times their height; the Equip one passes
        // true for the flag that the General one passes as false.
        ComUICtrl.CreateWallBg(mCardGameObject, Vector3.zero, false, 213).transform.localScale = new Vector3(1, 1.275f, 1f);
        Goblin wujiangTitle = Goblin.CreateSimple(mCardGameObject.transform, new Vector3(-31f, 0, -2f), "Compose_Sale_Enhance/ico_wujiang", null, GBE_Anchor.MiddleCenter);
        TexButton xunLian = ComUICtrl.CreateTexButton(mCardGameObject.gameObject, new Vector3(23f, 14.5f, -1f), () =>
        {
            EnterXunLianPage();
        }, MLString.XUN_LIAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        TexButton jueXing = ComUICtrl.CreateTexButton(mCardGameObject.gameObject, new Vector3(23f, 0, -1f), () =>
        {
            // The candidate list is built when the button is pressed, so it reflects the cards
            // owned at that moment.
            EnterJueXingPage(JueXingNum());
        }, MLString.JUE_XING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        TexButton tuPo = ComUICtrl.CreateTexButton(mCardGameObject.gameObject, new Vector3(23f, -14.5f, -1f), () =>
        {
            CreatePage<TuPoPage>(true);
        }, MLString.TuPo, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        // Passes this button's Btn to the guide check for the training start step.
        GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_Start, xunLian.Btn);
        //装备端
        GameObject mEquipGameObject = ComUICtrl.CreateObj(base.gameObject, new Vector3(0, -35.4f, -1f), "Equip", false);
        ComUICtrl.CreateWallBg(mEquipGameObject, Vector3.zero, true, 213f).transform.localScale = new Vector3(1, 1.275f, 1f);
        Goblin equipTitle = Goblin.CreateSimple(mEquipGameObject.transform, new Vector3(31f, 0, -2f), "Compose_Sale_Enhance/ico_zhuangbei", null, GBE_Anchor.MiddleCenter);
        TexButton rongLian = ComUICtrl.CreateTexButton(mEquipGameObject.gameObject, new Vector3(-23f, 14.5f, -1f), () =>
        {
            CreatePage<RongLianPage>(true);
        }, MLString.RONG_LIAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        TexButton jianding = ComUICtrl.CreateTexButton(mEquipGameObject.gameObject, new Vector3(-23f, 0, -1f), () =>
        {
            JianDingCallback();
        }, MLString.JIAN_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        TexButton xiLian = ComUICtrl.CreateTexButton(mEquipGameObject.gameObject, new Vector3(-23f, -14.5f, -1f), () =>
        {
            CreatePage<XiLianPage>(true);
        }, MLString.XiLian, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);


        //判断等级解锁按钮状态
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
        {
            // Below the unlock level the button is greyed and its callback is replaced. Pressing
            // it then shows a tip with the unlock level filled in instead of opening XiLianPage.
            // With level 9 and unlock level 10 the lock applies; at level 10 it does not.
            xiLian.SetGray();
            xiLian.ButtonCallBack = () =>
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null);
                tip.SetData(string.Format(MLString.MainMenu_XiLianLocked,GameDataMng.GameInfo.RefineUnlockLv),2.5f);
            };
        }
    }

    /// <summary>
    /// Places the card and equipment icons with counts beside them: owned cards against
    /// UserInfo.MaxCardNum, and the number of owned equipment items.
    /// </summary>
    private void TextInfo()
    {
        Goblin card = Goblin.CreateSimple(this.transform, new Vector3(-34.959338f, 51.545526f), "ZhuangBei/ico_wujiang", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(card.gameObject, new Vector3(16.82574f, -20.279366f, -1f), "Info", string.Format(MLString.WuJiangNum, GameDataMng.UserInfo.cards.Count, GameDataMng.UserInfo.MaxCardNum), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        Goblin equip = Goblin.CreateSimple(this.transform, new Vector3(33.772262f, -15.223299f), "ZhuangBei/ico_equip", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(equip.gameObject, new Vector3(13.086694f, -17.329239f, -1f), "Info", string.Format(MLString.ZhuangBeiNum, GameDataMng.UserInfo.userEquip.Count), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }

    /// <summary>
    /// Puts the same strip sprite 30 units above and below the parent's origin, turning the lower
    /// one 180 degrees so the pair mirror each other.
    /// </summary>
    private void CreateLace(Transform parent)
    {
        Goblin.CreateSimple(parent, new Vector3(0f, 30f), "TiaoZhan/shred_up", null, GBE_Anchor.MiddleCenter);
        Goblin bg = Goblin.CreateSimple(parent, new Vector3(0f, -30f), "TiaoZhan/shred_up", null, GBE_Anchor.MiddleCenter);
        bg.transform.Rotate(0f, 0f, 180f);
    }

    /// <summary>
    /// Collects owned cards with Grade above 0 that ComUICtrl.CanCombination accepts. With no such
    /// cards the result is an empty list, not null.
    /// </summary>
    private List<OneCardInfo> JueXingNum()
    {
        List<OneCardInfo> list = new List<OneCardInfo>();//可以进行合成操作的卡牌
        foreach (KeyValuePair<int, OneCardInfo> item in GameDataMng.UserInfo.cards)
        {
            OneCardInfo one = item.Value;
            if (one.Grade > 0 && ComUICtrl.CanCombination(one.ID))
            {
                list.Add(one);
            }
        }
        return list;
    }

    private void EnterXunLianPage()
    {
        XunLianPage xl = this.CreatePage<XunLianPage>(true);
    }

    private void EnterJueXingPage(List<OneCardInfo> canComCards)
    {
       CreatePage<JueXingPage>(true);
    }

    void JianDingCallback()
    {
        CreatePage<JianDingPage>(true);
    }

}
