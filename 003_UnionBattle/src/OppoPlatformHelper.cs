/*
 * Logs in through the OppoHelper Java class. Login starts the SDK. OnLogin takes the user id,
 * fetches the token key and secret from the same class, and sends all three to the game server.
 * onLoginCallback completes login only on "Succeed", and EnterUserCenter opens the SDK forum.
 */
using UnityEngine;
using LitJson;

// OPPO平台SDK
class OppoPlatformHelper : PlatformHelper
{
	/// <summary>
	/// Prefix for log lines. It is joined to "login..." with no separator.
	/// </summary>
	static string TAG = "OppoPlatformHelper";

	public override void Login()
	{
		MyDebug.Log(TAG + "login...");

		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		platHelper.CallStatic("login");
	}
	
	// 获取平台的token参数
	private string getTokenKey()
	{
		// The value returned by the Java getTokenKey call overwrites this literal, so the literal
		// is never returned.
		string tokenKey = "YOUR_OPPO_TOKEN_KEY";
		
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		tokenKey = platHelper.CallStatic<string>("getTokenKey");
		
		return tokenKey;
	}
	
	private string getTokenSecret()
	{
		// As in getTokenKey, the Java call's result replaces this value.
		string tokenSecret = "YOUR_OPPO_TOKEN_SECRET";
		
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		tokenSecret = platHelper.CallStatic<string>("getTokenSecret");
		
		return tokenSecret;
	}

	public override void OnLogin (string uid)
	{
		// Key and secret are read once here and captured by the lambda, so a replayed login reuses
		// them instead of asking the SDK again.
		string tokenKey = getTokenKey();
		string tokenSecret = getTokenSecret();

		UpdateGameInfoPanel.LoginAction = () =>
		{
			this.loginOppo(uid, tokenKey, tokenSecret);    
		};

		this.loginOppo(uid, tokenKey, tokenSecret);
	}

	private void loginOppo(string uid, string tokenKey, string tokenSecret)
	{
		new WebRequest( "logIn", "OppoLogIn", onLoginCallback,
		               "userId",		uid,
		               "PassWord",		string.Empty,
		               "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
		               "ClientVersion",	string.Empty,
		               "TokenKey",		tokenKey,
					   "TokenSecret",	tokenSecret,
		               "Platform", 		SerializeGameData.getPlatformName(),
		               "deviceNumber", 	SystemInfo.deviceUniqueIdentifier,
		               "systemType", 	SystemInfo.operatingSystem,
		               "deviceId2",		LoadingUIMeths.GetDeviceId2() );
	}

	private void onLoginCallback(JsonData token)
	{
		MyDebug.Log("FHXMPlatformHelper OnLoginCallback");

		string result = string.Empty;
		try
		{
			MyDebug.Log(token.ToJson());
			result = (string)token["result"];
		}
		catch (System.Exception e)
		{
			MyDebug.LogError(e.ToString());
		}
		
		// Any other outcome, including an unreadable reply, is only logged; no retry or logout
		// follows.
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}

	public override void EnterUserCenter ()
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.OppoHelper");
		platHelper.CallStatic("showForum");
	}
}
