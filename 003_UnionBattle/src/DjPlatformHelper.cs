/*
 * Logs a player in through the Java class DownJoyHelper. The plugin's login reply reaches OnLogin
 * as "mid|token", and that pair is sent to the game server as a djLogIn request. OnLoginCallback
 * ends loading on "Succeed". Logout and EnterUserCenter forward to the plugin.
 */
using UnityEngine;
using System;
using LitJson;

public class DjPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");  //插件类名
        jc.CallStatic("djLogin");
    }

    public override void OnLogin(string data)
    {
        MyDebug.Log("DjPlatformHelper OnLogin");
        // Exactly two parts are required. Otherwise the method returns silently, sending no
        // request and leaving LoginAction unchanged.
        string[] datas = data.Split('|');
        if (datas.Length != 2)
            return;

        string mid = datas[0];
        string token = datas[1];
        // The delegate captures mid and token, so running it again resends this same pair.
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginDj(mid, token);
        };
        loginDj(mid, token);
    }

    private void loginDj(string mid, string token)
    {
        // userName is always the fixed value "FH". mid is sent as Uid and token as SessionId.
        WebRequest web = new WebRequest("logIn", "djLogIn", OnLoginCallback,
                                  "userName", "FH",
                                  "PassWord", string.Empty,
                                  "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                  "ClientVersion", string.Empty,
                                  "Uid", mid,
                                  "SessionId", token,
                                  "Platform", SerializeGameData.getPlatformName(),
                                  "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                  "systemType", SystemInfo.operatingSystem);
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("DjPlatformHelper OnLoginCallback");
        string result = string.Empty;
        try
        {
            result = (string)token["result"];
        }
        catch (Exception e)
        {
            // The reply JSON is logged only when reading the result throws.
            MyDebug.LogError(e.ToString() + token.ToJson());
        }
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();
        }
    }

    public override void Logout()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");  //插件类名
        jc.CallStatic("djLogout");
    }

    public override void EnterUserCenter()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.DownJoyHelper");  //插件类名
        jc.CallStatic("djEnterUserCenter");
    }
}
