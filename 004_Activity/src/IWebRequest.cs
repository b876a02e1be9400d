using System;
using LitJson;

/// <summary>
/// One request in WebRequestManager's queue: its WWW, how long it has waited, and the callbacks for
/// its reply, an error or a timeout.
/// </summary>
public interface IWebRequest
{
    bool bForceWait { get; set; }

    float mWaitTime { get; set; }

    iWWW mWWW { get; set; }

    Action<JsonData> mRequestCallback { get; set; }

    Action mErrorCallback { get; set; }

    Action TimeoutCallback { get; set; }
}
