/*
 * Logs in through the MumayiHelper Java class. OnLogin ignores its data and pulls the user name,
 * id and token from Java through three getters; the id and token then go to the server as Uid and
 * Token. EnterUserCenter is another direct Java call.
 */
using System;
using LitJson;
using UnityEngine;

public class MumayiPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        javaClass.CallStatic("login");
    }

    public override void OnLogin(string data)
    {
        // All three values are read once and captured, so a repeat through
        // UpdateGameInfoPanel.LoginAction resends the same id and token even if the Java side has
        // changed.
        string uname = getUname();
        string uid = getUid();
        string token = getToken();

        UpdateGameInfoPanel.LoginAction = () => loginMmy(uname, uid, token);
        loginMmy(uname, uid, token);
    }

    public override void EnterUserCenter()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        javaClass.CallStatic("enterUserCenter");
    }

    private void loginMmy(string uname, string userID, string token)
    {
        new WebRequest(
            "logIn",
            "MumayiLogin",
            onLoginCallback,
            "userName", "",
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", userID,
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
        MyDebug.Log("MumayiPlatformHelper OnLoginCallback");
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

        // Only Succeed continues; other results, or a reply whose result cannot be read as a
        // string, are only logged.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    /// <summary>
    /// Each getter makes a new AndroidJavaClass and returns the Java string as it comes, with no
    /// default.
    /// </summary>
    private string getUname()
    {
        string result;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        result = javaClass.CallStatic<string>("getUserName");
        return result;
    }

    private string getUid()
    {
        string result;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        result = javaClass.CallStatic<string>("getUserID");
        return result;
    }

    private string getToken()
    {
        string result;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.MumayiHelper");
        result = javaClass.CallStatic<string>("getUserToken");
        return result;
    }
}
