/*
 * Logs in to the game server with a session string from impGetSID, split into user name, nickname
 * and token. Any non-success reply is handed back to impLogin(true).
 */
using LitJson;
using UnityEngine;

public class GQPlatformHelper : PlatformHelper
{
    public override void OnLogin(string data)
    {
        string info = impGetSID();
        string[] sidInfo = info.Split('|');
        // Exactly three '|'-separated parts are needed. "a|b|c" gives userName a, nickName b and
        // usrtoken c, while "a|b" or "a|b|c|d" is logged and nothing is sent or stored.
        if (sidInfo.Length != 3)
        {
            MyDebug.LogError("Fail get user Session Id" + info + " len:" + sidInfo.Length);
            return;
        }

        UpdateGameInfoPanel.LoginAction = () => LogInGQ(sidInfo);
        LogInGQ(sidInfo);
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //}
    private void LogInGQ(string[] sidInfo)
    {
        new WebRequest(
            "logIn",
            "GaoQLogIn",
            OnLoginCallback,
            "userName", sidInfo[0],
            "nickName", sidInfo[1],
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "usrtoken", sidInfo[2],
            "SessionId", "",
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "isDebug", impGetDebugMode() ? "1" : "0"
        );
    }

    //纪录服返回数据
    private void OnLoginCallback(JsonData token)
    {
        string result = string.Empty;
        try
        {
            MyDebug.Log(token.ToJson());
            result = (string)token["result"];
        }
        catch (System.Exception ex)
        {
            MyDebug.LogError(ex.ToString());
        }

        if (result == "Succeed")
        {
            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            // Any result but Succeed goes back through impLogin(true), including a reply whose
            // result could not be read.
            impLogin(true);
        }
    }

    public override void OnLogout()
    {
    }
}
