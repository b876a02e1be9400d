/*
 * Runs the KY login against the game server without calling any SDK. Login passes a fixed token
 * string to OnLogin, which stores a repeatable LoginAction and sends an FHKYLogIn request with the
 * current server part as Uid. onLoginCallback ends loading on "Succeed". OnLogout resets the app
 * and returns to the loading page, and CheckUpdate opens the ExtDataUp page.
 */
using UnityEngine;
using LitJson;
using System;

class FHKYPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        OnLogin("YOUR_KY_TOKEN");
    }

    public override void EnterUserCenter()
    {
    }

    public override void Logout()
    {
    }

    public override void OnLogout()
    {
        // starLogin is set and SNSCardApp is reset before the loading page is created, so the new
        // page starts with the flag already raised.
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }

    public override void OnLogin(string token)
    {
        // The delegate captures token, so a rerun resends the same token.
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginKY(token);
        };
        loginKY(token);
    }

    private void loginKY(string token)
    {
        WebRequest web = new WebRequest("logIn", "FHKYLogIn", onLoginCallback,
                                        "userName", string.Empty,
                                        "PassWord", string.Empty,
                                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                        "ClientVersion", string.Empty,
                                        "Uid", ExtDataUp.curGameServer.part.ToString(),
                                        "Token", token,
                                        "Platform", SerializeGameData.getPlatformName(),
                                        "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                        "systemType", SystemInfo.operatingSystem,
                                        "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void onLoginCallback(JsonData token)
    {
        MyDebug.Log("FHKYPlatformHelper OnLoginCallback");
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

    public override void CheckUpdate()
    {
        PagesRoot.CreatePageAtRoot<ExtDataUp>();
    }
}
