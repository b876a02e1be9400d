/*
 * Adapts Unity's WWW to the iWWW interface. Each constructor starts a POST, using either form
 * fields or raw bytes. The properties forward the response text, error, URL and completion flag
 * from the wrapped request.
 */
using UnityEngine;

public class MyWWW : iWWW
{
    WWW www;

    public MyWWW(string url, WWWForm form)
    {
        www = new WWW(url, form);
    }

    public MyWWW(string url, byte[] postData)
    {
        www = new WWW(url, postData);
    }

    public string text
    {
        get
        {
            return www.text;
        }
    }

    public string error
    {
        get
        {
            return www.error;
        }
    }

    public string url
    {
        get
        {
            return www.url;
        }
    }

    public bool isDone
    {
        get
        {
            return www.isDone;
        }
    }
}
