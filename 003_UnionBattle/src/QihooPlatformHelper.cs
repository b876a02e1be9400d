/*
 * Logs in through the QihooHelper Java class. Login opens the SDK, OnLogin sends the returned
 * authorization code to the game server, and OnLoginCallback finishes login on "Succeed". Account
 * switching, customer service and anti-addiction each call their own static Java method.
 */
using UnityEngine;
using LitJson;

/**
 * 360平台的login
 * */
public class QihooPlatformHelper: PlatformHelper
{

	public QihooPlatformHelper ()
	{
	}
	
	

	public override void Login ()
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
		platHelper.CallStatic("qhLogin");
	}

    public override void OnLogin(string authorizationCode) 
	{ 
		// Unlike the other helpers, the deferred action restarts the SDK login through Login
		// instead of resending this authorization code.
		UpdateGameInfoPanel.LoginAction = () =>
		{
			Login();    
		};
		
		this.loginQihoo(authorizationCode);
	}

    /// <summary>
    /// The authorization code is the only per-login value in the request; the other fields are
    /// fixed text or device data.
    /// </summary>
    private void loginQihoo( string authorizationCode )
	{
        // userName is always "FENRADEX", and the authorization code is sent as Uid.
        new WebRequest( "logIn", "qhLogIn", OnLoginCallback,
                      "userName",		"FH",
                        "PassWord",     string.Empty,
                      "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                      "ClientVersion",	string.Empty,
                     	"Uid",			authorizationCode,
                      "SessionId",		string.Empty,
                      "Platform", 		SerializeGameData.getPlatformName(),
                      "deviceNumber", 	SystemInfo.deviceUniqueIdentifier,
                      "systemType", 	SystemInfo.operatingSystem        
		                );
	}
	
	private void OnLoginCallback( JsonData token )
	{	
		MyDebug.Log("QihooPlatformHelper OnLoginCallback");
		string result = string.Empty;
		try
		{
			// The JSON is logged only when reading "result" fails. An empty result means no login
			// and no retry.
			result = (string)token[ "result" ];
		}
		catch ( System.Exception e )
		{
			MyDebug.LogError( e.ToString() +token.ToJson() );
		}
		
		if ( result == "Succeed" )
		{
			LoadingUIMeths.LogInSucceed(false);
		}

	}

	public void CustomerService()
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
		platHelper.CallStatic("qhCustomerService");
	}

	/// <summary>
	/// Goes to QihooHelper instead of impLogin(true), so switching accounts does not depend on the
	/// base Init.
	/// </summary>
	public override void SwitchAccount ()
	{
		AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
		platHelper.CallStatic("qhSwitchAccount");
	}

	public static void AntiAddiction()
	{
        MyDebug.Log(GameDataMng.UserInfo.ApiID);

        AndroidJavaClass platHelper = new AndroidJavaClass("com.lorberen.platform.QihooHelper");
        // Reads ApiID and AccessToken from GameDataMng.UserInfo at the moment of the call.
        platHelper.CallStatic("qhAntiAddiction", GameDataMng.UserInfo.ApiID, GameDataMng.UserInfo.AccessToken);
	}
}
