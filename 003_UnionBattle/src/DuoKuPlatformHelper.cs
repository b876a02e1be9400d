/*
 * Logs a player in through the Java class DuoKuHelper and the game server. The plugin's reply
 * reaches OnLogin as "uid|sessionId", and loginDK sends those values with device identifiers to
 * the DuoKuLogIn action. OnLoginCallback ends loading when the server answers "Succeed". Login,
 * Logout and EnterUserCenter each call one static method on the plugin.
 */
using UnityEngine;
using System;
using LitJson;

public class DuoKuPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");  //插件类名
        jc.CallStatic("dkLogin");
    }

    public override void OnLogin(string data)
    {
        // Any count other than two parts returns without a request. For "42|abc", uid is 42 and
        // sessionId is abc.
        string[] datas = data.Split('|');
        if (datas.Length != 2)
            return;

        string uid = datas[0];
        string sessionId = datas[1];
        // The captured uid and sessionId are reused if the stored action runs again.
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginDK(uid, sessionId);
        };
        loginDK(uid, sessionId);
    }

    private void loginDK(string uid, string sessionId)
    {
        WebRequest web = new WebRequest("logIn", "DuoKuLogIn", OnLoginCallback,
                                   "userName", string.Empty,
                                   "PassWord", string.Empty,
                                   "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                   "ClientVersion", string.Empty,
                                   "Uid", uid,
                                   "SessionId", sessionId,
                                   "Platform", SerializeGameData.getPlatformName(),
                                   "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                   "systemType", SystemInfo.operatingSystem,
                                   "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("GfanPlatformHelper OnLoginCallback");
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
        // Any other result, including the empty default after a failed read, is left without
        // further action or retry.
        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed();//登陆成功
        }
    }

    public override void Logout()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");  //插件类名
        jc.CallStatic("dkLogout");
    }

    public override void EnterUserCenter()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.DuoKuHelper");  //插件类名
        jc.CallStatic("dkEnterUserCenter");
    }
}
