/*
 * Logs in through the VivoHelper Java class. Login and SwitchAccount call the SDK. OnLogin pairs
 * the player id it receives with an access token read from the SDK and sends both to the game
 * server under "VivoLogin". Login completes only on a "Succeed" reply.
 */
using UnityEngine;
using LitJson;

class VivoPlatformHelper : PlatformHelper
{
	public VivoPlatformHelper ()
	{
	}
	
	public override void Login()
	{
		MyDebug.Log("VivoPlatformHelper login");

		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.VivoHelper");
		platHelper.CallStatic("login");
	}

	public override void SwitchAccount()
	{
		MyDebug.Log("VivoPlatformHelper switchaccount");
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.VivoHelper");
		platHelper.CallStatic("switchAccount");
	}

	public string getToken()
	{
		MyDebug.Log("VivoPlatformHelper get token");

		// The Java getToken result replaces this start value and is what the method returns.
		string token = "no token";
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.VivoHelper");
		token = platHelper.CallStatic<string>("getToken");

		return token;
	}

	public override void OnLogin (string pid)
	{
		// The token is read once and captured, so the immediate request and any replay through
		// LoginAction send the same token.
		string token = getToken();
		UpdateGameInfoPanel.LoginAction = () => 
		{
			this.loginVivo(pid, token); 
		};
		
		this.loginVivo(pid, token);
	}

	private void loginVivo(string pid, string token)
	{
		new WebRequest( "logIn", "VivoLogin", onLoginCallback,
		                     "userName",					string.Empty,
		                     "PassWord",					string.Empty,
		                     "GameDataVersion",				GameDataMng.GameInfo.Version ?? "0",
		                     "ClientVersion",				string.Empty,
		                     "PlayerId",					pid,
		                     "AccessToken",					token,
		                     "Platform", 					SerializeGameData.getPlatformName(),
		                     "deviceNumber", 				SystemInfo.deviceUniqueIdentifier,
		                     "systemType", 					SystemInfo.operatingSystem,
		                     "deviceId2",					LoadingUIMeths.GetDeviceId2());
	}
	
	private void onLoginCallback(JsonData token)
	{
		MyDebug.Log("VivoPlatformHelper OnLoginCallback");
		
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
		
		// Other results, including an unreadable reply, are only logged.
		if (result == "Succeed")
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}
}
