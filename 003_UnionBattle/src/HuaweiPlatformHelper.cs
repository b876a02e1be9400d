/*
 * Bridges the HuaweiHelper Java class to the game server login. The uid arrives as OnLogin's data
 * and the token is then fetched from Java; both go to the server as UserId and AccessToken. Login,
 * Logout and SwitchAccount are direct static calls into the same class. The class has no access
 * modifier, so it is internal to its assembly.
 */
using System;
using LitJson;
using UnityEngine;

class HuaweiPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("Huawei PlatformHelper login");

        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        javaClass.CallStatic("login");
    }

    public override void Logout()
    {
        MyDebug.Log("Huawei PlatformHelper logout");

        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        javaClass.CallStatic("logout");
    }

    public string getToken()
    {
        MyDebug.Log("Huawei PlatformHelper get token");

        // The "no token" default is always overwritten by the Java result, which may itself be
        // null or empty.
        string result = "no token";

        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        result = javaClass.CallStatic<string>("getToken");

        // Logs only whether a token came back, never the token itself.
        MyDebug.Log("token : " + (string.IsNullOrEmpty(result) ? "empty" : "received"));

        return result;
    }

    public override void OnLogin(string uid)
    {
        // The token is read once here, and both it and the uid are captured, so a repeat through
        // LoginAction resends the same pair.
        string token = getToken();

        //登录成功答复
        UpdateGameInfoPanel.LoginAction = () => loginHuawei(uid, token);
        loginHuawei(uid, token);
    }

    //切换账户
    public override void SwitchAccount()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.HuaweiHelper");
        javaClass.CallStatic("switchAccount");
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //}
    private void loginHuawei(string uid, string token)
    {
        new WebRequest(
               "logIn",
               "HuaweiLogin",
               onLoginCallback,
               "userName", "",
               "PassWord", "",
               "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
               "ClientVersion", "",
               "UserId", uid,
               "AccessToken", token,
               "Platform", SerializeGameData.getPlatformName(),
               "deviceNumber", SystemInfo.deviceUniqueIdentifier,
               "systemType", SystemInfo.operatingSystem,
               "deviceId2", LoadingUIMeths.GetDeviceId2()
            );
    }

    //纪录服返回数据
    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("Huawei PlatformHelper OnLoginCallback");
        string result = string.Empty;
        try
        {
            MyDebug.Log(token.ToJson());
            result = (string)token["result"];
        }
        catch (Exception ex)
        {
            MyDebug.LogError(ex.ToString());
        }

        // Any result but Succeed is only logged.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
