/*
 * Three popups built on LackTipPanel, each shown when the player lacks the item picked by mItemID.
 * Start calls base.Start and createFrame before filling the frame's title, lack text, item image,
 * description and buttons. Each refreshMidObj reads the owned count from userItem and rewrites the
 * middle section. Each buy checks the one-unit price against both currencies, then opens a
 * cQueRenPage whose callback runs refreshMidObj again, so the count and button follow the
 * purchase. The arena and conquer panels share one middle button whose label and callback switch
 * between buying and using the item.
 */
using UnityEngine;

class AppraisalRockLackTip : LackTipPanel
{
	private OneItemInfo mItemInfo;

	public override void Start ()
	{
		base.Start();
		
		mItemInfo = GameDataMng.GameInfo.Item[mItemID];
		
		createFrame();
		
		mTitleText.Text = MLString.JIAN_DING_SHI_BU_ZU;
		mLackInfo.Text = MLString.JIAN_DING_SHI_BU_ZU_DES;
		
		ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject , new Vector3(-41.7f , 3.513f, -2) ,
		"DaoJu/" + mItemInfo.Image);		
		
		mItemDesc.Text = mItemInfo.Descr;
		ComUICtrl.CreateTexButton( mMidInfoObj.gameObject, mMidObjBtnPos, buy,MLString.GOU_MAI,"CommonBtnUI/button_H",  SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center,FontSize.None, 30);
		
		refreshMidObj();
		
		
		mAdvice.Text = MLString.JianDingShi_Descr_GainFree;
		ComUICtrl.CreateTexButton( mBottomInfoObj.gameObject, mBottomObjBtnPos,MainMenuMeths.Inst.SetBtnDailyTask,MLString.REN_WU,"CommonBtnUI/button_H",  SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center,FontSize.None, 30);
		
	}

	
	void refreshMidObj()
	{
		int itemCount = 0;
		// TryGetValue leaves itemCount at 0 when the player owns none, so the label shows 0
		// instead of failing.
		GameDataMng.UserInfo.userItem.TryGetValue( GameDataMng.GameInfo.Item[mItemID].ID , out itemCount);
		mItemCount.Text = string.Format(
			MLString.UnionBattle_Debuff_Rest ,itemCount );
	}
	
	void buy()
	{
		// A shortfall in either YuanBao or gold opens the recharge dialog instead of the purchase
		// page; both prices are compared for a single unit.
		if( mItemInfo.Price * 1 > GameDataMng.UserInfo.YuanBao ||
			mItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold )
		{
			ComUICtrl.CreateDialog( gameObject ,  MLString.YUAN_BAO_BU_ZU , MLString.CHONG_ZHI, 
				()=>{ MainMenuMeths.CreateRechargePanel(); },  MLString.QU_XIAO , null, -501f);
		}
		else
		{
			
			// The float argument is ignored; whenever the purchase page calls back, only the
			// owned-count label is redrawn.
			System.Action<float> refreshCallBack = (float x)=>{ refreshMidObj();};
			cQueRenPage itemCountPage = MyPanelBase.CreatePanel<cQueRenPage>( this.transform, Vector3.zero);
			itemCountPage.SetData(mItemInfo , DaojuPageType.Buy , refreshCallBack);
			
		}
	}
}

internal class ArenaInviteLackTip : LackTipPanel
{
	private OneItemInfo mItemInfo;

	TexButton mMidObjBtn;

	public override void Start ()
	{
		base.Start();
		
		mItemInfo = GameDataMng.GameInfo.Item[mItemID];
		
		createFrame();
		
		mTitleText.Text = MLString.ArenaInvite_Lack;

		mLackInfo.Text = MLString.ADD_CHALLENGE_NUM;
		
		ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject , new Vector3(-41.7f , 3.513f, -2) ,
		"DaoJu/" + mItemInfo.Image);		

		// Created with no label or callback; refreshMidObj sets both from the owned count and sets
		// them again on every refresh.
		mMidObjBtn = ComUICtrl.CreateTexButton( mMidInfoObj.gameObject, mMidObjBtnPos, null,string.Empty,"CommonBtnUI/button_H",  SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center,FontSize.None, 30);
		
		refreshMidObj();
		
	}

	void refreshMidObj()
	{
		int itemCount = 0;
		GameDataMng.UserInfo.userItem.TryGetValue( GameDataMng.GameInfo.Item[mItemID].ID , out itemCount);
		mItemCount.Text = string.Format(
			MLString.UnionBattle_Debuff_Rest ,itemCount );

		// Resetting the description first keeps repeated refreshes from stacking up the recovery
		// lines appended below.
		mItemDesc.Text = mItemInfo.Descr;

		VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo();
		// The recovery cap is the base cap plus the VIP bonus, and restHuiFu is what is left of
		// it: base 5, bonus 2 and 3 already used gives hfMax 7 and 4 remaining.
		int hfMax = GameDataMng.GameInfo.TiaozhanHuifuMax + vipInfo.TiaozhanHuifuMaxAddend;
		int restHuiFu = (hfMax ) - GameDataMng.UserInfo.TiaozhanHuifu;
		
		string str = string.Format(MLString.VIP_HUIFU_TEXT_1, restHuiFu ) + "\n";
		// With VIP disabled only the remaining-count line is shown, and the method returns before
		// the middle button gets a label or callback.
		if(GameConfig.DisableVIP())
		{
			mItemDesc.Text += '\n' + str;
			return;
		}
		// Level 10 is treated as the top tier, so no higher tier is suggested.
		if(vipInfo.Level == 10)
		{
			str +=  MLString.VIP_HUIFU_TEXT_3;
		}
		else
		{
			// Finds the first higher tier with a larger bonus and names it with its total cap:
			// with a current bonus of 2, tier 4 at 2 and tier 5 at 3, it names tier 5 with base+3.
			// If no tier is larger, nothing is added.
			for(int i = vipInfo.Level +1 ; i <= 10; i++)
			{
				VipInfo tmpV = GameDataMng.GameInfo.VipInfoList[i];
				if(tmpV.TiaozhanHuifuMaxAddend >  vipInfo.TiaozhanHuifuMaxAddend)
				{
					str += string.Format( MLString.VIP_HUIFU_TEXT_2, i ,
					tmpV.TiaozhanHuifuMaxAddend + GameDataMng.GameInfo.TiaozhanHuifuMax);
					break;
				}
			}
		}
		mItemDesc.Text += '\n' + str;

        if(itemCount <= 0)
        {
			mMidObjBtn.spriteText.Text = MLString.GOU_MAI;
			mMidObjBtn.ButtonCallBack = ()=>{buy();};
			
		}
		else
		{
			mMidObjBtn.spriteText.Text = MLString.DAILY_TASK_HUI_FU;
			// When the recovery count has reached the cap, the button is disabled and the item
			// can't be used.
			if( GameDataMng.UserInfo.TiaozhanHuifu >= hfMax )
			{
				mMidObjBtn.controlIsEnabled = false;
			}
			else if(GameDataMng.UserInfo.BP <= GameDataMng.UserInfo.BPMax )
			{
				// A click uses one item through the server, and the page closes only when the
				// response callback runs.
				mMidObjBtn.ButtonCallBack = ()=>{
					WebRequestHelper.ItemShiyongBtn(mItemInfo.ID , 1,
						(LitJson.JsonData msg)=>{
							MyPanelBase.CreatePopTip<Tip>( new Vector3(0f,50f,0f) , null ).SetData
							( MLString.JUN_LING_ZHUANG_SHI_YONG_TIP, 2.5f);
							
							destroyPage();});};
			}
			else
			{
				// BP already exceeds BPMax here, so the tip appears and the page closes during the
				// refresh itself, without waiting for a click.
				MyPanelBase.CreatePopTip<Tip>( new Vector3(0f,50f,0f) , null ).SetData
							( string.Format( MLString.JING_JI_CHANG_MAX_BP , GameDataMng.UserInfo.BPMax) , 2.5f);
				destroyPage();
			}
		}
   
	}
	
	void buy()
	{
		if( mItemInfo.Price * 1 > GameDataMng.UserInfo.YuanBao ||
			mItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold )
		{
			ComUICtrl.CreateDialog( gameObject ,  MLString.YUAN_BAO_BU_ZU , MLString.CHONG_ZHI, 
				()=>{ MainMenuMeths.CreateRechargePanel(); },  MLString.QU_XIAO , null, -501f);
		}
		else
		{
			
			System.Action<float> refreshCallBack = (float x)=>{ refreshMidObj();};
			cQueRenPage itemCountPage = MyPanelBase.CreatePanel<cQueRenPage>( this.transform, Vector3.zero);
			itemCountPage.SetData(mItemInfo , DaojuPageType.Buy , refreshCallBack);
			
		}
	}
}

class ConquerOrderLackTip : LackTipPanel
{
	private OneItemInfo mItemInfo;
	TexButton mMidObjBtn;
	public override void Start ()
	{
		base.Start();
		
		mItemInfo = GameDataMng.GameInfo.Item[mItemID];
		
		createFrame();
		
		mTitleText.Text = MLString.ConquerOrder_Lack;
		mLackInfo.Text = MLString.JUN_LING_BU_ZU_TALK;
		
		ComUICtrl.CreateAsyncTextureSprite(mMidInfoObj.gameObject , new Vector3(-41.7f , 3.513f, -2) ,
		"DaoJu/" + mItemInfo.Image);		
		
		mItemDesc.Text = mItemInfo.Descr;

		// refreshMidObj gives this button its label and callback: buying when none are owned,
		// using one item otherwise.
		mMidObjBtn = ComUICtrl.CreateTexButton( mMidInfoObj.gameObject, mMidObjBtnPos, null,string.Empty,"CommonBtnUI/button_H",  SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center,FontSize.None, 30);
		
		refreshMidObj();

		mAdvice.Text = MLString.GO_REN_WU_SHUO_MING_2;
		TexStateButton btn = ComUICtrl.CreateTexStateButton( mBottomInfoObj.gameObject,mBottomObjBtnPos ,
			"CommonBtnUI/button_H", MainMenuMeths.Inst.SetBtnMainNeiZheng, MLString.GO_REN_WU, FontSize.None, 30, 0f);
		
	}

	void refreshMidObj()
	{
		int itemCount = 0;
		GameDataMng.UserInfo.userItem.TryGetValue( GameDataMng.GameInfo.Item[mItemID].ID , out itemCount);
		mItemCount.Text = string.Format(
			MLString.UnionBattle_Debuff_Rest ,itemCount );
		if(itemCount <= 0)
		{
            mMidObjBtn.spriteText.Text = MLString.GOU_MAI;
			mMidObjBtn.ButtonCallBack = ()=>{buy();};
        }
		else
		{
			mMidObjBtn.spriteText.Text = MLString.DAILY_TASK_HUI_FU;
			// Uses a single item through the server and closes the panel from the response
			// callback, so the page stays open until the request answers.
			mMidObjBtn.ButtonCallBack = ()=>{
					WebRequestHelper.ItemShiyongBtn(mItemInfo.ID , 1,
						(LitJson.JsonData msg)=>{
							MyPanelBase.CreatePopTip<Tip>( new Vector3(0f,50f,0f) , null ).SetData
							( MLString.TAO_FA_LING_SHI_YONG_TIP, 2.5f);
							
							destroyPage();});};
		}
	}
	
	void buy()
	{
		if( mItemInfo.Price * 1 > GameDataMng.UserInfo.YuanBao ||
			mItemInfo.GoldPrice * 1 > GameDataMng.UserInfo.Gold )
		{
			ComUICtrl.CreateDialog( gameObject ,  MLString.YUAN_BAO_BU_ZU , MLString.CHONG_ZHI, 
				()=>{ MainMenuMeths.CreateRechargePanel(); },  MLString.QU_XIAO , null, -501f);
		}
		else
		{
			
			System.Action<float> refreshCallBack = (float x)=>{ refreshMidObj();};
			cQueRenPage itemCountPage = MyPanelBase.CreatePanel<cQueRenPage>( this.transform, Vector3.zero);
			itemCountPage.SetData(mItemInfo , DaojuPageType.Buy , refreshCallBack);
			
		}
	}


}
