/*
 * Sends the token passed to OnLogin to the game server as userName under "ppLogIn" and finishes
 * login only on "Succeed". CheckUpdate goes straight to the ExtDataUp page.
 */
using UnityEngine;
using LitJson;

public class PPPlatformHelper : PlatformHelper
{

	public PPPlatformHelper(){
	}

	public override void OnLogin (string data)
	{
		UpdateGameInfoPanel.LoginAction =  delegate() {
			LogInPP (data);
		};

		LogInPP(data);
	}

	public override void OnLogout ()
	{
		
	}

	private void LogInPP(string token)
	{
		new WebRequest( "logIn", "ppLogIn", OnLoginCallback,
		                "userName",		token,
		                "sid",		string.Empty,
		                "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
		                "ClientVersion",	string.Empty,
		                "Uid",			string.Empty,
		                "SessionId",		string.Empty,
		                "Platform", 		SerializeGameData.getPlatformName(),
		                "deviceNumber", 	SystemInfo.deviceUniqueIdentifier,
		                "systemType", 		SystemInfo.operatingSystem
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
		
		// A failure is only logged, and the SDK is left as it is.
		if ( result == "Succeed" )
		{
			LoadingUIMeths.LogInSucceed(false);
		}
	}
	

	/// <summary>
	/// Unlike the base method, there is no isCheckUpdate guard and no update-page lookup, so every
	/// call goes to PagesRoot.CreatePageAtRoot.
	/// </summary>
	public override void CheckUpdate ()
	{
		PagesRoot.CreatePageAtRoot<ExtDataUp>();
	}
}
