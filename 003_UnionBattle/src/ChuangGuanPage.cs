/*
 * Runs the stage-run screen of one big campaign map. It shows the map's mid maps and their stages
 * in two snapping scroll lists. When init is called for a stage, it sends the run request and
 * plays a timed scene: a scrolling track, the runner (maAnima), and enemy or reward animations on
 * a per-run panel, ending in an event-specific request and result panel. Start builds the lists,
 * track and boss view, and reads CurBigMapID, so setBigMapID has to come first. A run goes init,
 * startChuangGuan, chuangGuanCallback, PresetEvent, the timers on zhixingRoot, optional tap or
 * drag input through OnInput, then OnMaEnd, and finally CreateSuccess, which unlocks the list
 * again. Update moves the track each frame while pro_Start is set, and the static IsInProcess flag
 * marks a run in progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ChuangGuanPage : PageBase
{
    /// <summary>
    /// Static, so every instance shares it. init sets it; Start, CreateSuccess and OnDestroy clear
    /// it. The circle buttons of the mid-map items built in MidCrossShow ignore clicks while it is
    /// set.
    /// </summary>
    public static bool IsInProcess = false;
    #region 可编辑 参数
    /// <summary> 玩家到达战斗位置需要的时间的 </summary>
    private float ALLOW_TIME = 3.0f;

    /// <summary>
    /// Paired by index with timeAward, with 13 entries each: entry i is the end point of a reward
    /// sprite's parabola and timeAward[i] is its flight time. CreateGoldAni takes a run of
    /// consecutive entries, CreateYuanBaoAni uses entry 0 and CreateResultAnimation uses the entry
    /// at awardCnt.
    /// </summary>
    private Vector3[] awardEndPos = new Vector3[]
    {
        new Vector3(-10f, 14f),
        new Vector3(-15f, 10f),
        new Vector3(20f, 13f),
        new Vector3(15f, 12f),
        new Vector3(-10f, 15f),
        new Vector3(-16f, 8f),
        new Vector3(3f, 5f),
        new Vector3(6f, 6f),
        new Vector3(-4f, 11f),
        new Vector3(-7f, 9f),
        new Vector3(12f, 4f),
        new Vector3(1f, 3f),
        new Vector3(-4f, 8f),
    };
    /// <summary>
    /// Flight time in seconds for the reward whose end point has the same index in awardEndPos.
    /// Both arrays must keep the same length, because CreateGoldAni indexes them with one counter.
    /// </summary>
    private float[] timeAward = new float[]
    {
        0.4f,
        0.7f,
        0.5f,
        1f,
        0.5f,
        0.6f,
        0.4f,
        0.7f,
        0.5f,
        1,
        0.5f,
        0.6f,
        0.6f
    };
    /// <summary> 战役类型 </summary>
    private enum ZaBingTypes
    {
        /// <summary>
        /// The numeric order matters. ZeiSureWin casts the numbers 1 to 4 to this type and
        /// CalculateZaBingType casts the stage table's keys directly, so None is 0, SureWin 1,
        /// ClickOne 2, ClickThree 3 and Drag 4.
        /// </summary>
        None,
        SureWin,
        ClickOne,
        ClickThree,
        Drag,
    }
    /// <summary>
    /// Local x at which zhixingRoot is created in chuangGuanCallback. The idle runner in
    /// CreateProcess uses it for both x and z, and the literal -10 in DestroyBossInfo matches it.
    /// </summary>
    private const float Start_PosX = -10f; // 人物起始的位置
    /// <summary>
    /// Index into awardEndPos and timeAward for the single flying reward. chuangGuanCallback resets
    /// it to 0 at the start of each run.
    /// </summary>
    private int awardCnt = 0;
    #endregion

    #region 定义变量
    /// <summary> 战役类型 </summary>
    private ZaBingTypes zaBingType = ZaBingTypes.None;
    /// <summary> 进度条显示的ＳＰＲＩＴＥＴＥＸＴ的变量 </summary>
    private SpriteText InfoValue_ProgressBar_Text;
    private const float TOTAL_TIME = 3f; // 人物跑到领到奖励的总时间
    /// <summary>
    /// ALL_MA_LEN divided by totalTime is the speed both time helpers use: 130 units over 3 s is
    /// about 43.3 units per second. These are the same offset and duration the zhixingRoot
    /// MoveHelper is initialised with.
    /// </summary>
    private const float ALL_MA_LEN = 130f;// 人物跑动的总距离
    /// <summary>
    /// Reference start for GetMaTimeByPosX, which measures distance from here. For a target of 63
    /// the distance is 128 units, which takes about 2.95 s.
    /// </summary>
    private const float MaAnimaFromPoxX = -65.0f; // 人物开始跑的X坐标
    /// <summary>
    /// Spawn x of the first enemy inside zhixingRoot; each further enemy is placed 7 units to the
    /// right. ZeiNotAccur measures the event distance from this point.
    /// </summary>
    private const float ZeiAnimaFromPoxX = 65.0f; // 贼开始出现的X坐标
    /// <summary>
    /// cgStart turns this distance into colTime, the moment of enemy contact: 50 / (130 / 3) ≈ 1.15
    /// s.
    /// </summary>
    private const float COLLISION_POS = 50f;//两人碰撞发生的位置
    /// <summary> 图片文件于Release文件夹里的路径 </summary>
    private const string MainPath = "RenWu/";
    /// <summary> 保存的当前进度的赌的网络请求 </summary>
    private OneStageCrossingInfo thecrossingInfo;
    /// <summary> 闯关讨伐成功网络请求回调传递的参数 </summary>
    private DoStageUserGet doStageUserGet; // 使用这个里面的Exp , Complete
    /// <summary> 闯关讨伐成功网络请求的回调里面的数据 </summary>
    private LitJson.JsonData doStageMsg;
    /// <summary> 关卡的信息 </summary>
    private OneStageInfo stageInfo;
    /// <summary> 大地图的ID </summary>
    private int bigMapID;
    /// <summary> 中地图的ID </summary>
    private int midMapID;
    /// <summary> 关卡的ID </summary>
    private int stageID;
    /// <summary> 用来判断是否是刚开始打讨伐的网络请求 </summary>
    private bool isStageComplete;
    /// <summary> 闯关过程的根面板 </summary>
    private MyPanelBase zhixingRoot;
    /// <summary> 闯关后的成功获取 </summary>
    private MyPanelBase SuccessRoot;
    /// <summary> 战斗提示的GameObject </summary>
    private GameObject fightObj;
    /// <summary>
    /// Frames of delay given to the runner whenever UpdateProcess switches it back from the run
    /// cycle to the stand cycle.
    /// </summary>
    private const int DelayFrame = 60;
    /// <summary> 游戏副本目前所在的背景 </summary>
    private int CurBigMapID = -1;
    /// <summary> 当前关卡的类型 </summary>
    private ChuangGuanEventType eventType;
    /// <summary>
    /// Decides which input OnInput accepts during a fight. ZeiCalculateRandom sets it to Click for
    /// the tap types and to Drag for the slide type.
    /// </summary>
    private EnemyDefeated winType;
    /// <summary> 闯关之前有的招募卡数量(战斗结束后数量对比，如果增加了就表示有抢到卡) </summary>
    private int BeforeZhaoMuCardNum;
    /// <summary> 一个用来判断要玩家点击或者滑动来击败敌人的BoxCollider </summary>
    private BoxCollider inputBox;
    /// <summary> 判断用玩家点击或者滑动战胜敌人之后所要执行的操作的是否只执行一次（点击或者滑动会不止一次的判断的） </summary>
    private bool m_IsExecute = false;
    /// <summary> 用来判断玩家点击碰撞箱的个数或者到最大值的 </summary>
    private int clickCnt;
    /// <summary> 玩家战胜敌人需要点击的次数的精灵 </summary>
    private NumberSprite clickNum;
    /// <summary>
    /// MoveHelper on zhixingRoot. Process and Stop toggle its IsStop, so the enemies and rewards on
    /// the root halt together with the track; the card reward's end action also stops it.
    /// </summary>
    private MoveHelper rootMoveHelper;
    /// <summary> 赛道的ＧＡＭＥＯＢＪＥＣＴ </summary>
    private GameObject processObj; // 进度条
    /// <summary> 背景宽度 </summary>
    private float width = 0;
    /// <summary> 判断赛道背景是否可以动了 </summary>
    private bool pro_Start = false;
    /// <summary> 用来判断马儿动画是否是停止状态 </summary>
    private bool isMaStop = false;
    /// <summary>
    /// Runner animation state for UpdateProcess: 0 while the stand cycle plays, 1 after the switch
    /// to the run cycle. It makes each switch happen once instead of every frame.
    /// </summary>
    private int maState = 0;
    /// <summary> 贼与战士索引 </summary>
    private int zeiNum;
    /// <summary>
    /// Defeat animation folder for a tap or drag fight. ZeiCalculateRandom chooses it, and OnInput
    /// or AddtionWebCallBack passes it to ExecuteFight.
    /// </summary>
    private string zeiAniFight;
    /// <summary> 奖杯图标的Goblin </summary>
    private Goblin awardBG;
    #endregion
    /// <summary> 贼和战士动画图片集合 </summary>
    List<int> shanzeiAnimTexIdsList = null;
    /// <summary> 上一个玩过的关卡ID </summary>
    int pastStageID = 0;
    /// <summary> 关卡列表 </summary>
    UIScrollList scrollList;
    /// <summary> 中级关卡列表 </summary>
    UIScrollList midScroll;
    /// <summary> 当前选中的中级关卡 </summary>
    MidCrossItem curMidItem;
    /// <summary> 首次通关 </summary>
    bool isFirstComplete;
    /// <summary> 是否对小怪的className做引导箭头 </summary>
    private bool drawGuideArrow = false;
    GameObject bossRoot; //boss根节点
    /// <summary> boss的背景 </summary>
    Goblin bossBg; //小图
    Goblin smallBoss;
    /// <summary> boss异步图片 </summary>
    AsyncTextureSprite bigBoss;
    Goblin text; //信息
    DJText name; //title
    Goblin leftArrow; //小箭头
    Goblin rightArrow; //小箭头
    MoveUpDown leftMove;
    MoveUpDown rightMove;
    StageListItemBase curStageItem;

    ImageButton cover; //首次通关蒙灰

    /// <summary> 继续战斗 </summary>
    TexButton nextStageBtn; //下一阶段的入口

    /// <summary>
    /// Called last in Start. It preloads the enemy textures and fixes colTime from the initial
    /// totalTime, so later runs reuse that contact time.
    /// </summary>
    private void cgStart()
    {
        loadShanzeiAnim();
        colTime = GetMaTimeByPosX2(COLLISION_POS);
    }

    /// <summary> 预加载贼和战士的动画图片 </summary>
    void loadShanzeiAnim()
    {
        // The textures load only once per page. init also tests this list to decide whether the
        // request can go out at once.
        if (shanzeiAnimTexIdsList != null)
        {
            return;
        }
        shanzeiAnimTexIdsList = new List<int>();
        // Loads 5 + 8 + 5 frames from three folders. Ids that are not positive are skipped, so the
        // list can hold fewer than 18 entries.
        for (int i = 0; i < 5; ++i)
        {
            int texId = GoblinRes.Inst.CreateTexture("TextureAnimations/RenWu/Shanzei_41/shanzei_" + i, true);
            if (texId > 0)
            {
                shanzeiAnimTexIdsList.Add(texId);
            }
        }
        for (int i = 0; i < 8; ++i)
        {
            int texId = GoblinRes.Inst.CreateTexture("TextureAnimations/RenWu/Shanzei_42/shanzei_" + i, true);
            if (texId > 0)
            {
                shanzeiAnimTexIdsList.Add(texId);
            }
        }
        for (int i = 0; i < 5; ++i)
        {
            int texId = GoblinRes.Inst.CreateTexture("TextureAnimations/RenWu/Shanzei_43/ma_" + i, true);
            if (texId > 0)
            {
                shanzeiAnimTexIdsList.Add(texId);
            }
        }
    }
    #region Init初始化外界用的函数
    /// <summary>
    /// Entry point for a run of one stage, called from outside the page. It records the stage and
    /// map ids, snapshots the owned card count for the after-run check, removes any previous
    /// success panel, and locks stage-list scrolling until CreateSuccess unlocks it.
    /// </summary>
    public void init(OneStageInfo inf, bool isStageComplete, int bigMapID, int midMapID)
    {
        IsInProcess = true;
        MainMenuMeths.isFirstChuangGuan = false;
        this.stageInfo = inf;
        this.stageID = this.stageInfo.ID;
        // TryGetValue leaves thecrossingInfo null when the user has no record for this stage;
        // updateComplete then falls back to 0 percent.
        GameDataMng.UserInfo.userCrossing.TryGetValue(this.stageID, out this.thecrossingInfo);
        this.isStageComplete = isStageComplete;
        this.bigMapID = bigMapID;
        this.midMapID = midMapID;
        // OpenGainCardPage compares this count with MaxCardNum to decide whether to add the
        // full-card-group tip.
        this.BeforeZhaoMuCardNum = GameDataMng.UserInfo.ownCards.Count;
        if (this.SuccessRoot != null)
        {
            UnityEngine.Object.Destroy(this.SuccessRoot.gameObject);
            this.SuccessRoot = null;
        }
        scrollList.touchScroll = false;

        // If the enemy textures are not loaded yet, the request is delayed one second through
        // Invoke. Invoke looks the method up by its name string, so startChuangGuan must keep that
        // name.
        if(shanzeiAnimTexIdsList != null)
        {
            startChuangGuan();
        }
        else
        {
            base.Invoke("startChuangGuan", 1f);
        }
    }
    /// <summary>
    /// 发送闯关请求请求
    /// </summary>
    void startChuangGuan()
    {
        // A zhixingRoot left over from an earlier run is destroyed before the new request, so the
        // old run's objects do not stay on screen beside the new ones.
        if (zhixingRoot != null)
        {
            Destroy(zhixingRoot.gameObject);
        }
        // The reply goes to chuangGuanCallback, which builds the whole scripted run.
        WebRequest request = WebRequestHelper.ChuangGuang(stageInfo.ID, chuangGuanCallback);

        #region 收到回应的时候要做的事
        // On timeout or error no run is built; only the snapped stage item is refreshed.
        request.TimeoutCallback = UpdateSnappedItem;
        request.mErrorCallback = UpdateSnappedItem;
        #endregion
    }
    // 闯关成功后的回调
    void chuangGuanCallback(LitJson.JsonData doStageMsg)
    {
        // Kept for later steps: the reward amounts in CreateGoldAni and CreateYuanBaoAni, and
        // EventResult for the stranger and friend panels in OnMaEnd.
        this.doStageMsg = doStageMsg;

        // Resetting here ties the single reward to slot 0 of awardEndPos and timeAward for each
        // run.
        awardCnt = 0;
        // The event type has to be known before PresetEvent, which chooses the whole timeline from
        // it.
        eventType = DetermineEvent(doStageMsg);

        // A reply without "Result" gets an empty DoStageUserGet, so no values from an earlier run
        // are reused.
        try
        {
            doStageUserGet = GameDataMng.JsonToObject<DoStageUserGet>(doStageMsg["Result"]);
        }
        catch ( System.Collections.Generic.KeyNotFoundException ex )
        {
            MyDebug.LogError(ex.ToString());
            doStageUserGet = new DoStageUserGet();
        }
        
        
        // Everything the run spawns (enemies, rewards, clouds, the fight prompt) is parented to
        // this panel, so destroying it at the end clears the run in one step.
        zhixingRoot = MyPanelBase.CreatePanel<MyPanelBase>(base.transform, new Vector3(Start_PosX, 11.30502f, -15f));
        zhixingRoot.gameObject.AddComponent<BlockWebResult>();




        // The helper gets an offset of -130 and 3 s, the same ALL_MA_LEN and initial totalTime as
        // the time helpers. Delays from GetMaTimeByPosX2 therefore line up with how far the root
        // has travelled.
        rootMoveHelper = zhixingRoot.gameObject.AddComponent<MoveHelper>();
        rootMoveHelper.init(new Vector3(-130f, 0f), 3f);


        // Starts the track scrolling with isMaStop false; UpdateProcess swaps the runner to its
        // run cycle on the next frame.
        Process(false);

        // Called after the root and its helper exist, because every timer and spawned object of
        // the timeline goes onto zhixingRoot.
        PresetEvent();
    }
    //闯关之后移动整个背景
    void moveGuiDao()
    {
        // Refreshes the completion text, then slides the track root to x -70 over 2 s with linear
        // easing.
        updateComplete();
        iTween.MoveTo(this.guidaoRoot, iTween.Hash(new object[]
        {
            "x",
            -70,
            "y",
            this.guidaoRoot.transform.position.y,
            "z",
            this.guidaoRoot.transform.position.z,
            "time",
            2,
            "EaseType",
            iTween.EaseType.linear
        }));
    }
    #endregion

    /// <summary>
    /// Reads the string field Event and parses it as a ChuangGuanEventType name. Any failure
    /// (missing key, wrong type, unknown name) is logged and NoEvent is returned; PresetEvent
    /// schedules NoEvent the same way as GoldEvent.
    /// </summary>
    ChuangGuanEventType DetermineEvent(LitJson.JsonData msg)
    {
        ChuangGuanEventType eventType = ChuangGuanEventType.NoEvent;
        try
        {
            string eventStr = (string)msg["Event"];
            eventType = (ChuangGuanEventType)(int)Enum.Parse(typeof(ChuangGuanEventType), eventStr);
        }
        catch ( Exception ex )
        {
            MyDebug.LogError(ex.ToString());
        }
        return eventType;
    }
    /// <summary>
    /// Width of one track tile in local units, computed on first read from the bg_0 texture: (rect
    /// width - 1) / ScreenPos2LocalPos. For example, a 281-pixel rect with a factor of 2 gives 140.
    /// A stored value below 1 means it has not been computed yet.
    /// </summary>
    float Width
    {
        get
        {
            if (width < 1)
            {
                int mid = GoblinRes.Inst.CreateTexture(MainPath + "bg_0", true);
                Rect rect = GoblinRes.Inst.GetTextureRectById(mid);
                width = (rect.width - 1) / UIManager.ScreenPos2LocalPos;
            }

            return width;
        }
    }
    /// <summary>
    /// Clears the static run flag so that no other instance sees a run as active after this page is
    /// destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        IsInProcess = false;
    }
    #region 赛道图片
    /// <summary>
    /// Builds the track container, its first three tiles and the idle runner. Start calls it before
    /// the scroll lists are built, and UpdateProcess relies on processObj and maAnima existing.
    /// </summary>
    void CreateProcess()
    {
        processObj = ComUICtrl.CreateObj(base.gameObject, new Vector3(0f, 34.89175f), "ProgressObj", false);

        SetProcessBg();
        maAnima = ComUICtrl.CreateTexturesAnimation(base.gameObject, new Vector3(Start_PosX, 23.65274f, Start_PosX), "TextureAnimations/RenWu/MaAnima_1/stop", 15, 4, true, string.Empty, null, true);
        maAnima.SE = string.Empty;
        // The same value as DelayFrame, which UpdateProcess applies again each time the runner
        // returns to its stand cycle.
        maAnima.DelayFrame = 60;
    }

    /// <summary> 赛道背景 </summary>
    List<Goblin> processBg = new List<Goblin>();
    /// <summary> 赛道背景的速度 </summary>
    public float bgSpeed = 70;
    /// <summary>
    /// Keeps a strip of three tiles. The first call lays them at x 0, Width and 2 × Width. Each
    /// later call adds one tile to the right of the last and destroys the first, so the count stays
    /// at three.
    /// </summary>
    void SetProcessBg()
    {
        // Odd and even big-map ids alternate between the bg_1 and bg_0 images.
        int index = CurBigMapID % 2;
        if (processBg.Count == 0)
        {
            float posx = 0f;
            for (int i = 0; i < 3; ++i)
            {
                processBg.Add(Goblin.CreateSimple(processObj.transform
                    , new Vector3(posx, 0f)
                    , MainPath + "bg_" + index
                    , null
                    , GBE_Anchor.TopCenter));
                posx += Width;
            }
        }
        else
        {
            Goblin last = processBg[processBg.Count - 1];
            float posx = last.transform.localPosition.x + Width;
            processBg.Add(Goblin.CreateSimple(processObj.transform
                , new Vector3(posx, 0f)
                , MainPath + "bg_" + index
                , null
                , GBE_Anchor.TopCenter));
            // Destroy takes effect at the end of the frame, but the list entry is removed at once,
            // so processBg[0] is already the next tile for UpdateProcess.
            Destroy(processBg[0].gameObject); processBg.Remove(processBg[0]);
        }

    }
    /// <summary> 用来判断是否开始移动 </summary>
    void Process(bool isMaStop = false)
    {
        // Process and Stop are the only places that set pro_Start. isMaStop tells UpdateProcess
        // whether the runner should be in its run or stand cycle.
        pro_Start = true;
        this.isMaStop = isMaStop;
        if ( rootMoveHelper != null )
        {
            rootMoveHelper.IsStop = false;
        }
    }
    /// <summary>
    /// Halts the track and the root. With the default true, the runner drops to its stand cycle on
    /// the next Update. Stop(false), used by the fight prompts, freezes the scene but leaves the
    /// run cycle playing.
    /// </summary>
    void Stop(bool isMaStop = true)
    {
        pro_Start = false;
        this.isMaStop = isMaStop;
        if (rootMoveHelper != null)
        {
            rootMoveHelper.IsStop = true;
        }
    }
    /// <summary>
    /// Runs every frame from Update. While pro_Start is set, it moves the track left by bgSpeed
    /// units per second and recycles a tile once the first one has scrolled fully past. It also
    /// swaps the runner between the run and stand cycles, using maState so each swap happens once.
    /// </summary>
    void UpdateProcess()
    {
        if (pro_Start)
        {
            Vector3 local = processObj.transform.localPosition;
            local.x -= bgSpeed * Time.deltaTime;

            Goblin mid = processBg[0];
            // Example with Width 140: at 70 units per second the track reaches x -140 after 2 s.
            // The tile at 0 is then fully off, so SetProcessBg appends a tile at 420 and drops the
            // one at 0.
            if (-local.x >= mid.transform.localPosition.x + Width)
            {
                SetProcessBg();
            }
            // Only the stand-to-run change is handled here. The run-to-stand change below happens
            // only when scrolling has stopped and isMaStop is true.
            if ( isMaStop == false && maState == 0)
            {
                maAnima.ChangeTextureFromBegin(5, "TextureAnimations/RenWu/MaAnima_0/ma", true);
                maAnima.First = false;
                maAnima.DelayFrame = 0;
                maAnima.ComeBack = false;
                maAnima.SE = "clop";
                maState = 1;
            }
            processObj.transform.localPosition = local;
            
        }
        else if ( isMaStop == true && maState == 1)
        {
            // Back to the 4-frame stand cycle with the idle delay and no sound, matching how
            // CreateProcess first built the runner.
            maAnima.ChangeTextureFromBegin(4, "TextureAnimations/RenWu/MaAnima_1/stop", true);
            maAnima.First = true;
            maAnima.DelayFrame = DelayFrame;
            maAnima.ComeBack = true;
            maAnima.SE = string.Empty;
            maState = 0;
        }
        
    }
    #endregion

    #region 马
    /// <summary>
    /// 形成马老板动画的GameObject
    /// </summary>
    /// <param name="parentObj"></param>
    /// <param name="speed"></param>
    /// <param name="maAnimation"></param>
    void CreateMaAnimationObj(GameObject parentObj, float speed, string maAnimation)
    {
        totalTime = 3 * speed;

        maAnima = ComUICtrl.CreateTexturesAnimation(parentObj
            , new Vector3(ChuangGuanPage.MaAnimaFromPoxX, 22.90286f, -12f)
            , "TextureAnimations/RenWu/MaAnima_0/ma"
            , 15, 5, true, string.Empty, null, false);

        maAnima.gameObject.AddComponent<MoveHelper>().init(Vector3.right * ALL_MA_LEN, totalTime);

        AudioSource audio = SEManager.playSE("clop", false, true, maAnima.transform);
        if (null != audio)
        {
            audio.pitch /= speed;
        }
    }
    #endregion

    #region 闯关后触发的事件
    /// <summary>
    /// 预先出现的闯关触发的事件
    /// </summary>
    void PresetEvent()
    {
        // Chooses the timeline for the event: where the event object sits (EventObjPoxX) and which
        // enemy sequence, if any, plays before the reward.
        MyDebug.Log(eventType.ToString());
        switch (eventType)
        {
            case ChuangGuanEventType.NoEvent: // 奖励点
            case ChuangGuanEventType.GoldEvent: // 奖励铜钱
                // Gold and plain runs use a single automatic enemy at its own spawn x, so the
                // reward appears where the enemy stood.
                EventObjPoxX = ZeiAnimaFromPoxX;
                ZeiSureWin(true);
                break;
            case ChuangGuanEventType.YuanBaoEvent: // 奖赏元宝
            case ChuangGuanEventType.CardEvent: // 给奖励卡牌
            case ChuangGuanEventType.AreaEvent: // 给奖励城池
            case ChuangGuanEventType.TongBaoXiangEvent: // 给奖励铜宝箱
            case ChuangGuanEventType.YinBaoXiangEvent: // 给奖励银宝箱		
            case ChuangGuanEventType.JinBaoXiangEvent: // 给奖励金宝箱
            case ChuangGuanEventType.EquipEvent: // 给奖励装备
                EventObjPoxX = 73.62542f;
                // Without a weight table the enemy type is random, but ZeiSureWin still schedules
                // an automatic win, so only the visuals differ. With a table, ZeiCalculateRandom
                // may require taps or a drag.
                if (stageInfo.ZabinType == null || stageInfo.ZabinType.Count == 0)
                {
                    ZeiSureWin(false);
                }
                else
                {
                    ZeiCalculateRandom();
                }
                break;
            case ChuangGuanEventType.TroveEvent: // 宝箱
            case ChuangGuanEventType.StrangerEvent: // 书生
            case ChuangGuanEventType.FriendEvent: // 获得好感		
            case ChuangGuanEventType.BossEvent: // (主公)挑战Boss 
            case ChuangGuanEventType.PVPEvent: // 挑战门客
                // No enemy: the runner goes on toward x 110 and ZeiNotAccur schedules the event
                // directly.
                EventObjPoxX = 110;
                ZeiNotAccur();
                break;
            case ChuangGuanEventType.HongBaoEvent: // 红包，没有用。
                break;
            default:
                MyDebug.LogError("Such type of (" + eventType + ") is not possible!");
                break;
        }
    }
    /// <summary>
    /// 一定胜
    /// </summary>
    void ZeiSureWin(bool isSingle = false)
    {
        // Schedules one enemy that is beaten without input. isSingle forces type 1 (SureWin);
        // otherwise Random.Range(1, 5) picks 1 to 4, since the upper bound is exclusive. The type
        // number picks the animation folders (3 gives Shanzei_31 and Shanzei_32) and sets
        // zaBingType, which FightEffectWin reads for the drag extra and the kill sound.
        zeiNum = 1;
        int zaBingIndex = 1;
        if ( !isSingle )
        {
            zaBingIndex = UnityEngine.Random.Range(1, 5);
        }
        zaBingType = (ZaBingTypes)zaBingIndex;

		float tmpy = 9.793407f;

        int frameLen = 8;
        // ClickThree and Drag enemies are drawn higher. The Drag set has 5 frames instead of 8,
        // and its reward point moves in to x 25.5.
        if (zaBingType == ZaBingTypes.ClickThree)
        {
            tmpy = 14.64965f;
        }
        else if (zaBingType == ZaBingTypes.Drag)
        {
            tmpy = 19;
            frameLen = 5;
            EventObjPoxX = 25.5f;
        }

        AddZeiTimerActions("Shanzei_" + zaBingIndex + "1", "Shanzei_" + zaBingIndex + "2" , tmpy, frameLen);

    }
    /// <summary>
    /// 随机决定战役类型
    /// </summary>
    void ZeiCalculateRandom()
    {
        // Weighted pick from the stage table. Each case sets how many enemies spawn, how many
        // extra taps are needed (clickCnt = zeiNum - 1) and which defeat animation ExecuteFight
        // will play.
        zaBingType = CalculateZaBingType();
        switch (zaBingType)
        {
            case ZaBingTypes.SureWin:
                zeiNum = 1;
				AddZeiTimerActions("Shanzei_11", "Shanzei_12" , 9.793407f, 8);
                break;
            case ZaBingTypes.ClickOne:
                zeiNum = 1;
                clickCnt = zeiNum - 1;
                zeiAniFight = "Shanzei_22";
				winType = EnemyDefeated.Click;
				AddClickZeiTimerActions("Shanzei_21", 9.793407f);
				break;
            case ZaBingTypes.ClickThree:
                zeiNum = 3;
                // Three enemies and clickCnt 2: OnInput shows 2, then 1, and wins on the third
                // tap.
                clickCnt = zeiNum - 1;
                zeiAniFight = "Shanzei_32";
                // 88 - 5.48 ≈ 82.5, a closer reward point for the line of three enemies.
                EventObjPoxX = 88f - 5.484968f;
                winType = EnemyDefeated.Click;
				AddClickZeiTimerActions("Shanzei_31", 13.10295f);
				break;
            case ZaBingTypes.Drag:
                zeiNum = 1;

                zeiAniFight = "Shanzei_42";
				winType = EnemyDefeated.Drag;
                EventObjPoxX = 78f;
				AddDragZeiTimerActions();
				break;

        }
    }
    /// <summary>
    /// 没有贼出现，直接到达事件位置
    /// </summary>
    void ZeiNotAccur()
    {
        // The delay is the time the root needs to cover the distance from the enemy spawn x to the
        // event point. For x 110: (110 - 65) / (130 / 3) ≈ 1.04 s.
        zhixingRoot.addTimerAction(GetMaTimeByPosX2(EventObjPoxX - ZeiAnimaFromPoxX), () =>
        {
            CreateResultAnimation();
        });
        // The run stops 15 units short of the event point: (110 - 15) / (130 / 3) ≈ 2.19 s for x
        // 110.
        float stopTime = GetMaTimeByPosX2(EventObjPoxX - 15f);
        // Treasure runs stop first and call OnMaEnd half a second later. Other events stop,
        // request and tear down in a single action.
        if (eventType == ChuangGuanEventType.TroveEvent)
        {
            addTimerAction(stopTime, () =>
            {
                Stop(true);
            });
            addTimerAction(stopTime + 0.5f, () =>
            {
                OnMaEnd();
                Stop(true);
                Destroy(zhixingRoot.gameObject);
            });
        }
        else
        {
            addTimerAction(stopTime, () =>
            {
                Stop(true);
                OnMaEnd();
                Destroy(zhixingRoot.gameObject);
            });
        }
    }
    /// <summary>
    /// 一定胜的贼的定时动作
    /// </summary>
    void AddZeiTimerActions(string zeiAni = "Shanzei_11", string zeiDefeat = "Shanzei_12", float y = 9.793407f, int frameTotal = 8)
    {
        // Enemy at its spawn x. Contact comes at colTime, and the experience popup 0.2 s earlier.
        CreateZeiAnimationObj(zhixingRoot.gameObject, 1f, zeiAni, y, colTime, 0, frameTotal);
        zhixingRoot.addTimerAction(colTime - 0.2f, () =>
        {
            CreateExp(zhixingRoot.gameObject, doStageUserGet.Exp);
        });
        zhixingRoot.addTimerAction(colTime, () =>
        {
            FightEffectWin(zeiDefeat);
        });
        // Measured from MaAnimaFromPoxX, 63 gives (63 + 65) / (130 / 3) ≈ 2.95 s, just before the
        // 3 s root movement ends. The run objects are then removed and OnMaEnd requests the
        // reward.
        addTimerAction(GetMaTimeByPosX(63f), () =>
        {
            Destroy(zhixingRoot.gameObject);
            Stop(true);
            OnMaEnd();
        });
    }
    /// <summary>
    /// 需要点击击败的贼的定时动作
    /// </summary>
    void AddClickZeiTimerActions(string zeiAni, float y = 9.793407f)
    {
        MyDebug.Assert(zeiNum > 0, "Assert error!");
        // Enemies fill zeiAnima slots 0 to zeiNum - 1. The array holds 3, the largest zeiNum that
        // ZeiCalculateRandom sets.
        for (int i = 0; i < zeiNum; ++i)
        {
            CreateZeiAnimationObj(zhixingRoot.gameObject, 1f, zeiAni, y, colTime, i, 8);
        }
        // At contact the scene freezes and the tap prompt appears. At ALLOW_TIME, OnClickTimeout
        // ends the fight unless a win has already run. Both delays are given to the same root in
        // one step, so with 3 s and colTime ≈ 1.15 s the tap window is about 1.85 s.
        zhixingRoot.addTimerAction(colTime, ShowClickFight);
        zhixingRoot.addTimerAction(ALLOW_TIME, OnClickTimeout);
    }
    /// <summary>
    /// 需要滑动击败的贼的定时动作
    /// </summary>
    void AddDragZeiTimerActions()
    {
        // Single drag enemy, moved 2 units right after creation. The same contact time and
        // ALLOW_TIME deadline as the tap fight apply.
        GameObject zeiObj = CreateZeiAnimationObj(zhixingRoot.gameObject, 1f, "Shanzei_41", 18.06531f, colTime, 0, 5);
        zeiObj.gameObject.transform.localPosition += new Vector3(2f, 0f);
        zhixingRoot.addTimerAction(colTime, ShowDragFight);
        zhixingRoot.addTimerAction(ALLOW_TIME, OnDragTimeout);
    }
    /// <summary>
    /// 创建贼的动画
    /// </summary>
    GameObject CreateZeiAnimationObj(GameObject parentObj, float speed, string zeiAnimation, float y, float time = 3f, int cnt = 0, int frameTotal = 8)
    {
        // cnt both selects the zeiAnima slot and spaces the enemies 7 units apart: slots 0, 1 and
        // 2 spawn at x 65, 72 and 79.
        zeiAnima[cnt] = ComUICtrl.CreateTexturesAnimation(parentObj
            , new Vector3(ZeiAnimaFromPoxX + cnt * 7, y, -13f)
            , "TextureAnimations/RenWu/" + zeiAnimation + "/shanzei"
            , 15, frameTotal, true, string.Empty, null, false);
        return zeiAnima[cnt].gameObject;
    }
    #endregion
    /// <summary>
    /// Seconds from the start of a run until the runner meets the first enemy. Set in cgStart; used
    /// for the contact timers and, in ExecuteFight, for the time left in the run.
    /// </summary>
    private float colTime;
    /// <summary>
    /// X inside zhixingRoot where the event object, cloud and rewards appear. PresetEvent sets it
    /// per event, and ZeiSureWin or ZeiCalculateRandom may override it.
    /// </summary>
    private float EventObjPoxX;

    /// <summary>
    /// Stage index to show, computed on first read from the last played stage with six stages per
    /// mid map. Stage 14 belongs to mid map (14 - 1) / 6 + 1 = 3, at index 13 % 6 = 1. If that is
    /// not the current mid item's ID, the last list item is used. It reads curMidItem, so that must
    /// be set first.
    /// </summary>
    int LastPanelIndex //上次的panel index
    {
        get
        {
            if (lastPanelIndex == -1)
            {
                pastStageID = cMapMainUI.getPastStageID(isFirstComplete);
				MyDebug.Log("pastStageID : " + pastStageID + " ID : " + curMidItem.ID);
                if ((pastStageID - 1)/6 + 1 == curMidItem.ID)
                {
                    lastPanelIndex = (pastStageID - 1) % 6;
                }
                else
                {
                    lastPanelIndex = scrollList.Count - 1;
                }
            }

            return lastPanelIndex;
        }
        // A different index sets resetBoss, so the boss pictures are rebuilt on the next boss
        // snap.
        set
        {
            if (lastPanelIndex != value)
            {
                lastPanelIndex = value;
                resetBoss = true;
            }
        }
    }

    /// <summary>
    /// Mid-map index to show, computed from the last played stage with 30 stages per big map. For
    /// big map 2 the range is 31 to 60, and stage 44 gives ((44 - 1) % 30) / 6 = 2. A stage outside
    /// the range selects the last mid item.
    /// </summary>
    int LastMidIndex 
    {
        get 
        {
            if (lastMidIndex == -1)
            {
                pastStageID = cMapMainUI.getPastStageID(isFirstComplete);
                int start = (CurBigMapID - 1) * 30 + 1;
                int end = (CurBigMapID) * 30;
                if(pastStageID <= end && pastStageID >= start)
                {
                    
                    lastMidIndex = ((pastStageID - 1) % 30) / 6;
                }
                else
                {
                    lastMidIndex = midScroll.Count - 1;
                }
            }   
            return lastMidIndex;            
        }
        set 
        {
            if (lastMidIndex != value)
            {
                lastMidIndex = value;
                // A new mid map invalidates the stage index, so it is recomputed on its next read,
                // and the boss view is rebuilt.
                lastPanelIndex = -1;
                resetBoss = true; 
            }           
        }
    }
    /// <summary>
    /// -1 marks each cached index as not yet computed; the property getters fill it in on their
    /// next read.
    /// </summary>
    int lastPanelIndex = -1; //上次的panel
    int lastMidIndex = -1;
    /// <summary>
    /// True when the boss pictures must be rebuilt. CreateBossInfo clears it after rebuilding.
    /// </summary>
    bool resetBoss = true;
    #region 播放赢了的动画
    /// <summary>
    /// 播放赢了的动画
    /// </summary>
    /// <param name="zeiAni"></param>
    void FightEffectWin(string zeiAni)
    {
        // Plays the win. The runner attacks, the track resumes, every enemy switches to its defeat
        // animation, and the result animation is chained to the end of the last enemy's animation.
        maAnima.ChangeTextureFromBegin(10, "TextureAnimations/RenWu/MaAttack/ma", false);
        Process(false);
        for (int i = 0; i < zeiNum; ++i)
        {
            zeiAnima[i].ChangeTextureFromBegin(8, "TextureAnimations/RenWu/" + zeiAni + "/shanzei", false);

			// A drag win also spawns a Shanzei_43 animation at the enemy's position, which moves
			// 80 units left over 2 s.
			if (zaBingType == ZaBingTypes.Drag) {
				TextureAnimation anima = ComUICtrl.CreateTexturesAnimation (zhixingRoot.gameObject , 
				                                                           zeiAnima [i].transform.localPosition , 
				                                                           "TextureAnimations/RenWu/Shanzei_43/ma", 
				                                                           15 , 5 , true , string.Empty , null , false);

				anima.gameObject.AddComponent<MoveHelper>().init( new Vector3(-80f , 0f , 0f), 2);
			}

            
            if (zaBingType == ZaBingTypes.SureWin)
            {
                SEManager.playSE("zhanyi_sha_xiaobin");
            }

            // Every end action is cleared first and only the last enemy gets one, so the reward
            // animation starts once even with three enemies.
            zeiAnima[i].EndAction = null;
        }

        zeiAnima[zeiNum - 1].EndAction = () =>
        {
            CreateResultAnimation();
            
        };

    }
    void FightEffectLose()
    {
        
    }
    #endregion

    #region 闯关产生的结果
    /// <summary>
    /// 创建闯关后相应的结果
    /// </summary>
    private void CreateResultAnimation()
    {
        // Builds the reward visual at EventObjPoxX: a cloud first, then a sprite chosen by event
        // type. Flying rewards get a MoveAloneParabola whose end action is assembled further down.
        CreateYan(zhixingRoot.gameObject);
        Vector3 endPos = awardEndPos[awardCnt];
        float time = timeAward[awardCnt];
        MoveAloneParabola moveAlone = null;
        System.Action moveToChaoCaPa = null;
        switch ( eventType )
        {
            case ChuangGuanEventType.GoldEvent:
                {
                    CreateGoldAni();
                }
                break;

            case ChuangGuanEventType.YuanBaoEvent:
                {
                    CreateYuanBaoAni();
                }
                break;

            case ChuangGuanEventType.EquipEvent:
                {
                    // Card-like rewards fly to the awardCnt slot. When they land, the root stops
                    // and the card rises to y 45 while scaling to 1.5 and spinning once, the scale
                    // and spin starting after 0.1 s.
                    moveAlone = GetMoneyReward(zhixingRoot.transform, "RenWu/ka", endPos, time, new Vector3(EventObjPoxX, 0, -1));
                    moveAlone.FixedEnd = 4.594284f;
                    moveToChaoCaPa = () =>
                        {
                            rootMoveHelper.IsStop = true;
                            iTween.MoveTo(moveAlone.gameObject, iTween.Hash(new object[]{
                                "y", 45, "easeType", iTween.EaseType.linear, "time", 0.2f
                            }));
                            iTween.ScaleTo(moveAlone.gameObject, iTween.Hash(new object[]{
                                "x", 1.5f ,  "y", 1.5f,  "time", 0.2f,  "delay", 0.1f
                            }));
                            iTween.RotateAdd(moveAlone.gameObject, iTween.Hash(new object[]{
                                "z", 360, "easeType", iTween.EaseType.linear ,  "time", 0.2f , "delay", 0.1f
                            }));
                        };
                    ComUICtrl.CreateTexturesAnimation(moveAlone.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true, string.Empty, null, false);
                }
                break;
            case ChuangGuanEventType.NoEvent:
            case ChuangGuanEventType.CardEvent:
                {
                    moveAlone = GetMoneyReward(zhixingRoot.transform, "RenWu/ka", endPos, time, new Vector3(EventObjPoxX, 0, -1));
                    moveAlone.FixedEnd = 4.594284f;
                    moveToChaoCaPa = () =>
                    {
                        rootMoveHelper.IsStop = true;
                        iTween.MoveTo(moveAlone.gameObject, iTween.Hash(new object[]{
                                "y", 45, "easeType", iTween.EaseType.linear, "time", 0.2f
                            }));
                        iTween.ScaleTo(moveAlone.gameObject, iTween.Hash(new object[]{
                                "x", 1.5f ,  "y", 1.5f,  "time", 0.2f,  "delay", 0.1f
                            }));
                        iTween.RotateAdd(moveAlone.gameObject, iTween.Hash(new object[]{
                                "z", 360, "easeType", iTween.EaseType.linear ,  "time", 0.2f , "delay", 0.1f
                            }));
                    };
                    ComUICtrl.CreateTexturesAnimation(moveAlone.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true, string.Empty, null, false);
                }
                break;
            case ChuangGuanEventType.AreaEvent:
                {
                    moveAlone = GetMoneyReward(zhixingRoot.transform, "CityFightUIInfo/cheng_4", endPos, time, new Vector3(EventObjPoxX, 4, -15));
                    moveAlone.FixedEnd = 4.191193f;
                    ComUICtrl.CreateTexturesAnimation(moveAlone.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true, string.Empty, null, false);
                }
                break;
            case ChuangGuanEventType.TongBaoXiangEvent:
                {
                    TextureAnimation treasureObj = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 1f, 1), "TextureAnimations/RenWu/TongBaoXiangEvent/tongBaoXiang", 15, 8, true, string.Empty, null, false);
                    treasureObj.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                    // Chests get a parabola mover but no moveToChaoCaPa, so their end action is
                    // only the MipBigToNone step added below.
                    moveAlone = treasureObj.gameObject.AddComponent<MoveAloneParabola>();
                    moveAlone.FixedEnd = 1.788849f;
                }
                break;
            case ChuangGuanEventType.YinBaoXiangEvent:
                {
                    TextureAnimation treasureObj = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 1f, 1), "TextureAnimations/RenWu/YinBaoXiangEvent/yinBaoXiang", 15, 8, true, string.Empty, null, false);
                    treasureObj.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                    moveAlone = treasureObj.gameObject.AddComponent<MoveAloneParabola>();
                    moveAlone.FixedEnd = 1.788849f;
                }
                break;
            case ChuangGuanEventType.JinBaoXiangEvent:
                {
                    TextureAnimation treasureObj = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 1f, 1), "TextureAnimations/RenWu/JinBaoXiangEvent/jinBaoXiang", 15, 8, true, string.Empty, null, false);
                    treasureObj.transform.localScale = new Vector3(0.7f, 0.7f, 1);
                    moveAlone = treasureObj.gameObject.AddComponent<MoveAloneParabola>();
                    moveAlone.FixedEnd = 1.788849f;
                }
                break;
            case ChuangGuanEventType.TroveEvent:
                {
                    TextureAnimation card = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 5.253643f, -5), "TextureAnimations/RenWu/CardEvent/CardEvent", 15, 4);
                    card.transform.localScale = new Vector3(1.288f, 1.288f, 1);
                }
                break;
            case ChuangGuanEventType.BossEvent:
                {
                    TextureAnimation card = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 11.00694f, -5), "TextureAnimations/RenWu/BossEvent/BossEventAnima", 15, 5);
                    card.transform.localScale = new Vector3(0.9f, 0.9f, 1);
                }
                break;
            case ChuangGuanEventType.StrangerEvent:
            case ChuangGuanEventType.FriendEvent:
                {
                    TextureAnimation card = ComUICtrl.CreateTexturesAnimation(zhixingRoot.gameObject, new Vector3(EventObjPoxX, 10.79327f, -5), "TextureAnimations/RenWu/FriendEvent/FriendEvent"
                        , 15, 5);
                    card.transform.localScale = new Vector3(0.8911365f, 0.8911365f, 1);
                }break;
            // PVP, and any type not listed, leaves moveAlone null and spawns only the cloud.
            case ChuangGuanEventType.PVPEvent:
                break;
        }
        if (moveAlone != null)
        {
            moveAlone.EndPos = endPos;

            moveAlone.TotalTime = time;

            // Adding to a null delegate yields just the new lambda, so chests still get the
            // MipBigToNone step. For cards it runs after their fly-up tweens have started.
            moveToChaoCaPa += () =>
                {
                    moveAlone.gameObject.AddComponent<MipBigToNone>();
                };
            moveAlone.EndAction = moveToChaoCaPa;
        }

    }

    /// <summary>
    /// Runs when the runner's part of the run ends. Most events send the event request and open a
    /// panel from its reply, each leading to CreateSuccess. Stranger and friend panels are built
    /// from the EventResult already in the stage reply, without a request.
    /// </summary>
    void OnMaEnd()
    {
        switch ( eventType )
        {
            case ChuangGuanEventType.GoldEvent: //金钱
                {
                    EventRequest((LitJson.JsonData msg) =>
                    {
                        CreateSuccess();
                    }, eventType);
                    
                }
                break;

            case ChuangGuanEventType.YuanBaoEvent: // 元宝
                {
                    EventRequest((msg) =>
                        {
                            BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(this.transform, new Vector3(0f, 0f, -68f));
                            baoXiang.SetDataYuanBao(int.Parse((string)msg["GetYuanBao"]), CreateSuccess);
                            baoXiang.SetText(MLString.DIAN_JI_PING_MU_JI_XU, -50f);
                        }, eventType);
                }
                break;

            case ChuangGuanEventType.NoEvent:
            case ChuangGuanEventType.CardEvent: // 卡牌
                {
                    // Plain, card, trove and equipment rewards share OpenGainCardPage, which reads
                    // TroveType from the event reply.
                    EventRequest(OpenGainCardPage, eventType);
                }
                break;

            case ChuangGuanEventType.TroveEvent: // 宝箱卡牌/装备
                {
                    EventRequest(OpenGainCardPage, eventType);   
                }
                break;

            case ChuangGuanEventType.EquipEvent: // 装备
                {
                    EventRequest(OpenGainCardPage, eventType);
                }
                break;

            case ChuangGuanEventType.AreaEvent: // 城池
                {
                    EventRequest((msg) =>
                        {
                            AreaEventResult areaEventResult = GameDataMng.JsonToObject<AreaEventResult>(msg["data"]);
                            GetCityPage getCity = this.CreatePage<GetCityPage>(false);
                            getCity.Init(areaEventResult.CityID, CreateSuccess);
                        }, eventType);
                }
                break;

            case ChuangGuanEventType.TongBaoXiangEvent: // 铜宝箱
                {
                    EventRequest((msg) =>
                        {
                            CreatePanelBaoxiang(DaoJuID.tongbaoxiang);
                        }, eventType);
                }
                break;

            case ChuangGuanEventType.YinBaoXiangEvent: // 银宝箱
                {
                    EventRequest((msg) =>
                        {
                            CreatePanelBaoxiang(DaoJuID.yinbaoxiang);
                        }, eventType);
                }
                break;

            case ChuangGuanEventType.JinBaoXiangEvent: // 金宝箱
                {
                    EventRequest((msg) =>
                        {
                            CreatePanelBaoxiang(DaoJuID.jinbaoxiang);
                        }, eventType);
                }
                break;

            case ChuangGuanEventType.StrangerEvent: // 路人
                {
                    // The voice effect is skipped when the language is English.
                    if ( GameConfig.Language != LanguageType.EN )
                    {
                        SEManager.playSE("stranger");
                    }
                    XieHouPanel xieHouPanel = MyPanelBase.CreatePanel<XieHouPanel>(this.transform, new Vector3(0f, 0f, -360f));
                    XieHouInfo xieHou = GameDataMng.JsonToObject<XieHouInfo>(doStageMsg["EventResult"]);
                    xieHouPanel.init(stageInfo.ID, eventType, xieHou, CreateSuccess);
                }
                break;

            case ChuangGuanEventType.FriendEvent: // 朋友
                {
                    if (GameConfig.Language != LanguageType.EN)
                    {
                        SEManager.playSE("friend");
                    }
                    XieHouPanel xieHouPanel = MyPanelBase.CreatePanel<XieHouPanel>(this.transform, new Vector3(0f, 0f, -360f));
                    XieHouInfo xieHou = GameDataMng.JsonToObject<XieHouInfo>(doStageMsg["EventResult"]);
                    xieHouPanel.init(stageInfo.ID, eventType, xieHou, CreateSuccess);
                }
                break;
            case ChuangGuanEventType.BossEvent:
                {
                    // During guide type 2104 no boss request is sent; the guide check runs and is
                    // passed SetBtnMainZhuYe.
                    if(GuidePage.CurGuideType == 2104)
                    {
                        GuidePage.CheckGuide(null , GuidePage.GuideType.ZhuYe_QiangHua , null , MainMenuMeths.Inst.SetBtnMainZhuYe );
                    }
                    else
                        EventRequest(attackBoss, eventType);
                }
                break;

            case ChuangGuanEventType.PVPEvent:
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Starts the boss battle from the event reply. During guide types 1021 and 1027 a bundled demo
    /// battle is used instead, with its placeholders filled from the real reply and the user's
    /// data. Otherwise the reply's Fighting data is used as is. Both paths end in
    /// attackBossCallback with the battle result.
    /// </summary>
    void attackBoss(LitJson.JsonData msg)
    {
        string demoFileName = string.Empty;
        FightFromType fightType = FightFromType.ChuangGuanBossDemo1;
        if (GuidePage.CurGuideType == 1021)
        {
            demoFileName = "BossBattleDemo1";
        }
        else if(GuidePage.CurGuideType == 1027)
        {
            demoFileName = "BossBattleDemo2";
            fightType = FightFromType.ChuangGuanBossDemo2;
        }

        if (string.Empty != demoFileName)
        {
            BattleInfo tmpInfo = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
            string bossName = tmpInfo.defensePlayer.NickName;
            string bossGold = tmpInfo.reward.AddGold.ToString();
            string bossExp = tmpInfo.reward.AddExp.ToString();
            // The demo's hero id and image come from the user's first main card.
            int mainCardID = GameDataMng.UserInfo.mainCards[0];
            OneCardInfo cardInfo = GameDataMng.UserInfo.cards[mainCardID];
            string demoPath = "BattlePage/" + demoFileName;
            // The demo file is read as UTF-8 text. Each placeholder token is replaced by plain
            // string substitution, so every occurrence is replaced.
            byte[] bytes = LPK_Manager.TryLoadCommFile(demoPath);
            string demoJson = System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
            string fightJson = demoJson.Replace("username", GameDataMng.UserInfo.NickName).Replace("bossname", bossName).Replace("main_card_id", cardInfo.OrgCardID.ToString()).Replace("main_card_image", cardInfo.Image).Replace("get_yinliang", bossGold).Replace("get_exp", bossExp);
            BattleInfo bi = LitJson.JsonMapper.ToObject<BattleInfo>(fightJson);
            this.CreatePage<BattlePage>(true).init(bi, () => { attackBossCallback(bi.IsWin()); }, fightType, false, false);
        }
        else
        {
            BattleInfo bi = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
            this.CreatePage<BattlePage>(true).init(bi, () => { attackBossCallback(bi.IsWin()); }, FightFromType.ChuangGuanBoss, false, false);
        }
    }
    /// <summary>
    /// Rewrites the saved PastStageID whether the battle was won or lost, one higher after a win,
    /// then returns to the main page.
    /// </summary>
    void attackBossCallback(bool isWin)
    {
        pastStageID = cMapMainUI.getPastStageID(false);
        if (isWin)
        {
            pastStageID += 1;
        }
        UserSetting.getCurUserSetting().SetInt("PastStageID", pastStageID, GameDataMng.GameInfo.Version);
        AttackBossEndAction(true);
    }
    /// <summary>
    /// Shows the result panel straight from doStageMsg, without a second request. Event types not
    /// listed fall back to CreateSuccess with an error log.
    /// </summary>
    void OnMaEnd_2()
    {
        switch ( eventType )
        {
            case ChuangGuanEventType.GoldEvent: //金钱
                {
                        CreateSuccess();

                }
                break;

            case ChuangGuanEventType.YuanBaoEvent: // 元宝
                {
                    CreateSuccess();
                }
                break;

            case ChuangGuanEventType.CardEvent: // 卡牌
                {
                    OpenGainCardPage(doStageMsg);
                }
                break;

            case ChuangGuanEventType.AreaEvent: // 城池
                {
                    AreaEventResult areaEventResult = GameDataMng.JsonToObject<AreaEventResult>(doStageMsg["data"]);
                    GetCityPage getCity = this.CreatePage<GetCityPage>(false);
                    getCity.Init(areaEventResult.CityID, CreateSuccess);
                }
                break;

            case ChuangGuanEventType.TongBaoXiangEvent: // 铜宝箱
                {
                    CreatePanelBaoxiang(DaoJuID.tongbaoxiang);
                }
                break;

            case ChuangGuanEventType.YinBaoXiangEvent: // 银宝箱
                {
                    CreatePanelBaoxiang(DaoJuID.yinbaoxiang);
                }
                break;

            case ChuangGuanEventType.JinBaoXiangEvent: // 金宝箱
                {
                    CreatePanelBaoxiang(DaoJuID.jinbaoxiang);
                }
                break;

            case ChuangGuanEventType.HongBaoEvent: // 红包
                {
                    CreateSuccess();
                }
                break;
            default:
                {
                    CreateSuccess();
                    MyDebug.LogError("Event " + eventType + " is not possible here");
                }
                break;
        }
    }

    /// <summary>
    /// Called once per fight from OnInput or AddtionWebCallBack. The input box and prompt are
    /// removed first so no more taps are counted. The run then finishes totalTime - colTime later,
    /// about 3 - 1.15 = 1.85 s.
    /// </summary>
    private void ExecuteFight(string zeiAni)
    {
        UnityEngine.Object.Destroy(this.inputBox);
        UnityEngine.Object.Destroy(this.fightObj);
        FightEffectWin(zeiAni);
        zhixingRoot.addTimerAction(this.totalTime - colTime, delegate
        {
            UnityEngine.Object.Destroy(this.zhixingRoot.gameObject);
            Stop(true);
            OnMaEnd();
        });
    }
    #endregion
   
    #region 创建相应奖励的动画
    /// <summary>
    /// 创建经验
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="exp"></param>
    void CreateExp(GameObject parent, int exp)
    {
        // No popup is shown for zero or negative experience.
        if (exp > 0)
        {
            ComUICtrl.CreateComponent<TongQianAnimation>(parent.transform, new Vector3(40.74253f, 5.058792f, -20)).SetText("Xp", exp);
        }
    }
    #endregion

    #region 创建框框
    /// <summary>
    /// 创建现在页面中有多少框框
    /// </summary>
    /// <param name="parentObj"></param>
    void CreateYan(GameObject parentObj)
    {
        // Cloud effect at the event point at 1.5 times size. Both CreateResultAnimation and
        // CreateYuanBaoAni add one.
        TextureAnimation tex = ComUICtrl.CreateTexturesAnimation(parentObj, new Vector3(EventObjPoxX, 6.113522f, -6), "TextureAnimations/RenWu/Yun/yun", 15, 10, false, string.Empty, null, false);
        tex.transform.localScale = Vector3.one * 1.5f;
    }
    #endregion

    #region 创建ＰＲＯＣＥＳＳ相关内容
    /// <summary>
    /// Builds the progress track. If a track of the same map type exists, it is only moved to z -75
    /// and reused. Otherwise the old one is destroyed immediately and rebuilt with three segments
    /// 70 units apart from x -15, the finish bar at x 105 and the percentage text.
    /// </summary>
    void createGuiDao()
    {
        if (guidaoRoot != null)
        {
            if (stageInfo.MapType == trackID)
            {
                guidaoRoot.transform.localPosition = new Vector3(0, -63, -75);
                return;
            }
            else
                DestroyImmediate(guidaoRoot);
        }
        trackID = stageInfo.MapType;
        guidaoRoot = new GameObject("guidaoRoot");
        guidaoRoot.transform.parent = base.transform;
        guidaoRoot.transform.localPosition = new Vector3(0, -63, -15);

        int xx = -15;
        if (trackID == 4)
        {
            ///叉叉					
            Goblin.CreateSimple(guidaoRoot.transform,
                                        new Vector3(-30f, 6.269413f, 0),
                                        MainPath + "cha",
                                        null,
                                        GBE_Anchor.TopCenter);
        }
        else if (trackID == 0)
        {
            // Map type 0 uses the images of type 1.
            trackID = 1;
        }

        // trackOffset is indexed by the final trackID, so a new track type needs both its images
        // and an offset entry.
        string bgUrl = MainPath + "jingdutiao_bg_" + trackID;
        for (int i = 0; i < 3; ++i)
        {
            Goblin.CreateSimple(guidaoRoot.transform,
                                        new Vector3(xx, 0) + trackOffset[trackID],
                                        bgUrl,
                                        null,
                                        GBE_Anchor.TopCenter);

            xx = xx + 70;
        }


        ///完成条
		Goblin goblin2 = Goblin.CreateSimple(guidaoRoot.transform
            , new Vector3(105f, 7.4f, 15f)
            , "DoStage/wanchengLan"
            , null
            , GBE_Anchor.TopCenter);
		goblin2.transform.localScale = new Vector3(0.78f, 0.78f, 1);


        InfoValue_ProgressBar_Text = ComUICtrl.CreatText(this.guidaoRoot,
            new Vector3(105f, 10.5f, 14f),
            "progressValue",
            string.Empty,
            Color.white,
            FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center,
            100,
            0,
            true);

        if(GameConfig.Language == LanguageType.EN)
        {
             this.InfoValue_ProgressBar_Text.transform.localScale = new Vector3(0.68f, 0.68f, 1);
        }
    }
    /// <summary>
    /// Shows the completion percentage: the value from this run's reply when it was parsed,
    /// otherwise the stored crossing record, otherwise 0.
    /// </summary>
    void updateComplete()
    {
        int crossComplet = thecrossingInfo == null ? 0 : thecrossingInfo.Complete;
        this.InfoValue_ProgressBar_Text.Text = MLString.WAN_CHENG + " " + (doStageUserGet == null ? crossComplet + "%" : doStageUserGet.Complete + "%");
    }

    /// <summary>
    /// Builds the city result popup. The image depends on the city type and on the user's PentAll
    /// level for that city, or 0 if the user does not hold it. It adds a random line from
    /// ZhanYouDuList and two buttons: continue (CreateSuccess) or open the city-fight page.
    /// </summary>
    void CreatArearEventPopWin(string info, AreaEventResult areaEventResult)
    {
        string cityImage = "cheng";
        OneAreaCityInfo thisCityInfo = GameDataMng.GameInfo.AreaCityInfo[areaEventResult.CityID];
        CityPartItemControll.CityPartType cityPartType = (CityPartItemControll.CityPartType)thisCityInfo.Type;
        if ( cityPartType == CityPartItemControll.CityPartType.cheng )
        {
            cityImage = "cheng";
        }
        else if ( cityPartType == CityPartItemControll.CityPartType.cunluo )
        {
            cityImage = "cunluo";
        }
        else
        {
            cityImage = "yingzhai";
        }

        int pent = 0;
        if ( GameDataMng.UserInfo.citys.ContainsKey(thisCityInfo.ID))
        {
            pent = GameDataMng.UserInfo.citys[thisCityInfo.ID].PentAll;
        }

        int cnt = UnityEngine.Random.Range(0, MLString.ZhanYouDuList.Length - 1);
        PopWindowRoot.instance.CreatPopWin("MsgBoxPopWin_p",
            info,
            MsgBoxPopWinStyle.TwoBtnOneTexture,
            "CityFightUIInfo/" + cityImage + "_" + pent.ToString(),
            string.Format(MLString.ZhanYouDuList[cnt] , thisCityInfo.Name , GameDataMng.UserInfo.citys[areaEventResult.CityID].PentAll.ToString()),
            MLString.JI_XU_REN_WU,
            (System.Action)CreateSuccess ,
            MLString.TAO_FA_CHENG_CHI ,
            (System.Action)MainMenuMeths.Inst.CreateGongChengZhanPage );
        
        
    }
    /// <summary>
    /// Opens the card or equipment gain page from an event reply. TroveType "1" adds a card with
    /// the TroveID, and "3" adds equipment. Closing the page destroys it and calls CreateSuccess; a
    /// guide hook may instead close it and continue through CreateSuccess when its chain ends.
    /// </summary>
    void OpenGainCardPage(LitJson.JsonData TroveEventMsg)
    {
        GainCardPage gainCardPage = this.CreatePage<GainCardPage>(false);
        GuidePage.CheckGuide(this, GuidePage.GuideType.Renwu_PengDaoKaPai, null, () =>
            {
            
                var animBtn = GameObject.Find("BlinkText");
                if (animBtn != null)
                {
                    animBtn.SetActive(false);
                }
                GuidePage.CheckGuide(this, GuidePage.GuideType.RenWu_HuoDeWuJiang, MainMenuMeths.Inst.zhuYeBtnArr[1]);
            });

        GuidePage.CheckGuide(null, GuidePage.GuideType.Chuang_Equip2, null, () =>
            {
                var animBtn = GameObject.Find("BlinkText");
                if (animBtn != null)
                {
                    animBtn.SetActive(false);
                }
                GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_HuoDeYinLiang, null, () =>
                {
                    
                    UnityEngine.Object.Destroy(gainCardPage.gameObject);
                    // Cleared first so CreateSuccess finds no earlier panel to destroy.
                    SuccessRoot = null;
                    CreateSuccess();
                });
            });
        System.Action gainCardPageReturnAct = () =>
        {
            UnityEngine.Object.Destroy(gainCardPage.gameObject);
            CreateSuccess();
        };
        int ID = int.Parse((string)TroveEventMsg["data"]["TroveID"]);
        if ((string)TroveEventMsg["data"]["TroveType"] == "1")//Card
        {
            // Uses the snapshot from init, the card count before the run. If the group was already
            // full, a tip is appended that shows after the page closes.
            if (BeforeZhaoMuCardNum >= GameDataMng.UserInfo.MaxCardNum)
            {
                gainCardPageReturnAct += () =>
                {
                    Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                    tip.SetData(MLString.CARDGROUP_MAX, 2.5f);
                };
            }
            gainCardPage.AddOrgCard(ID);
        }
        else if ((string)TroveEventMsg["data"]["TroveType"] == "3")//Equipment
        {
            gainCardPage.AddOrgEquip(ID);
        }
        gainCardPage.ReturnAct = gainCardPageReturnAct;
    }
    /// <summary>
    /// Every event request goes through here with the stage id and event type; callBack receives
    /// the reply JSON.
    /// </summary>
    void EventRequest(System.Action<LitJson.JsonData> callBack, ChuangGuanEventType eventType)
    {
        WebRequestHelper.EventInChuangGuan(stageInfo.ID, eventType, callBack);
    }
    /// <summary>
    /// Ends a run. It clears IsInProcess, replaces any SuccessRoot, refreshes the snapped stage
    /// item, re-enables the list scrolling that init disabled, and lets each stage item run its
    /// guide check.
    /// </summary>
    void CreateSuccess()
    {
        IsInProcess = false;
        if ( SuccessRoot != null )
        {
            Debug.LogError(" : SuccessRoot is Exist !!!");
            GameObject.Destroy(SuccessRoot.gameObject);
            SuccessRoot = null;
        }
        SuccessRoot = MyPanelBase.CreatePanel<MyPanelBase>(this.transform, new Vector3(0f, 0f, -80f));
        SuccessRoot.name = "SuccessRoot";
        
        UpdateSnappedItem();
		MyDebug.Log ("CreateSuccess: FirstComplete = " + doStageUserGet.FirstComplete);
        scrollList.touchScroll = true;
        checkGuide();
    }

    /// <summary>
    /// Also the timeout and error callback of the run request. It refreshes the stage item at
    /// LastPanelIndex.
    /// </summary>
    public void UpdateSnappedItem()
    {
        updateSnappedItem(LastPanelIndex);
    }

    void updateSnappedItem(int index)
    {
        StageListItemBase slItem = scrollList.GetItem(index) as StageListItemBase;
        slItem.UpdateData(true);
    }
    /// <summary>
    /// Saves PastStageID one higher than its current value.
    /// </summary>
    void nextStage()
    {
        pastStageID = cMapMainUI.getPastStageID(false);
        pastStageID++;
        UserSetting.getCurUserSetting().SetInt("PastStageID", pastStageID, GameDataMng.GameInfo.Version);
    }

    /// <summary>
    /// Plays the stage-complete words. The sprite set depends on platform and language (five, one
    /// or four pieces). Each piece scales in 0.1 s after the previous one and is destroyed after 2
    /// s, and the last one calls coverDisabled to move on.
    /// </summary>
    void showWanChengGuanQia()
    {
        List<GameObject> words = new List<GameObject>();
        float posy = 48;
        float posz = -60;
        if (GameConfig.ThirdParty == ThirdPartyType.TorraBex)
        {
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(-54f, posy, posz)
                , "DoStage/finish/0"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(-27f, posy, posz)
                , "DoStage/finish/1"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(0f, posy, posz)
                , "DoStage/finish/2"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(27f, posy, posz)
                , "DoStage/finish/3"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(54f, posy, posz)
                , "DoStage/finish/4"
                , null
                , GBE_Anchor.TopCenter).gameObject);
        }
        else if (GameConfig.Language == LanguageType.EN || GameConfig.Language == LanguageType.TH)
        {
			words.Add(Goblin.CreateSimple(
				base.transform
				, new Vector3(-14.5f, posy, posz)
				, "DoStage/finish/0"
				, null
				, GBE_Anchor.TopCenter).gameObject);
        }

        else
        {
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(-37f, posy, posz)
                , "DoStage/finish/0"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(-10f, posy, posz)
                , "DoStage/finish/1"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(17f, posy, posz)
                , "DoStage/finish/2"
                , null
                , GBE_Anchor.TopCenter).gameObject);
            words.Add(Goblin.CreateSimple(
                base.transform
                , new Vector3(42f, posy, posz)
                , "DoStage/finish/3"
                , null
                , GBE_Anchor.TopCenter).gameObject);
        }
        // The delay for word i is 0.2 + 0.1 × i: 0.2, 0.3, 0.4 seconds and so on.
        int i = 0;
        foreach (GameObject obj in words)
        {
            obj.transform.localScale = new Vector3(0, 0, 1);
            iTween.ScaleTo(obj, iTween.Hash(new object[]{
            "x",1,
            "y",1,
            "time",1,
            "delay",0.2f+0.1f*i
        }
                                           ));
            if (i == words.Count - 1)
            {
                obj.AddComponent<DestroyAtTime>().Init(2f, coverDisabled);
            }
            else
            {
                obj.AddComponent<DestroyAtTime>().Init(2f, null);
            }
            
            i++;
        }

        SEManager.playSE("renwuwancheng", false, false);
    }
    #endregion
    /// <summary>
    /// Opens the chest panel for the given item id; closing it leads to CreateSuccess.
    /// </summary>
    void CreatePanelBaoxiang(DaoJuID daoJuID)
    {
        BaoXiangPanel bigBox = MyPanelBase.CreatePanel<BaoXiangPanel>(this.transform, new Vector3(0f, 0f, -350f));
        bigBox.SetData((int)daoJuID, CreateSuccess);
    }
    /// <summary>
    /// Seconds for the runner to travel from MaAnimaFromPoxX to posX at ALL_MA_LEN / totalTime
    /// units per second.
    /// </summary>
    float GetMaTimeByPosX(float posX)
    {
        return (posX - MaAnimaFromPoxX) / (ALL_MA_LEN / totalTime);
    }
    /// <summary>
    /// Seconds to cover a distance of posX at the same speed, with no start offset, so callers pass
    /// distances rather than positions.
    /// </summary>
    float GetMaTimeByPosX2(float posX)
    {
        return posX / (ALL_MA_LEN / totalTime);
    }
    #region 添加ＩＮＰＵＴ系统功能
    /// <summary>
    /// Run duration used in the speed formula. It stays 3 unless CreateMaAnimationObj changes it.
    /// </summary>
    private float totalTime = 3f;
    /// <summary>
    /// Turns pointer events into fight input: a drag wins a drag fight, and taps count down a tap
    /// fight. m_IsExecute makes the win run once, because drag events keep arriving and taps can
    /// follow the win. The other event kinds are ignored.
    /// </summary>
    public override void OnInput(POINTER_INFO ptr)
    {
        switch (ptr.evt)
        {
			case POINTER_INFO.INPUT_EVENT.DRAG:
			{
				if(winType != EnemyDefeated.Drag)
					return;
				
				if(m_IsExecute == false)
				{
					m_IsExecute = true;
					SEManager.playSE("chuangguan_drag");
					ExecuteFight(zeiAniFight);
				}
				
			}break;
            case POINTER_INFO.INPUT_EVENT.TAP:
                {
                    if (winType != EnemyDefeated.Click)
                        return;
                    if (m_IsExecute == false)
                    {
                        SEManager.playSE("zhanyi_sha_xiaobin");
                        // During guide type 1031 a single tap wins at once.
                        if(GuidePage.CurGuideType == 1031)
                        {
                        	m_IsExecute = true;
                            ExecuteFight(zeiAniFight);
                            return;
                        }
                        // Each extra tap replaces the countdown number with the remaining count.
                        // Once clickCnt reaches 0, the next tap wins.
                        if (clickCnt > 0)
                        {
                            if (clickNum != null)
                            {
                                Destroy(clickNum.gameObject);
                            }
                            clickNum = ComUICtrl.CreateNumSprite(fightObj, new Vector3(68.823738f, -7.020569f, -20), "ImageNum/YellowNum", 30, NumberSprite.Align.Center);
                            clickNum.SetNumber(clickCnt.ToString());
                            iTween.ScaleTo(clickNum.gameObject, iTween.Hash(new object[]{
                                "x", 1.5f,  "y", 1.5f,  "time", 0.3f
                            }));
                            clickCnt--;
                        }
                        else
                        {
                            m_IsExecute = true;
                            ExecuteFight(zeiAniFight);
                        }
                    }
                }break;

            case POINTER_INFO.INPUT_EVENT.PRESS:
            case POINTER_INFO.INPUT_EVENT.MOVE:
                break;
		
            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                break;
		
		
        }
    }
    
    #endregion

    #region 战役种类相关的函数
    /// <summary>
    /// Weighted random pick over the stage's ZabinType table (key = type number, value = weight).
    /// For {1: 2, 3: 1} the total is 3 and rVal is 1 to 3: 1 or 2 give SureWin, 3 gives ClickThree.
    /// If the total is 0, rVal is 1, no entry matches and SureWin is returned.
    /// </summary>
    private ZaBingTypes CalculateZaBingType()
    {
        #region ZaBingType
        int maxCnt = 0;
        foreach (KeyValuePair<int, int> kp in this.stageInfo.ZabinType)
        {
            maxCnt += kp.Value;
        }
        int rVal = UnityEngine.Random.Range(1, maxCnt + 1);
        maxCnt = 0;
        foreach (KeyValuePair<int, int> kp in this.stageInfo.ZabinType)
        {
            maxCnt += kp.Value;
            if (rVal <= maxCnt)
            {
                return (ZaBingTypes)kp.Key;
            }
        }
        return ZaBingTypes.SureWin;
        #endregion
    }
    /// <summary>
    /// 添加闯关ＨＴＴＰ服务器返回消息的回调函数
    /// </summary>
    /// <param name="msg"></param>
    void AddtionWebCallBack(LitJson.JsonData msg)
    {
        // Stores the reply, then finishes the fight for the reward events; any other event type
        // only logs.
        doStageMsg = msg;
        switch ( eventType )
        {
            case ChuangGuanEventType.GoldEvent: // 奖励铜钱
            case ChuangGuanEventType.YuanBaoEvent: // 奖赏元宝
            case ChuangGuanEventType.CardEvent: // 战胜并给奖励卡牌
            case ChuangGuanEventType.AreaEvent: // 闯关获得城池
            case ChuangGuanEventType.TongBaoXiangEvent: // 闯关的时候给奖励铜宝箱
            case ChuangGuanEventType.YinBaoXiangEvent: // 闯关的时候给奖励银宝箱
            case ChuangGuanEventType.JinBaoXiangEvent: // 闯关的时候给奖励金宝箱
                {
                    ExecuteFight(zeiAniFight);
                }
                break;
            default:
                {
                    MyDebug.LogError("Such type event (" + eventType + ") is not possible!");
                }
                break;
        }
        
    }
    #endregion

    #region 创建各种形式的奖励动画
    /// <summary>
    /// The gold amount comes from GetGold, or from EventResult.Number if that key is missing. More
    /// gold spawns more sprites: under 20 gives 6, under 40 gives 8, otherwise 11.
    /// </summary>
    void CreateGoldAni()
    {
        int getGold = 0;
        try
        {
            getGold = int.Parse((string)doStageMsg["GetGold"]);
        }
        catch ( System.Collections.Generic.KeyNotFoundException )
        {
            getGold = GameDataMng.JsonToObject<EventResultInfo>(doStageMsg["EventResult"]).Number;
        }
        int createNum = 0;// 创建几个
        if ( getGold < 20 )
        {
            createNum = 6;
        }
        else if ( getGold < 40 )
        {
            createNum = 8;
        }
        else
        {
            createNum = 11;
        }
        TongQianAnimation tqAnimation;
        // The start slot keeps the sprites inside the 13-entry arrays. For 6 sprites, Range(2, 7)
        // gives 2 to 6, so the last slot is at most 11. For 11 sprites, Range(2, 2) returns 2 and
        // slots 2 to 12 are used.
        int getIndex = UnityEngine.Random.Range(2, awardEndPos.Length - createNum);
        for ( int i = getIndex; i < createNum + getIndex; ++i )
        {
            MoveAloneParabola moveAlone = GetMoneyReward(zhixingRoot.transform, "DaoJu/YinLiang", awardEndPos[i], timeAward[i], new Vector3(EventObjPoxX, 0f, -5f));
            moveAlone.transform.localScale = new Vector3(0.3f, 0.3f, 1);
        }
        tqAnimation = ComUICtrl.CreateComponent<TongQianAnimation>(zhixingRoot.transform, new Vector3(57.06811f, 0.8726959f, -20));
        tqAnimation.SetText(MLString.TONG_QIAN, getGold);
    }
    void CreateYuanBaoAni()
    {
        int getYuanBao = 0;
        try
        {
            getYuanBao = int.Parse((string)doStageMsg["GetYuanBao"]);
        }
        catch(System.Collections.Generic.KeyNotFoundException)
        {
            getYuanBao = GameDataMng.JsonToObject<EventResultInfo>(doStageMsg["EventResult"]).Number;
        }
        CreateYan(zhixingRoot.gameObject);

        // The single reward flies to slot 0 at 0.6 scale.
        MoveAloneParabola moveAlone = GetMoneyReward(zhixingRoot.transform, "CommonBg/YuanBaoChongZhi_1", awardEndPos[0], timeAward[0], new Vector3(EventObjPoxX, 0f));
        moveAlone.transform.localScale = new Vector3(0.6f, 0.6f, 1);
        moveAlone.FixedEnd = 4.03587f;
        TongQianAnimation tqAnimation;
        tqAnimation = ComUICtrl.CreateComponent<TongQianAnimation>(zhixingRoot.transform, new Vector3(52.97631f, 0.8726959f, -20));
        tqAnimation.SetText(MLString.YUAN_BAO, getYuanBao);
        ComUICtrl.CreateTexturesAnimation(moveAlone.gameObject, Vector3.back, "TextureAnimations/RenWu/xingguang/guang", 7, 10, true, string.Empty, null, false);
    }
    GameObject CreateFightObj()
    {
        return ComUICtrl.CreateObj(zhixingRoot.gameObject, new Vector3(0f, 39.5f), "FightObj", true);
    }
    /// <summary>
    /// Creates a sprite at startPos under parent and adds a parabola mover toward endPos over time
    /// seconds. Callers may then set FixedEnd and EndAction.
    /// </summary>
    MoveAloneParabola GetMoneyReward(Transform parent, string texture, Vector3 endPos, float time, Vector3 startPos)
    {
        Goblin awardBG = Goblin.CreateSimple(
                            parent
                            , startPos
                            , texture
                            , null
                            , GBE_Anchor.TopCenter);
        MoveAloneParabola moveAlone = awardBG.gameObject.AddComponent<MoveAloneParabola>();
        moveAlone.EndPos = endPos;
        moveAlone.TotalTime = time;
        return moveAlone;
    }
    #endregion

    #region  background command
    /// <summary>
    /// The page's background top is taken from MAIN_TOP.
    /// </summary>
    public override int BG_Top_Y
    {
        get
        {
            return (int)MAIN_TOP;
        }
    }

    #endregion

    #region set （ i / j / k ）
    /// <summary> 贼的动画 </summary>
    TextureAnimation[] zeiAnima = new TextureAnimation[3];
    /// <summary> 赛道进度条的根节点 </summary>
    GameObject guidaoRoot;

    /// <summary> 马的动画 </summary>
    TextureAnimation maAnima;
    /// <summary>
    /// Map type of the current track; -1 means none is built yet, so createGuiDao builds one on
    /// first use.
    /// </summary>
    int trackID = -1;

    #endregion

    /// <summary>
    /// Vertical offset of the track segments, indexed by trackID in createGuiDao: six entries, for
    /// IDs 0 to 5.
    /// </summary>
    Vector3[] trackOffset = new Vector3[]
    {
        new Vector3(0f, 0f),
        new Vector3(0f, 0f),
        new Vector3(0, 1.618713f),
        new Vector3(0, 2.023392f),
        new Vector3(0, 2.225739f),
		new Vector3(0, 5.463181f),
    };

    #region boss
    /// <summary>
    /// Must be called before Start, which reads CurBigMapID for the title, the mid-map list and the
    /// track tiles. isFirstComplete turns on the blink cover and the completion words.
    /// </summary>
    public void setBigMapID(int bigMapID, bool isFirstComplete = false)
    {
        CurBigMapID = bigMapID;
        this.isFirstComplete = isFirstComplete;
    }

    /// <summary>
    /// The boss view and the runner are built before MidCrossShow, whose list snaps can reach
    /// CreateBossInfo and DestroyBossInfo; both of those move maAnima. cgStart comes last.
    /// </summary>
    public override void Start()
    {
        base.Start();
        IsInProcess = false;
        createCover();
        ComUICtrl.CreateTitle2(base.gameObject, -90f,
            string.Format(MLString.DI_JI_ZHANG, CurBigMapID) + " " + GameDataMng.GameInfo.BigCrossing[CurBigMapID].Name,
            string.Empty, null, MLString.FAN_HUI, () =>
            {
                MainMenuMeths.isFirstChuangGuan = true;
                MainMenuMeths.Inst.SetBtnMainNeiZheng();
            }, FontSize.TITLE);
        CreateBossInfo();
        CreateProcess();
        Arrows();
        MidCrossShow();
        cgStart();
    }

    /// <summary>
    /// Creates the boss view once, hidden, and fills it with card 1001 so its sprites exist before
    /// any boss stage is shown.
    /// </summary>
    void CreateBossInfo()
    {
        bossRoot = new GameObject("BossInfo");
        bossRoot.transform.parent = base.transform;
        bossRoot.transform.localPosition = Vector3.zero;
        CreateBossInfo(bossRoot, 1001);
        bossRoot.SetActive(false);
    }

    /// <summary>
    /// The cover exists only on a first clear; destroyCover removes it.
    /// </summary>
    void createCover()
    {
        if (isFirstComplete)
        {
            cover = ComUICtrl.CreateBlinkBase(gameObject, (System.Action)null, 0f, 1f, string.Empty, new Vector3(1f, 1f, 1f), -100f, 0f);
        }
    }

    void destroyCover()
    {
        if (cover != null)
        {
            GameObject.Destroy(cover.gameObject);
        }
    }

    /// <summary>
    /// Runs after the completion words. It clears the first-clear state and moves forward one step:
    /// to the next stage in the list, else to the next mid map (mid items sit at 0 to Count - 2
    /// because the last slot holds the button container), else it presses the next-map button if
    /// that is enabled.
    /// </summary>
    void coverDisabled()
    {
        isFirstComplete = false;
        destroyCover();
		MyDebug.Log("LastPanelIndex : " + LastPanelIndex + " LastMidIndex: " + LastMidIndex );
        if (LastPanelIndex != scrollList.Count - 1)
        {
            scrollList.ScrollToItem(LastPanelIndex + 1, 0.5f);
        }
        else if (LastMidIndex < midScroll.Count - 2)
        {
			midScroll.ScrollToItem(LastMidIndex + 1, 0.5f);
        }
        else if(nextStageBtn.controlIsEnabled)
        {
            nextStageBtn.ButtonCallBack();
        }
    }

    /// <summary>
    /// Hides the boss view and slides the runner back to x -10 over 0.5 s.
    /// </summary>
    void DestroyBossInfo()
    {
        if (bossRoot.activeSelf)
        {
            bossRoot.SetActive(false);
        }
        iTween.MoveTo(maAnima.gameObject, iTween.Hash("x", -10, "time", 0.5f));
    }

    /// <summary>
    /// Shows the boss view unless the first-clear words are pending. The pictures are rebuilt only
    /// when resetBoss is set, and the runner moves to x -24.
    /// </summary>
    void CreateBossInfo(StageListItemBoss bossItem, int cnt = 0)
    {
        MyDebug.Log("CreateBossInfo");
        if (!bossRoot.activeSelf && !isFirstComplete)
        {
            bossRoot.SetActive(true);
        }
        if (bossRoot.gameObject.activeSelf)
        {
            if (resetBoss)
            {
                CreateBossInfo(bossRoot, bossItem.BossMainCardID);
                resetBoss = false;
            }
            iTween.MoveTo(maAnima.gameObject, iTween.Hash("x",-24,"time",0.5f));
        }
    }

    /// <summary>
    /// Builds the boss sprites on first use; later calls only swap the textures and the name. The
    /// small and large pictures share the card's Image path. Ends by replaying the slide-in.
    /// </summary>
    void CreateBossInfo(GameObject parent, int bossID)
    {
        CardOrgAttr cardOrgAttr = GameDataMng.GameInfo.CardAllInfo[bossID];
        string path = "Cards/" + cardOrgAttr.Image;
        if (bossBg == null)
        {
            GameObject imgObj = ComUICtrl.CreateObj(parent.gameObject, new Vector3(0f, 0, -30), "ImgObj", false);
            bossBg = Goblin.CreateSimple(imgObj.transform, new Vector3(-17.91096f, 35.33038f, 5)
                    , "RenWu/boss_bg", null, GBE_Anchor.TopCenter);
            bossBg.transform.Rotate(0, 180, 0);
            bossBg.transform.localScale = new Vector3(1.493139f, 1.659043f, 1);
            smallBoss = Goblin.CreateSimple(imgObj.transform, new Vector3(24.98988f, 34.17614f, 5)
                    , path, null, GBE_Anchor.TopCenter);
            smallBoss.transform.localScale = Vector3.one * 1.16f;
            smallBoss.SetCellColor(new Color(1, 1, 1, 0.5f), 0, 0);
            bigBoss = ComUICtrl.CreateAsyncTextureSprite(imgObj, new Vector3(24.98988f, 29.04669f, 0), path, new Rect(0f, 0f, 256f, 204f));
            bigBoss.transform.localScale = new Vector3(1.1f, 1.1f, 1);
            name = ComUICtrl.CreateTextDJ(imgObj, new Vector3(25.16379f, 10.67875f, -2), "Name", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
            text = Goblin.CreateSimple(imgObj.transform, new Vector3(), "RenWu/bossfont", null, GBE_Anchor.TopCenter);
        }
        smallBoss.SetCellTexture(path, 0, 0, 0.5f);
        bigBoss.setDynamicTexture(path);
        name.Text = string.Format(MLString.PVP_ShouJiang, cardOrgAttr.Name);

        ResetBossInfo(smallBoss, bossBg, text);
    }

    /// <summary>
    /// Removes any running iTween on the three sprites before resetting their positions, so a
    /// repeated call restarts the slide-in instead of stacking tweens.
    /// </summary>
    void ResetBossInfo(Goblin boss, Goblin bg, Goblin text)
    {
        iTween itween = boss.gameObject.GetComponent<iTween>();
        Destroy(itween);
        itween = bg.gameObject.GetComponent<iTween>();
        Destroy(itween);
        itween = text.gameObject.GetComponent<iTween>();
        Destroy(itween);

        boss.transform.localPosition = new Vector3(25.01907f, 26.17892f, 5);
        iTween.MoveBy(boss.gameObject, (Vector3)new Vector2(18f, 7), 0.5f);
        bg.transform.localPosition = new Vector3(-17.91096f, 36.79598f, 22);
        iTween.MoveFrom(bg.gameObject, (Vector3)new Vector2(140f, 40.21979f), 0.5f);
        text.transform.localPosition = new Vector3(-23.94783f, 50.91965f, -5);
        iTween.MoveFrom(text.gameObject, new Vector3(6.447493f, 76.44884f), 0.5f);
    }

    /// <summary>
    /// Two bobbing arrows at x ±62.3; the left one is the same image rotated 180 degrees.
    /// </summary>
    void Arrows()
    {
        float posy = -18.80971f;
        leftArrow = Goblin.CreateSimple(base.transform, new Vector3(-62.30204f, posy, -60), "CommonBtnUI/jiantou_small", null, GBE_Anchor.TopCenter);
        leftArrow.transform.Rotate(0, 0, 180);
        leftArrow.SetCellColor(new Color(1, 1, 1), 0, 0);
        leftMove = leftArrow.gameObject.AddComponent<MoveUpDown>();
        leftMove.SetData(0f);

        rightArrow = Goblin.CreateSimple(base.transform, new Vector3(62.30204f, posy, -60), "CommonBtnUI/jiantou_small", null, GBE_Anchor.TopCenter);
        rightArrow.SetCellColor(new Color(1, 1, 1), 0, 0);
        rightMove = rightArrow.gameObject.AddComponent<MoveUpDown>();
        rightMove.SetData(0f);
    }

    /// <summary>
    /// Builds the mid-map list for CurBigMapID: one MidCrossItem per unlocked mid map, stopping at
    /// the first locked one, followed by a container holding the next-map button. Because that
    /// container comes last, the last mid item sits at Count - 2.
    /// </summary>
    void MidCrossShow()
    {
        Goblin topBg = Goblin.CreateSimple(base.transform, new Vector3(0f, 78.69765f, -70), "RenWu/top_bg", null, GBE_Anchor.TopCenter);
        midScroll = CreateScrollList(topBg.gameObject,new Vector3(0, 0.564209f, -1), "MidScroll", new Vector2(125, 22)
            , false, UIScrollList.ORIENTATION.HORIZONTAL, 3.0f);
        midScroll.snap = true;
        midScroll.AddItemSnappedDelegate(MidScrollSnapDelegate);

        var midList = GameDataMng.GameInfo.AllMapInfo[CurBigMapID];
        Dictionary<int, OneStageInfo> stageDic = null;
        string name = string.Empty;
        //分成几个list
        foreach(var kvp in midList)
        {
            MyDebug.Log(1000 + CurBigMapID);
            MyDebug.Log(10000 + kvp.Key);
            // Global mid index with five mid maps per big map: big map 3 and key 2 give 2 + 10 =
            // 12.
            var midIndex = kvp.Key + (CurBigMapID - 1) * 5;
            stageDic = kvp.Value;
            OneAreaInfo oneAreaInfo = null;
            // Area names repeat. With 12 areas, mid index 14 uses area (13 % 12) + 1 = 2.
            var tmp = (midIndex - 1) % GameDataMng.GameInfo.AreaInfo.Count + 1;
            if(GameDataMng.GameInfo.AreaInfo.TryGetValue(tmp, out oneAreaInfo))
            {
                name = oneAreaInfo.Name;
            }
            
            if(UserInfoUtils.isMidMapCrossing(CurBigMapID, kvp.Key))
            {
                MidCrossItem item = ComUICtrl.CreateComponent<MidCrossItem>(null, Vector3.zero);
                item.CurMidStage = stageDic;
                item.CurName = name;
                item.ResetEnergy = () => 
                {
					if ( scrollList != null && scrollList.SnappedItem != null ) 
					{
                    	(scrollList.SnappedItem as StageListItemBase).SetEnergyInfo(false);
					}
					
                };
                item.CircleBtnCallback = (int x) => {
					if( IsInProcess == false )
					{
                    scrollList.ScrollToItem(x, 0.5f);
					}
                };
                item.ID = midIndex;
                midScroll.AddItem(item);

            }
            else
            {
                // The loop stops at the first locked mid map. Its area name stays in name and is
                // shown on the disabled button below.
                break;
            }
        }
        

        UIListItemContainer con = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        nextStageBtn = ComUICtrl.CreateTexButton(con.gameObject, Vector3.zero,
            null, string.Empty, "CityFightUIInfo/cheng_3", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        nextStageBtn.spriteText.LocalScale = Vector3.one;
        nextStageBtn.spriteText.LocalPosition = new Vector3(0, -5.248032f,-1);
        // All mid maps are unlocked, so the button leads on to the next big map. Otherwise it
        // shows the level requirement or reports that everything is done.
        if(midScroll.Count == midList.Count)
        {
            BigCrossing nextBigCross;
            var nextBigMapId = CurBigMapID + 1;
            if (GameDataMng.GameInfo.BigCrossing.TryGetValue(nextBigMapId, out nextBigCross) 
                && GameDataMng.UserInfo.Level < nextBigCross.UnlockLevel)
            {
                nextStageBtn.ButtonCallBack = () =>
                    {
                        ComUICtrl.CreatePopTip(string.Format(MLString.ChuangGuan_Unlock, nextBigCross.UnlockLevel));
                    };
            }
            else
            {
                OneStageInfo firstStageInfo = UserInfoUtils.getFirstStage(nextBigMapId);
                if (firstStageInfo != null)
                {
                    nextStageBtn.Text = MLString.ChuangGuan_JiXuZhengZhan;
                    // Enabled only when the next big map is open; coverDisabled presses the button
                    // only when it is enabled.
                    nextStageBtn.controlIsEnabled = UserInfoUtils.isBigMapCrossing(CurBigMapID+1);
                    nextStageBtn.ButtonCallBack = () =>
                        {
                            int id = firstStageInfo.ID;
                            // Opens a new page for the next big map and calls setBigMapID right
                            // after creation, ahead of that page's Start.
                            PagesRoot.CreatePageAtRoot<ChuangGuanPage>().setBigMapID(nextBigMapId);
                        };
                }
                else
                {
                    nextStageBtn.Text = MLString.ChuangGuan_QuanBuWanCheng;
                    nextStageBtn.ButtonCallBack = () =>
                        {
                            ComUICtrl.CreatePopTip(MLString.ChuangGuan_QuanBuWanCheng_C);
                        };
                }
            }

        }
        else
        {
            nextStageBtn.Text = name;
            nextStageBtn.controlIsEnabled = false;
        }
        midScroll.AddItem(con);
		MyDebug.Log (LastMidIndex);
		// Initial position, without animation, at the mid map of the last played stage.
		midScroll.ScrollToItem(LastMidIndex,0);
    }

    /// <summary>
    /// Called when the mid list snaps. Snapping onto the button container selects the last mid item
    /// instead. The stage list is rebuilt only when the mid index changes, other items drop their
    /// flag, and the current item marks the stage at LastPanelIndex.
    /// </summary>
    void MidScrollSnapDelegate(IUIListObject obj)
    {
        if (!(obj is MidCrossItem))
        {
            curMidItem = midScroll.GetItem(midScroll.Count - 2) as MidCrossItem;

        }
        else
        {
            curMidItem = obj as MidCrossItem;            
        }
        int index = curMidItem.Index;
        if ( scrollList == null || LastMidIndex != index )
        {
            CreateList(curMidItem.CurMidStage);
        }
        // Set after the comparison above. A change resets lastPanelIndex, so the read on the last
        // line is recomputed for the new mid map.
        LastMidIndex = index;
        for (int i = 0; i < midScroll.Count - 1; ++i )
        {
            if (i == index) continue;
            MidCrossItem item = midScroll.GetItem(i) as MidCrossItem;
            if (item != null)
            {
                item.DisableFlag();
            }
        }
        curMidItem.SetCircleBtnState(LastPanelIndex);
    }

    void CreateList(int midMapID)
    {
        CreateList(GameDataMng.GameInfo.AllMapInfo[CurBigMapID][midMapID]);
    }

    /// <summary>
    /// Fills the stage list with one item per enabled stage. The list and its delegates are created
    /// once; later calls clear and reuse it. A normal stage also needs a crossing record, and the
    /// first three items get guide hooks.
    /// </summary>
    void CreateList(Dictionary<int, OneStageInfo> smallStageDic)
    {
        if (scrollList == null)
        {
            float top = 67.834190f;
            // The list spans from y 67.83 down to the page bottom converted to local units and is
            // centred between the two.
            float bottom = (BG_Botton_Y/UIManager.ScreenPos2LocalPos);
            scrollList = CreateScrollList(new Vector3(0, (top + bottom) / 2, -50), "PanelList", new Vector2(133.3333f, top-bottom)
                , false, UIScrollList.ORIENTATION.HORIZONTAL, 0f);

            scrollList.snap = true;
            scrollList.minSnapDuration = 0.5f;
            scrollList.AddItemSnappedDelegate(ItemSnappedDelegate);
            // ItemSnappedDelegate disables touch on each snap; this turns it back on once the
            // scroll stops.
            scrollList.MoveEndDelegate = () =>
                {
                    scrollList.touchScroll = true;
                };
            // Pulling past either end switches mid map. Before the first stage, with an earlier
            // mid item present, it calls OnClick on the current mid item. Past index 5, with
            // another mid item to the right, it clicks that next item.
            scrollList.PointReleasedDelegate = () => 
            {
                if (curMidItem.Index > 0 && scrollList.SnappedItem.Index == 0
                && scrollList.ScrollPosition < 0.0f)
                {
                    curMidItem.OnClick();
                } 
                else if (curMidItem.Index < midScroll.Count - 2 && 
                    scrollList.SnappedItem.Index == 5 && scrollList.ScrollPosition > 1.0f)
                {
                    MidCrossItem item = midScroll.GetItem(curMidItem.Index + 1) as MidCrossItem;
                    item.OnClick();
                }
            };
        }
        else
        {
            
            scrollList.ClearList(true);
        }
        // The activity flags are read once per rebuild and passed to every item. The experience
        // bonus also requires the user's level to be below CgExpDouble.
        bool isEnergyDoubleActivityOpen = UserInfoUtils.IsActivityOpen(14);
        bool isCgExpDouble = UserInfoUtils.IsActivityOpen(12) &&
            GameDataMng.UserInfo.Level < GameDataMng.UserInfo.Activity.Config.CgExpDouble;
        int index = 0;
        foreach (var kvp in smallStageDic)
        {
            
            ++index;
            OneStageInfo inf = kvp.Value;
            System.Action<bool> setTouchScroll = (enable) =>
                {
                    midScroll.touchScroll = enable;
                };

            // Boss stages pass only the enable check; no crossing record is required.
            if (inf.IsBossStage != 0)//boss
            {
                if (UserInfoUtils.isStageCrossingEnable(inf.ID))
                {
                    StageListItemBoss kapai = ComUICtrl.CreateComponent<StageListItemBoss>(base.transform, Vector3.zero);
                    kapai.setStageInfo(inf, this, isEnergyDoubleActivityOpen, isCgExpDouble,
                        AttackBossEndAction, setTouchScroll);
                    scrollList.AddItem(kapai);
                }
            }
            else
            {
                OneStageCrossingInfo crossingInfo = null;
                GameDataMng.UserInfo.userCrossing.TryGetValue(inf.ID, out crossingInfo);
                if (crossingInfo != null && UserInfoUtils.isStageCrossingEnable(inf.ID))
                {
                    StageListItemNormal kapai = ComUICtrl.CreateComponent<StageListItemNormal>(base.transform, Vector3.zero);
                    kapai.setStageInfo(inf, this, isEnergyDoubleActivityOpen, isCgExpDouble, setTouchScroll);
                    kapai.drawGuideArrow = drawGuideArrow;
                    if (index == 1)
                    {
                        kapai.SetGuideAction((UIButton btn) =>
                            {
                                // The checks run in order, and the first guide that matches locks
                                // list scrolling.
                                if (GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_LieBiao_ZhiXing, btn))
                                {
                                    scrollList.touchScroll = false;
                                }
                                else if (GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_LieBiao_ZhiXing2, btn))
                                {
                                    scrollList.touchScroll = false;
                                }
                                else if (GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_ShengJi, null, () =>
                                {
                                    GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_LieBiao_ZhiXing3, btn);
                                }))
                                {
                                    scrollList.touchScroll = false;
                                }
                                else if (GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_LieBiao_ZhiXing3, btn))
                                {
                                    scrollList.touchScroll = false;
                                }
                                else if (GuidePage.CheckGuide(null, GuidePage.GuideType.RenWu_LieBiao_ZhiXing4, btn))
                                {
                                    scrollList.touchScroll = false;
                                }
                                else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Chang_Boss, btn))
                                {
                                    scrollList.touchScroll = false;
                                }
                                
                            });
                    }
                    else if (index == 2)
                    {
                        kapai.SetGuideAction((UIButton btn) => 
						{
							// Guide type 1021 is advanced to Chuang_Battle before the checks run.
							if(GuidePage.CurGuideType == 1021)
							{
                            	GuidePage.NextGuideType(GuidePage.GuideType.Chuang_Battle);
							}
                            if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2, null, () =>
                                {
                                    GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_One, btn);
                                }))
                            {
                                scrollList.touchScroll = false;
                            }
                            else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_One, btn))
                            {
                                scrollList.touchScroll = false;
                            }
                            else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_Two, btn))
                            {
                                scrollList.touchScroll = false;
                            }
                            else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_Three, btn))
                            {
                                scrollList.touchScroll = false;
                            }
                            else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_Boss, btn))
                            {
                                scrollList.touchScroll = false;
                            }
                        });
                    }
                    else if (index == 3)
                    {
                        kapai.SetGuideAction((UIButton btn) =>
                        {
                            // Only during guide type 1027: the guide is advanced, and the next
                            // guide chain may lock scrolling.
                            if(GuidePage.CurGuideType == 1027)
                            {
                                GuidePage.NextGuideType(GuidePage.GuideType.Challenge_1_1_2_Over);
                                if (GuidePage.CheckGuide(null, GuidePage.GuideType.GuideConquerStart, null , () => {
                                        GuidePage.CheckGuide(null , GuidePage.GuideType.ShengJi , MainMenuMeths.Inst.zhuYeBtnArr[3]);
                                }))
                                {
                                    scrollList.touchScroll = false;
                                }
                            }
                        });
                    }
                    scrollList.AddItem(kapai);
                }
            }
        }
    }

    /// <summary>
    /// Returns to the main page, passing the flag through to SetBtnMainNeiZheng.
    /// </summary>
    void AttackBossEndAction(bool isFirstComplete)
    {
        MainMenuMeths.Inst.SetBtnMainNeiZheng(isFirstComplete);
    }


    /// <summary>
    /// Lets each stage item in the list run its own guide check; items of other types are skipped.
    /// </summary>
    void checkGuide()
    {
        for (int i = 0; i < scrollList.Count; i++)
        {
            StageListItemBase item = scrollList.GetItem(i) as StageListItemBase;
            if(item != null)
            {
                item.CheckGuide();
            }
        }
    }
    /// <summary>
    /// Per-frame work: arrow bobbing and track movement.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        UpdateArrow();
        UpdateProcess();
    }
    /// <summary>
    /// The right arrow bobs whenever it is visible. With both arrows visible, the left one stops
    /// its own motion and copies the right one's position mirrored in x, so the two move together.
    /// When only the left one is visible, it bobs by itself.
    /// </summary>
    void UpdateArrow()
    {
        if (rightArrow == null)
        {
            return;
        }
        rightMove.BeStart = rightArrow.gameObject.activeSelf;
        if (leftArrow.gameObject.activeSelf)
        {
            if (rightArrow.gameObject.activeSelf)
            {
                leftMove.BeStart = false;
                Vector3 tmp = rightArrow.transform.localPosition;
                tmp.x = -tmp.x;
                leftArrow.transform.localPosition = tmp;
            }
            else
            {
                leftMove.BeStart = true;
            }
            
        }
    }
    /// <summary>
    /// Runs on each stage snap. It stores the snapped stage's info, locks touch until the scroll
    /// ends, updates the arrows and remembers the index. It shows the boss view for index 5 and
    /// hides it otherwise, and on a first clear it plays the completion words.
    /// </summary>
    void ItemSnappedDelegate(IUIListObject obj)
    {
        StageListItemBase slItem = obj as StageListItemBase;
        stageInfo = slItem.getStageInfo();
        obj.GetScrollList().touchScroll = false;
        int index = obj.Index;
        if (index == -1)
        {
            leftArrow.gameObject.SetActive(false);
        }
        else
        {
            leftArrow.gameObject.SetActive(true);
        }
        if (index == scrollList.Count)
        {
            rightArrow.gameObject.SetActive(false);
        }
        else
        {
            rightArrow.gameObject.SetActive(true);
        }

        // An arrow stays visible at a list end when a neighbouring mid map exists, matching the
        // pull-past-end switch in CreateList.
        int midIndex = midScroll.SnappedItem.Index;
        if (midIndex > 0 && !leftArrow.gameObject.activeInHierarchy)
        {
            leftArrow.gameObject.SetActive(true);
        }
        if (midIndex < midScroll.Count - 2 && !rightArrow.gameObject.activeInHierarchy)
        {
            rightArrow.gameObject.SetActive(true);
        }

        // The setter sets resetBoss only when the index changes, so the boss pictures are rebuilt
        // only for a different stage.
        LastPanelIndex = index;

        if (index == 5)
        {
            CreateBossInfo(slItem as StageListItemBoss);
        }
        else
        {
            DestroyBossInfo();
        }

        #region CreateUpdate
        if (isFirstComplete)
        {
            showWanChengGuanQia();
        }

        #endregion
        curMidItem.SetFlagPos(slItem.Index);
    }
    #endregion

    #region zhanyi
    /// <summary>
    /// Tap-fight prompt. Stop(false) halts the track but keeps the run cycle playing. It adds a 133
    /// × 170 box collider on the page so taps reach OnInput, re-arms m_IsExecute and shows the tap
    /// hint. Three-enemy fights also show a count starting at zeiNum.
    /// </summary>
    void ShowClickFight()
    {
        Stop(false);
        inputBox = base.gameObject.AddComponent<BoxCollider>();
        inputBox.size = new Vector3(133f, 170f, 0);
        inputBox.center = new Vector3(0f, 4f, -100f);
        m_IsExecute = false;
        fightObj = CreateFightObj();
        string zeiAniPoo = "TextureAnimations/RenWu/";
        if (zaBingType == ZaBingTypes.ClickOne)
        {
            zeiAniPoo = zeiAniPoo + "DianJI/dianji";
        }
        else
        {
            zeiAniPoo = zeiAniPoo + "LianDian/liandian";
        }
        float posx = 59f;
        if (zaBingType == ZaBingTypes.ClickThree)
        {
            // In Korean the multi-tap hint sits 5 units further left.
            if (GameConfig.Language == LanguageType.KR)
            {
                posx = 54f;
            }
        }
        ComUICtrl.CreateTexturesAnimation(this.fightObj, 
                            new Vector3(posx, -17.49396f, -20)
                            , zeiAniPoo, 5, 2);
        if (zaBingType == ZaBingTypes.ClickThree)
        {
            clickNum = ComUICtrl.CreateNumSprite(fightObj, new Vector3(68.82373f, -7.020569f, -20), "ImageNum/YellowNum", 30, NumberSprite.Align.Center);
            clickNum.SetNumber(zeiNum.ToString());
            clickNum.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        }
    }

    /// <summary>
    /// Deadline of the tap fight. If the win already ran, it does nothing. Otherwise it removes the
    /// input, sends each enemy toward x -65 over 1 s, and ends the run 1 s later with
    /// CreateSuccess, with no event request or reward.
    /// </summary>
    void OnClickTimeout()
    {
        if (m_IsExecute)
        {
            return;
        }
        // A destroyed or never-created collider compares equal to null under Unity's object
        // comparison, so this branch runs only while a prompt is live.
        if (inputBox != null)
        {
            UnityEngine.Object.Destroy(this.inputBox);
            UnityEngine.Object.Destroy(this.fightObj);
            for ( int i = 0; i < zeiNum; ++i )
            {
                this.zeiAnima[i].gameObject.AddComponent<MoveHelper>().init(new Vector3(MaAnimaFromPoxX, 0f), 1f);    
            }
            FightEffectLose();
            this.zhixingRoot.addTimerAction(1.0f, delegate
            {
                UnityEngine.Object.Destroy(this.zhixingRoot.gameObject);
                Stop(true);
                this.CreateSuccess();
            });
        }
    }

    /// <summary>
    /// Drag-fight prompt, set up like ShowClickFight but with a slide hint in place of the tap hint
    /// and no count.
    /// </summary>
    void ShowDragFight()
    {
        Stop(false);
        inputBox = base.gameObject.AddComponent<BoxCollider>();
        inputBox.size = new Vector3(133f, 170f, 0);
        inputBox.center = new Vector3(0f, 4f, -100f);
        m_IsExecute = false;
        fightObj = CreateFightObj();
        ComUICtrl.CreateTexturesAnimation(this.fightObj, new Vector3(68f, -17.49396f, -20)
            , "TextureAnimations/RenWu/HuaPing/huaping", 10, 5);
        
    }

    /// <summary>
    /// Deadline of the drag fight. Unlike the tap timeout, it lets the root, and the enemy on it,
    /// move again before the run ends 1 s later with CreateSuccess.
    /// </summary>
    void OnDragTimeout()
    {
        if (m_IsExecute)
        {
            return;
        }
        if (inputBox != null)
        {
            UnityEngine.Object.Destroy(this.inputBox);
            UnityEngine.Object.Destroy(this.fightObj);
            this.rootMoveHelper.IsStop = false;
            FightEffectLose();
            this.zhixingRoot.addTimerAction(1.0f,  () =>
                {
                    UnityEngine.Object.Destroy(this.zhixingRoot.gameObject);
                    Stop(true);
                    this.CreateSuccess();
                });
        }
    }
    #endregion
    /// <summary>
    /// Parsed from the Result field of the stage reply. Exp feeds CreateExp, Complete feeds the
    /// progress text, and FirstComplete is logged in CreateSuccess.
    /// </summary>
    public class DoStageUserGet
    {
        public int Exp;
        public int Gold;
        public int Complete;
        public int Energy;
        public Dictionary<int, int> AdditionalGold;
        public Dictionary<int, int> AdditionalYuanBao;
        public bool FirstComplete;
    }

    /// <summary>
    /// The input needed to win a tap or drag fight; OnInput ignores events of the other kind.
    /// </summary>
    private enum EnemyDefeated
    {
        Click,
        Drag
    }
}
