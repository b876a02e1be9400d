/*
 * Logs a player in on the game server from a five-part session string and restarts the platform
 * login whenever the server does not answer "Succeed". OnLogin builds the cwLogIn request, and
 * OnLoginCallback either ends loading or calls impLogin. CollectGameData forwards game statistics
 * to the Java class CWHelper.
 */
using UnityEngine;
using System;
using LitJson;

public class CWPlatformHelper : PlatformHelper
{
    public override void OnLogin(string data)
    {
        string userSID = impGetSID();
        // Exactly five '|'-separated parts are needed. For "u|a|b|c|p", userName is u, PassWord is
        // p and Uid rejoins the first four parts as "u|a|b|c". Any other count logs and returns
        // without sending a request.
        string[] neededData = userSID.Split('|');
        if (neededData.Length != 5)
        {
            MyDebug.LogError("Fail get user Session Id" + userSID + " len:" + neededData.Length);
            return;
        }
        ////////////////////////loginCW////////////////////////
        WebRequest web = new WebRequest("logIn", "cwLogIn", OnLoginCallback,
                                    "userName", neededData[0],
                             "PassWord", neededData[4],
                             "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                             "ClientVersion", string.Empty,
                             "Uid", neededData[0] + "|" + neededData[1] + "|" + neededData[2] + "|" + neededData[3],
                             "SessionId", string.Empty,
                             "Platform", SerializeGameData.getPlatformName(),
                             "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                             "systemType", SystemInfo.operatingSystem,
                             "isDebug", impGetDebugMode() ? "1" : "0");
    }

    private void OnLoginCallback(JsonData token)
    {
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
        else
        {
            // Any result other than "Succeed", including the empty default left by an unreadable
            // reply, starts the platform login again through impLogin.
            impLogin();
        }
    }

    public override void OnLogout()
    {
    }

    public void CollectGameData(int dataType, string rolename)
    {
        // The server id is always "1"; dataType and rolename are passed unchanged to the plugin's
        // static CollectGameData.
        string serverid = "1";
        AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.platform.CWHelper");  //插件类名
        jc.CallStatic("CollectGameData", new object[] { dataType, serverid, rolename });
    }
}
