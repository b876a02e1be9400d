/*
 * Binds through FbPlatform. After the platform reports a bind, OnBind sends its access token to
 * the "sns" "bindFacebook" request, whose reply goes to the shared OnBindCallback. Unbind logs out
 * and, after the server reply, refreshes the settings button. OnPost uses the base bonus handling.
 */
using UnityEngine;
using LitJson;


public class FacebookHelper : SocialNetworkHelper
{
	public FacebookHelper()
	{
	}

	public override void Init()
	{
		MyDebug.Log("FacebookHelper.Init");
	}

	public override void Bind()
	{
		FbPlatform.bindSNS();
	}

	public override void OnBind(string name)
	{
		MyDebug.Log("FacebookHelper OnBind");
		string accesstoken = FbPlatform.getAccessToken();
		new WebRequest("sns", "bindFacebook", OnBindCallback, new string[]{
			"accessToken",accesstoken,
		});
	}

	public override void Unbind()
	{
		FbPlatform.logOut();

		WebRequestHelper.UnBindWerBo((JsonData data) =>
			{
				refleshWeiboButton();
			});
	}

	public override void Clear()
	{
		FbPlatform.logOut();
	}

	public override void Post(string message)
	{
		FbPlatform.post(message);
	}

	public override void OnPost()
	{
		base.OnPost();
	}
}
