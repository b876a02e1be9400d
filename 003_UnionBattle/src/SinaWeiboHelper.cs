/*
 * Binds Weibo through an input box instead of a native SDK. The entered "name;password" text comes
 * back to OnBind, which splits it, calls Follow and sends both parts via
 * WebRequestHelper.BindWeiBo. OnBindCallback handles the reply. The init, follow and logout hooks
 * have empty bodies, and Post calls OnPost directly so the pending bonus is claimed.
 */
using System;
using UnityEngine;
using LitJson;

public class SinaWeiboHelper : SocialNetworkHelper
{
	static Action<string> cb;

	static readonly string kAppKey = "YOUR_APP_KEY";
	static readonly string kAppSecret = "YOUR_APP_SECRET";
	static readonly string kAppRedirectUri = "http://www.studio.example/wpsg/index.html";

	static readonly long kLorberenUid = 2960881360;
	static readonly string kLorberenName = "示例工作室";

	public SinaWeiboHelper()
	{
	}

	static void SinaWeiboInit(string key, string secret, string redirectURI)
	{
	}

	static void SinaWeiboLogIn()
	{
		// The method is static, so the callback reaches the helper through the factory. With
		// SinaWeibo configured, that is this same cached instance.
		ComUICtrl.CreateInputBox(PagesRoot.instance.gameObject, "绑微博", "格式：yourname;123456", MLString.QUE_DING, (string s) =>
		{
			SocialNetworkFactory.getSocialNetworkHelper().OnBind(s);
		});
	}

	static void SinaWeiboFollow(long uid, string name)
	{
	}

	static void SinaWeiboLogOut()
	{
	}

	static void SinaWeiboPost(string text)
	{
		SocialNetworkFactory.getSocialNetworkHelper().OnPost();
	}

	public override void Init()
	{
		MyDebug.Log("SinaWeiboHelper.Init");
		SinaWeiboInit(kAppKey, kAppSecret, kAppRedirectUri);
	}

	public override void Bind()
	{
		SinaWeiboLogIn();
	}

	public override void OnBind(string nameAndId)
	{
		MyDebug.Log("SinaWeiboHelper.OnBind");

		// Input "name;123456" gives two parts. Text without ';' gives one part and ends in
		// OnBindError. Parts after the second are ignored.
		string[] strs = nameAndId.Split(new char[]{ ';' });
		MyDebug.Log(strs.Length);
		if (strs.Length < 2)
		{
			OnBindError();
			return;
		}
		
		string username = strs[0];
		string password = strs[1];

		Follow();

		WebRequestHelper.BindWeiBo(username, password, OnBindCallback);
	}

	public override void OnBindDidCancel()
	{
		base.OnBindDidCancel();
	}

	public override void OnBindError()
	{
		base.OnBindError();
	}

	public override void Follow()
	{
		SinaWeiboFollow(kLorberenUid, kLorberenName);
	}

	public override void Unbind()
	{
		SinaWeiboLogOut();
		// The settings button refreshes only when the server replies.
		new WebRequest("sns", "unbind", (JsonData data) =>
		{
			refleshWeiboButton();
		});
	}

	public override void Clear()
	{
		SinaWeiboLogOut();
	}

	public override void Post(string text)
	{
		SinaWeiboPost(text);
	}

	public override void OnPost()
	{
		base.OnPost();
	}
}
