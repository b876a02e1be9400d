/*
 * Logs in with a session id from the shared Java bridge. OnLogin splits it into a user name and
 * password and sends them to the game server along with the SDK debug mode. OnLoginCallback
 * finishes login or logs the SDK out, and CollectGameData passes a data type and role name on to
 * Java.
 */
using UnityEngine;
using LitJson;

public class PritadexPlatformHelper: PlatformHelper {
	public PritadexPlatformHelper () {

	} 

	public override void OnLogin (string data)
	{
		string sid = impGetSID();
		// The id must split on '|' into exactly two parts; otherwise the raw id and the part count
		// are logged and nothing is sent. Example: "bob|pw" gives userName bob and PassWord pw.
		string[] sidInfo = sid.Split( '|' );
		
		if( sidInfo.Length != 2 ){
			MyDebug.LogError("Fail get user Session Id" + sid + " len:" + sidInfo.Length);
			return;
		}
		
		UpdateGameInfoPanel.LoginAction =  delegate() {
			LogInPritadex(sidInfo);
		};
		
		LogInPritadex(sidInfo);
	}

	// 签到
	private void LogInPritadex(  string[] sidInfo  )
	{
		// isDebug is "1" or "0" from impGetDebugMode. It is read again on every send, including a
		// replay through LoginAction.
		new WebRequest( "logIn", "PritadexLogIn", OnLoginCallback,
		               "userName",		sidInfo[0],
		               "PassWord",		sidInfo[1],
		               "GameDataVersion",  GameDataMng.GameInfo.Version ?? "0",
		               "ClientVersion",	string.Empty,
		               "Uid",			string.Empty,
		               "SessionId",		string.Empty,
		               "Platform", 		SerializeGameData.getPlatformName(),
		               "deviceNumber", 	SystemInfo.deviceUniqueIdentifier,
		               "systemType", 		SystemInfo.operatingSystem,
		               "isDebug", 			impGetDebugMode() ? "1" : "0"
		               );
	}
	
	private void OnLoginCallback( JsonData token )
	{
		
		string result = string.Empty;
		try
		{
			MyDebug.Log( token.ToJson() );
			result = (string)token[ "result" ];
		}
		catch ( System.Exception e )
		{
			MyDebug.LogError( e.ToString() );
		}

		if ( result == "Succeed" )
		{
			LoadingUIMeths.LogInSucceed(false);
		}
		else
		{
			// A failed or unreadable reply logs the SDK out through the shared bridge.
			impLogout();
		}
	}


	public override void OnLogout ()
	{

	}
	
	//收集用户信息，以下是唯一间对应的数据关系
	public void CollectGameData( int dataType, string rolename )
	{
		// The server name is always "1". The call goes to the CWHelper Java class, not an Pritadex
		// class.
		string serverName = "1";
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.CWHelper");
		platHelper.CallStatic("CollectGameData", dataType, serverName, rolename);
	}
}
