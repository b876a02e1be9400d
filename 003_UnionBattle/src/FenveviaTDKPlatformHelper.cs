/*
 * Drives login and logout for the Fenvevia platform through a TDK Java class. The SDK returns a
 * member id to OnLogin, which sends it to the game server. OnLoginCallback then either finishes
 * login or logs the SDK out.
 */
using UnityEngine;
using LitJson;

class FenveviaTDKPlatformHelper : PlatformHelper
{
	public FenveviaTDKPlatformHelper ()
	{
	}
	
	public override void Login ()
	{
		MyDebug.Log("FenveviaTDKPlatformHelper login");

		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.fenvevia.tdk");
		platHelper.CallStatic("TDKLogin");
	}
	
	public override void Logout ()
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.fenvevia.tdk");
		platHelper.CallStatic("TDKLogout");
	}
	
	public override void OnLogin( string data )
	{
		// The request is kept in LoginAction so it can be sent again later, and it is also sent
		// right away below.
		UpdateGameInfoPanel.LoginAction = () => 
		{
			this.LoginTDK(data); 
		};
		
		this.LoginTDK(data);
	}
	
	/// <summary>
	/// memSN goes out as Uid, and a null game data version is sent as "0".
	/// </summary>
	private void LoginTDK( string memSN )
	{
		new WebRequest( "logIn", "TDKLogin", OnLoginCallback,
                      "userName",					string.Empty,
                      "PassWord",					string.Empty,
                      "GameDataVersion",			GameDataMng.GameInfo.Version ?? "0",
                      "ClientVersion",				string.Empty,
                      "Uid",						memSN,
                      "SessionId",					string.Empty,
                      "Platform", 					SerializeGameData.getPlatformName(),
                      "deviceNumber", 				SystemInfo.deviceUniqueIdentifier,
                      "systemType", 				SystemInfo.operatingSystem,
                      "deviceId2",					LoadingUIMeths.GetDeviceId2());
	}
	
	private void OnLoginCallback( JsonData token )
	{
		MyDebug.Log("FenveviaTDKPlatformHelper OnLoginCallback");
		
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
		
		// If "result" is missing or not a string, the error is caught and logged and result stays
		// empty, which counts as failure.
		if ( result == "Succeed" )
		{
			LoadingUIMeths.LogInSucceed(false);
		}
		else
		{
			// impLogout uses the Java class created by the base Init, not the TDK class that
			// Logout calls.
			impLogout();
		}
	}
}
