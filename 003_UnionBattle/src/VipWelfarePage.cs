/*
 * Builds the VIP daily welfare page: a header with recharge and VIP privilege buttons, and a panel
 * showing one level's reward with a claim button. Start reads the VIP level once into mCurVIPLevel
 * and raises it to at least 1. A player without VIP therefore previews the level-1 reward, while
 * the real level still controls whether claiming is allowed. awardBtnCallback checks the local VIP
 * level and flag before sending the request. It opens the reward popup on success and grays the
 * button when that popup calls back.
 */
using UnityEngine;
using LitJson;

class VipWelfarePage : PageBase
{
	#region 静态成员
	/// <summary>
	/// 每日天赏可领取:1；不可领取:0；!GameData.GameInfo.VipRewardConfig:-1
	/// </summary>
	/// <returns></returns>
	public static int CheckClickNum()
	{
		// Returns 1 only when the flag is nonzero and the real VIP level is above 0. A nonzero
		// flag with VIP level 0 falls through to 0.
		if (GameDataMng.GameInfo.VipRewardConfig == null)
			return -1;

		if (GameDataMng.UserInfo.VipRewardFlag != 0)
		{
			if (GameDataMng.UserInfo.getVipInfo(false).Level > 0)
				return 1;
		}
		return 0;
	}
	#endregion

	private int mCurVIPLevel;
	TexButton mAwardBtn;

	public override void Start()
	{
		// The whole page is pushed 200 units along negative z before any child is created.
		transform.Translate(new Vector3(0f, 0f, -200f));
		mCurVIPLevel = GameDataMng.UserInfo.getVipInfo(false).Level;
		// Level 0 becomes 1 only for display and reward lookup. For example, a non-VIP sees the
		// "level 1" title and the level-1 reward.
		if (mCurVIPLevel < 1)
		{
			mCurVIPLevel = 1;
		}
		//tipInfo obj 
		createTipInfoObj();
		createWelfarePanel();
	}

	//vip tip info obj
	private void createTipInfoObj()
	{
		GameObject tipInfo = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 36f, -1f), "TipInfo", true);

		Goblin whiteFadeBg = Goblin.Create(tipInfo.transform, "whiteFadeBg", new Vector3(-19.774f, 10.844f, 0.5f), gbd_comm.JDAutoBg);
		whiteFadeBg.transform.localScale = new Vector3(0.86f, 0.91f, 1f);

		Goblin orb = Goblin.CreateSimple(tipInfo.transform, new Vector3(43f, 2.36f, -1f), "Cards/zhugeke4", null, GBE_Anchor.MiddleCenter);
		orb.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
		Goblin vipShenhuaImg = Goblin.CreateSimple(tipInfo.transform, new Vector3(-51f, 14.52f, -1f), "vip/txt_vip", null, GBE_Anchor.MiddleCenter);
		Goblin guang = Goblin.CreateSimple(vipShenhuaImg.transform, new Vector3(0f, 0f, 1f), "GainCardInfo/guang", null, GBE_Anchor.MiddleCenter);
		guang.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
		// Spins the glow a full 360 degrees every 10 seconds at constant speed, looping for as
		// long as the object exists.
		iTween.RotateAdd(guang.gameObject, iTween.Hash("z", 360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		Goblin jiangliImg = Goblin.CreateSimple(tipInfo.transform, new Vector3(-8.38f, 15.25f, -2f), "vip/txt_biaoti", null, GBE_Anchor.MiddleCenter);
		// The particle prefab is loaded from Resources and cloned. Its local position is set after
		// parenting, so it ends up one unit in front of the title image.
		GameObject particleObj = (GameObject)GameObject.Instantiate(Resources.Load("Particles/star_shine", typeof(GameObject)));
		particleObj.transform.parent = jiangliImg.transform;
		particleObj.transform.localPosition = new Vector3(0f, 0f, -1f);
		//tipText
		ComUICtrl.CreatText(tipInfo, new Vector3(-64.5f, 0f, -2f), "TipText", MLString.VIPWelfareTip, Color.yellow, FontSize.None,
				            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0, true);
		//充值按钮
		ComUICtrl.CreateTexButton(tipInfo, new Vector3(-5.545f, -15.85f, -1f), delegate()
		{
			MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
		}, MLString.CHONG_ZHI, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
		//vip特权按钮
		ComUICtrl.CreateTexButton(tipInfo, new Vector3(-45.52f, -15.85f, -1f), delegate()
		{
			// The privilege button label is formatted with an empty string, so the format
			// placeholder is left blank.
			MainMenuMeths.Inst.SetBtnVipPage(false);
		}, string.Format(MLString.VIPPrivilege, string.Empty),
		    "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
	}

	//welfare panel
	private void createWelfarePanel()
	{
		GameObject welfareObj = ComUICtrl.CreateObj(gameObject, new Vector3(0f, -23.5f, -2f), "WelfareObj", true);
		Goblin kuangImg = Goblin.CreateSimple(welfareObj.transform, gbd_CommonBg.GreenBg, new Rect(0f, 0f, 617f, 270f), "Frame", GBE_Anchor.MiddleCenter);
		Goblin topKuangImg = Goblin.CreateSimple(kuangImg.transform, new Vector3(0f, 27.173f, -1f), "comm/kuang_top", null, GBE_Anchor.MiddleCenter);

		//welfareTpile
		ComUICtrl.CreatText(topKuangImg.gameObject, new Vector3(0f, 0f, -1f), "WelfareTitle", string.Format(MLString.VIPDailyWelfare, mCurVIPLevel), Color.white, FontSize.None,
							SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
		//vip奖励
		bagReward vipReward;
		// Uses the clamped level, so the level-1 reward is shown to players below VIP 1.
		if (GameDataMng.GameInfo.VipRewardConfig.TryGetValue(mCurVIPLevel, out vipReward) && vipReward != null)
		{
			bagRewardExt.GetFullImg(vipReward, welfareObj, new Vector3(-46.5f, 0f, -1f), 31f, 0);
		}
		//领取按钮
		mAwardBtn = ComUICtrl.CreateTexButton(welfareObj, new Vector3(0f, -36.52f, -1f), delegate()
		{
			awardBtnCallback();
		}, MLString.LING_QU, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

		//条件判断
		if (GameDataMng.UserInfo.VipRewardFlag == 0 || GameDataMng.UserInfo.getVipInfo(false).Level < 1)
		{
			mAwardBtn.SetGray();
		}
	}

	private void awardBtnCallback()
	{
		//判断限制vip等级
		if (GameDataMng.UserInfo.getVipInfo(false).Level < 1)
		{
			ComUICtrl.CreatePopTip(MLString.NeedVIPRewardWelfare);
			return;
		}
		//判断领取条件
		if (GameDataMng.UserInfo.VipRewardFlag == 0)
		{
			// Reuses the union page's already-claimed message.
			ComUICtrl.CreatePopTip(MLString.UnionDailyReward_HaveGot);//条件不符合，提示已经领取
			return;
		}
		WebRequestHelper.awardVipGift(delegate(JsonData msg)
		{
			if (msg.ContainsKey("Error"))
			{
				// Any error from the server is dropped without a message, and the button stays as
				// it was.
				return;
			}

			bagReward vipReward;
			// Looks up the reward with the level read in Start, not a freshly read level.
			if (GameDataMng.GameInfo.VipRewardConfig.TryGetValue(mCurVIPLevel, out vipReward) && vipReward != null)
			{
				ComUICtrl.CreateComponent<BaoXiang>(transform, new Vector3(0f, 0f, -37f)).SetData(vipReward,
					delegate()
					{
						mAwardBtn.SetGray();
					});
			}
		});
	}
}
