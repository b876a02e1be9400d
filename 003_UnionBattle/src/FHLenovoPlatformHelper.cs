/*
 * Drives the Lenovo login. Login opens the Java login, and OnLogin receives the ticket and sends
 * it to the server's lenovoLogin action. A static counter numbers each attempt. OnLogout
 * blacklists the current number so that a late reply for it is dropped, and when the player is in
 * game it resets the session and reopens the loading page. A reply whose result is "Succeed"
 * completes the login.
 */
using UnityEngine;
using System.Collections.Generic;

public class FHLenovoPlatformHelper : PlatformHelper
{
	/// <summary>
	/// Holds the attempt numbers that were current at a logout; entries are only ever added.
	/// </summary>
	List<int> disableList = new List<int>();
	public override void Login()
	{
		MyDebug.LogError("Lenovo login");
		AndroidJavaClass __class = new AndroidJavaClass("com.lorberen.lenovo.LenovoHelper");
		__class.CallStatic("lenovoLogin",new object[0]);
	}

	/// <summary>
	/// Static, so the count is shared by every instance. Example: the first OnLogin uses 1, a
	/// logout then disables 1, and the next OnLogin uses 2, whose reply is accepted.
	/// </summary>
	static int _index = 0;
	public override void OnLogin(string ticket)
	{
		_index ++;
		MyDebug.LogError("Lenovo onlogin with ticket");
		// The stored retry captures the ticket but reads the static _index only when it runs, so a
		// retry after a new login carries the newer number.
		UpdateGameInfoPanel.LoginAction = () =>{
			LoninLenovo(ticket, _index);
		};
		LoninLenovo(ticket, _index);
	}


	public override void OnLogout()
	{
		disableList.Add(_index);

		// Marks that a logout happened; replies are dropped by attempt index.
		_logout = true;

		
		if(MainMenuMeths.Inst != null && MainMenuMeths.IsInGame )
		{
			LoadingUIMeths.starLogin = true;

			SNSCardApp.instance.reset();

			PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
		}

		

	}

	void LoninLenovo(string ticket, int index)
	{
		// GameDataVersion falls back to "0" when no version is loaded, and the ticket is sent as
		// SessionId.
		new WebRequest("logIn", "lenovoLogin", (msg) =>
		   {
			   OnLoginCallback(msg, index);
		}, new string[] { "userName", string.Empty, "PassWord", string.Empty, 
			"GameDataVersion", GameDataMng.GameInfo.Version ?? "0", 
			"ClientVersion", string.Empty, "Uid", string.Empty, 
			"SessionId", ticket, 
			"Platform", SerializeGameData.getPlatformName(), 
			"deviceNumber", SystemInfo.deviceUniqueIdentifier, 
			"systemType", SystemInfo.operatingSystem, "deviceId2" , LoadingUIMeths.GetDeviceId2()});
	}

	bool _logout;
	void OnLoginCallback(LitJson.JsonData token, int index)
	{
		// Only replies to attempts that were current at logout are dropped.
		if (disableList.Contains(index))
		{
			// This clears the flag, and the reply is discarded without completing the login.
			_logout = false;
			MyDebug.Log("Account logout");
			return;
		}
		MyDebug.Log("FHLenovoPlatformHelper OnLoginCallback");

		string result = string.Empty;

		// If the reply has no string "result", the exception is logged and result stays empty, so
		// the login is not completed.
		try
		{
			MyDebug.Log(token.ToJson());
			result = (string)token["result"];
		}
		catch (System.Exception e)
		{
			MyDebug.LogError(e.ToString());
		}

		if (result == "Succeed")
		{
			//登陆成功
			LoadingUIMeths.LogInSucceed(false);
		}
	}
}
