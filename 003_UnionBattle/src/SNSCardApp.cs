/*
 * Boots and runs the app from one scene component. Awake stores the static instance and fills the
 * AppActions delegate table, so shared code can log, resolve paths, serialize data and raise
 * dialogs through this class. The Start coroutine then waits for a server URL (and, on Android, a
 * font update), sets up fonts, the waiting panel, music and camera scale, and opens the home page.
 * Once Start enables it, Update pumps the web queue, message disposer, game data and UI pools each
 * frame, and drives the rate-prompt countdown. reset clears session state for the login, logout
 * and maintenance paths, while pause, focus and quit events schedule or cancel local alarms.
 */
using System;
using System.Collections;
using LitJson;
using UnityEngine;

public class SNSCardApp : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and used by the static JSON handlers (onMaintian calls instance.reset), so
    /// those handlers depend on Awake having run first.
    /// </summary>
    public static SNSCardApp instance;
    /// <summary>
    /// Request retried by the "retry" button of the Fun_MsgBox dialog; if it is null, that button
    /// only closes the dialog.
    /// </summary>
    public WebRequestBase LastWebReqest;

    /// <summary>
    /// Stays false until Start has finished its setup, so Update does nothing during loading
    /// frames.
    /// </summary>
    private bool isBeginUpdate;
    private SpriteText debugText;
    /// <summary>
    /// Smoothed frame time kept by updateDebugInfo across frames; it starts at 0 and converges
    /// after about thirty frames.
    /// </summary>
    private float mFrameTime;

    /// <summary>
    /// >=0时，表示评分半小时，单位秒
    /// </summary>
    public static float RateCountdownTimer = -1;

    /// <summary>
    /// Every AppActions delegate is assigned here, before any Start or Update runs, so code that
    /// calls through AppActions during startup finds them set.
    /// </summary>
    void Awake()
    {
        instance = this;
        Application.targetFrameRate = 30;
        Input.multiTouchEnabled = false;

        UIButton.s_ButtonSEAction = delegate { SEManager.playSE("clickButton"); };

        // init actions
        AppActions.Fun_Log = Debug.Log;
        AppActions.Fun_LogError = Debug.LogError;
        AppActions.Fun_GetDataPath = () => { return Application.dataPath; };
        // On Windows and macOS players and editors this returns the folder above the data folder,
        // next to the executable; on other platforms it returns the external data path.
        AppActions.Fun_GetPersistentDataPath = () =>
        {
            // desktop platforms, return exe dir
            if (Application.platform == RuntimePlatform.WindowsPlayer
                || Application.platform == RuntimePlatform.WindowsEditor
                || Application.platform == RuntimePlatform.OSXPlayer
                || Application.platform == RuntimePlatform.OSXEditor
            )
            {
                return Application.dataPath + "/..";
            }
            return LPK_Manager.ExtDataLocalPath;
        };
        AppActions.Fun_serializeGameData = SerializeGameData.serialize;
        AppActions.Fun_deserializeGameData = SerializeGameData.deserialize;
        AppActions.Fun_uploadGameInfoBuff = SerializeGameData.uploadGameInfoBuff;
        AppActions.Func_ZlibCompress = GoblinRes.myZlibCompress;
        AppActions.Func_ZlibUnCompress = GoblinRes.myZlibUncompress;
        AppActions.Func_UpdateGameData = UpdateGameInfoPanel.Create;
        // Left button: in game it returns to the main page, otherwise it quits; in both cases the
        // guide is reset afterwards. Right button: re-sends the last web request.
        AppActions.Fun_MsgBox = (string x) =>
        {
            // 玩家游戏中，目前显示的文字是“回到主页”和“重试”，只回到主页
            // 玩家非游戏中（未登录），显示“退出游戏”和“重试”，直接退出
            ComUICtrl.CreateDialog(gameObject, x,
                IsInGame() ? MLString.ZHU_YE : MLString.TUI_CHU_YOU_XI,
                delegate
                {
                    if (IsInGame())
                    {
                        MainMenuMeths.Inst.SetBtnMainZhuYe();
                    }
                    else
                    {
                        Application.Quit();
                    }
                    AppActions.Func_ResetGuide();
                },
                MLString.CHONG_SHI,
                delegate
                {
                    if (LastWebReqest != null)
                    {
                        LastWebReqest.ResetWeb();
                    }
                }, -600f);
        };
        AppActions.Func_GetRealtimeSinceStartup = ()
            =>
        {
            return Time.realtimeSinceStartup;
        };
        AppActions.Func_GetBlockWebResultCnt = ()
            =>
        {
            return BlockWebResult.BlockWebResultCnt;
        };
        AppActions.Func_onMsgBox = onMsgBox;
        AppActions.Func_onChatNotice = onChatNotice;
        AppActions.Func_onMaintian = onMaintian;
        AppActions.Func_onRequestErrOprtion = onRequestErrOprtion;
        AppActions.Func_ResetGuide = GuidePage.reset;

        // Extra debug settings are only read when the debug level is above zero.
        if(MyDebug.CurDebugLevel > 0)
        {
            ApplyExDbgSetting();
        }
        
        ControlBase.IsCardBase = IsCardBase;

        PlatformFactory.getPlatformHelper().Init();

        etFont.initFontInfo((int)GameConfig.Language);

        GameDataMng.Alarmer = new Alarmer();

        GoblinRes.Inst.SetCheckGameObjects(GoblinResExt.CheckGameObjects);
    }

    bool IsInGame()
    {
        return MainMenuMeths.Inst != null && MainMenuMeths.IsInGame;
    }

    private bool IsCardBase(GameObject go)
    {
        return go.GetComponent<CardBase>() != null || go.GetComponent<EquipBase>() != null;
    }

    /// <summary>
    /// If the settings file loads and names a non-empty server URL, GameConfig.Url is overridden;
    /// an empty URL leaves the configured one in place.
    /// </summary>
    private void ApplyExDbgSetting()
    {
        if(ExDbgSetting.Inst.InitFromFile("DontCheckValue"))
        {
            Debug.Log("load exDebug info, srvurl:" + ExDbgSetting.Inst.serverUrl);
            if(!string.IsNullOrEmpty(ExDbgSetting.Inst.serverUrl))
            {
                GameConfig.Url = ExDbgSetting.Inst.serverUrl;
            }
        }
    }

    /// <summary>
    /// The order matters: the font instance needs the server URL and (on Android) the updated font,
    /// reset runs before the first Update, and isBeginUpdate is set before GameStart builds the
    /// pages.
    /// </summary>
    IEnumerator Start()
    {
        //视频
        playMovie();

        // Inactive child object under which RootCache lives; deactivating it keeps any cached
        // objects parented there out of rendering.
        var clearRootGameObject = new GameObject("CacheRoot");
        clearRootGameObject.transform.parent = transform;
        clearRootGameObject.SetActive(false);
        RootCache.Inst = clearRootGameObject.AddComponent<RootCache>();

        gameObject.AddComponent<ServerURL>();
        // Polls once per frame until the ServerURL component reports a URL; there is no timeout.
        while (string.IsNullOrEmpty(ServerURL.instance.Url)) // 要etfont的serverurl, 而不是仅加载
        {
            yield return 0;
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            ExtDataUp.updateFont();
            // Keeps yielding while checkFont reports that the font update is still running.
            while(ExtDataUp.checkFont()) { yield return 0;}
        }

        etFont.CreateInst(instance);

        MyPanelBase.CreatePanel<Waitting>(Camera.mainCamera.transform, 
            Camera.mainCamera.transform.position + new Vector3(0, 0, Camera.mainCamera.near + 30));

        reset();

        yield return new WaitForSeconds(0.5f);
		 
        BgmManager.SetBgm("BGM_Main");

        

        isBeginUpdate = true;

        AutoScale();

        GameStart();

        yield return 0;
    }

    /// <summary>
    /// Plays the intro movie at most once per install: only for the Fenvevia third party, only if
    /// the PlayMoive preference is unset, and not on Android below Gingerbread. The flag is set
    /// after the call returns.
    /// </summary>
    static void playMovie()
    {
        if (GameConfig.ThirdParty != ThirdPartyType.Fenvevia)
        {
            return;
        }
        if (UserPrefsSetting.PlayMoive)
        {
            return;
        }

        if (Application.platform == RuntimePlatform.Android && Utility.GetOSVersion() < AndroidVersionCode.GINGERBREAD)
        {
            return;
        }
        Handheld.PlayFullScreenMovie("open.mp4", Color.black, FullScreenMovieControlMode.Hidden);
        UserPrefsSetting.PlayMoive = true;
    }

    /// <summary>
    /// Keeps a fixed visible width on tall screens. For 640x1136, 1136*2/3 = 757 &gt; 640, so the
    /// size becomes 100*(1136/640)/1.5 ≈ 118.3. For 1024x768, 512 &lt; 1024, so the size stays 100.
    /// The first test uses integer division.
    /// </summary>
    void AutoScale()
    {
        if (   (Screen.height*2)/3 > Screen.width  )
        {            
            Camera.mainCamera.orthographicSize = 100 * ((float)Screen.height / Screen.width) / 1.5f;
        }
        else
        {
            Camera.mainCamera.orthographicSize = 100;
        }

    }

    void Update()
    {
        if (isBeginUpdate)
        {
            // Guards against the URL becoming empty again after startup; while it is empty, no
            // per-frame work runs.
            if(string.IsNullOrEmpty(ServerURL.instance.Url))
            {
                return;
            }

            WebRequestManager.getInstance().update(Time.deltaTime);
            WebMessageDisposer.getInstance().update();
            GameDataMng.Update(Time.deltaTime);
            ComUICtrl.TextureObjectPool.Update();
            ComUICtrl.TextObjectPool.Update();

            ShowRate();
        }
    }

    /// <summary>
    /// Called every frame from Update and with showImmediately from other callers. Any failed gate
    /// returns before the countdown is touched, so the timer pauses, for example during the guide
    /// or outside the game. Only Android and iPhone players can reach the dialog.
    /// </summary>
    public void ShowRate(bool showImmediately = false)
    {
        if (!GameConfig.EnableRate())
        {
            return;
        }

        if(GameDataMng.UserInfo.IsNeedRate != 1)
        {
            return;
        }

        if(GameDataMng.UserInfo.Level < 9)
        {
            return;
        }

        if (GuidePage.isGuiding)
        {
            return;
        }

        if (!MainMenuMeths.IsInGame)
        {
            return;
        }
        // only android/ios platform
        if (Application.platform == RuntimePlatform.Android)
        {
            
            // FH前不支持
            if (GameConfig.ThirdParty == ThirdPartyType.FH)
            {
                return;
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            
            // On iPhone, the FH third party is allowed only when curConfig is 29.
            if (GameConfig.ThirdParty == ThirdPartyType.FH && GameConfig.curConfig != 29)
            {
                return;
            }
        }
        else
            return;

        if (showImmediately)
        {
            showRateDialog();
        }
        else if (RateCountdownTimer >= 0)
        {
            RateCountdownTimer -= Time.deltaTime;
            if (RateCountdownTimer < 0)
            {
                showRateDialog();
            }
        }
    }

    /// <summary>
    /// The prompt text depends on the platform: store-specific on Android, App Store on iPhone,
    /// empty otherwise. The confirm button opens the rating target and then requests the reward.
    /// </summary>
    void showRateDialog()
    {
        string RateOption = string.Empty;
        if (Application.platform == RuntimePlatform.Android)
        {
            if (GameConfig.curConfig == 26 && GameConfig.StoreType == StoreType.PritadexStore)
            {
                RateOption = MLString.PINGJIA_FB;
            }
            else
            {
                RateOption = MLString.PINGJIA_GOOGLE_PLAY;
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            RateOption = MLString.PINGJIA_APP_STORE;
        }

        // 玩家游戏中，目前显示的文字是“去评价”和“今后再说”，无特殊按钮
        ComUICtrl.CreateDialog(gameObject, RateOption, MLString.QUE_DING,
        delegate
        {
            // Config 26 opens a fixed page chosen by store type; every other config delegates to
            // Utility.Rate.
            if (GameConfig.curConfig == 26)
            {
                if (GameConfig.StoreType == StoreType.GooglePlayStore)
                {
                    Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cardgame&hl=zh_TW");
                }
                else
                {
                    Application.OpenURL("https://www.facebook.com/ExampleGamesPage?ref=hl");
                }
            }
            else
            {
                Utility.Rate();
            }
            // The reward reply is read from its RewardMsg field and shown in a chest panel; any
            // exception while parsing or building the panel is swallowed, so no panel appears.
            WebRequestHelper.requestRateReward(
            delegate(JsonData msg)
            {
                try
                {
                    bagReward bag = GameDataMng.JsonToObject<bagReward>(msg["RewardMsg"]);
                    BaoXiang baoxiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -400));
                    baoxiang.SetData(bag, null);
                    
                }
                catch (Exception)
                {

                }
                
            });
        },
        MLString.SHAO_DENG,
        delegate
        {
            // Postpones the prompt by half an hour; ShowRate counts this down.
            RateCountdownTimer = 1800f;
        });
    }

    /// <summary>
    /// Does nothing while ExtDataUp is the current page. The FHLenovo platform hands logout to its
    /// helper. On the loading page, only the FH platform type continues; the rest reset the session
    /// and open a fresh loading page with starLogin set.
    /// </summary>
    void OnLogout()
    {
        if (PagesRoot.instance.CurPage is ExtDataUp)
        {
            return;
        }

        if (GameConfig.PlatformType == PlatformType.FHLenovo)
        {
            PlatformFactory.getPlatformHelper().OnLogout();
            return;
        }
        else
        {
            if (PagesRoot.instance.CurPage is LoadingUIMeths)
            {
                if (GameConfig.PlatformType != PlatformType.FH)
                {
                    return;
                }
            }
        }

        LoadingUIMeths.starLogin = true;
        
        instance.reset();
        PagesRoot.CreatePage<LoadingUIMeths>(true);
    }

    /// <summary>
    /// Registration while already in game is treated as a logout; otherwise it goes through the
    /// normal login path.
    /// </summary>
    void OnRegist(string data)
    {
        if (MainMenuMeths.IsInGame)
        {
            OnLogout();
            return;
        }

        OnLogin(data);
    }

    /// <summary>
    /// Session state is reset before the platform helper processes the login data, unless ExtDataUp
    /// is the current page.
    /// </summary>
    void OnLogin(string data)
    {
        if (PagesRoot.instance.CurPage is ExtDataUp)
        {
            return;
        }

        instance.reset();
        PlatformFactory.getPlatformHelper().OnLogin(data);
    }

    void OnBind(string data)
    {
        PlatformFactory.getPlatformHelper().OnBind(data);
    }

    /// <summary>
    /// Shows the instant FPS, the smoothed FPS and the Mono heap and used sizes in KB, only in
    /// debug builds; the text object is created on the first call.
    /// </summary>
    void updateDebugInfo()
    {
        if (Debug.isDebugBuild)
        {
            if (debugText == null)
            {
                debugText = ComUICtrl.CreatText(gameObject, new Vector3(-26.54766f, 95.98308f, -900),
                            "FPS_TEXT", string.Empty,
                            Color.red, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
            }

            int sec = 30;
            // Moving average with weight 1/31. From 0.033 with a 0.064 frame: (0.99+0.064)/31 ≈
            // 0.034.
            mFrameTime = (mFrameTime * sec + Time.deltaTime) / (sec + 1);
            string msg = string.Format("FPS: {0,5} {1,5}", (int)(1 / Time.deltaTime), (int)(1 / mFrameTime));

            msg += " Ram0:" + UnityEngine.Profiler.GetMonoHeapSize() / 1024;
            msg += " Ram1:" + UnityEngine.Profiler.GetMonoUsedSize() / 1024;

            debugText.Text = msg;
        }
    }

    /// <summary>
    /// 还原播放器数据
    /// </summary>
    public void reset()
    {
        GameDataMng.reset();
        WebRequestManager.getInstance().reset();
        WebMessageDisposer.getInstance().reset();
        GuidePage.reset();

        MainMenuMeths.isFirstChuangGuan = true;

        MainMenuMeths.IsInGame = false;
        MainMenuMeths.CanShowGlobalChat = false;

        cMainPlayerInfo.userinfo_change = -1;
        MainMenuMeths.userinfo_change = -1;
        MysticalShopPage.userinfo_change = -1;

        MainPageMeths.guideNovece = false;

        GuidePage guide = GetComponentInChildren<GuidePage>();
        if (guide != null)
        {
            DestroyObject(guide.gameObject);
        }
        if(PopWindowRoot.instance != null)
        {
            PopWindowRoot.instance.DestroyAllChildren();
        }
    }

    /// <summary>
    /// Runs once after Start's setup. It removes a logo-tagged object if one exists, then builds
    /// the page root, the pop-up layer at z -800 and the tip layer at z -799, and adds the
    /// back-button handler.
    /// </summary>
    void GameStart()
    {
        MyDebug.Log("SNSCardApp GameStart");

        var tempgames = GameObject.FindGameObjectWithTag("logo");
        if (tempgames != null)
        {
            DestroyObject(tempgames);
        }
        PagesRoot.CreatePageRoot<HomePage>(gameObject);
        ComUICtrl.CreateComponent<PopWindowRoot>(transform, new Vector3(0, 0, -800));
        ComUICtrl.CreateComponent<TipManager>(transform, new Vector3(0, 0, -799));
        gameObject.AddComponent<OnAndroidBack>();
    }

    public static string getTestVerFileName()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            return "/mnt/sdcard/cardTestVer.txt";
        }
        else
        {
            return Application.dataPath + "/../TestVer.txt";
        }
    }

    /// <summary>
    /// Creates the chat panel on first use even if the message carries no chat, but fills it only
    /// when ChatNormal is present.
    /// </summary>
    static void onChatNotice(JsonData msg)
    {
        ChatNormalContext ctx = GameDataMng.JsonToObject<ChatNormalContext>(msg["data"]);
        if(MainMenuMeths.daLaBaPanel == null)
        {
            MainMenuMeths.daLaBaPanel = MyPanelBase.CreatePanel<DaLaBaChatPanel>(PagesRoot.instance.transform,
                new Vector3(0, 0, -900));
        }
        if(ctx != null && ctx.ChatNormal != null)
        {
            MainMenuMeths.daLaBaPanel.SetData(ctx);
        }
    }

    // 目前主要是指玩家升级时调用
    static void onMsgBox(JsonData msg)
    {
        var boxName = (string)msg["boxName"];

        var data = msg["data"];

        PopWindowRoot.instance.CreatPopWin(boxName, new object[] { data });

        if (SocialNetworkFactory.getSocialNetworkHelper().IsBind() && boxName == "UpGradePopWin_p" && !GuidePage.guideStageLevel())
        {
            postWeiboOnLevelUp(GameDataMng.UserInfo.Level);
        }
    }

    static void postWeiboOnLevelUp(int level)
    {
        SocialNetworkHelper.Bonus = SocialNetworkHelper.EBonus.ShengJiJiangLi;
        SocialNetworkDialog dialog = 
            MyPanelBase.CreatePanel<SocialNetworkDialog>(PagesRoot.instance.transform, new Vector3());
        dialog.Content = string.Format(MLString.WEI_BO_CONTENT_SHENG_JI, level, MLString.GetAppName());
    }

    /// <summary>
    /// Resets the session, returns to the home page, clears the login and update-check flags, then
    /// shows the server text in a box whose only button quits.
    /// </summary>
    static void onMaintian(JsonData msg)
    {
        instance.reset();

        MyDebug.Log("onMaintian---1");
        PagesRoot.CreatePageAtRoot<HomePage>();

        MyDebug.Log("onMaintian---2");
        LoadingUIMeths.starLogin = false;
        PlatformFactory.getPlatformHelper().CheckUpdateState = false;

        PopWindowRoot.instance.MsgBox((string)msg["data"],
            MLString.QUE_DING, 
            delegate
            {
                Application.Quit();
            });
        MyDebug.Log("onMaintian---3");
    }

    /// <summary>
    /// Shows the server-provided text; confirming returns to the loading page and sets starLogin so
    /// that a new login starts.
    /// </summary>
    static void onRequestErrOprtion(JsonData token)
    {
        MyDebug.LogError("ErrOption: " + (string)token["text"]);
        PopWindowRoot.instance.MsgBox((string)token["text"],
            MLString.QUE_DING,
            delegate
            {
                PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
                LoadingUIMeths.starLogin = true;
            });
    }

    /// <summary>
    /// Rebuilds the local notifications. Tili fires 180 s after stamina would recover, or is
    /// cancelled when nothing is recovering or the player is not in game. OffLine is always set to
    /// one day. UnionBattle targets the next daily point after StartTime.
    /// </summary>
    private void ManagerAlarm()
    {
        if (GameDataMng.Alarmer != null)
        {
            // 体力通知 - 叫醒你了
            if (IsInGame())
            {
                int seccond = GameInfoHelp.getTiliRecoverTime();
                if (seccond > 0)
                {
                    MyDebug.Log("Tili alarm time: " + seccond);
                    GameDataMng.Alarmer.alarm("Tili", seccond + 180); //+ 180秒，提前通知到可以获得体力
                }
                else
                {
                    GameDataMng.Alarmer.cancel("Tili");
                }
            }
            else
            {
                GameDataMng.Alarmer.cancel("Tili");
            }


            // 1天没有登录通知 - 测试阶段
            GameDataMng.Alarmer.alarm("OffLine", 86400);


            //公会战
            if (IsInGame() && GameDataMng.GameInfo != null && GameDataMng.GameInfo.UnionConfig != null)
            {
                WarConfig warCfg = GameDataMng.GameInfo.UnionConfig.WarConfig;
                // With CurrentTime - StartTime = 90000, 90000 % 86400 = 3600, so the alarm fires
                // in 82800 s, one whole day after StartTime in seconds.
                int alartTime = 86400 - (GameDataMng.UserInfo.CurrentTime - warCfg.StartTime) % 86400; // 每天的开始到当前时间的秒数
                if (alartTime > 0)
                {
                    GameDataMng.Alarmer.alarm("UnionBattle", alartTime);
                }
                else
                {
                    GameDataMng.Alarmer.cancel("UnionBattle");
                }
            }
            else
            {
                GameDataMng.Alarmer.cancel("UnionBattle");
            }
        }
    }

    void OnDestroy()
    {
        etFont.ReleaseInst();
        LPK_Manager.ReleaseExtData();
        MyDebug.Log("SNSCardApp.OnDestroy");
    }

    /// <summary>
    /// Pausing schedules the alarms and resuming cancels them, so notifications fire only while the
    /// app is in the background.
    /// </summary>
    IEnumerator OnApplicationPause(bool bPause)
    {
        MyDebug.Log("OnApplicationPause : " + bPause);
        if (bPause == true)
            ManagerAlarm();
        else
        {
            if (GameDataMng.Alarmer != null)
                GameDataMng.Alarmer.cancelAll();
        }
        yield return 0;
    }

    /// <summary>
    /// Same pairing as pause: gaining focus cancels all alarms and losing it reschedules them;
    /// unlike the pause handler, this does not first check Alarmer for null.
    /// </summary>
    void OnApplicationFocus(bool focus)
    {
        if (focus)
            GameDataMng.Alarmer.cancelAll();
        else
            ManagerAlarm();
    }

    /// <summary>
    /// Schedules alarms on exit so that notifications are still pending after the app closes.
    /// </summary>
    void OnApplicationQuit()
    {
        MyDebug.Log("OnApplicationQuit");
        ManagerAlarm();
    }
}
