/*
 * Completes login for the Wdj build. Login opens the SDK through the WdjHelper Java class. OnLogin
 * parses the SDK result, sends the uid and token to the game server, and also stores that request
 * in LoginAction.
 */
using UnityEngine;
using LitJson;

/**
 * 豌豆荚平台，登录接入到访问服务器完成登录请求的业务流程
 */
public class WdjPlatformHelper:PlatformHelper
{
	public WdjPlatformHelper ()
	{
	}
	
	public override void Login()
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.WdjHelper");
		platHelper.CallStatic("wdjLogin");
	}
	
	public override void OnLogin(string data)
	{
		// data must be "uid|username|token" with exactly three parts; any other count returns
		// without a message. Example: "42|bob|t0k" sends Uid 42 and SessionId t0k.
		string[] split=data.Split('|');
		if(split.Length!=3)
		{
			return;
		}
		string uid=split[0];
		string username=split[1];
		string token=split[2];
		
		UpdateGameInfoPanel.LoginAction = () => 
		{
			this.loginWdj(uid,token); 
		};
		
		this.loginWdj(uid,token);
	}
	
	private void loginWdj(string uid,string token)
	{
		new WebRequest( "logIn", "wdjLogin", OnLoginCallback,
		                      "userName",				string.Empty,
						      "PassWord",				string.Empty,
		                      "GameDataVersion",		GameDataMng.GameInfo.Version ?? "0",
		                      "ClientVersion",			string.Empty,
						      "Uid",					uid,
						      "SessionId",				token,
		                      "Platform",				SerializeGameData.getPlatformName(),
		                      "deviceNumber",			SystemInfo.deviceUniqueIdentifier,
		                      "systemType",				SystemInfo.operatingSystem,
		                      "deviceId2",				LoadingUIMeths.GetDeviceId2());
	}
    
    private void OnLoginCallback( JsonData token )
	{
		MyDebug.Log("WdjPlatformHelper OnLoginCallback");
		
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
		
		// Any result other than "Succeed" has no effect beyond the log lines above.
		if ( result == "Succeed" )
		{
			LoadingUIMeths.LogInSucceed(false);
		}
		else
		{

		}
	}
}
