/*
 * Shows the panel that opens when energy runs short. It reads the item for mItemID, builds the
 * shared frame, and fills it with the item's picture, description and owned count. It adds a
 * suggestion button, and also a share button when a social network is set and the language is not
 * KR. The middle button's label and action come from refreshMidObj. It runs again after a
 * purchase, so the button can switch from buy to use without rebuilding the panel.
 */
using System;
using UnityEngine;

internal class EnergyLackTip : LackTipPanel
{
    private OneItemInfo mItemInfo;
    private TexButton mMidObjBtn;


    public override void Start()
    {
        base.Start();

        // The item record must be read before createFrame and refreshMidObj, because the image
        // path, description, price and ID used below all come from it.
        mItemInfo = GameDataMng.GameInfo.Item[mItemID];
        // createFrame creates mTitleText, mLackInfo, mItemDesc and the other text fields, so none
        // of them can be assigned before this call.
        createFrame();
        mTitleText.Text = MLString.Energy_Lack;
        mLackInfo.Text = MLString.TI_LI_BU_ZU_TALK;
        ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject, new Vector3(-41.7f, 3.513f, -2f), "DaoJu/" + mItemInfo.Image);
        mItemDesc.Text = mItemInfo.Descr;
        // The button starts with a null callback and empty text; refreshMidObj gives it both, so
        // it must always run after this creation.
        mMidObjBtn = ComUICtrl.CreateTexButton(mMidInfoObj.gameObject, mMidObjBtnPos, null, string.Empty,
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None, 30);
        refreshMidObj();

        mAdvice.Text = MLString.GO_TAO_FA_SHUO_MING;
        TexStateButton adviceBtn = ComUICtrl.CreateTexStateButton(mBottomInfoObj.gameObject, mBottomObjBtnPos, "CommonBtnUI/button_H", MainMenuMeths.Inst.CreateGeRenZhanPage, MLString.GO_TAO_FA);
        // When the guide for this lack type fires, a ChangeStateButton is attached to the
        // suggestion button; the null check covers a button that was not created.
        GuidePage.CheckGuide(null, GuidePage.GuideType.TiLi_BuZuo,null, () =>
        {
            if (adviceBtn != null)
            {
                adviceBtn.Btn.gameObject.AddComponent<ChangeStateButton>().SetFucUpdate(() => 1, 0.2f, 5);
            }        
        });


        // The share row only appears when a social network is configured and the language is not
        // KR; otherwise the return button keeps its centred position from createFrame.
        if (GameConfig.SocialNetwork != SocialNetworkType.None && GameConfig.Language != LanguageType.KR)
        {
            // The return button is moved to x = 30 so that it and the new share button at x = -30
            // sit side by side on the same mBottomBtn_Y row.
            mReturnBtn.transform.localPosition = new Vector3(30f, mBottomBtn_Y, 0f);
            var btn = ComUICtrl.CreateTexButton(mFrameBg.gameObject, new Vector3(-30f, mBottomBtn_Y, 0f), null, string.Empty,
              "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None, 30);

            var offsetx = 0f;
            if (GameConfig.Language == LanguageType.EN)
            {
                offsetx = 5.970917f;

            }
            var textTip = ComUICtrl.CreatText(btn.gameObject, new Vector3(offsetx, -8.5f, -1f), "ShareTip", string.Empty, Color.yellow,
                FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, 80f, 0f, true);

            // EnableTiliBuman == 1 makes sharing available; any other value shows a greyed,
            // disabled share button with a different tip.
            if (GameDataMng.UserInfo.EnableTiliBuman == 1)
            {
                btn.spriteText.Text = MLString.WEI_BO_FEN_XIANG;
                btn.ButtonCallBack=() =>
                {
                    // If no account is bound, the settings page opens instead of the share dialog.
                    if (!SocialNetworkFactory.getSocialNetworkHelper().IsBind())
                    {
                        PagesRoot.CreatePage<SettingPage>(true);
                    }
                    else
                    {
                        // Bonus is set before the dialog is created, so the dialog is tied to this
                        // kind of share reward.
                        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.TiLiBuMan;
                        var shareTip = MyPanelBase.CreatePanel<SocialNetworkDialog>(transform, new Vector3());
                        shareTip.Content = string.Format(MLString.WEI_BO_CONTENT_CHUANG_GUAN, MLString.GetAppName());
                    }           
                };

                textTip.Text = MLString.WEI_BO_TI_LI_HUI_FU;

            }
            else
            {
                btn.spriteText.Text = MLString.WEI_BO_YI_FEN_XIANG;
                btn.ButtonCallBack = () =>
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.WEI_BO_MING_RI, MLString.QUE_DING, null);
                };
                // The button is disabled as well as greyed, so the callback set just above is not
                // reached through normal clicks.
                btn.Btn.enabled = false;
                btn.SetGray();
                textTip.Text = MLString.WEI_BO_CI_RI_HUI_FU;
            }


            
        }
    }


    /// <summary>
    /// Chooses the middle button's label and action from the owned count and the current energy.
    /// There are three cases: the player owns none (buy), owns some but energy is full (a tip, then
    /// close), or owns some with room for more energy (confirm, then use one).
    /// </summary>
    private void refreshMidObj()
    {
        var itemCount = 0;
        // TryGetValue leaves itemCount at 0 when the item ID is missing from userItem, so an item
        // never owned falls into the buy branch.
        GameDataMng.UserInfo.userItem.TryGetValue(GameDataMng.GameInfo.Item[mItemID].ID, out itemCount);
        mItemCount.Text = string.Format(MLString.UnionBattle_Debuff_Rest, itemCount);
        if (itemCount <= 0)
        {
            mMidObjBtn.spriteText.Text = MLString.GOU_MAI;
            mMidObjBtn.ButtonCallBack = this.buy;
        }
        else
        {
            mMidObjBtn.spriteText.Text = MLString.SHI_YONG;
            // Energy equal to EnergyMax counts as full. For example, 100 of 100 shows the full tip
            // and closes the page without sending any request.
            if (GameDataMng.UserInfo.Energy >= GameDataMng.UserInfo.EnergyMax)
            {
                mMidObjBtn.ButtonCallBack = () =>
                {
                    var tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                    tips.SetData(MLString.DAO_JU_TI_LI_MAN, 2.5f);
                    destroyPage();
                };
            }
            else
            {
                mMidObjBtn.ButtonCallBack = () =>
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.QueRenYongJiTui, MLString.QUE_DING,
                       () =>
                       {
                           // Exactly one item is used. Only the success callback shows a tip and
                           // closes the page, which also runs any action given through setData.
                           WebRequestHelper.ItemShiyongBtn(mItemInfo.ID, 1, (msg) =>
                           {
                               var tips = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null);
                               tips.SetData(MLString.TI_LI_SHI_YONG_TIP, 2.5f);
                               destroyPage();
                           });

                       });
                }; 
            }
        }
    }

    /// <summary>
    /// Checks affordability, then opens the shared purchase confirmation panel; it does not buy
    /// anything itself.
    /// </summary>
    private void buy()
    {
        // Both the YuanBao price and the Gold price are checked, and failing either one shows the
        // recharge dialog.
        if (mItemInfo.Price * 1 > GameDataMng.UserInfo.YuanBao
            || mItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () =>
            {
                MainMenuMeths.CreateRechargePanel(false);
            }, MLString.QU_XIAO);
            return;
        }
        // The float argument passed back by the confirmation panel is ignored; the callback only
        // redraws the count and button state.
        Action<float> updateAction=(x)=>
        {
            refreshMidObj();
        };
        var queren = MyPanelBase.CreatePanel<cQueRenPage>(transform, Vector3.zero);
        queren.SetData(mItemInfo, DaojuPageType.Buy, updateAction);
    }


}
