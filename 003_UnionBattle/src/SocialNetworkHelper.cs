/*
 * Base helper whose virtual hooks do nothing by default, plus the shared bind-result and reward
 * flow. OnBindCallback handles bind replies. On success the chest's close sets Bonus and opens
 * SocialNetworkDialog, whose post ends in OnPost, and OnPost turns Bonus into a reward request.
 */
using UnityEngine;
using LitJson;
using System;

public class SocialNetworkHelper
{

	public enum EBonus : int
	{
		None = 0,
		/// <summary>
		///  升级
		/// </summary>
		ShengJiJiangLi = 1,
		/// <summary>
		/// 抽卡
		/// </summary>
		ChouKaJiangLi = 2,
		JueXingJiangLi = 3,
		/// <summary>
		/// 进阶
		/// </summary>
		JinShengJiangLi = 4,
		/// <summary>
		/// 绑定
		/// </summary>
		ChuCiBangDingWeiBoJiangLi = 5,
		TiLiBuMan = 6,
		JunLingBuMan = 7,
		FacebookShare=8,
	}
	
	/// <summary>
	/// The value is static, so all helper instances see it. OnPost reads it and the dialog's Cancel
	/// resets it.
	/// </summary>
	public static EBonus Bonus = EBonus.None;

	static Action cancel;
	static Action cb;

	public SocialNetworkHelper()
	{
	}

	public virtual void Init()
	{
	}

	public virtual void Bind()
	{
	}

	public virtual bool IsBind()
	{
		return GameDataMng.UserInfo.IsBindSNS == 1;
	}

	public virtual void OnBind(string name)
	{
	}

	protected void refleshWeiboButton()
	{
		// The page is found by object name. If it is not open, nothing happens.
		GameObject pageSetting = GameObject.Find("SettingPage");
		if(pageSetting != null)
		{
			pageSetting.SendMessage("RefleshWeiboButton");
		}
	}

	protected virtual void OnBindCallback(JsonData data)
	{
		MyDebug.Log("OnBindCallback");
		int ret = 2;
		try
		{
			if (!int.TryParse((string)data["result"], out ret))
			{
				ret = 2;
			}
		}
		catch(Exception ex)
		{
			MyDebug.LogError(ex + data.ToJson());
		}

		// 0 is success, 1 shows the already-bound tip, and any other value shows the error tip.
		// Both failure paths call Clear first.
		if (ret == 0)
		{
			refleshWeiboButton();
			try
			{
				// Any exception while parsing the reward or opening the chest is swallowed, so the
				// bind still counts.
				bagReward reward = GameDataMng.JsonToObject<bagReward>(data["UpdateMsg"]);

				BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37));

				// Bonus is set only when the chest closes, and then the bind-reward dialog opens.
				baoXiang.SetData(reward, () =>
				{
					Bonus = EBonus.ChuCiBangDingWeiBoJiangLi;

					SocialNetworkDialog dialog = MyPanelBase.CreatePanel<SocialNetworkDialog>(PagesRoot.instance.transform, new UnityEngine.Vector3(0, 0, 0));
					dialog.Content = string.Format(MLString.WEI_BO_CONTENT_BAND_DING, MLString.GetAppName());
				});
			}
			catch{}
		}
		else
		{
			Clear();

			if (ret == 1)
			{
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_YI_BANG_DING, 2.5f);
			}
			else
			{
				//错误
				MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_BANG_DING_CHU_CUO, 2.5f);
			}
		}
	}

	public virtual void OnBindDidCancel()
	{
		Clear();
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_QU_XIAO_DENG_LU, 2.5f);
	}

	public virtual void OnBindError()
	{
		Clear();
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_BANG_DING_CHU_CUO, 2.5f);
	}

	public virtual void Follow()
	{
	}

	public virtual void Unbind()
	{
	}

	public virtual void Clear()
	{
	}

	public virtual void Post(string text)
	{

	}

	public virtual void OnPost()
	{
		// Each listed bonus maps to its own WeiBoReward type and tip handler. FacebookShare uses a
		// separate request, and None sends nothing.
		switch (Bonus)
		{
		case EBonus.ChouKaJiangLi:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.chouka, OnChouKa);
			break;
		case EBonus.ChuCiBangDingWeiBoJiangLi:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.bangdingweibo, OnBangDingWeibo);
			break;
		case EBonus.JinShengJiangLi:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.jinsheng, OnJinSheng);
			break;
		case EBonus.JueXingJiangLi:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.juexing, OnJueXing);
			break;
		case EBonus.JunLingBuMan:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.junling, OnJunLingBuMan);
			break;
		case EBonus.ShengJiJiangLi:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.shengji, OnShengJi);
			break;
		case EBonus.TiLiBuMan:
			WebRequestHelper.WeiBoReward(WebRequestHelper.WeiBoRewardType.tili, OnTiLiBuMan);
			break;
        case EBonus.FacebookShare:
            WebRequestHelper.FaceBookShare(OnFacebookShare);
            break;
		default:
			break;
		}
	}

	private void OnBangDingWeibo(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

	private void OnChouKa(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

	private void OnJinSheng(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

	private void OnJueXing(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

	private void OnJunLingBuMan(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

	private void OnShengJi(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

	private void OnTiLiBuMan(JsonData data)
	{
		MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_JIANG_LI_FA_SONG, 2.5f);
	}

    private void OnFacebookShare( JsonData msg )
    {
        FenXiangInfo reward = GameDataMng.JsonToObject<FenXiangInfo>( msg );
		// IsShare 1 shows only a tip. Any other value opens a chest with RewardMsg.YuanBao that
		// returns to the main page list when closed.
		if(reward.IsShare.Equals(1))
		{
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_MING_RI, 2.5f);
		}
		else
		{
			BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37));
			MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_SUCCESS, 2.5f);
			baoXiang.SetDataYuanBao(reward.RewardMsg.YuanBao, () =>
			{
				PagesRoot.CreatePageAtRoot<cMainPageList>();
			});
		}
		
    }

	/// <summary>
	/// JsonToObject maps the share reply onto this shape.
	/// </summary>
	public class FenXiangInfo
	{
		public int IsShare;
		public RewardInfo RewardMsg;

		public class RewardInfo
		{
			public int YuanBao;
		}
	}

	public virtual void OnPostError()
	{

	}
}
