/*
 * Shows the panel for a missing item, with its picture, description, owned count and a fixed buy
 * button. Buying goes through the shared confirmation panel, and afterwards only the count text is
 * refreshed.
 */
using System;
using UnityEngine;

internal class KindAppraisalRockLackTip : LackTipPanel
{
    private OneItemInfo mItemInfo;


    public override void Start()
    {
        base.Start();

        mItemInfo = GameDataMng.GameInfo.Item[mItemID];
        createFrame();
        mItemDesc.Text = mItemInfo.Descr;
        ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject, new Vector3(-41.7f, 3.513f, -2f), "DaoJu/" + mItemInfo.Image);
        // Unlike the energy panel, this button always buys and is not relabelled, whatever the
        // owned count.
        ComUICtrl.CreateTexButton(mMidInfoObj.gameObject, mMidObjBtnPos, buy, MLString.GOU_MAI,
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle,FontSize.None,30);
        refreshMidObj();

        mTitleText.Text = MLString.JIAN_DING_SHI_BU_ZU;
        mLackInfo.Text = string.Format(MLString.JingDingShi_BuZu_ZhengYing, mItemInfo.Name);
    }




    private void refreshMidObj()
    {
        var itemCount = 0;
        // An item missing from userItem leaves the count at 0.
        GameDataMng.UserInfo.userItem.TryGetValue(GameDataMng.GameInfo.Item[mItemID].ID, out itemCount);
        mItemCount.Text = string.Format(MLString.UnionBattle_Debuff_Rest, itemCount);
    }

    /// <summary>
    /// Shows the recharge dialog if either the YuanBao or the Gold price exceeds the player's
    /// balance; otherwise opens the purchase confirmation panel.
    /// </summary>
    private void buy()
    {
        if (mItemInfo.Price*1 > GameDataMng.UserInfo.YuanBao
            || mItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () =>
            {
                MainMenuMeths.CreateRechargePanel(false);
            }, MLString.QU_XIAO);
            return;
        }

        Action<float> updateAction = (x) =>
        {
            refreshMidObj();
        };
        var queren = MyPanelBase.CreatePanel<cQueRenPage>(transform, Vector3.zero);
        queren.SetData(mItemInfo, DaojuPageType.Buy, updateAction);
    }


}
