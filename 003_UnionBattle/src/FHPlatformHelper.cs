/*
 * Drives the account flow of the Java class GardetroHelper. Login, QuickLogin, Bind,
 * EnterUserCenter and Logout call its static methods, while IsLogin, IsBind and GetUserName read
 * state from it. After the SDK signs in, OnLogin sends the ticket, any guest credentials and the
 * current server part to the gardetroLogIn action. OnLoginCallback records "gardetro" as the last
 * login platform on success, or shows a failure tip otherwise.
 */
using UnityEngine;
using System;
using LitJson;

class FHPlatformHelper : PlatformHelper
{
    public static readonly string kPlatform = "gardetro";
    //first step
    public override void Login()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        jc.CallStatic("GardetroLogin");
    }

    public override bool IsLogin()
    {
        bool isLogin = false;
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        isLogin = jc.CallStatic<bool>("GardetroIsLogin");
        return isLogin;
    }

    public string GetUserName()
    {
        // The "A" default is overwritten by whatever the Java call returns.
        string userName = "A";
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        userName = jc.CallStatic<string>("GardetroGetUserName");
        return userName;
    }

    public override void Init()
    {
    }

    public override void QuickLogin()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        jc.CallStatic("GardetroEnterGame");
    }

    public override void EnterUserCenter()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        jc.CallStatic("GardetroCenter");
    }

    public override void Bind()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        jc.CallStatic("GardetroBind");
    }

    public override bool IsBind()
    {
        // The initial true is replaced by the Java result before the method returns.
        bool isBind = true;
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        isBind = jc.CallStatic<bool>("GardetroIsBind");
        return isBind;
    }

    public override void OnBind(string data)
    {
        // Shows the bind-success tip and then calls refleshAccountButton.
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.WEI_BO_BANG_DING_CHENG_GONG, 2.5f);
        refleshAccountButton();
    }

    public override void Logout()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.gardetro.GardetroHelper");  //插件类名
        jc.CallStatic("GardetroLogout");

    }

    public override void OnLogout() {

    }

    public override void SwitchAccount()
    {
    }

    //second step
    public override void OnLogin(string ticket)
    {
        // The delegate keeps ticket but not the guest credentials. loginFH reads the username and
        // password fields at the moment it runs, so a rerun after any reply sends them as null.
        UpdateGameInfoPanel.LoginAction = delegate
        {
            loginFH(ticket);
        };
        loginFH(ticket);
    }

    /// <summary>
    /// Guest credentials for the next server login. Both stay null unless FromGuestAccount runs
    /// before OnLogin, and OnLoginCallback clears them on every reply.
    /// </summary>
    private string username = null;
    private string password = null;
    public void FromGuestAccount(string username,string password)
    {
        this.username = username;
        this.password = password;
    }

    private void loginFH(string ticket)
    {
        WebRequest web = new WebRequest("logIn", "gardetroLogIn", OnLoginCallback,
                                        "userName", username,
                                        "PassWord", password,
                                        "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                        "ClientVersion", string.Empty,
                                        "Uid", ExtDataUp.curGameServer.part.ToString(),
                                        "SessionId", ticket,
                                        "Platform", SerializeGameData.getPlatformName(),
                                        "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                        "systemType", SystemInfo.operatingSystem,
                                        "deviceId2", LoadingUIMeths.GetDeviceId2());
    }

    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("GardeTroPlatformHelper OnLoginCallback");
        string result = string.Empty;
        // The credentials are cleared before the result is checked, so they serve one server reply
        // only, whether it succeeds, fails or cannot be read.
        username = null;
        password = null;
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
            // kPlatform is stored as the last login platform before loading continues.
            LoadingUIMeths.setLastLogin(kPlatform);
            LoadingUIMeths.LogInSucceed();//登陆成功
        }
        else
        {
            // Any other result, including the empty default after a failed read, shows the login
            // failure tip.
            ComUICtrl.CreatePopTip(MLString.FH_LogIn_Failure_Tip);
        }
    }
}
