/*
 * Connects the Java class FH3gHelper to the game server login. Login and QuickLogin start the
 * plugin's own flows. When the plugin calls OnLogin with a token, the session id is read from the
 * plugin, and both go to the fh3glogin action with the current game server's part number as Uid.
 * onLoginCallback ends loading on "Succeed", and Logout forwards to the plugin.
 */
using UnityEngine;
using System;
using LitJson;

public class FH3gPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");  //插件类名
        jc.CallStatic("login");
    }

    public override void OnLogin(string token)
    {
        // The session id is read once here. The stored LoginAction reuses this token and sid pair
        // rather than asking the plugin again.
        string sid = getSid();
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginFH3g(token, sid);
        };
        loginFH3g(token, sid);
    }

    public override void QuickLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");  //插件类名
        jc.CallStatic("quickLogin");
    }

    public override void Logout()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");  //插件类名
        jc.CallStatic("logout");
    }

    private void loginFH3g(string token, string sid)
    {
        // No userName or PassWord keys are sent. The token travels under its own Token key next to
        // SessionId.
        WebRequest web = new WebRequest("logIn", "fh3glogin", onLoginCallback,
                                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                        "ClientVersion", string.Empty,
                                        "Uid", ExtDataUp.curGameServer.part.ToString(),
                                        "Token", token,
                                        "SessionId",sid,
                                        "Platform", SerializeGameData.getPlatformName(),
                                        "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                        "systemType", SystemInfo.operatingSystem,
                                        "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FH3gPlatformHelper OnLoginCallback");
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
        // Only an exact "Succeed" ends loading; any other answer ends the method with nothing
        // done.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();//登陆成功
        }
    }

    /// <summary>
    /// Reads the plugin's user token through a new Java class reference on each call.
    /// </summary>
    private string getToken()
    {
        string token;
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");  //插件类名
        token = jc.CallStatic<string>("getUserToken");
        return token;
    }

    private string getSid()
    {
        string sid;
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.FH3gHelper");  //插件类名
        sid = jc.CallStatic<string>("getSessionId");
        return sid;
    }
}
