/*
 * Logs a player in through the Java class FHXMHelper and the game server. Login asks the plugin to
 * sign in, and its reply reaches OnLogin with the user id. The session id is then read from the
 * plugin, and both go to the FHXMLogIn action. onLoginCallback ends loading on "Succeed", and
 * EnterUserCenter calls the plugin's gotoEnterance.
 */
using UnityEngine;
using System;
using LitJson;

class FHXMPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("FHXMPlatformHelper Login");
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");  //插件类名
        jc.CallStatic("login");
    }

    public override void OnLogin(string userId)
    {
        // The session id is fetched at this moment and captured with userId. The stored
        // LoginAction therefore resends this pair without asking the plugin again.
        string sessionId = getSessionId();
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginXiaomi(userId, sessionId);
        };
        loginXiaomi(userId, sessionId);
    }

    public override void EnterUserCenter()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");  //插件类名
        jc.CallStatic("gotoEnterance");
    }

    private void loginXiaomi(string userId, string sessionId)
    {
        // The user id is sent under the key UserId, not Uid as in the other login requests here.
        WebRequest web = new WebRequest("logIn", "FHXMLogIn", onLoginCallback,
                                        "userName", string.Empty,
                                        "PassWord", string.Empty,
                                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                        "ClientVersion", string.Empty,
                                        "UserId", userId,
                                        "SessionId", sessionId,
                                        "Platform", SerializeGameData.getPlatformName(),
                                        "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                        "systemType", SystemInfo.operatingSystem,
                                        "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FHXMPlatformHelper OnLoginCallback");
        string result = string.Empty;
        try
        {
            MyDebug.Log(token.ToJson());
            result = (string)token["result"];
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString());
        }
        // Only an exact "Succeed" ends loading. An unreadable reply leaves result empty, and
        // nothing else happens.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();//登陆成功
        }
    }

    private string getSessionId()
    {
        string SessionId;
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FHXMHelper");  //插件类名
        SessionId = jc.CallStatic<string>("getSessionId");
        return SessionId;
    }
}
