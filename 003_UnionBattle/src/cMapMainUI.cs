/*
 * Map (chapter) page. It shows the big maps of the current group of ten as markers on a
 * background, with arrows to page to the previous or next group. A bobbing selection marker shows
 * the chosen map, and a second tap on the same marker enters it. The remembered stage, saved per
 * game version under "PastStageID", decides which group is shown and which marker selects itself.
 * Paging overwrites that value and rebuilds the markers. Entering goes through DoEnterBtn, which
 * checks the unlock level and may offer a jump to the player's latest stage before opening
 * ChuangGuanPage. The page also holds a chapter title, the equipment drop icon and an animated
 * boss button.
 */
using UnityEngine;

//地图页（副本页）
public class cMapMainUI : PageBase
{
    //当前选中的地图（隐藏参数 0,-5,-21,23,0）
    GameObject theSelected;
    //当前选中的地图信息 (隐藏参数 0,74.774,0）
    GameObject TaskInfoObj;
    /// <summary>
    /// Chapter title text. It is created once by CreateTaskInfo and then only has its text
    /// replaced.
    /// </summary>
    SpriteText reWuName;
    GameObject MapInfoObj;
    /// <summary>
    /// Current equipment drop icon. CreateEquip destroys it before making a new one, so only one is
    /// ever on screen.
    /// </summary>
    Goblin _guanDiDiaoLuo;
    /// <summary>
    /// Parent of the arrows and map markers. Paging destroys it whole and CreateTask makes a new
    /// one.
    /// </summary>
    GameObject goTasks;
    Goblin bg;
    public TexButton BtnGo;

    //左右箭头
    ImageButton rightBtn;
    /// <summary>
    /// Despite the names, rightBtn sits at x -63 and pages back, while leftBtn sits at x 63 and
    /// pages forward.
    /// </summary>
    ImageButton leftBtn;

    //隐藏地图在页面上位置  a倍的半径
    Vector3[] taskArr = new Vector3[]{
        new Vector3(35 , 36 , 0),
        new Vector3(9, 41 , 0),
        new Vector3(-16, 21, 0),
        new Vector3(14 , 11 , 0), 
        new Vector3(-19, -5 , 0),
        new Vector3(-43, 21 , 0),
        new Vector3(23, -28 , 0), 
        new Vector3(-42, -14 , 0),
        new Vector3(-8, -30 , 0),
        new Vector3(38, -2 , 0)
    };

    public override void Start()
    {
        base.Start();

        // bg is the parent of the task group and of the selection marker, so it must exist before
        // CreateTask and CreateSelected run.
        bg = Goblin.CreateSimple(transform, new Vector3(0, -2.5547f, 4), "RenWu/map");
        bg.transform.localScale = new Vector3(1, 1.025f, 1);
        Goblin.CreateSimple(bg.transform, new Vector3(0,69.8405f,-5), "CommonBg/close_titleBg");

        CreateTask();
        CreateSelected();

		GameObject BottomBar = ComUICtrl.CreateObj(bg.gameObject, new Vector3(0, -52.24773f, -1), "BottomObj");
        // The Go button reads MainMenuMeths.curBigMapID when it is clicked, so it enters whichever
        // map was last tapped.
        BtnGo = ComUICtrl.CreateTexButton(BottomBar, new Vector3(41, 0, -1), 
            //当前页面数据中已有默认时进入,不初始化
            () => { DoEnterBtn(MainMenuMeths.curBigMapID); }, MLString.JIN_RU,
            "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center,
            FontSize.None, 30, false, 1.0f, -1.5f);
        Goblin go = Goblin.CreateSimple(BottomBar.transform, new Vector3(0, 0, 0), "RenWu/mapwhite",null, GBE_Anchor.MiddleCenter);
        go.transform.localScale = new Vector3(128, 1, 1);

        //引导时强制开启当前未完章节
        int stageId = getPastStageID();
        // The guide panel opens during a guide. It also opens when the remembered stage is the
        // first stage of its big map, that stage is open, and the player has no crossing record
        // for it or a Complete of 0 or less.
        int BigId = GameInfoHelp.GetBigMapIDFromStage(stageId);
        OneStageInfo mOneStageInfo = UserInfoUtils.getFirstStage(BigId);
        if (GuidePage.isGuiding || (mOneStageInfo.ID == stageId && UserInfoUtils.isStageCrossingEnable(stageId) && (!GameDataMng.UserInfo.userCrossing.ContainsKey(stageId) || GameDataMng.UserInfo.userCrossing[stageId].Complete <= 0)))
        {
            GuideZhangJie start = MyPanelBase.CreatePanel<GuideZhangJie>(PagesRoot.instance.CurPage.gameObject.transform, Vector3.zero);
            start.Init(BigId);
        }
        

        TextureAnimation BossBtn = ComUICtrl.CreateTexturesAnimation(gameObject, new Vector3(-55.67568f, 54.5215f,0f), "TextureAnimations/RenWu/BossBtn/head",
            6, 4, true, "",
            () => { PagesRoot.CreatePage<BossChallengePage>(); }, false);
        Goblin redBg = Goblin.CreateSimple(BossBtn.transform, new Vector3(-0.861f, 0f, 0f), "RenWu/red_bg");
        // The red background under the boss head turns a full -360 degrees every 10 seconds,
        // linearly and in a loop.
        iTween.RotateAdd(redBg.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        SpriteText label = ComUICtrl.CreatText(BossBtn.gameObject, new Vector3(-1.91f, -7f, 0), "BossText", MLString.Boss, Color.yellow, FontSize.SHI, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 18);
        // Thai text uses a tighter line spacing of 0.7.
        label.SetLineSpacing((GameConfig.Language == LanguageType.TH) ? 0.7f : 1.0f);
		label.SetOutline(new Color(1f,0f,0f));
    }

    //当前一章内最大的未完成关卡
    public static int getPastStageID(bool goLastCompleteStage = false)
    {
        // The saved value defaults to -1 when unset, so an empty setting always falls through to
        // the scan below.
        int stageID = UserSetting.getCurUserSetting().GetInt("PastStageID", -1, GameDataMng.GameInfo.Version);
        // With goLastCompleteStage set, the value is first decreased by one, which gives the stage
        // before the saved one.
        if (goLastCompleteStage)
            stageID--;
        //  region/level没有对其，客户端暂时自动删除超出level的region
        if (GameDataMng.GameInfo.MapInfoList.ContainsKey(stageID) && UserInfoUtils.isStageCrossingEnable(stageID))
        {
            return stageID;
        }
        //依照进度选择最大stageID
        stageID = 1;
        // The fallback walks up from stage 1 while the current stage has Complete >= 100 and the
        // next stage has a record. For example, if stages 1 and 2 are at 100 and stage 3 is at 40,
        // it returns 3. If every recorded stage up to 5 is at 100, it returns 5. Stage 1's record
        // is read directly, without a ContainsKey check.
        while (GameDataMng.UserInfo.userCrossing[stageID].Complete >= 100)
        {
            if (GameDataMng.UserInfo.userCrossing.ContainsKey(stageID + 1))
            {
                stageID++;
            }
            else
            {
                break;
            }
        }
        return stageID;
    }

    void CreateTask()
    {
        goTasks = ComUICtrl.CreateObj(bg.gameObject, new Vector3(0, 0, -5), "Tasks");
        int i = 0;
        int pastStageID = getPastStageID();

        //当前一类（10章）
        int bigMapGroupNo = getBigMapGroupNo(pastStageID);
        // A group is ten big maps. Group 2 covers big maps 21 to 30.
        int bigMapGroupMin = bigMapGroupNo * 10 + 1;
        int bigMapGroupMax = bigMapGroupNo * 10 + 10;
        // Only group 1 tints the background blue. Every other group keeps it white.
        bg.SetCellColor(bigMapGroupNo == 1 ? new Color(0, 0.34f, 0.76f) : Color.white, 0, 0);
        bool createRight = false;
        //往前翻页功能
        if (bigMapGroupMin != 1)
        {
            rightBtn = ComUICtrl.CreateImageButton(goTasks, new Vector3(-63, 6, 0), "CommonBtnUI/jiantou_small", () =>
            {
                theSelected.transform.localPosition = Vector3.zero;
                OneStageInfo firstStage = UserInfoUtils.getFirstStage((bigMapGroupMin - 1));
                //代入上一类的第一个作为当前选中
                UserSetting.getCurUserSetting().SetInt("PastStageID", firstStage.ID, GameDataMng.GameInfo.Version);
                Destroy(goTasks);
                CreateTask();
            });
            // Flipping x mirrors the shared arrow sprite so it points the other way.
            rightBtn.transform.localScale = new Vector3(-1, 1, 1);
            MoveUpDown m = rightBtn.gameObject.AddComponent<MoveUpDown>();
            m.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
            m.BeStart = true;

            createRight = true;
        }

        //往后翻页功能
        if (UserInfoUtils.isBigMapCrossing(bigMapGroupMax + 1))
        {
            leftBtn = ComUICtrl.CreateImageButton(goTasks, new Vector3(63, 6, 0), "CommonBtnUI/jiantou_small", () =>
            {
                theSelected.transform.localPosition = Vector3.zero;
                OneStageInfo firstStage = UserInfoUtils.getFirstStage((bigMapGroupMax + 1));
                //代入下一类的第一个作为当前选中
                UserSetting.getCurUserSetting().SetInt("PastStageID", firstStage.ID, GameDataMng.GameInfo.Version);
                Destroy(goTasks);
                CreateTask();
            });
            // Only one arrow gets the horizontal bobbing. When both exist, Update copies the
            // mirrored x of the back arrow onto the forward arrow so they move in step.
            if (!createRight)
            {
                MoveUpDown m = leftBtn.gameObject.AddComponent<MoveUpDown>();
                m.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
                m.BeStart = true;
            }
        }

        //BigMap循环
        foreach (var temp in GameDataMng.GameInfo.AllMapInfo)
        {
            int key = temp.Key;
            // Only open maps inside the group get a marker, and i counts just those, so gaps in
            // opening do not leave empty slots.
            if (key >= bigMapGroupMin && key <= bigMapGroupMax && UserInfoUtils.isBigMapCrossing(key))
            {//只显示 章节内 最新的 章节坐标
                // Each marker takes the next of the ten preset spots, and every further full set
                // of ten moves 80 units right. For example, i = 3 gives (14, 11, 0), and i = 12
                // would give (64, 21, 0).
                Vector3 pos = taskArr[i % taskArr.Length] + ((float)(i / taskArr.Length)) * Vector3.right * 80;
                cMapMainUiTask task = MyPanelBase.CreatePanel<cMapMainUiTask>(goTasks.transform, pos);
                // Each marker gets the info and selection callbacks plus the remembered stage, so
                // the marker for that stage's big map can select itself.
                task.SetData(temp.Key, CreateTaskInfo, SetSelectedPos, pastStageID);
                i++;
            }
        }
    }

    /// <summary>
    /// 进入编号 获取BigMapId 的大类编号
    /// </summary>
    /// <param name="pastStageID"></param>
    /// <returns></returns>
    static int getBigMapGroupNo(int pastStageID)
    {
        // The stage is indexed directly, so it must exist in MapInfoList.
        OneStageInfo mapInfo = GameDataMng.GameInfo.MapInfoList[pastStageID];
        int bMapId = mapInfo.BigMapID;

        //显示当前BigID所属章节组
        int num = (bMapId - 1) / 10;//00 01
        return num;
    }

    private void DoEnterBtn(int bigMapId)
    {
        System.Action<int> intoAction = (int tarMapID) =>
        {
            CreatePage<ChuangGuanPage>(true).setBigMapID(tarMapID);
        };

        //等级尚未开放
        int level = GameDataMng.GameInfo.BigCrossing[MainMenuMeths.curBigMapID].UnlockLevel;
        if (GameDataMng.UserInfo.Level < level)
        {
            string countLimit = string.Format(MLString.ChuangGuan_Unlock, level);
            ComUICtrl.CreatePopTip(countLimit);
        }
        //引导
        else if (GuidePage.isGuiding)
        {

            intoAction(bigMapId);
        }
        //是否进入副本最新一章
        else
        {
            int lastStageID = UserInfoUtils.GetUserLastStage();
            int lastBigID = GameInfoHelp.GetBigMapIDFromStage(lastStageID);

            BigCrossing mBigMap;
            // If the latest big map has no entry, level keeps the selected map's unlock level.
            if (GameDataMng.GameInfo.BigCrossing.TryGetValue(lastBigID, out mBigMap))
            {
                level = mBigMap.UnlockLevel;
            }
            if (GameDataMng.UserInfo.Level >= level && lastBigID != 0)
            {
                int showStageID = getPastStageID();
                // When the selected map is the latest one, the dialog appears only if the
                // remembered stage differs from the latest stage. Confirming saves the latest
                // stage before entering. In the other branch, confirming enters the latest map
                // without saving.
                if (bigMapId == lastBigID)
                {//当前正常选中最后一的，正常进入当前
                    if (showStageID != lastStageID)
                    {
                        ComUICtrl.CreateDialog(gameObject, MLString.ChuangGuan_ToLast, MLString.QUE_DING,
                        () =>
                        {
                            UserSetting.getCurUserSetting().SetInt("PastStageID", lastStageID, GameDataMng.GameInfo.Version);
                            intoAction(lastBigID);
                        },
                        MLString.QU_XIAO,
                        () =>
                        {
                            intoAction(bigMapId);
                        });
                    }
                    else
                    {
                        intoAction(bigMapId);
                    }
                }
                else
                {
                    ComUICtrl.CreateDialog(gameObject, MLString.ChuangGuan_ToLast, MLString.QUE_DING,
                    () =>
                    {
                        intoAction(lastBigID);
                    },
                    MLString.QU_XIAO,
                    () =>
                    {
                        intoAction(bigMapId);
                    });
                }
            }
            else
            {
                intoAction(bigMapId);
            }
        }
    }


    //章节信息
    private void CreateTaskInfo(int bigMapId)
    {
        // The title is built on the first call only. Later calls only change its text.
        if (TaskInfoObj == null)
        {
            //章节名字
            TaskInfoObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 69.27f, 0), "TaskInfoObj");
            reWuName = ComUICtrl.CreatText(TaskInfoObj, new Vector3(0, 0.1071472f, -2), "renwuName", "",
                Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        }
        string NumberText = string.Empty;
        // Korean leaves out the chapter number prefix and shows the map name alone.
        if (GameConfig.Language != LanguageType.KR){
            NumberText = string.Format(MLString.DI_JI_ZHANG, bigMapId) + "  ";
        }
        BigCrossing bc = GameDataMng.GameInfo.BigCrossing[bigMapId];
        reWuName.Text = NumberText + bc.Name;
        CreateEquip(bc.EquipID);
    }

    //装备
    private void CreateEquip(int equipID)
    {
        EquipOrgAttr of;
        // If the equipment id is unknown, nothing changes and the previous drop icon stays.
        if (GameDataMng.GameInfo.Equip.TryGetValue(equipID, out of))
        {
            if (_guanDiDiaoLuo != null)
                Destroy(_guanDiDiaoLuo.gameObject);

            _guanDiDiaoLuo = Goblin.CreateSimple(transform, new Vector3(-22, -48.3f, -5), "Equips/" + of.Image);
            _guanDiDiaoLuo.transform.localScale = new Vector3(0.6f, 0.6f, 1);
            float x = 37;
            float y = -7;
            // One star is placed per grade, 9 units apart from x 37. Grade 3 puts stars at 37, 46
            // and 55.
            for (int i = 0; i < of.Grade; ++i)
                Goblin.CreateSimple(_guanDiDiaoLuo.transform, new Vector3(x + i * 9, y, -1), "comm/star").transform.localScale = new Vector3(2, 2, 1);

            // The 1.67 scale roughly cancels the parent's 0.6 scale (0.6 × 1.67 ≈ 1), so the text
            // shows near full size.
            ComUICtrl.CreatText(_guanDiDiaoLuo.gameObject, new Vector3(x - 4f, -20f, -1), "EquipName", of.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Lef, SpriteText.Alignment_Type.Left, 100).transform.localScale = new Vector3(1.67f, 1.67f, 1);
            ComUICtrl.CreatText(_guanDiDiaoLuo.gameObject, new Vector3(-60f, -12f, -1), "GuanDiDiaoLuo", MLString.GuanDiDiaoLuo, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Lef, SpriteText.Alignment_Type.Left, 100).transform.localScale = new Vector3(1.67f, 1.67f, 1);
        }
    }

    //选中的Task
    void CreateSelected()
    {
        theSelected = new GameObject("SelectedObj");
        theSelected.transform.parent = bg.transform;
        // The marker is the moving part, and SetSelectedPos and paging set its local position
        // under bg.
        theSelected.transform.localPosition = new Vector3(0, 0, -5);

		GameObject obj = new GameObject("SelectedObj2");
		obj.transform.parent = theSelected.transform;
		obj.transform.localPosition = new Vector3(1.719966f, 1.147337f, 0);

        Goblin.CreateSimple(obj.transform, new Vector3(0f, 0f, -3), "CityFightUIInfo/mapStageSelected");

		// Only the inner child bobs, so the outer marker's position stays exact for the repeat
		// check in SetSelectedPos. The bob amount is the child's y plus 5, and it moves back and
		// forth every 0.5 seconds.
		iTween.MoveBy(obj.gameObject, iTween.Hash(
			"y", obj.transform.localPosition.y + 5f,
			"time", 0.5f,
			"EaseType", iTween.EaseType.easeOutSine,
			"LoopType", iTween.LoopType.pingPong
				));
    }

    //选中
    void SetSelectedPos(Vector3 pos, int bigMapID)
    {
        // A tap whose position equals the marker's current one counts as a second tap on the same
        // map and enters it. Any other tap only moves the marker.
        if (theSelected.transform.localPosition == pos)//重复选中 相当双击
        {
            DoEnterBtn(bigMapID);
        }
        else
        {
            theSelected.transform.localPosition = pos;
        }
    }

    protected override void Update()
    {
        base.Update();
        // The back arrow bobs, so its x is mirrored onto the forward arrow every frame to keep
        // both arrows symmetric.
        if (leftBtn != null && rightBtn != null)
        {
            Vector3 leftPos = leftBtn.transform.localPosition;
            leftPos.x = -rightBtn.transform.localPosition.x;
            leftBtn.transform.localPosition = leftPos;
        }
    }
}
