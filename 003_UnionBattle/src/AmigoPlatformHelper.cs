/*
 * Connects a platform sign-in to the game server through Unity's Android bridge. Login asks a Java
 * helper class to start sign-in. OnLogin takes the player id it is given, reads a token from the
 * same Java class and sends both in a server login request. The request is also stored in
 * UpdateGameInfoPanel.LoginAction so it can be run again later, and onLoginCallback checks the
 * server's reply. Binding and logout are passed straight to the Java class.
 */
using UnityEngine;
using LitJson;
using System;

internal class AmigoPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("AmigoPlatformHelper login");
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
        jc.CallStatic("login");
    }

    public override void OnLogin(string pid)
    {
        string token = getToken();
        // Each double quote in the token gets a backslash in front of it, so a"b is sent as a\"b.
        token = token.Replace("\"", "\\\"");
        // The closure captures this pid and escaped token, so running LoginAction later repeats
        // the same request.
        UpdateGameInfoPanel.LoginAction = () =>
        {
            loginAmigo(pid, token);
        };
        loginAmigo(pid, token);
    }

    private string getToken()
    {
        string TOKEN_STRING = "no token";
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
        TOKEN_STRING = jc.CallStatic<string>("getToken");
        return TOKEN_STRING;
    }

    public void loginAmigo(string pid, string token)
    {
        // The arguments after the callback are alternating key and value pairs; a null game data
        // version is sent as "0".
        WebRequest webr = new WebRequest("logIn", "JinliLogin", onLoginCallback, "userName", string.Empty,
            "PassWord", string.Empty, "GameDataVersion", GameDataMng.GameInfo.Version ?? "0", "ClientVersion", string.Empty,
            "PlayerId", pid, "AccessToken", token, "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier, "systemType", SystemInfo.operatingSystem, "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(LitJson.JsonData token)
    {
        MyDebug.Log("AmigoPlatformHelper OnLoginCallback");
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
        // A missing or non-string result throws above, is logged, and leaves result empty. Only a
        // reply whose result is exactly Succeed completes login.
        if (result == "Succeed")
        {//登入成功
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    public override bool IsBind()
    {
        bool isBind = false;
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
        isBind = jc.CallStatic<bool>("isBind");
        return isBind;
    }

    public override void Bind()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
        jc.CallStatic("bind");
    }

    public override void Logout()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.AmigoHelper");
        jc.CallStatic("logout");
    }
}
