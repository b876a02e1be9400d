/*
 * Fills a lack-tip panel for the item that mItemID picks from the game's item table. Start sets
 * the title and texts, shows the item image and description, adds a middle button and a bottom
 * button, and under some settings adds a share button. refreshMidObj gives the middle button its
 * label and action based on the held count: buy when none are held, a tip when AttackNum has
 * reached AttackNumMax, or else a server use request. buy checks both prices against the player's
 * currencies before opening a confirm page. Both the use request and the confirm page call
 * refreshMidObj again afterwards, so the count and button follow the new state.
 */
using System;
using UnityEngine;

internal class RefresherLackTip : LackTipPanel
{
	private OneItemInfo mItemInfo;

	private TexButton mMidObjBtn;

	public override void Start()
	{
		base.Start();
		// Cached here because the image path, description and buy prices below all read this
		// entry.
		mItemInfo = GameDataMng.GameInfo.Item[mItemID];
		createFrame();
		mTitleText.Text = MLString.Refresher_Lack;
		mLackInfo.Text = MLString.JUN_LING_BU_ZU_TALK;
		ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject, new Vector3(-41.7f, 3.513f, -2f), "DaoJu/" + mItemInfo.Image);
		mItemDesc.Text = mItemInfo.Descr;
		// Created with no label or callback; refreshMidObj must run after this to fill both.
		mMidObjBtn = ComUICtrl.CreateTexButton(mMidInfoObj.gameObject, mMidObjBtnPos, null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30);
		refreshMidObj();
		mAdvice.Text = MLString.GO_REN_WU_SHUO_MING;
		ComUICtrl.CreateTexStateButton(mBottomInfoObj.gameObject, mBottomObjBtnPos, "CommonBtnUI/button_H", MainMenuMeths.Inst.SetBtnMainNeiZheng, MLString.GO_REN_WU);
		// The share button appears only when SocialNetwork is nonzero and the language isn't KR;
		// the return button moves to x=30 and the share button sits at x=-30.
		if (GameConfig.SocialNetwork != 0 && GameConfig.Language != LanguageType.KR)
		{
			mReturnBtn.transform.localPosition = new Vector3(30f, mBottomBtn_Y, 0f);
			TexButton texButton = ComUICtrl.CreateTexButton(mFrameBg.gameObject, new Vector3(-30f, mBottomBtn_Y), null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, FontSize.None, 30);
			SpriteText text = ComUICtrl.CreatText(texButton.gameObject, new Vector3(0f, -8.5f, -1f), "ShareTip", string.Empty, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.CENTER, 60f);
			// A value of 1 gives an active share button; any other value gives a grayed, disabled
			// button whose callback only opens a dialog.
			if (GameDataMng.UserInfo.EnableJunlingBuman == 1)
			{
				texButton.spriteText.Text = MLString.WEI_BO_FEN_XIANG;
				texButton.ButtonCallBack = delegate
				{
					// Unbound accounts go to the settings page; bound ones get the bonus type set
					// before the share dialog opens.
					if (!SocialNetworkFactory.getSocialNetworkHelper().IsBind())
					{
						PagesRoot.CreatePage<SettingPage>(true);
					}
					else
					{
						SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.JunLingBuMan;
						SocialNetworkDialog socialNetworkDialog = MyPanelBase.CreatePanel<SocialNetworkDialog>(base.transform, default(Vector3));
						socialNetworkDialog.Content = string.Format(MLString.WEI_BO_CONTENT_TIAO_ZHAN, GameDataMng.UserInfo.bossData.name, MLString.GetAppName());
					}
				};
				text.Text = MLString.WEI_BO_JUN_LING_HUI_FU;
			}
			else
			{
				texButton.spriteText.Text = MLString.WEI_BO_YI_FEN_XIANG;
				texButton.ButtonCallBack = delegate
				{
					ComUICtrl.CreateDialog(base.gameObject, MLString.WEI_BO_MING_RI, MLString.QUE_DING, null, null);
				};
				texButton.Btn.enabled = false;
				texButton.SetGray();
				text.Text = MLString.WEI_BO_CI_RI_HUI_FU;
			}
		}
	}

	private void refreshMidObj()
	{
		int value = 0;
		// TryGetValue leaves value at 0 when the id isn't in userItem, so a missing entry counts
		// as none held.
		GameDataMng.UserInfo.userItem.TryGetValue(GameDataMng.GameInfo.Item[mItemID].ID, out value);
		mItemCount.Text = string.Format(MLString.UnionBattle_Debuff_Rest, value);
		if (value <= 0)
		{
			mMidObjBtn.spriteText.Text = MLString.GOU_MAI;
			mMidObjBtn.ButtonCallBack = delegate
			{
				buy();
			};
			return;
		}
		mMidObjBtn.spriteText.Text = MLString.DAILY_TASK_HUI_FU;
		// At or above the maximum the item isn't sent; the button only shows a tip and closes the
		// page.
		if (GameDataMng.UserInfo.AttackNum >= GameDataMng.UserInfo.AttackNumMax)
		{
			mMidObjBtn.ButtonCallBack = delegate
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f)).SetData(MLString.DAO_JU_JUN_LING_MAN);
				destroyPage();
			};
		}
		else
		{
			mMidObjBtn.ButtonCallBack = delegate
			{
				// On success refreshMidObj runs again so the label and action match the new held
				// count.
				WebRequestHelper.ItemShiyongBtn(mItemInfo.ID, 1, delegate
				{
					MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f)).SetData(MLString.JUN_LING_SHI_YONG_TIP);
					refreshMidObj();
				});
			};
		}
	}

	private void buy()
	{
		// The quantity is fixed at one, and either shortfall blocks the purchase: a Price of 50
		// against 40 YuanBao opens the recharge dialog.
		if (mItemInfo.Price * 1 > GameDataMng.UserInfo.YuanBao || mItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold)
		{
			ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, delegate
			{
				MainMenuMeths.CreateRechargePanel(false);
			}, MLString.QU_XIAO, null, -501f);
			return;
		}
		// The float argument is ignored; the confirm page's callback only refreshes the middle
		// button.
		Action<float> mergeAction = delegate(float x)
		{
			refreshMidObj();
		};
		MyPanelBase.CreatePanel<cQueRenPage>(base.transform).SetData(mItemInfo, DaojuPageType.Buy, mergeAction);
	}
}
