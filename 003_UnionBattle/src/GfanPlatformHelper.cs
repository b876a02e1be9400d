/*
 * Wraps static calls on the GfanHelper Java class for login, bind, register, logout and the bind
 * check. OnLogin sends its token to the server as SessionId, with Uid left empty. OnBind ignores
 * its data and only refreshes the account button.
 */
using System;
using LitJson;
using UnityEngine;

public class GfanPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        javaClass.CallStatic("gfanLogin");
    }

    public override void Bind()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        javaClass.CallStatic("gfanBind");
    }

    public override void OnBind(string data)
    {
        refleshAccountButton();
    }

    public override bool IsBind()
    {
        // The true default is always replaced by the Java answer; it is not a fallback.
        bool isbind = true;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        isbind = javaClass.CallStatic<bool>("gfanIsBind");
        return isbind;
    }
    
    //data:sessionId
    public override void  OnLogin(string token)
    {
        // The closure captures this token, so a repeat through UpdateGameInfoPanel.LoginAction
        // resends the same session id.
        UpdateGameInfoPanel.LoginAction = () => loginGfan(token);
        loginGfan(token);
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //}
    private void loginGfan(string token)
    {
        new WebRequest(
            "logIn",
            "GfanLogIn",
            OnLoginCallback,
            "userName", "",
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", "",
            "SessionId", token,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2()
        );
    }

    //纪录服返回数据
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("GfanPlatformHelper OnLoginCallback");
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

        // Only Succeed continues; other results, or a reply whose result cannot be read, are just
        // logged.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
    }

    /// <summary>
    /// Not an override, so callers must hold a GfanPlatformHelper to reach it.
    /// </summary>
    public void Register()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        javaClass.CallStatic("gfanRegister");
    }

    public override void Logout()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.GfanHelper");
        javaClass.CallStatic("gfanLogout");
    }
}
