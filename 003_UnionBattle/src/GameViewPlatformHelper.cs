/*
 * Starts the GameView login through a static Java call, then sends the token received in OnLogin
 * to the server as the Token field. OnLogin also stores a repeat of the same request, with the
 * same token, in UpdateGameInfoPanel.LoginAction.
 */
using System;
using LitJson;
using UnityEngine;

public class GameViewPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        MyDebug.Log("GameViewPlatformHelper login");

        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.GameViewHelper");
        javaClass.CallStatic("gvLogin");
    }

    public override void OnLogin(string token)
    {
        UpdateGameInfoPanel.LoginAction = () => loginGameView(token);
        loginGameView(token);
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //}
    private void loginGameView(string token)
    {
        new WebRequest(
           "logIn",
           "GameViewLogin",
           onLoginCallback,
           "userName", "",
           "PassWord", "",
           "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
           "ClientVersion", "",
           "Token", token,
           "SessionId", "",
           "Platform", SerializeGameData.getPlatformName(),
           "deviceNumber", SystemInfo.deviceUniqueIdentifier,
           "systemType", SystemInfo.operatingSystem,
           "deviceId2", LoadingUIMeths.GetDeviceId2()
        );
    }

    //纪录服返回数据
    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("GameViewPlatformHelper OnLoginCallback");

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

        // Only Succeed moves on. Any other result, or a reply whose result cannot be read as a
        // string, is only logged.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }
}
