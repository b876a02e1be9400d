/*
 * Holds the server base address as a singleton and, when no configured address can be read, picks
 * one by pinging fixed fallback hosts. Setting Url destroys and clears all pending pings.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class ServerURL : MonoBehaviour
{
    private string[] All_IPs = new string[] {
        "203.0.113.1",
        "203.0.113.2",
    };


    public static ServerURL instance;

    string _url;
    public string Url
    {
        get { return _url; }
        set
        {
            _url = value;

            pingArr.ForEach(p => p.DestroyPing());
            pingArr.Clear();

            MyDebug.Log("Server Url : " + _url);
        }
    }

    void Awake()
    {
        instance = this;

        MyDebug.Assert(All_IPs.Length > 0, "Assert error!");

        // Any exception here, such as a failed version lookup or a missing test file, starts a
        // ping to each fallback host instead.
        try
        {
            if (GameConfig.Url != null)
            {
                Url = GameConfig.Url.Replace("<VersionName>", Utility.GetVersionName());
            }
            else
            {
                string fileContent = System.IO.File.ReadAllText(SNSCardApp.getTestVerFileName());
                Url = fileContent;
            }
        }
        catch
        {
            foreach (var ip in All_IPs)
            {
                pingArr.Add(new Ping(ip));
            }
        }
    }

    float waitPingTime;
    List<Ping> pingArr = new List<Ping>();
    /// <summary>
    /// Acts only while Url is empty: the first finished ping wins; otherwise, after 5 seconds, the
    /// first fallback host is used. An empty test file, which starts no pings, also ends in this
    /// fallback.
    /// </summary>
    void Update()
    {
        waitPingTime += Time.deltaTime;

        if (!string.IsNullOrEmpty(Url))
        {
            return;
        }

        var p = pingArr.FirstOrDefault(p1 => p1.isDone);
        if (p != null)
        {
            Url = ("http://" + p.ip + "/");
            return;
        }
        else if (waitPingTime > 5)
        {
            MyDebug.Log("Ping Error: can not arrive all net address!");
            Url = ("http://" + All_IPs[0] + "/");
            return;
        }
    }

    public bool IsUsingIntranetIP()
    {
        return Url != null && Url.StartsWith("http://192.168.");
    }
}
