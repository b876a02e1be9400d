/*
 * Logs in through the MoZhangHelper Java class for the current server part, then sends the session
 * id from OnLogin to the game server. The part number is used twice: as the Java login index and
 * as the Uid field of the request.
 */
using System;
using LitJson;
using UnityEngine;

public class MoZhangPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        // ExtDataUp.curGameServer must be set before Login, since its part is read here.
        int index = ExtDataUp.curGameServer.part;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MoZhangHelper");
        javaClass.CallStatic("mzLogin", index);
    }

    public override void OnLogin(string sessionId)
    {
        UpdateGameInfoPanel.LoginAction = () => loginMz(sessionId);
        loginMz(sessionId);
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //}
    private void loginMz(string sessionId)
    {
        // Uid is read from curGameServer when the request is built, not captured in OnLogin. A
        // repeat through LoginAction therefore uses the part current at that time; part 3, for
        // example, is sent as "3".
        new WebRequest(
            "logIn",
            "MoZhangLogIn",
            OnLoginCallback,
            "userName", "",
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", ExtDataUp.curGameServer.part.ToString(),
            "SessionId", sessionId,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2()
        );
    }

    //纪录服返回数据
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("MoZhangPlatformHelper OnLoginCallback");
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

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    public override void Logout()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MoZhangHelper");
        javaClass.CallStatic("mzLogout");
    }
}
