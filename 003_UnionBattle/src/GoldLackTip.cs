/*
 * Shows the panel for a cooldown that can be skipped by paying YuanBao. It builds the shared
 * frame, adds a fixed image, and lets refreshMidObj set the texts and the middle button. The VIP
 * advice line is added only when VIP is not disabled.
 */
using System;
using LitJson;
using UnityEngine;

internal class GoldLackTip : LackTipPanel
{
    private TexButton mMidObjBtn;


    public override void Start()
    {
        base.Start();
        createFrame();

        mTitleText.Text = MLString.Tip;
        ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject, new Vector3(-41.7f, 3.513f, -2f), "CommonBg/YuanBaoChongZhi_2");

        // The button is created blank; refreshMidObj supplies its label and callback.
        mMidObjBtn = ComUICtrl.CreateTexButton(mMidInfoObj.gameObject, mMidObjBtnPos,
            null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None, 30);
        refreshMidObj();
        if (!GameConfig.DisableVIP())
        {
            mAdvice.Text = "[#ffff00]" + MLString.JingJiChang_TiaoGuo;
        }
    }

    private void refreshMidObj()
    {
        // The headline cost uses CoolingCost times 5, while the description and the affordability
        // check use CoolingCost times the minutes taken from BattleTimer.
        mLackInfo.Text = string.Format(MLString.JingJiChang_CD, GameDataMng.GameInfo.CoolingCost*5);
        mItemDesc.Text = string.Format(MLString.JING_JI_CHANG_DES, GameDataMng.GameInfo.CoolingCost* MyTime.GetMinuteByTimeCell((int)GameDataMng.UserInfo.BattleTimer));
        mItemCount.Anchor = SpriteText.Anchor_Pos.Middle_Left;
        mItemCount.transform.localPosition = new Vector3(-54.56f, -11.8f, -2f);
        mItemCount.Text = string.Format(MLString.YUAN_BAO_LEFT, GameDataMng.UserInfo.YuanBao);
        // The comparison is strict. With CoolingCost 2 and 10 minutes the cost is 20, so a balance
        // of exactly 20 shows the recharge button instead of use.
        if (GameDataMng.UserInfo.YuanBao > GameDataMng.GameInfo.CoolingCost * MyTime.GetMinuteByTimeCell((int)GameDataMng.UserInfo.BattleTimer))
        {
            mMidObjBtn.spriteText.Text = MLString.SHI_YONG;
            mMidObjBtn.ButtonCallBack = () =>
            {
                WebRequestHelper.DaoJuCollingShiYong((msg) =>
                {
                    // A "Failure" result shows the not-enough tip; any other result counts as
                    // success.
                    if (msg["result"].Equals("Failure"))
                    {
                        var tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                        tips.SetData(MLString.YUAN_BAO_BU_ZU, 2.5f);
                    }
                    else
                    {
                        var tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                        tips.SetData(MLString.SHI_YONG_CHENG_GONG, 2.5f);
                    }
                    // The page closes after either outcome, which runs any action given through
                    // setData.
                    destroyPage();
                });
            };
        }
        else
        {
            mMidObjBtn.spriteText.Text = MLString.CHONG_ZHI;
            mMidObjBtn.ButtonCallBack = () =>
            {
                MainMenuMeths.CreateRechargePanel(false);
            };
        }
    }
}
