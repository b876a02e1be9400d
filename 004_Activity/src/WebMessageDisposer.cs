/*
 * Decodes each finished web response into indexed JSON messages and queues a handler call for each
 * one. Queued calls run in arrival order whenever AppActions reports no blocking count. A response
 * body is decrypted, base64-decoded, zlib-inflated and parsed. Each entry's msgType selects either
 * the request's own callback ("curReqResult") or a handler registered in reset. Handlers update
 * GameDataMng data, the message lists and SystemNoticeMng. A final queued action refreshes user
 * info if an updateUserData entry arrived. Failures show a message box, clear WebRequestManager's
 * pending requests and rethrow; WebDisableFlag is decremented either way.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;
using System.Text;

public class WebMessageDisposer
{
    // ========================  singleton start =====================
    private static WebMessageDisposer mIns = new WebMessageDisposer();
    // ========================  singleton end =====================

    private Dictionary<string, Action<JsonData>> mReqestMsgMap = new Dictionary<string, Action<JsonData>>();
    /// <summary>
    /// FIFO of deferred handler calls. They are held back while Func_GetBlockWebResultCnt is above
    /// zero and drained on later update or addResultAction calls.
    /// </summary>
    private LinkedList<Action> mResultActionList = new LinkedList<Action>();

    /// <summary>
    /// Set while scanning entries when updateUserData is seen. It is cleared by whichever queued
    /// action first calls updateUserInfo, so one refresh serves the batch.
    /// </summary>
    private bool isUserInfoUpdated = false;

    private WebMessageDisposer()
    {
        reset();
    }

    /// <summary>
    /// A duplicate type is logged, and then Dictionary.Add throws ArgumentException.
    /// </summary>
    private void registerRequetMsg(string msgType, Action<JsonData> action)
    {
        if (mReqestMsgMap.ContainsKey(msgType))
        {
            MyDebug.LogError("registerRequetMsg() : msgType = " + msgType);
        }
        mReqestMsgMap.Add(msgType, action);
    }

    /// <summary>
    /// Also discards handler calls still waiting in the queue. The constructor calls it to build
    /// the type table.
    /// </summary>
    public void reset()
    {
        mReqestMsgMap.Clear();
        mResultActionList.Clear();

        registerRequetMsg("updateGameData", onUpdateGameData);
        registerRequetMsg("updateUserData", onUpdateUserData);
        registerRequetMsg("deleteUserData", onDeleteUserData);
        registerRequetMsg("addBattleMsg", onAddBattleMsg);
        registerRequetMsg("addSystemMsg", onAddSystemMsg);
        registerRequetMsg("addPlayerMsg", onAddPlayerMsg);
        registerRequetMsg("addGiftMsg", onAddGiftMsg);
        registerRequetMsg("SystemNotice", onSystemNotice);
        registerRequetMsg("ChatNotice", AppActions.Func_onChatNotice);
        registerRequetMsg("ErrOption", AppActions.Func_onRequestErrOprtion);
        registerRequetMsg("msgBox", AppActions.Func_onMsgBox);
        registerRequetMsg("Maintian", AppActions.Func_onMaintian);

    }

    public void update()
    {
        doResultActions();
    }

    private void doResultActions()
    {
        // The block count is checked before each action. A handler that raises the count stops the
        // drain midway, and the rest wait for a later update().
        while (mResultActionList.Count > 0 && AppActions.Func_GetBlockWebResultCnt() <= 0)
        {
            Action action = mResultActionList.First.Value;
            mResultActionList.RemoveFirst();

            action();
        }
    }

    private void addResultAction(Action action)
    {
        mResultActionList.AddLast(action);

        // Runs at once when nothing blocks, so a handler can execute while dispose is still
        // scanning later entries.
        doResultActions();
    }

    /// <summary>
    /// The steps must run in this order: GameEncrypt.decrypt, then base64 to bytes, then zlib
    /// inflate, then UTF-8 text. A nonzero return from the uncompress call returns null instead of
    /// text.
    /// </summary>
    private string convertMsg(string msg)
    {
        byte[] compressdData = Convert.FromBase64String(GameEncrypt.decrypt(msg));
        byte[] unCompressdData = null;
        int unCompressdSize = 0;
        if (AppActions.Func_ZlibUnCompress(out unCompressdData, out unCompressdSize, compressdData, compressdData.Length) != 0)
        {
            MyDebug.Log("zlib uncompress failed " + compressdData.Length);
            return null;
        }

        return Encoding.UTF8.GetString(unCompressdData, 0, unCompressdSize);
    }

    public void dispose(IWebRequest webRequest)
    {
        string decryptedMsg = null;

        try
        {
            // A whitespace-only body counts as empty and goes straight to the error path.
            if (string.IsNullOrEmpty(webRequest.mWWW.text.Trim()))
                throw new Exception("webRequest return empty !");

            decryptedMsg = convertMsg(webRequest.mWWW.text);

            if (MyDebug.EnableLog)
                MyDebug.Log("======== Message Decryted ======\n" + decryptedMsg + "\n================================\n");

            JsonData dataInfo = JsonMapper.ToObject(decryptedMsg);

            isUserInfoUpdated = false;

            for (int i = 0; i < dataInfo.Count; ++i)
            {
                // Entries are keyed by index strings and processed in order from 0 to Count-1.
                JsonData oneResult = dataInfo[i.ToString()];
                string msgType = (string)oneResult["msgType"];
                // The request's callback runs deferred, after updateUserInfo, so it sees refreshed
                // user info. MissingReferenceException and NullReferenceException from it are
                // logged and swallowed, covering pages whose objects were destroyed. Without a
                // callback the entry is ignored.
                if ("curReqResult" == msgType)
                {
                    if (null != webRequest.mRequestCallback)
                        addResultAction(delegate
                        {
                            updateUserInfo();

                            if (MyDebug.EnableLog)
                                MyDebug.Log("====== Message ======Type: " + msgType + "\nJson: " + oneResult.ToJson() + "\n==========================\n");

                            try
                            {
                                webRequest.mRequestCallback(oneResult);
                            }
                            catch (MissingReferenceException ex)
                            {
                                MyDebug.Log("------Curpage maybe has been destroyed!----\n" + ex.Message);
                            }
                            catch (NullReferenceException ex)
                            {
                                MyDebug.Log("------Associate objs may have been destroyed!-----\n" + ex.Message);
                            }
                            finally
                            {

                            }
                        });
                }
                else
                {
                    // This only flags the batch; the registered onUpdateUserData handler applies
                    // the data itself.
                    if ("updateUserData" == msgType)
                    {
                        isUserInfoUpdated = true;
                        string strUpdatePath = (string)oneResult["path"];
                    }
                    if (mReqestMsgMap.ContainsKey(msgType))
                    {
                        addResultAction(delegate
                        {
                            // For msgBox, user info is refreshed before the box handler runs.
                            if ("msgBox" == msgType)
                            {
                                MyDebug.Log("msgBox: updateUserInfo");
                                updateUserInfo();
                            }

                            if (MyDebug.EnableLog)
                                MyDebug.Log("====== Message2 ======Type: " + msgType + "\nJson: " + oneResult.ToJson() + "\n==========================\n");
                            mReqestMsgMap[msgType](oneResult);
                        });
                    }
                    else
                    {
                        if (MyDebug.EnableLog)
                            MyDebug.Log("====== Message3 ======Type: " + msgType + "\nJson: " + oneResult.ToJson() + "\n==========================\n");               


                        // An unregistered type aborts the rest of the response through the catch
                        // block. Actions queued for earlier entries stay queued or have already
                        // run.
                        throw new Exception((" unknow msg type: " + msgType + "\n"));
                    }
                }
            }

            // Queued last so user info is refreshed even when no curReqResult or msgBox action
            // used the flag.
            addResultAction(delegate
            {
                updateUserInfo();
            });

        }
        catch
        {
            // The shown text depends on whether the transport reported an error. Debug builds
            // append the decrypted text, and the second branch trims it to 300 characters.
            if (webRequest.mWWW.error != null)
            {
                MyDebug.LogError("WWW.error: " + webRequest.mWWW.error);
                string err = AppActions.NET_MESSAGE_ERR;
                if (Debug.isDebugBuild)
                    err += "\n message: " + decryptedMsg;
                AppActions.Fun_MsgBox(err);
            }
            else
            {
                string err = string.Empty;
                if (string.IsNullOrEmpty(decryptedMsg))
                    err = "Json err text : " + webRequest.mWWW.text;
                else
                    err = "Json err : " + decryptedMsg;

                string showErr = AppActions.NET_MESSAGE_ERR;
                if (Debug.isDebugBuild)
                {
                    string trimedErr = err;
                    if (trimedErr.Length > 300)
                        trimedErr = trimedErr.Substring(0, 300);
                    showErr += "\n message: " + trimedErr;
                }

                MyDebug.LogError(err);
                AppActions.Fun_MsgBox(showErr);
            }

            // Drops every pending request and resets the timeout, then rethrows the exception to
            // the caller.
            WebRequestManager.getInstance().reset();

            throw;
        }
        finally
        {
            // Runs on success and failure alike, so each disposed request decrements the shared
            // counter once. handleError and handleTimeout do the same for their outcomes.
            WebRequestManager.WebDisableFlag--;
        }
    }

    private void updateUserInfo()
    {
        if (isUserInfoUpdated)
        {
            GameDataMng.updateUserInfo();
            isUserInfoUpdated = false;
        }
    }

    #region MessageActions

    /// <summary>
    /// Type "json" applies data at a path inside GameInfo; an empty path replaces the whole object
    /// first. It then refreshes, serializes and uploads the game info. Any other type hands the
    /// data string to Func_UpdateGameData.
    /// </summary>
    private static void onUpdateGameData(JsonData msg)
    {
        string t = (string)msg["type"];

        if (t == "json")
        {
            string path = (string)msg["path"];
            if (path.Length == 0)
            {
                GameDataMng.GameInfo	= new GameInfo();
            }
            JsonMapper.etSetObjectValue(GameDataMng.GameInfo, path, msg["data"]);

            GameDataMng.updateGameInfo();

			AppActions.Fun_serializeGameData();
            AppActions.Fun_uploadGameInfoBuff();
        }
        else
            AppActions.Func_UpdateGameData((string)msg["data"]);
    }

    /// <summary>
    /// An empty path means the payload is the whole UserInfo, so a fresh object is created before
    /// values are set.
    /// </summary>
    private static void onUpdateUserData(JsonData msg)
    {
        string path = (string)msg["path"];
        if (path.Length == 0)
        {
            GameDataMng.UserInfo = new UserInfo();
        }
        JsonMapper.etSetObjectValue(GameDataMng.UserInfo, path, msg["data"]);
    }

    private static void onAddBattleMsg(JsonData msg)
    {
        GameDataMng.UserInfo.MsgBattles.addNewMsg(msg["data"]);
    }

    private static void onAddSystemMsg(JsonData msg)
    {
        GameDataMng.UserInfo.MsgSystems.addNewMsg(msg["data"]);
    }

    private static void onAddPlayerMsg(JsonData msg)
    {
        GameDataMng.UserInfo.MsgPlayers.addNewMsg(msg["data"]);
    }

    /// <summary>
    /// Gift messages pass save as false; the other three handlers use the default.
    /// </summary>
    private static void onAddGiftMsg(JsonData msg)
    {
        GameDataMng.UserInfo.MsgGifts.addNewMsg(msg["data"], false);
    }

    private static void onDeleteUserData(JsonData msg)
    {
        // Writes null at the given path, then refreshes derived user info right away rather than
        // waiting for the batch's final action.
        JsonMapper.etSetObjectValue(GameDataMng.UserInfo, (string)msg["path"], (JsonData)null);

        GameDataMng.updateUserInfo();
    }

    private static void onSystemNotice(JsonData msg)
    {
        // Passing the current realtime turns each notice's duration into an absolute expiry.
        SystemNoticeMng.getInstance().addNotice(msg["data"], AppActions.Func_GetRealtimeSinceStartup());
    }

    private static void onChatNotice(JsonData msg)
    {
        SystemNoticeMng.getInstance().addNotice(msg["data"], AppActions.Func_GetRealtimeSinceStartup());
    }

    private static void onDefaultCurReqResult(JsonData msg)
    {
    }
    #endregion


    #region singleton_getter
    public static WebMessageDisposer getInstance()
    {
        return mIns;
    }
    #endregion
}
