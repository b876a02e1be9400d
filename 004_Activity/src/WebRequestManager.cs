/*
 * Singleton that tracks in-flight web requests. On each update tick it advances their wait times
 * and settles at most one request: an error, a timeout or a completed response. Completed
 * responses go to WebMessageDisposer.dispose. Errors and timeouts show a message box and invoke
 * the request's own callback. Each outcome decrements the shared WebDisableFlag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WebRequestManager : IWaitting
{
    // ========================  singleton start =====================
    private static WebRequestManager mIns = null;
    // ========================  singleton end =====================

	private static int webDisableFlag = 0;
	/// <summary>
	/// Decremented once per settled request, here and in WebMessageDisposer.dispose.
	/// </summary>
	public static int WebDisableFlag { 
		get {
			return webDisableFlag;
		}
		set {
			webDisableFlag = value;
		}
	}

    /// <summary>
    /// Seconds, compared against accumulated deltaTime. reset() sets it to 30, not this initial 40.
    /// </summary>
    int mTimeOut = 40;
    List<IWebRequest> mAllRequest = new List<IWebRequest>();
    public int TimeOut
    {
        set
        {
            mTimeOut = value;
        }
        get
        {
            return mTimeOut;
        }
    }

    public static WebRequestManager getInstance()
    {
        if (null == mIns)
            mIns = new WebRequestManager();

        return mIns;
    }

    public void reset()
    {
        mAllRequest.Clear();
        mTimeOut = 30;
    }

    public void addRequest(IWebRequest r)
    {
        mAllRequest.Add(r);
    }

    /// <summary>
    /// Only the oldest request counts, and only when it sets bForceWait; the return value is its
    /// elapsed wait time.
    /// </summary>
    public float? getWaitTime()
    {
        if (mAllRequest.Count <= 0)
            return null;
        if (false == mAllRequest[0].bForceWait)
            return null;
        return mAllRequest[0].mWaitTime;
    }

    // unity Api, main thread
    public void update(float deltaTime)
    {
        // The break after each removal is needed because changing the list inside foreach would
        // throw on the next step. Requests after the settled one get no time added on that tick.
        foreach (var item in mAllRequest)
        {
            item.mWaitTime += deltaTime;

            // Checks run in the order error, timeout, done, so a finished request that has also
            // passed the timeout is handled as a timeout.
            if (false == string.IsNullOrEmpty(item.mWWW.error))
            {
                handleError(item);
                break;
            }
            else if (item.mWaitTime > mTimeOut)
            {
                handleTimeout(item);
                break;
            }
            else if (item.mWWW.isDone)
            {
				WebMessageDisposer.getInstance().dispose(item);
				mAllRequest.Remove(item);
				break;
            }
        }
    }

    void handleError(IWebRequest i)
    {
        string errorTex = AppActions.NET_MESSAGE_ERR;
        // Debug builds append up to 300 characters of the transport error.
        if (Debug.isDebugBuild)
        {
            string trimedErr = i.mWWW.error;
            if (trimedErr.Length > 300)
                trimedErr = trimedErr.Substring(0, 300);
            errorTex += "\n error: " + trimedErr;
        }


        MyDebug.Log("WWW error : " + i.mWWW.error);
        AppActions.Fun_MsgBox(errorTex);
        mAllRequest.Remove(i);

        if (null != i.mErrorCallback)
            i.mErrorCallback();
		
		WebDisableFlag--;
    }

    void handleTimeout(IWebRequest i)
    {
        string errorTex = AppActions.TimeOutString;

        AppActions.Fun_MsgBox(errorTex);

        MyDebug.Log("timeout: " + i.mWWW);
        mAllRequest.Remove(i);

        if (null != i.TimeoutCallback)
            i.TimeoutCallback();
		
		WebDisableFlag--;
    }

}
