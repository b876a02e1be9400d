/*
 * Logs in and registers with the game server by user name and password, sent with platformType
 * Cmcc. Login and OnLogin are empty, so login10086 and regist10086 are the entry points callers
 * use directly. Init, ViewMoreGames, IsLogin10086, ExitGame and getUid are thin calls into the
 * He10086Helper Java class. The reply handler tells a full login from a quick one, and it clears
 * the saved login history on a bad name or password.
 */
using System;
using LitJson;
using UnityEngine;
 
public class He10086PlatformHelper : PlatformHelper
{
    public override void Login()
    {
    }

    public override void OnLogin(string data)
    {
    }

    public void login10086(string username, string password)
    {
        // getUid never returns null or empty: a missing Java user id becomes "0".
        string uid = getUid();
        string platformType = "Cmcc";
        // The second argument of this request is empty, where the other helpers pass a login
        // action name.
        new WebRequest(
            "logIn",
            "",
            OnLoginCallback,
            "userName", username,
            "PassWord", password,
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", uid,
            "SessionId", "",
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2(),
            "platformType", platformType
        );
    }

    /// <summary>
    /// The reply goes straight to the caller's callback. Platform, the blank nickname and the email
    /// are fixed values.
    /// </summary>
    public void regist10086(string Username, string Password, Action<JsonData> callback)
    {
        string platform = "android";
        string platformType = "Cmcc";
        new WebRequest(
            "newUserRegister",
            "",
            callback,
            "platform", platform,
            "UserName", Username,
            "NickName", "",
            "PassWord", Password,
            "Email", "nomail@carrier.example",
            "platformType", platformType
        );
    }

    //纪录服返回数据
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("He10086PlatformHelper OnLoginCallback");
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
        else if (result == "Quick")
        {
            // Quick passes true to LogInSucceed, while Succeed passes false.
            LoadingUIMeths.LogInSucceed(true);
        }
        else if (result == "NameErr")
        {
            string message = MLString.ERRORTIPS_LOGIN_NAMEERR;
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(message, 2.5f);
            // A bad name or password clears LoginHistory after the tip is shown; any result not
            // listed here does nothing.
            LoginHistory.Instance().Clear();
        }
        else if (result == "PassWordErr")
        {
            string message = MLString.ERRORTIPS_LOGIN_PASSWORDERR;
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(message, 2.5f);
            LoginHistory.Instance().Clear();
        }
    }

    public override void Logout()
    {
    }

    private string getUid()
    {
        string result = null;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        result = javaClass.CallStatic<string>("GetUserID");
     
        if (string.IsNullOrEmpty(result))
        {
            result = "0";
        }
        return result;
    }

    //init
    public override void Init()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        // The Java music flag is stored in UserPrefsSetting.EnableSE, and the same value goes to
        // BgmManager.SetEnable, so false turns both off.
        BgmManager.SetEnable(UserPrefsSetting.EnableSE = javaClass.CallStatic<bool>("CheckMusicEnabled"));        
    }

    public void ViewMoreGames()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        javaClass.CallStatic("ViewMoreGames");
    }

    public bool IsLogin10086()
    {
        bool result = false;
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        result = javaClass.CallStatic<bool>("IsLogin10086");
        return result;
    }

    public void ExitGame()
    {
        AndroidJavaClass javaClass = new AndroidJavaClass("com.lorberen.platform.He10086Helper");
        javaClass.CallStatic("ExitGame");
    }
}
