/*
 * Handles a platform sign-in for the game server. Login, Logout and EnterUserCenter call static
 * methods of a Java helper class through Unity's Android bridge. OnLogin splits the data it
 * receives into a user id and a session id, keeps a retry closure in
 * UpdateGameInfoPanel.LoginAction, and sends a server login request whose reply OnLoginCallback
 * checks.
 */
using UnityEngine;
using LitJson;
using System;

public class AnZhiPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        jc.CallStatic("azLogin");
    }

    public override void OnLogin(string data)
    {
        string[] result = data.Split('|');
        // The data must hold exactly one '|': "123|abc" gives uid 123 and session abc, while "123"
        // or "a|b|c" returns without sending any request.
        if (result.Length != 2) return;
        string uid = result[0];
        string sessionId = result[1];

        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginAnZhi(uid, sessionId);
        };
        loginAnZhi(uid, sessionId);
    }

    private void loginAnZhi(string uid, string sessionId)
    {
        // The key and value pairs follow the callback; a null game data version is sent as "0".
        WebRequest webr = new WebRequest("logIn", "anZhiLogIn", OnLoginCallback, "userName", string.Empty,
            "PassWord", string.Empty, "GameDataVersion", GameDataMng.GameInfo.Version ?? "0", "ClientVersion", string.Empty,
            "Uid", uid, "SessionId", sessionId, "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier, "systemType", SystemInfo.operatingSystem, "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("AnZhiPlatformHelper OnLoginCallback");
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
        // Only an exact Succeed result completes login; a reply without a string result is logged
        // and otherwise ignored.
        if (result == "Succeed")
        {//登入成功
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    public override void Logout()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        jc.CallStatic("azLogout");
    }

    public override void EnterUserCenter()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AnZhiHelper");
        jc.CallStatic("azEnterUserCenter");
    }
}
