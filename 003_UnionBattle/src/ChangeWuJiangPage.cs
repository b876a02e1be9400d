/*
 * Page for picking a replacement general for one lineup slot. It builds the card list through the
 * generic base class. Init must run before Start: Start grays the remove button from cardInfo, and
 * CreateList builds each node with btnCallback as the tap handler. OtherFilterCondition flags
 * cards the list should leave out. RemoveCallback either shows a tip or hands the removal to the
 * caller.
 */
using System;
using UnityEngine;

// 更换武将界面
class ChangeWuJiangPage : WuJiangListPageBase<WuJiangChooseNodeProxy>
{
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    protected Action<OneCardInfo> btnCallback;
    protected Action removeCallback;
    /// <summary>
    /// The general currently in the slot, or null for an empty slot.
    /// </summary>
    protected OneCardInfo cardInfo;

    protected override string Title
    {
        get
        {
            return MLString.XuanZe_GengHuan_Wujiang;
        }
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo equipInfo, ref IUIListObject imp)
    {
        WuJiangChooseNodeProxy chooseNode = WuJiangChooseNodeProxy.CreateItem(equipInfo, btnCallback, ref imp);
        return chooseNode;
    }

    /// <summary>
    /// Returns true to flag a candidate. The current general always matches. With an empty slot, a
    /// card whose UseStatus is 1 matches, but that check is skipped when a general is set.
    /// </summary>
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        if (this.cardInfo != null)
        {
            if (this.cardInfo.ID == cardInfo.ID)
            {
                return true;
            }
        }
        else if (cardInfo.UseStatus == 1)
        {
            return true;
        }
        // A candidate matches if another deployed card (different ID, not the slot's own general)
        // shares its OrgCardID. This keeps two copies of the same base general from being
        // deployed. A candidate that is itself in usedCards is not matched here, because its own
        // ID is skipped.
        for (int i = 0; i < GameDataMng.UserInfo.usedCards.Count; ++i)
        {
            OneCardInfo card = GameDataMng.UserInfo.usedCards[i];
            if (card == null)
                continue;
            //自己当前武将色改变以后不能判断为已上阵
            if (this.cardInfo != null && card.ID == this.cardInfo.ID)
                continue;
            //已上阵武将无法进行战斗选择;
            if (card.ID != cardInfo.ID)
            {
                if (card.OrgCardID == cardInfo.OrgCardID)
                {
                    return true;
                }
            }
        }
        //过滤系统武将
        if (cardInfo.OrgCardID < 5020 && cardInfo.OrgCardID > 5000)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 注意参数顺序
    /// </summary>
    public void Init(Action<OneCardInfo> btnCallback, Action removeCallback, OneCardInfo cardInfo)
    {
        this.btnCallback = btnCallback;
        this.removeCallback = removeCallback;
        this.cardInfo = cardInfo;
    }

    protected override UIEffectList CreateScrollList()
    {
        return CreateScrollEffectList<UIEffectList>(72.93653f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 405f, true, 1.2f);
    }


    public override void Start()
    {
        base.Start();
        TexButton btnYiChu = ComUICtrl.CreateTexButton(gameObject, new Vector3(-46, 81.17696f, -200f),
            RemoveCallback, MLString.YI_CHU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        // The button is grayed in the same two cases where RemoveCallback refuses to remove.
        if (cardInfo == null || cardInfo.UseStatus == 1)
        {
            btnYiChu.SetGray();
        }
        CreateList(true);

        ScrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }

    /// <summary>
    /// An empty slot and a UseStatus 1 general each show a 2.5-second tip. Any other general goes
    /// to removeCallback, which does nothing when it is null.
    /// </summary>
    void RemoveCallback()
    {
        if (cardInfo == null)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.MeiYou_WuJiang, 2.5f);
        }
        else if (cardInfo.UseStatus == 1)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.BuNeng_YiChu_ZhuJiang, 2.5f);
        }
        else
        {
            if (this.removeCallback != null)
            {

                this.removeCallback();
            }
        }
    }
}
