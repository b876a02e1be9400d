/*
 * Routes every SDK call for the UC build to static methods of the UcHelper Java class instead of
 * the base imp* methods, so Init only logs and never creates the shared bridge. OnLogin reads the
 * session id from the SDK and sends it to the game server. A failed reply reopens the SDK login
 * with force set.
 */
using UnityEngine;
using LitJson;

/// <summary>
/// UC平台平台帮助类
/// </summary>
public class UCPlatformHelper : PlatformHelper
{
	public UCPlatformHelper()
    {
    }

    //android UC所有的具体方法
    private static void ucLogin( bool bForce )
    { 
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
		platHelper.CallStatic("ucLogin", bForce);
    }
    private static string ucGetSid()
    { 
	
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
		return platHelper.CallStatic<string>("ucGetSid");

    }
    private static bool ucGetDebugMode()
    {
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
		return platHelper.CallStatic<bool>("ucGetDebugMode");
    }
    private static void ucLogout()
    {
  
    }
    private static void ucEnterUC()
    {
	
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.UcHelper");
		platHelper.CallStatic("ucEnterUserCenter");
    }
    private static void ucSwitchAccount()
    {

    }
    /*********override方法**************/
    public override void Init()
    {
        MyDebug.Log("UC Init");
    }

    public override void Login()
    {
        ucLogin(false);
    }

    public override void Logout()
    {
        ucLogout();
    }

    public override void EnterUserCenter()
    {
        ucEnterUC();
    } 


    public override void OnLogin(string data)
    {
            // The data argument is not read. The session id comes from ucGetSid and is sent as
            // Uid, with isDebug "1" or "0" from ucGetDebugMode.
            string sessionId = ucGetSid();
            
            														//使用自己的网络通信方法请求
            new WebRequest( "logIn", "ucLogIn", OnLoginCallback,
			                      "userName",		string.Empty,
			                      "PassWord",		string.Empty,
			                      "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
			                      "ClientVersion",	string.Empty,
			                      "Uid",			sessionId,
			                      "SessionId",		string.Empty,
			                      "Platform", 		SerializeGameData.getPlatformName(),
			                       "deviceNumber", 	SystemInfo.deviceUniqueIdentifier,
			                       "systemType", 	SystemInfo.operatingSystem,
			                       "isDebug", 		ucGetDebugMode() ? "1" : "0" );



    }

    private void OnLoginCallback( JsonData token )
	{
		// The reply is logged before parsing, so it shows up even when "result" is missing.
		MyDebug.Log( token.ToJson() );

		string result = string.Empty;
		try
		{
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
			// Any result other than "Succeed", including an empty one after a parse error, reopens
			// the SDK login with bForce true. SwitchAccount makes the same call.
			ucLogin(true);
		}
	}

    public override void OnLogout()
    {
       
    }

    public override void SwitchAccount()
    {
        ucLogin(true);
    }

}
