/*
 * Starts login through the QvodHelper Java class. It then sends the session id given to OnLogin to
 * the game server under "KuaiWanLogin" and keeps the same request in LoginAction for a later
 * resend. Login completes only on "Succeed".
 */
using UnityEngine;
using LitJson;

class QvodPlatformHelper : PlatformHelper
{
	public QvodPlatformHelper ()
	{
	}

	public override void Login ()
	{
		MyDebug.Log("QvodPlatformHelper login");

		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.QvodHelper");
		platHelper.CallStatic("login");
	}

	public override void OnLogin (string sid)
	{
		UpdateGameInfoPanel.LoginAction = () => 
		{
			this.loginQvod(sid); 
		};
		
		this.loginQvod(sid);
	}

	private void loginQvod(string sid)
	{
		// The sid goes under the key "Sessionid" and the next slot is sent empty. This differs
		// from the "Uid"/"SessionId" pair the other helpers use.
		new WebRequest("logIn", "KuaiWanLogin", onLoginCallback,
		                     "userName",					string.Empty,
		                     "PassWord",					string.Empty,
		                     "GameDataVersion",				GameDataMng.GameInfo.Version ?? "0",
		                     "ClientVersion",				string.Empty,
		                     "Sessionid",					sid,
		                     "SlotNotUse",					string.Empty,
		                     "Platform", 					SerializeGameData.getPlatformName(),
		                     "deviceNumber", 				SystemInfo.deviceUniqueIdentifier,
		                     "systemType", 					SystemInfo.operatingSystem,
		                     "deviceId2",					LoadingUIMeths.GetDeviceId2());
	}
	
	private void onLoginCallback(JsonData token)
	{
		MyDebug.Log("QvodPlatformHelper OnLoginCallback");
		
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
