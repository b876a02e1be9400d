/*
 * One big map marker on the map page. SetData stores the map id, the remembered stage and two
 * callbacks from the page. Start reads those fields, so SetData has to run first. Start shows the
 * map name and a button, and it selects the marker by itself when the remembered stage belongs to
 * this map. A tap sets the current big map, moves the page's marker, and then shows either an
 * unlock-level tip or the chapter info.
 */
using System;
using UnityEngine;

    public class cMapMainUiTask : MyPanelBase
    {
        private int BigMapID;
        private int PastStageID;
        private System.Action initAction;
        private System.Action<int> CreatTaskInfo;
        private System.Action<Vector3, int> SetSelectedPos;
        public override void Start()
        {
            base.Start();
            ComUICtrl.CreatText(gameObject, new Vector3(0, -7.624054f, -2), "taskName", GameDataMng.GameInfo.BigCrossing[BigMapID].Name,
                UnityEngine.Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);


            ComUICtrl.CreateImageButton(gameObject, Vector3.zero, "CityFightUIInfo/cheng_4", DoTaskBtn);
            // Auto-selection happens only when the remembered stage is open and belongs to this
            // big map, which puts the page's marker on it without a tap.
            if (UserInfoUtils.isStageCrossingEnable(PastStageID) && BigMapID == GameDataMng.GameInfo.MapInfoList[PastStageID].BigMapID)
            {
                DoTaskBtn();
            }
        }

        public void SetData(int BigMapID, System.Action<int> CreatTaskInfo, System.Action<Vector3, int> SetSelectedPos, int PastStageID)
        {
            this.CreatTaskInfo = CreatTaskInfo;
            this.SetSelectedPos = SetSelectedPos;
            this.BigMapID = BigMapID;
            this.PastStageID = PastStageID;
        }

        private void DoTaskBtn()
        {
            if (MainMenuMeths.curBigMapID != BigMapID)
                MainMenuMeths.curBigMapID = BigMapID;

            // The marker sits 8 units above and 3 units in front of this marker. The page compares
            // these positions exactly, so a second tap on the same marker enters the map.
            SetSelectedPos(transform.localPosition + new Vector3(0, 8, -3), BigMapID);

            //等级不足提示
            int level = GameDataMng.GameInfo.BigCrossing[BigMapID].UnlockLevel;
            // A locked map still moves the marker and sets the current map, but it shows a 2.5
            // second tip instead of the chapter info.
            if (GameDataMng.UserInfo.Level < level)
            {
                string countLimit = string.Format(MLString.ChuangGuan_Unlock, level);
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(countLimit, 2.5f);
            }
            else
            {
                CreatTaskInfo(BigMapID);
            }
        }
    }
