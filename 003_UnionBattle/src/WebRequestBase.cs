/*
 * Builds and sends one encrypted POST to the game server, registering it with WebRequestManager at
 * construction. The constructor encrypts each form field with GameEncrypt.encrypt. Optional fields
 * are the session ID when non-empty, the user ID when non-zero and the server version when
 * non-empty. It then creates the MyWWW and marks the request as the app's last one. Each send,
 * first or through ResetWeb, increments WebRequestManager.WebDisableFlag, and the same form and
 * URL are reused for the resend.
 */
using System;
using LitJson;
using UnityEngine;

public class WebRequestBase : IWebRequest
{
    public bool bForceWait
    {
        get;
        set;
    }

    public float mWaitTime
    {
        get;
        set;
    }

    public iWWW mWWW
    {
        get;
        set;
    }

    public Action<JsonData> mRequestCallback
    {
        get;
        set;
    }

    public Action mErrorCallback
    {
        get;
        set;
    }

    public Action TimeoutCallback
    {
        get;
        set;
    }

    /// <summary>
    /// Read when each request object is constructed, so a later change to ServerURL applies only to
    /// new requests.
    /// </summary>
    protected string mServUrl = ServerURL.instance.Url;

    string firstSendTime = null;
    WWWForm form = null;
    string url = null;

    public WebRequestBase(string scriptName, string optionName, string methodName, Action<JsonData> requestCallback, params string[] paramArr)
    {
        MyDebug.Assert(scriptName.Trim() == scriptName, "Assert error!");
        MyDebug.Assert(optionName.Trim() == optionName, "Assert error!");
        //---CommonFunc-----

        bForceWait = true;

        form = new WWWForm();
        // str is null when logging is off, so the log text is built only when logging is enabled.
        // The session ID is always masked in that text.
        string str = MyDebug.EnableLog ? string.Empty : null;
        form.AddField("Option", GameEncrypt.encrypt(optionName));
        form.AddField("Method", GameEncrypt.encrypt(methodName));
        if (str != null)
        {
            str += "Option : " + optionName;
            str += " Method : " + methodName;
        }
        if (GameDataMng.UserInfo != null)
        {
            string sessionId = GameDataMng.UserInfo.SessionId;
            if (!string.IsNullOrEmpty(sessionId))
            {
                form.AddField("SessionId", GameEncrypt.encrypt(sessionId));
                if (str != null)
                {
                    str += " SessionId : ***";
                }
            }
            int id = GameDataMng.UserInfo.ID;
            if (id != 0)
            {
                form.AddField("UserID", GameEncrypt.encrypt(id.ToString()));
                if (str != null)
                {
                    str += " UserID : " + id.ToString();
                }
            }
        }
        if (GameDataMng.GameInfo != null)
        {
            string ver = GameDataMng.GameInfo.Version;
            if (!string.IsNullOrEmpty(ver))
            {
                form.AddField("VerServer", GameEncrypt.encrypt(ver.ToString()));
                if (str != null)
                {
                    str += " VerServer : " + ver.ToString();
                }
            }
        }

        int part = ExtDataUp.curGameServer.part;
        form.AddField("Part", GameEncrypt.encrypt(part.ToString()));
        // Concatenates strings rather than adding numbers: the current-millisecond value (0–999)
        // is appended as digits after CurrentTime, or stands alone when there is no user.
        firstSendTime = (GameDataMng.UserInfo != null ? GameDataMng.UserInfo.CurrentTime.ToString() : string.Empty) + DateTime.UtcNow.Millisecond;
        form.AddField("FTime", GameEncrypt.encrypt(firstSendTime.ToString()));

        string paramStr = "[";
        // paramArr is read as name/value pairs, and only the values at odd indexes are sent. For
        // example, ("lv", "3", "name", "a\"b") becomes ["3","a\"b"]. Backslashes and quotes are
        // escaped, and a null value becomes "".
        for (int idx = 0; idx < paramArr.Length; idx += 2)
        {
            paramStr += '"' + (paramArr[idx + 1] ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"") + '"';
            if (idx < paramArr.Length - 2)
            {
                paramStr += ",";
            }
        }
        paramStr += "]";
        form.AddField("params", GameEncrypt.encrypt(paramStr));
        if (str != null)
        {
            str += " Part : " + part.ToString();
            str += " FTime : " + firstSendTime;
            str += " params : " + paramStr;

            MyDebug.Log("========WebRequest: ====== \n" + str);
        }
        
        MyWWW myWWW = new MyWWW(mServUrl + scriptName, form);

        mWWW = myWWW;
        url = mServUrl + scriptName;
        mRequestCallback = requestCallback;

        // Registration happens inside the constructor, so creating the object is enough to send
        // the request.
        WebRequestManager.getInstance().addRequest(this);
        SNSCardApp.instance.LastWebReqest = this;
        WebRequestManager.WebDisableFlag++;
    }

    /// <summary>
    /// Resends with the stored form. A fresh MyWWW is needed because each one carries a single
    /// request. The wait time is zeroed and the request is registered again.
    /// </summary>
    public void ResetWeb()
    {
        mWaitTime = 0;
        mWWW = new MyWWW(url, form);

        WebRequestManager.getInstance().addRequest(this);
        WebRequestManager.WebDisableFlag++;
    }
}
