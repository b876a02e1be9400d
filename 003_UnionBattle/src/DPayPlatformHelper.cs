/*
 * Bridges the game to the Java class DPayHelper and then logs the player in on the game server.
 * Init, Login, SwitchAccount and EnterUserCenter each forward to one static Java method. OnLogin
 * ignores its argument; it reads the user id and session id from the SDK and sends an mdongLogin
 * request, and OnLoginCallback ends loading on "Succeed". Each Java call opens its own class
 * reference inside a using block, which releases that reference when the call returns.
 */
using UnityEngine;
using LitJson;
using System;

/// <summary>
/// DPay
/// </summary>
public class DPayPlatformHelper : PlatformHelper
{
    #region DPay
    public override void Init()
    {
        MyDebug.Log("DPayPlatformHelper.Init");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper")) //插件类名
        {
            jc.CallStatic("dpInitSDK");
        }
    }

    public override void Login()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper")) //插件类名
        {
            jc.CallStatic("dpLogin");
        }
    }

    public override void OnLogin(string data)
    {
        // The stored delegate calls loginDPay, which reads the user id and session id from the SDK
        // again. A later run therefore sends whatever values the SDK holds at that time, not the
        // values from this call.
        UpdateGameInfoPanel.LoginAction = delegate {
            loginDPay();
        };
        loginDPay();
    }

    private int getUserId()
    {
        int userId = 0;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper")) //插件类名
        {
            userId = jc.CallStatic<int>("dpGetUserId");
        }
        return userId;
    }

    private string getSessionId()
    {
        string sid = string.Empty;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper")) //插件类名
        {
            sid = jc.CallStatic<string>("dpGetSessionId");
        }
        return sid;
    }

    private void loginDPay()
    {
        int userId = getUserId();
        string sessionId = getSessionId();
        // userName and PassWord are sent empty. The server gets the numeric user id as a string,
        // together with the SDK session id.
        WebRequest web = new WebRequest("logIn", "mdongLogin", OnLoginCallback,
                                      "userName", string.Empty,
                                      "PassWord", string.Empty,
                                      "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                      "ClientVersion", string.Empty,
                                      "Uid", userId.ToString(),
                                      "SessionId", sessionId,
                                      "Platform", SerializeGameData.getPlatformName(),
                                      "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                      "systemType", SystemInfo.operatingSystem,
                                      "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("DPayPlatformHelper OnLoginCallback");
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
        // Only "Succeed" continues. A missing or non-string result leaves result empty, and
        // nothing more happens.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();//登陆成功
        }
    }

    public override void SwitchAccount()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper")) //插件类名
        {
            jc.CallStatic("dpSwitchAccount");
        }
    }

    public override void EnterUserCenter()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.dpay.DPayHelper")) //插件类名
        {
            jc.CallStatic("dpEnterUserCenter");
        }
    }
    #endregion
}
