/*
 * Handles login and account binding for PlatformType.OurPalm. Login, Bind and Register mark the
 * helper as busy for Waitting. OnLogin turns the SDK result code into either a server login with
 * the session id or a message box. OnLoginCallback finishes login or forces the SDK login again.
 * wait and addWaitting are shared by every entry point: the first call registers the helper with
 * Waitting.instance, and later calls only reset wait.
 */
using UnityEngine;
using LitJson;

public class OPPlatformHelper: PlatformHelper , IWaitting {

	/// <summary>
	/// getWaitTime reports this value. It is 1 once a login, bind or register starts, and 0 when
	/// OnLogin or OnBind receives the SDK result.
	/// </summary>
	float wait = 0f;
	/// <summary>
	/// Keeps this helper from being added to Waitting.instance more than once. Nothing sets it back
	/// to false.
	/// </summary>
	bool addWaitting = false;
	public OPPlatformHelper () {
	}

	public bool OPisUsrBinded()
	{ 
		return false;
	}

	public void Bind( string username, string password ){
		if(!addWaitting){
			Waitting.instance.AddWaittingObject(this);
			addWaitting = true;
		}
		wait = 1f;
	}

	public void Register( string username, string password ){
		if(!addWaitting){
			Waitting.instance.AddWaittingObject(this);
			addWaitting = true;
		}
		wait = 1f;
	}

	public void Login( string username, string password ){
		if(!addWaitting){
			Waitting.instance.AddWaittingObject(this);
			addWaitting = true;
		}
		wait = 1f;
	}

	/// <summary>
	/// Returns wait as a nullable float for IWaitting. It is never null here.
	/// </summary>
	public float? getWaitTime(){
		return wait;	
	}
	
	public override void Login ()
	{
		// base.Login calls impLogin(false), so the base Init must already have created the shared
		// Java class.
		base.Login ();
		if(!addWaitting){
			Waitting.instance.AddWaittingObject(this);
			addWaitting = true;
		}
		wait = 1f;

	}

	public override void OnLogin (string data)
	{
		wait = 0f;
		MyDebug.Log (data);
		// A data string that matches none of the codes below is only logged.
		if (data == "success") {
			string sid = impGetSID ();
			// The session id must split on ',' into exactly two parts, user name and sid. Any
			// other count shows the login-fail box and stops.
			string[] sidInfo = sid.Split (',');

			if (sidInfo.Length != 2) {
				PopWindowRoot.instance.MsgBox (MLString.OP_LoginFail);
				return;
			}

			UpdateGameInfoPanel.LoginAction =  delegate() {
				LogInOP (sidInfo);
			};

			LogInOP(sidInfo);  
			
		}else if ( data == "fail" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_LoginFail );
			
		}else if ( data == "username_exist" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_UsernameExist );
			
		}else if ( data == "username_illegal" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_UsernameIllegal );
			
		}else if ( data == "password_illegal" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_PasswordIllegal );
			
		}else if ( data == "register_fail" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_RegisterFail );
			
		}
	}


	/// <summary>
	/// Example: sidInfo {"alice","xyz"} sends userName alice, sid xyz and Uid "alice,xyz". Type is
	/// "OP" only when GameConfig.curConfig is 18, otherwise "OPHHLBB".
	/// </summary>
	private void LogInOP(string[] sidInfo)
	{
		new WebRequest( "logIn", "opLogIn", OnLoginCallback,
		                "userName",		sidInfo[0],
		                "sid",			sidInfo[1],
		                "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
		                "ClientVersion",	string.Empty,
		                "Uid",			sidInfo[0] +"," +sidInfo[1],
		                "SessionId",		string.Empty,
		                "Platform", 		SerializeGameData.getPlatformName(),
		                "deviceNumber", 	SystemInfo.deviceUniqueIdentifier,
		                "systemType", 		SystemInfo.operatingSystem,
		                "Type",				GameConfig.curConfig == 18?  "OP":"OPHHLBB"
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
		
		// A failed or unreadable reply forces the SDK login screen again through impLogin(true)
		// instead of logging out.
		if ( result == "Succeed" )
		{
			LoadingUIMeths.LogInSucceed(false);
		}else
		{
			impLogin(true);
		}
	}

	public override void OnLogout ()
	{
	}

	public override void OnBind (string data)
	{
		// wait is cleared before any result is checked, so every bind result, recognised or not,
		// ends the wait.
		wait = 0f;
		MyDebug.Log (data);
		if (data == "success" && OPisUsrBinded()) {
			Transform pagesRoot =  SNSCardApp.instance.transform.FindChild("PagesRoot");
			Transform loadingUIMeths = pagesRoot.FindChild("LoadingUIMeths");
			if (loadingUIMeths != null) {
				//loadding ui
				Transform btn = loadingUIMeths.FindChild("SwitchUsrBtn").FindChild("BtnText");

				if (btn != null) {
					SpriteText dis = btn.gameObject.GetComponent<SpriteText>();
					SpriteText shadow = btn.FindChild("BtnText").gameObject.GetComponent<SpriteText>();

					string logout = MLString.QIE_HUAN_ZHANG_HAO;

					dis.Text = logout;
					shadow.Text = logout;
				}
				return;
			} else {
				//setting ui
				Transform settingPage = pagesRoot.FindChild("SettingPage");
				if (settingPage != null) {
					Transform exit = settingPage.FindChild("Kuang_BG").FindChild("DengchuBtn").FindChild("BtnText");

					if (exit != null) {
						SpriteText dis = exit.gameObject.GetComponent<SpriteText>();
						SpriteText shadow = exit.FindChild("BtnText").gameObject.GetComponent<SpriteText>();

						string logout = MLString.DENG_CHU;

						dis.Text = logout;
						shadow.Text = logout;
					}
				}
			}

			PopWindowRoot.instance.MsgBox (MLString.OP_BindSuccess);

		}else if ( data == "username_exist" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_UsernameExist );
			
		}else if ( data == "username_illegal" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_UsernameIllegal );
			
		}else if ( data == "password_illegal" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_PasswordIllegal );
			
		}else if ( data == "fail" ) {
			
			PopWindowRoot.instance.MsgBox( MLString.OP_BindFail );
			
		}
	}

	public override bool IsBind ()
	{
		return OPisUsrBinded();
	}
}
