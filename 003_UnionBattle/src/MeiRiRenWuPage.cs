/*
 * Daily task page that builds a reward header, a refresh bar and a vertical list of DayTaskItem
 * rows from server JSON. Start builds the static UI, then calls RefreshBtnCallback(false), which
 * requests tasks through WebRequestHelper.GetDailyTask with 0 for a normal request or 1 for a
 * forced one. A forced request is sent only after the player confirms spending item 38. The reply
 * arrives in RefreshUIs, which fills the counters and rebuilds the rows. Update shows the
 * countdown held in GameDataMng.UserInfo and requests once when it runs out. Rows call back into
 * ChangeTask and DeleteTaskListItem.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;
using LitJson;

/// <summary>
/// 每日任务界面
/// </summary>
class MeiRiRenWuPage : PageBase
{
    /// <summary>
    /// Row n sits at y = YStart - YDis * n, for example row 2 at 25 - 75 = -50.
    /// </summary>
    private const float YStart = 25f;
    private const float YDis = 37.5f;

    SpriteText _missionCompletedText;
    SpriteText _countTime;
    TexButton _freshBtn;
    List<DayTaskItem> _taskList = new List<DayTaskItem>();

    #region 参数

    int _maxTaskNum = 0;
    int _completeTaskNum = 0;
    /// <summary>
    /// Keeps Update from requesting every frame after the countdown runs out; only RefreshUIs
    /// clears it, so no further automatic request is sent until a reply arrives.
    /// </summary>
    bool _hasRefreshed = false;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public float FreshCd
    {
        get
        {
            return GameDataMng.UserInfo.LastReflashTimer;
        }
        set
        {
            GameDataMng.UserInfo.LastReflashTimer = value;
        }
    }

    public int CompleteTaskNum
    {
        get
        {
            return _completeTaskNum;
        }
        set
        {
            _completeTaskNum = value;
            // The setter also rewrites the label, so _missionCompletedText must already exist
            // (CreateBtnPart runs in Start) and _maxTaskNum should be set first, as FillFixedUIs
            // does.
            _missionCompletedText.Text = string.Format(MLString.XuanShang_WanChengShu, _completeTaskNum, _maxTaskNum);
        }
    }

    public int MaxTaskNum
    {
        get
        {
            return _maxTaskNum;
        }
    }
    #endregion

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(gameObject, -10, MLString.MEI_RI_REN_WU, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe);

        CreateTop();
        CreateBtnPart();

        RefreshBtnCallback(false);
    }

    protected override void Update()
    {
        if (_countTime != null)
        {
            // The cast to int drops fractional seconds before formatting.
            _countTime.Text = ChangeTimeForm.SetTimeInfo((int)FreshCd);
        }
        if (FreshCd <= 0 && !_hasRefreshed)
        {
            _hasRefreshed = true;
            RefreshBtnCallback(false);
        }
    }

    private void RefreshUIs(JsonData msg)
    {
        _hasRefreshed = false;
        FillFixedUIs(msg);
        // Keys of the dailyTask object become integer task ids, which are passed to each row.
        Dictionary<int, cTaskItem> taskList = GameDataMng.JsonToObject<Dictionary<int, cTaskItem>>(msg["dailyTask"]);
        CreateTaskItems(taskList);
    }

    private void CreateTop()
    {
        Goblin rootObj = Goblin.CreateSimple(transform, new Vector3(0, 74, 0), "XuanShang/missionitembg", null, GBE_Anchor.MiddleCenter);
        // HD and standard builds cut the card image with different source rects and scales but
        // place it at the same local position.
        if (GameConfig.IsHdVer)
        {
            Goblin daoju = Goblin.CreateSimple(rootObj.transform, new Vector3(0, 0, -1), "Cards/kongkong", new Rect(0, 18, 512, 300), GBE_Anchor.MiddleCenter);
            daoju.transform.localPosition = new Vector3(-49.62831f, 3.478615f, -1);
            daoju.transform.localScale = new Vector3(0.8235294f, 0.8235294f, 1);
        }
        else
        {
            Goblin daoju = Goblin.CreateSimple(rootObj.transform, new Vector3(0, 0, -1), "Cards/kongkong", new Rect(0, 9, 256, 150), GBE_Anchor.MiddleCenter);
            daoju.transform.localPosition = new Vector3(-49.62831f, 3.478615f, -1);
            daoju.transform.localScale = new Vector3(1.4f, 1.4f, 1);
        }

        // Only a value of exactly 1 selects the CreateTop1 header; any other value selects
        // CreateTop0.
        if (GameDataMng.UserInfo.DailyTaskFirstCompleted == 1)
        {
            CreateTop1(rootObj.gameObject);
        }
        else
        {
            CreateTop0(rootObj.gameObject);
        }
    }

    /// <summary>
    /// 创建顶部图标（12次前）
    /// </summary>
    /// <param name="parent"></param>
    private void CreateTop0(GameObject parent)
    {
        var cfg = GameDataMng.UserInfo.Activity.Config.TaskAward;
        GameObject topObj = ComUICtrl.CreateObj(parent, Vector3.back, "TopObj");
        OneItemInfo itemInfo;
        // When the configured reward item is not in the item table, the header object stays empty.
        if (GameDataMng.GameInfo.Item.TryGetValue(cfg.ID, out itemInfo))
        {
            //1
            SpriteText title2 = ComUICtrl.CreatText(topObj, new Vector3(20.37641f, 2.258255f, -1), "ShouCiWanCheng", MLString.XuanShang_QuanBuWanChengTip0, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 100f, 0f, true);
            title2.transform.Rotate(0, 0, 8);

            //2
            Goblin.CreateSimple(topObj.transform, new Vector3(38.28079f, -0.5919724f, -1), "DaoJu/" + itemInfo.Image, null, GBE_Anchor.MiddleCenter);

            //3
            ComUICtrl.CreatText(topObj, new Vector3(54.65864f, -8.090271f, -1), "Number", "x" + cfg.Num, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }
    }

    /// <summary>
    /// 创建顶部图标（12次后）
    /// </summary>
    /// <param name="parent"></param>
    private void CreateTop1(GameObject parent)
    {
        GameObject topObj = ComUICtrl.CreateObj(parent, Vector3.back, "TopObj");
        SpriteText title1 = ComUICtrl.CreatText(topObj, new Vector3(24.07348f, 1.381256f, -1), "ShouCiWanCheng", MLString.XuanShang_QuanBuWanCehgnTip1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 100f, 0f, true);
        title1.transform.Rotate(0, 0, 8);

        Goblin daoju1 = Goblin.CreateSimple(topObj.transform, new Vector3(37.88614f, -1.775909f, -1), "DaoJu/weiZhaoHun_3", null, GBE_Anchor.MiddleCenter);
        daoju1.transform.Rotate(0, 0, 12);

        ComUICtrl.CreatText(topObj, new Vector3(54.65864f, -8.090271f, -1), "Number", "x1", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    /// <summary>
    /// 创建按钮
    /// </summary>
    private void CreateBtnPart()
    {
        Goblin bg = Goblin.Create(transform, "CommonBg/close_titleBg", new Vector3(0, 50.75f, -10), gbd_XuanShang.TitleBg);

        _missionCompletedText = ComUICtrl.CreatText(bg.gameObject, new Vector3(-66.55678f, 0, -1), "MissionCompletedText", string.Empty);

        ComUICtrl.CreatText(bg.gameObject, new Vector3(18.38025f, 0, -1), "ShuaXinShiJian", MLString.XuanShang_ShuaXinShiJian);

        _countTime = ComUICtrl.CreatText(bg.gameObject, new Vector3(25.85183f, 0, -1), "CountTime", string.Empty);

        // The manual refresh button always asks for a forced refresh.
        _freshBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(49, 0, -1), () => RefreshBtnCallback(true), MLString.SHOU_DONG_SHUA_XIN, "CommonBtnUI/Tab_1");
    }

    /// <summary>
    /// 填充固定UI
    /// </summary>
    /// <param name="msg"></param>
    private void FillFixedUIs(JsonData msg)
    {
        // LitJson's explicit int casts need these fields to be integer JSON values.
        FreshCd = (int)msg["lastTime"];
        _maxTaskNum = (int)msg["TaskMaxNum"];
        CompleteTaskNum = (int)msg["TaskCompleted"];
        // Once completed tasks reach the maximum the button is disabled; nothing in this class
        // enables it again.
        if (_completeTaskNum >= _maxTaskNum)
        {
            _freshBtn.controlIsEnabled = false;
        }
    }

    /// <summary>
    /// 创建任务列表
    /// </summary>
    /// <param name="taskList"></param>
    private void CreateTaskItems(Dictionary<int, cTaskItem> taskList)
    {
        //每次刷新时需要清空一下先
        foreach (var taskObj in _taskList)
        {
            // Old rows are destroyed before new ones are built so repeated refreshes do not stack
            // rows.
            Destroy(taskObj.gameObject);
        }
        _taskList.Clear();

        // A null task map leaves the page with no rows.
        if (taskList == null)
            return;

        foreach (var kv in taskList)
        {
            // Each row's position comes from the current list count, so rows stack downward in the
            // order the map enumerates.
            DayTaskItem taskItem = ComUICtrl.CreateComponent<DayTaskItem>(transform, GetPos(_taskList.Count));
            taskItem.FillUIs(kv.Key, kv.Value);
            _taskList.Add(taskItem);
        }
    }

    /// <summary>
    /// 刷新按钮事件
    /// </summary>
    public void RefreshBtnCallback(bool isForce)
    {
        // A non-forced request is always sent; a forced one is only considered while the cooldown
        // is still above zero, otherwise the press does nothing.
        if (!isForce)
        {
            //非强制刷新（进入页面时刷新）
            WebRequestHelper.GetDailyTask(0, RefreshUIs);
        }
        else
        {
            if (FreshCd > 0)
            {
                //强制刷新
                int fuNum;
                // Item 38 must be present with a positive count; the confirmation dialog shows
                // that count, and the request goes out only on confirm.
                if (GameDataMng.UserInfo.userItem.TryGetValue(38, out fuNum) && fuNum > 0)
                {
                    ComUICtrl.CreateDialog(gameObject, string.Format(MLString.XuanShang_ShuaXinFuXiaoHao, fuNum)
                        , MLString.QUE_DING, () =>
                        {
                            WebRequestHelper.GetDailyTask(1, RefreshUIs);
                        }
                        , MLString.QU_XIAO);
                }
                else
                {
                    ComUICtrl.CreatePopTip(MLString.XuanShang_LackOfShuaXinFu);
                }
            }
        }
    }

    /// <summary>
    /// 换一个任务
    /// </summary>
    /// <param name="nextTask"></param>
    public void ChangeTask(DayTaskItem nextTask)
    {
        // Only the first accepted task is given up, and the next task is accepted inside that
        // callback after the give-up finishes; if no task is accepted, nothing happens.
        foreach (var task in _taskList)
        {
            if (task.IsAccepted())
            {
                //把接取的放弃，然后直接接取下一个任务
                task.GiveUpTask(delegate ()
                {
                    nextTask.OnButtonAccept();
                });
                break;
            }
        }
    }

    #region 领取任务后执行

    /// <summary>
    /// 清理列表
    /// </summary>
    /// <param name="taskId"></param>
    public void DeleteTaskListItem(int taskId)
    {
        int i = 0;
        // i is not advanced after a removal because later rows shift down into index i. Survivors
        // are moved to their new index: for ids [5, 7, 9] with 7 removed, row 9 moves from y -50
        // to -12.5.
        while (i < _taskList.Count)
        {
            DayTaskItem taskItem = _taskList[i];
            if (taskItem.TaskID == taskId)
            {
                _taskList.Remove(taskItem);
                Destroy(taskItem.gameObject);
                continue;
            }

            //重新调整下位置
            taskItem.transform.localPosition = GetPos(i);
            i++;
        }
        // An emptied list triggers a normal request for new tasks.
        if (_taskList.Count == 0)
        {
            RefreshBtnCallback(false);
        }
    }

    /// <summary>
    /// Returns the first accepted row, or null when none is accepted.
    /// </summary>
    public DayTaskItem GetAcceptTask()
    {
        foreach (var task in _taskList)
        {
            if (task.IsAccepted())
            {
                return task;
            }
        }
        return null;
    }

    /// <summary>
    /// True as soon as any row reports a claimable reward.
    /// </summary>
    public bool CheckTaskCanAward()
    {
        foreach (var task in _taskList)
        {
            if (task.CanAward())
            {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 自用方法

    private Vector3 GetPos(int cnt)
    {
        // For example, cnt 1 gives y = 25 - 37.5 = -12.5, with z -1 to draw in front of the page.
        return new Vector3(0, YStart - YDis * cnt, -1);
    }

    #endregion
}
