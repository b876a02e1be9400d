/*
 * Logs in through NdPlatform and, after a successful server login, rechecks payment orders saved
 * as open. NdPlatform.login marks the user as logged in and sends OnLogin to SNSCardApp.instance.
 * LogInNd reads the player id, session and nickname from NdPlatform and sends them to the server,
 * and a failed reply leads to SwitchAccount.
 */
using System;
using LitJson;
using UnityEngine;

public class NdPlatformHelper : PlatformHelper
{
    public override void Login()
    {
        NdPlatform.login();
    }

    public override void Logout()
    {
        NdPlatform.logout();
    }

    public override void EnterUserCenter()
    {
        NdPlatform.enter91();
    }

    //data：为空
    public override void OnLogin(string data)
    {
		UpdateGameInfoPanel.LoginAction = () => LogInNd();
        LogInNd();
    }

    //定义：data为json类型的回调数据，结构如下：
    //{
    //  result:成功：Succeed
    //}
    private void LogInNd()
    {      
        // These are read at each call rather than captured in OnLogin, so a repeat through
        // LoginAction picks up the current NdPlatform state.
        string playerId = NdPlatform.getPlayerID();
        string session = NdPlatform.getSession();
        string nickName = NdPlatform.getNickname();
        // Session and nickname share one field, joined by a comma. With NdPlatform's getters on
        // device id D this gives "session_D,D", or just "," when not logged in.
        string sessionId = session + "," + nickName;

        new WebRequest(
            "logIn",
            "ndLogin",
            OnLoginCallback,
            "userName", GameConfig.curConfig.ToString(),
            "PassWord", "",
            "GameDataVersion", GameDataMng.GameInfo.Version ?? "0",
            "ClientVersion", "",
            "Uid", playerId,
            "SessionId", sessionId,
            "Platform", SerializeGameData.getPlatformName(),
            "deviceNumber", SystemInfo.deviceUniqueIdentifier,
            "systemType", SystemInfo.operatingSystem,
            "deviceId2", LoadingUIMeths.GetDeviceId2()
        );
    }

    //纪录服返回数据
    private void OnLoginCallback(JsonData token)
    {
        MyDebug.Log(token.ToJson());

        string result = string.Empty;
        try
        {
            result = (string)token["result"];
        }
        catch (Exception ex)
        {
            MyDebug.LogError(ex.ToString());
        }

        if (result == "Succeed")
        {
            // The user id and server part are stored before getCurUserSetting is read below for
            // the LeakOrder attribute.
            UserSetting.setUserID("" + GameDataMng.UserInfo.ID);
            UserSetting.setPartNo(ExtDataUp.curGameServer.part);
            if (Store.storeHelper == null)
            {
                Store.Init();
            }


            var json = UserSetting.getCurUserSetting().getAttr("LeakOrder", string.Empty);

            Debug.Log("order_json:" + json);

            // LeakOrder holds a JSON list of order ids: ["a1","b2"] leads to two checkPaySuccess
            // calls, and an empty attribute skips the check.
            if (!string.IsNullOrEmpty(json))
            {
                var orderList = LitJson.JsonMapper.ToObject<System.Collections.Generic.List<string>>(json);
                Debug.Log("has leakOrder:" + json);
                orderList.ForEach(orderID =>
                {
                    Debug.Log("checkPaySuccess");
                    // Each check's answer goes by message to the GameObject named Store.
                    // LogInSucceed runs right after the loop, without waiting for those answers.
                    NdPlatform.checkPaySuccess(orderID);
                });
            }

            LoadingUIMeths.LogInSucceed(false);
        }
        else
        {
            SwitchAccount();
        }
    }

    public override void OnLogout()
    {
    }

    public override void SwitchAccount()
    {
        NdPlatform.switchAccount();
    }

	public override void CheckUpdate ()
	{
        //为了能在主线程调用unity相关API 所以作为页面加载
        PagesRoot.CreatePageAtRoot<ExtDataUp>();
    }
}
