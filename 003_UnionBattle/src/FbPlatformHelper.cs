/*
 * Connects the FbPlatform login and bind flows to the game server. Login and Bind start the
 * platform side, and OnLogin and OnBind then read FbPlatform's access token and send it to the
 * server. The two callbacks act on the server's result code, and a failed login or bind ends with
 * a Logout call and a dialog or tip. NewAccount is state shared by every login request, and
 * OnLogin also leaves a repeat of the request in UpdateGameInfoPanel.LoginAction.
 */
using System;
using LitJson;
using UnityEngine;

public class FbPlatformHelper : PlatformHelper
{
    /// <summary>
    /// Sent as newAccount "1" or "0" with each login request. It is set from outside this class,
    /// and the repeat stored in LoginAction clears it before resending.
    /// </summary>
    public bool NewAccount;

    public override void Init()
    {
    }

    public override void Login()
    {
        MyDebug.Log("FbPlatformHelper Login");

        // The tracking event is sent only for this one ThirdParty and Language pair, and before
        // the platform login starts.
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language == LanguageType.TW)
        {
            AppsFlyerHelper.TrackEvent("registration", "facebook");
        }

        FbPlatform.login();
    }

    public override void Logout()
    {
        FbPlatform.logOut();
    }

    public override void SwitchAccount()
    {
    }


    public override void EnterUserCenter()
    {
    }


    public override void OnLogin(string data)
    {
        MyDebug.Log("FbPlatformHelper OnLogin");

        string accessToken = FbPlatform.getAccessToken();

        // The token read above is captured, so a repeat sends the same token. The first send uses
        // whatever NewAccount holds, while the stored repeat forces it to false, so every repeat
        // goes out with newAccount "0".
        UpdateGameInfoPanel.LoginAction = () =>
        {
            NewAccount = false;
            LogInFb(accessToken);
        };
        LogInFb(accessToken);
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //         新账号：NoAccount
    //         已注册：AlreayRegister
    //}
    private void LogInFb(string accessToken)
    {
        new WebRequest(
            "logIn",
            "fbLogIn",
            OnLoginCallback,
            "userName", "",
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", accessToken,
            "SessionId", "",
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2(),
            "newAccount", NewAccount ? "1" : "0"
        );
    }

    //纪录服返回数据
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("FbPlatformHelper OnLoginCallback");
        // Stays empty when the reply has no result key, which falls to the last branch: Logout
        // plus the generic error dialog.
        string result = string.Empty;
        if (token.ContainsKey("result"))
        {
            result = (string)token["result"];
        }
        if (result == "Succeed")
        {
            LoadingUIMeths.setLastLogin("platform");

            LoadingUIMeths.LogInSucceed(false);
        }

        else if (result == "NoAccount")
        {
            //提示错误
            PlatformFactory.getPlatformHelper().Logout();
            // The Logout above goes through PlatformFactory's current helper. The dialog is then
            // attached to the page that PagesRoot holds as current.
            var page = PagesRoot.instance.CurPage;
            ComUICtrl.CreateDialogTip(page.gameObject, MLString.FB_NoAccount, null, null, "");
        }
        else if (result == "AlreayRegister")
        {
            //提示错误
            PlatformFactory.getPlatformHelper().Logout();
            var page = PagesRoot.instance.CurPage;
            ComUICtrl.CreateDialogTip(page.gameObject, MLString.FB_AlreadyRegister, null, null, "");
        }
        else
        {
            PlatformFactory.getPlatformHelper().Logout();
            //提示错误
            var page = PagesRoot.instance.CurPage;
            ComUICtrl.CreateDialogTip(page.gameObject, MLString.FB_Error, null, null, "");
        }
    } //private void OnLoginCallback(JsonData data)

    public override void OnLogout()
    {
    }

    public override void Bind()
    {
        FbPlatform.bind();
    }

    public override void OnBind(string data)
    {
        MyDebug.Log("FbPlatformHelper OnBind");

        string accessToken = FbPlatform.getAccessToken();

        new WebRequest("bind", "facebook", OnBindCallback,
                "accessToken", accessToken
            );
    }

    private void OnBindCallback(JsonData data)
    {
        MyDebug.Log("OnBindCallback");

        // Starts at 2, the error case, so anything but a parsed 0 or 1 ends in the error tip.
        int result = 2;
        try
        {
            // TryParse sets result to 0 when it fails, so without this reset a reply such as "abc"
            // would count as a successful bind.
            if (!int.TryParse((string)data["result"], out result))
            {
                result = 2;
            }
        }
        catch (Exception e)
        {
            // A reply whose result cannot be read as a string throws before TryParse. That leaves
            // result at 2, so the error branch below runs as well, with its own tip and Logout.
            MyDebug.LogError(e.ToString() + data.ToJson());
            Logout();
        }

        if (result == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.WEI_BO_BANG_DING_CHENG_GONG, 2.5f);
            LoadingUIMeths.setLastLogin("platform");
            refleshAccountButton();
        }
        else if (result == 1)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.WEI_BO_YI_BANG_DING, 2.5f);
            Logout();
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.WEI_BO_BANG_DING_CHU_CUO, 2.5f);
            Logout();
        }
    }

    public override bool IsBind()
    {
        return GameDataMng.UserInfo.IsBindFacebook == 1;
    }

    public override void Analysis(int eventId)
    {
        // Only config 100 forwards the event id to a static Java method; with any other config the
        // call does nothing.
        if (GameConfig.curConfig == 100)
        {
            AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.fenvevia.zsmj.CardActiviy");
            javaClass.CallStatic("tapjoyAnalysis", eventId);
        }
    }

    public enum analysisEvent
    {
        tapjoyAnalysisReachLv5 = 0
    }
}
