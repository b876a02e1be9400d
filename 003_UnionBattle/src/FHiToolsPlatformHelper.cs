/*
 * Runs the iTools login against the game server without an SDK callback. Login calls OnLogin
 * directly, which reads a session string and sends it, with the current server part as Uid, to the
 * FHiToolsLogIn action; the same call is stored as LoginAction. onLoginCallback ends loading on
 * "Succeed". OnLogout resets the app and returns to the loading page.
 */
using System;
using UnityEngine;
using LitJson;


public class FHiToolsPlatformHelper : PlatformHelper
{
    /** 平台名 **/
    public static readonly string kPlatform = "iTools";

    public override void Login()
    {
        OnLogin(string.Empty);
    }

    /// <summary>
    /// arg0 is not used. sid comes from getSessionId, which returns a fixed string rather than one
    /// read from an SDK.
    /// </summary>
    public override void OnLogin(string arg0)
    {
        string userId = getUserId();
        string sid = getSessionId();
        // The delegate captures sid, so a rerun sends the same session string.
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginItools(sid);
        };
        loginItools(sid);
    }

    private string getUserId()
    {
        string userId = string.Empty;
        userId = "YOUR_USER_ID";
        return userId;
    }

    private string getSessionId()
    {
        string signs = string.Empty;
        signs = "YOUR_SESSION_ID";
        return signs;
    }

    private void loginItools(string sid)
    {
        WebRequest web = new WebRequest("logIn", "FHiToolsLogIn", onLoginCallback,
                                        "userName", string.Empty,
                                        "PassWord", string.Empty,
                                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                        "ClientVersion", string.Empty,
                                        "Uid", ExtDataUp.curGameServer.part.ToString(),
                                        "SessionId", sid,
                                        "Platform", SerializeGameData.getPlatformName(),
                                        "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                        "systemType", SystemInfo.operatingSystem,
                                        "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FHiToolsPlatformHelper OnLoginCallback");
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
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();//登陆成功
        }
    }

    public override void EnterUserCenter()
    {
    }

    public override void Init()
    {
    }

    //二次登录
    public override void OnLogout()
    {
        // starLogin is set before the app is reset and the loading page is created, so the new
        // page is built with the flag already on.
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }
}
