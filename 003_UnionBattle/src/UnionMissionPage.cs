/*
 * Shows the union's mission list and a paid button that re-rolls the missions. Start builds the
 * scroll list and top bar, then requests the missions and fills the list when the reply arrives.
 * FillUIs reuses list rows, then refreshes the remaining-times text, the button tint and each
 * row's state. Update recomputes the discounted re-roll price every frame, and the button handler
 * checks it locally before sending the re-roll request.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using LitJson;

class UnionMissionPage : UnionPageBase
{
    UIScrollList list;

    SpriteText resetTimes;
    TexButton btnReMission;

    /// <summary>
    /// Starts at the undiscounted configured price, so the first label shows that price; Update
    /// replaces it once getCost returns something different.
    /// </summary>
    int refreshCost = GameDataMng.GameInfo.UnionConfig.ReMissionCost;

    public UnionMissionPage()
        : base()
    {
    }
    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    public override string HelpStr
    {
        get
        {
            return MLString.UnionHelp_Mission;
        }
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionMission);
        list = CreateScrollList(72.43874f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "List", 135f);
        list.spacingAtEnds = false;
        list.snap = true;
        Goblin.CreateSimple(transform, new Vector3(0, 72.43874f, -220),
            "CommonBtnUI/bg_xian");
       
        topUIs();
        // The list stays empty until this reply arrives; FillUIs reads the missions from the
        // shared user info, not from msg.
        WebRequestHelper.UnionGetMissions(msg =>
        {
            FillUIs();
        });

    }

    void topUIs()
    {
        GameObject goRemission = ComUICtrl.CreateObj(gameObject, new Vector3(0, 81.61095f, -220f), "TopObj", false);
        btnReMission = ComUICtrl.CreateTexButton(goRemission, new Vector3(-32.8f, 0), refreshCallback,
            string.Format(MLString.UnionRemission, refreshCost),
            "JunShiZhuYan/tiao_1", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
            FontSize.SML, 100, false, 1f, -1.5f);
        
        btnReMission.StableScale = new Vector3(0.55f, 0.8f, 1);

        resetTimes = ComUICtrl.CreatText(goRemission, new Vector3(62, 0), "ResetTimes",
            string.Format(MLString.UnionRemission_Times, "0"),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left,
            100f);
    }

    /// <summary>
    /// When activity 74 is open, the first window that contains the current time of day sets the
    /// price to cost * Count / 100 with integer division. For example, cost 50 and Count 33 give
    /// 1650 / 100 = 16; otherwise cost comes back unchanged.
    /// </summary>
    int getCost(int cost)
    {
        if (UserInfoUtils.IsActivityOpen(74))
        {
            // Position within an 86400-second day after shifting by TimeOffset hours. For example,
            // TimeOffset 8 adds 28800 before the modulo, and both window ends are inclusive.
            int HourByTimeStamp = (GameDataMng.UserInfo.CurrentTime + 3600 * GameDataMng.GameInfo.TimeOffset) % 86400;
            foreach (var info in GameDataMng.UserInfo.Activity.Config.Union_NeiZhenDaZheInfo)
            {
                var Info = info.Value;
                if (Info.StartTime <= HourByTimeStamp && Info.EndTime >= HourByTimeStamp)
                {
                    cost = (cost * Info.Count) / 100;
                    break;
                }
            }
        }
        return cost;
    }

    protected override void Update()
    {
        base.Update();
        // Evaluated every frame, so the label follows a discount window opening or closing; the
        // text is rewritten only when the price changes.
        int Cost = getCost(GameDataMng.GameInfo.UnionConfig.ReMissionCost);
        if (refreshCost != Cost)
        {
            refreshCost = Cost;
            btnReMission.Text = string.Format(MLString.UnionRemission, refreshCost);
        }
    } 

    /// <summary>
    /// The first failing check shows its message and stops: re-roll permission, then YuanBao
    /// against the current discounted price (offering recharge), then remaining times.
    /// </summary>
    void refreshCallback()
    {
        if (!GameDataMng.UserInfo.Union.UnionMember.CanReMission)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionRemission_Locked, 2.5f);
        }
        else if (GameDataMng.UserInfo.YuanBao < refreshCost)
        {
            PopWindowRoot.instance.MsgBox(MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, MainMenuMeths.Inst.SetChongZhi, MLString.QU_XIAO, null);
        }
        else if (GameDataMng.UserInfo.Union.ReMissionTimes <= 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionRemission_Exhausted, 2.5f);
        }
        else
        {
            WebRequestHelper.UnionReMission(msg =>
            {
                string result = (string)msg["result"];
                if (result.Equals("Succeed"))
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionRemission_Success2, 2.5f);
                }
                else
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionRemission_Failure2, 2.5f);
                }
                // Runs after success and failure alike, re-reading the times and row states.
                resetFixedUIs();
            });
        }
    }

    public void FillUIs()
    {
        AddItems();
        resetFixedUIs();
    }

    void AddItems()
    {
        addItems(GameDataMng.UserInfo.Union.UnionMember.IdioMission);
    }

    /// <summary>
    /// Reuses rows by position, creates new ones only past the end, then removes surplus rows from
    /// the last index down to i, leaving one row per shown mission.
    /// </summary>
    void addItems(Dictionary<int, UnionIdioMission> missions)
    {
        MyDebug.Assert(missions != null);
        if (missions == null) return;
        int i = 0;
        foreach (var m in missions)
        {
            // Missions show one level ahead: at union level 3, UnlockLevel up to 4 is listed, and
            // skipped missions take no row index.
            if (m.Value.UnlockLevel > GameDataMng.UserInfo.Union.Level + 1)
                continue;

            UnionMissionItem item = null;
            if (i >= list.Count)
            {
                item = ComUICtrl.CreateComponent<UnionMissionItem>();
                list.AddItem(item);
            }
            else
                item = list.GetItem(i) as UnionMissionItem;

            item.MissionInfo = m.Value;
            i++;
        }
        for (int j = list.Count - 1; j >= i; j--)
        {
            list.RemoveItem(j, true);
        }
    }

    void resetFixedUIs()
    {
        resetTimes.Text = string.Format(MLString.UnionRemission_Times, GameDataMng.UserInfo.Union.UnionMember.ReMissionTimes);
        if (GameDataMng.UserInfo.Union.ReMissionTimes > 0)
            btnReMission.SetCommon();
        else
            btnReMission.SetGray();
        ResetItemState();
        btnReMission.controlIsEnabled = true;
    }

    /// <summary>
    /// Returns the first row index whose mission CanExecute, or -1 when none does or the list is
    /// empty.
    /// </summary>
    int checkItems(UIScrollList list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            var item = list.GetItem(i) as UnionMissionItem;
            if (null != item && item.MissionInfo.CanExecute()) return i;
        }
        return -1;
    }

    void freshMissionsCallback(JsonData msg)
    {
        string result = (string)msg["UpFlag"];
    }

    public int CheckItems()
    {
        return checkItems(list);
    }

    public void ResetItemState()
    {
        for (int i = 0; i < list.Count; i++)
        {
            var item = list.GetItem(i) as UnionMissionItem;
            if (null != item)
                item.FillPart(item.MissionInfo);
        }
    }

    public void ScrollToItem(int index)
    {
        list.ScrollToItem(index, 1.0f);
    }
    void missionsCallback(JsonData msg)
    { 
        FillUIs();    
    }
}
