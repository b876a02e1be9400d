/*
 * Logs a player in on the game server from a session string supplied by the platform layer:
 * OnLogin splits that string and sends a BandLogin request, and OnLoginCallback lets loading
 * continue only when the server answers "Succeed".
 */
using UnityEngine;
using System;
using LitJson;

class BandPlatformHelper : PlatformHelper
{
    public override void OnLogin(string uid)
    {
        // The SID must split on '|' into exactly three parts. For "a|b|c" the request sends Uid a
        // and userName b, and c is not sent. Any other count logs the whole string and returns
        // with no request.
        string userSID = impGetSID();
        string[] neededData = userSID.Split('|');
        if (neededData.Length != 3)
        {
            MyDebug.LogError("Fail get user Session Id" + userSID + " len:" + neededData.Length);
            return;
        }
        ////////////////////////loginBand////////////////////////
        WebRequest web = new WebRequest("logIn","BandLogin", OnLoginCallback,
                                         "userName", neededData[1],
                                         "PassWord", string.Empty,
                                         "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
                                         "ClientVersion", string.Empty,
                                         "Uid", neededData[0],
                                         "SessionId", string.Empty,
                                         "Platform", SerializeGameData.getPlatformName(),
                                         "deviceNumber", SystemInfo.deviceUniqueIdentifier,
                                         "systemType", SystemInfo.operatingSystem,
                                         "isDebug", impGetDebugMode() ? "1" : "0");
    }

    /// <summary>
    /// result stays empty when the reply has no "result" entry or the cast throws. Only "Succeed"
    /// continues, and any other outcome ends here with no retry.
    /// </summary>
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log("Band PlatformHelper OnLoginCallback");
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
}
