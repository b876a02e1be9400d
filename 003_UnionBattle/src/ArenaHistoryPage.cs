/*
 * Shows the arena battle-report list. On Start it builds a title bar whose close action returns to
 * the home panel. It then requests the battle history and turns the reply's "history" field into
 * records keyed by int. Each record becomes one scroll-list row, showing its local time in yellow
 * and its text in white, with row backgrounds alternating. If no row was added, a dark box with an
 * empty-history tip appears instead.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

class ArenaHistoryPage : PageBase
{
    UIScrollList historyList;

    /// <summary>
    /// One history entry: the text shown in the row and its time in seconds since the Unix epoch.
    /// </summary>
    class RecordInfo
    {
        public string data;
        public int time;
    }

    public ArenaHistoryPage()
    {
    }

    public override string BG_Name
    {
        get
        {
            return "QiangHua/bg";
        }
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitleWithCloseBtn(gameObject, new Vector3(0f, 69.19168f, -200f), MLString.BAO_GAO, () => { ArenaPage.Inst.SwitchPanel(ArenaPanel.Home); }, FontSize.MID);

        WebRequestHelper.BattleHistory((JsonData msg) =>
        {
            var records = GameDataMng.JsonToObject <Dictionary<int, RecordInfo>>(msg["history"]);
            showHistory(records);
        });            
    }

    void showHistory(Dictionary<int, RecordInfo> records)
    {
        if (null == historyList)
        {
            // The list is created only once, so a repeated call adds rows to the same list.
            historyList = CreateScrollList(64.43144f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "List", 135f);
        }

        // The epoch base is treated as UTC and shifted to local time, so a record time of 3600
        // shows one hour after epoch midnight in local time.
        var timeBase = new DateTime(1970, 1, 1).ToLocalTime();
        var bBackGroundColor = true;
        foreach (var record in records)
        {
            var time = timeBase.AddSeconds(record.Value.time);

            var container = ComUICtrl.CreateComponent<UIListItemContainer>();
            ComUICtrl.CreatText(container.gameObject,new Vector3(-61f, 0f), "Record",
                MLString.COMMON_YELLOW + time + "    " + MLString.COMMON_WHITE + record.Value.data,
                Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.MiddleLeft,126f,0f,true);
            string background;
            if (bBackGroundColor)
                background = ("ListBgCyan");
            else
                background = ("ListBgGreen");
            // Flipping after each row makes the backgrounds go cyan, green, cyan, and so on,
            // starting with cyan.
            bBackGroundColor = !bBackGroundColor;
            Goblin.CreateSimple(container.transform, new Vector3(), "ListSource/" + background);
            historyList.AddItem(container);
        }

        // This is checked after the loop, so the tip shows only when the reply held no records.
        if (historyList.Count == 0)
        {
            var Emptytip = ComUICtrl.CreateObj(gameObject, Vector3.zero, "EmptyTip");
            ComUICtrl.CreatBlackBg(Emptytip, new Vector3(0, 42.60529f, 0f),20, 10, 0.5f);
            ComUICtrl.CreatText(Emptytip, new Vector3(0f, 43.87471f, -1f), "tip",MLString.ArenaHistoryEmpty, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.MiddleCenter, 100f);
        }
    }
}
