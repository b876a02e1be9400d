/*
 * Runs the startup version check. Awake derives a platform label and asks the server for its
 * version; the reply forces an update, offers a skippable one, or moves on to the ExtDataUp page.
 * Errors and timeouts show a retry prompt that repeats the request. A version is a major integer,
 * compared with the installed version code, plus a minor float that is checked only when the
 * majors match.
 */
using UnityEngine;
using LitJson;

public class UpdateVersion : MyPanelBase
{
    /// <summary>
    /// Replaced by the installed version code in OnUpdateVersion before any comparison.
    /// </summary>
    public static int clientVerClientM = 165000;
    /// <summary>
    /// The minor part never changes, so an optional update is offered whenever the server's minor
    /// exceeds 0.1 at the same major.
    /// </summary>
    private float clientVerClientD = 0.1f;

    private string platform;

    void Awake()
    {
        // Fixed configuration numbers map to fixed labels, two of which append the channel id; any
        // other configuration sends its number as text.
        if(GameConfig.curConfig == 100)
        {
            platform = "Android-Fenvevia-GooglePlay";
        }
        else if(GameConfig.curConfig == 101)
        {
            platform = "Android-Fenvevia-App01";
        }
        else if(GameConfig.curConfig == 10)
        {
            platform = "iOS-Fenvevia";
        }
        else if(GameConfig.curConfig == 29)
        {
            platform = "iOS-FH";
        }
        else if(GameConfig.curConfig == 68)
        {
            platform = "iOS-FH-" + Utility.GetChannelId();
        }
        else if(UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android && GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            platform = "Android-FH-" + Utility.GetChannelId();
        }
        else
        {
            platform = GameConfig.curConfig.ToString();
        }

        getServerVersion();
    }

    private void getServerVersion()
    {
        WebRequest w = WebRequestHelper.getServerVersion(platform, LoadingUIMeths.GetDeviceId2(),
                GetDeviceToken(),
                OnUpdateVersion);
        w.mErrorCallback = onError;
        w.TimeoutCallback = onError;
    }

    void onError()
    {
        ComUICtrl.CreateBlinkBase(gameObject, getServerVersion, 0, 1, MLString.WANG_LUO_WEI_LIAN_JIE);
    }

    /// <summary>
    /// Always returns an empty string.
    /// </summary>
    public static string GetDeviceToken()
    {
        string return_val = string.Empty;
        if (return_val == null)
        {
            return_val = string.Empty;
        }
        return return_val;
    }

    // 版本升级建议函数返回值info
    public void OnUpdateVersion(JsonData msg)
    {
        string updateUrl = (string)msg["Url"];
        int VerClientM = 1;
        float VerClientD = 0.1f;

        // A field that fails to parse becomes 0, replacing the defaults above.
        int.TryParse((string)msg["VerClientM"], out VerClientM);
        float.TryParse((string)msg["VerClientD"], out VerClientD);

        MyDebug.Log("clientVerClientM" + clientVerClientM);
        MyDebug.Log("clientVerClientD" + clientVerClientD);

        clientVerClientM = Utility.GetVersionCode();


        MyDebug.Log("clientVerClientM: " + clientVerClientM);
        // Example: installed 164000 against server 165000 forces the prompt, whose only choices
        // are updating or quitting.
        if (clientVerClientM < VerClientM)
        {
            // 提示强制更新
            PopWindowRoot.instance.MsgBox(MLString.QIANGZHI_GENGXIN, MLString.GENG_XIN,
                () =>
                {
                    doUpdate(updateUrl);
                },
                MLString.TUI_CHU_YOU_XI,
                () =>
                {
                    Application.Quit();
                });
        }
        else
        {
            if (clientVerClientM == VerClientM && clientVerClientD < VerClientD)
            {
                // The skip key is the major plus the minor as text, so a skipped version stays
                // skipped until the server advertises a different pair.
                if (UserSetting.getCurUserSetting().getAttr("SkipUpdateVer") != (VerClientM + VerClientD).ToString())
                {
                    // 提示非强制更新，可以跳过
                    PopWindowRoot.instance.MsgBox(MLString.TISHI_GENGXIN, MLString.GENG_XIN,
                        () =>
                        {
                            doUpdate(updateUrl);
                        },
                        MLString.TIAO_GUO,
                        () =>
                        {
                            UserSetting.getCurUserSetting().setAttr("SkipUpdateVer", (VerClientM + VerClientD).ToString());
                            exit();
                        }
                        );

                    return;
                }
            }

            exit();

        }
    }

    /// <summary>
    /// Opens the download address and quits, so the game does not continue after the player chooses
    /// to update.
    /// </summary>
    private void doUpdate(string updateUrl)
    {
        MyDebug.Log(updateUrl);
        Application.OpenURL(updateUrl);
        Application.Quit();
    }


    private void exit()
    {
        PagesRoot.CreatePageAtRoot<ExtDataUp>();
    }

    // returns -1 if lVersion < rVersion, 1 if lVersion > rVersion, 0 if equal

    int compareVersion(string lVersion, string rVersion)
    {
        string substr_l;
        string substr_r;
        bool is_end_l;
        bool is_end_r;

        string tmp_l = lVersion;
        string tmp_r = rVersion;

        int looptimes = 0;
        while (true)
        {
            // Takes the segment before the next dot; is_end_l and is_end_r are true while more
            // segments follow and false for the last segment.
            int index_l = tmp_l.IndexOf(".");
            int index_r = tmp_r.IndexOf(".");

            is_end_l = true;
            is_end_r = true;

            if (index_l < 1)
            {
                substr_l = tmp_l;
                is_end_l = false;
            }
            else
            {
                substr_l = tmp_l.Substring(0, index_l);
            }

            if (index_r < 1)
            {
                substr_r = tmp_r;
                is_end_r = false;
            }
            else
            {
                substr_r = tmp_r.Substring(0, index_r);
            }

            int int_l;
            // A non-numeric segment parses to 0, so "1.a" compares equal to "1.0".
            int.TryParse(substr_l, out int_l);
            int int_r;
            int.TryParse(substr_r, out int_r);

            int return_val = 0;

            if (int_l != int_r)
            {
                return_val = int_l > int_r ? 1 : -1;
            }

            if (return_val > 0)
            {
                return 1;
            }
            else if (return_val < 0)
            {
                return -1;
            }

            // With equal segments, the versions match if both were last; otherwise the side that
            // ran out first is smaller. Example: "1.2" vs "1.2.1" gives 1=1, then 2=2 with only
            // the right side continuing, so the result is -1.
            if (!is_end_l && !is_end_r)
            {
                return 0;
            }
            else if (!is_end_l && is_end_r)
            {
                return -1;
            }
            else if (is_end_l && !is_end_r)
            {
                return 1;
            }

            tmp_l = tmp_l.Substring(index_l = index_l + 1);
            tmp_r = tmp_r.Substring(index_r = index_r + 1);

            looptimes++;
        }
    }

}
