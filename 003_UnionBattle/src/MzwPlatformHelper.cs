/*
 * Logs in through static calls on the MzwHelper Java class, and sends the token OnLogin receives
 * to the game server as Token, with Uid empty. OnLogin also stores a repeat of that request, with
 * the same token, in UpdateGameInfoPanel.LoginAction.
 */
using System;
using LitJson;
using UnityEngine;

public class MzwPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MzwHelper");
        javaClass.CallStatic("login");
    }

    public override void Logout()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MzwHelper");
        javaClass.CallStatic("logout");
    }

    public override void OnLogin(string token)
    {
        UpdateGameInfoPanel.LoginAction = () => loginMzw(token);
        loginMzw(token);
    }

    private void loginMzw(string token)
    {
        new WebRequest(
            "logIn",
            "MzwLogin",
            onLoginCallback,
            "userName", "",
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", "",
            "Token", token,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2()
        );
    }

    //纪录服返回数据
    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("MzwPlatformHelper OnLoginCallback");
        // Stays empty when reading result throws, and the check below treats that like any
        // failure.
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

        // Only Succeed continues; other results are only logged.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
