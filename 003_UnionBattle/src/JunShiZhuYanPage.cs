/*
 * Builds a page with a vertical scroll list of guidance entries and a single back/close button
 * whose callback is rewired at each step. Start lays out the title, frame, masked holes and list,
 * then fills the list through AddZhuYan. AddZhuYan adds blue entries for each CurCanDoType that
 * ConfirmCon accepts, shown only at OpenLevel or above, then fixed yellow and red entries. Red
 * entries either open a text overlay through ShowDetail or replace the list with a two-column grid
 * through JinNangCallback. In that grid, a SwitchCondition delegate supplies each cell's action,
 * detail text and unlock level. When ZhuYanType is TiShengShiLi, the page opens directly on the
 * "zhanli" grid.
 */
using System;
using UnityEngine;

internal class JunShiZhuYanPage : PageBase
{
    /// <summary>
    /// Member order is the integer passed to ConfirmCon and the index into
    /// MLString.JunShiZhuYanList. MAX is the loop bound, and LiBao, HuoDong and VIP never confirm.
    /// </summary>
    private enum CurCanDoType
    {
        ZhaoMu,
        ChuangGuan,
        TiaoZhan,
        TaoFa,
        JingJi,
        MeiRi,
        XunLian,
        HaoYou,
        LiBao,
        HuoDong,
        VIP,

        MAX,
    }

    /// <summary>
    /// cur_State values. ZhuYan_ZhanLi (100) also serves as a size argument for the image button
    /// and text in AddOneJinNang.
    /// </summary>
    private const int ZhuYan_Com = 0;
    private const int ZhuYan_ZhanLi = ZhuYan_Com + 100;
    private const int ZhuYan_YuanBao = ZhuYan_ZhanLi + 100;

    /// <summary>
    /// Minimum user level at which AddZhuYan includes the blue entries.
    /// </summary>
    public const int OpenLevel = 3;


    /// <summary>
    /// Set before Start. TiShengShiLi makes the page start on the zhanli grid, and back presses
    /// from there close the page.
    /// </summary>
    public JunShiZhuYanType ZhuYanType;
    int cur_State = 0;

    SpriteText title;
    TexButton fanHuiBtn;
    string TI_XING;

    UIScrollList scrollList;

    private enum ItemColor
    {
        Blue,
        Red,
        Yellow,
    }

    /// <summary>
    /// Indexed by (int)ItemColor: Blue uses tiao_1, Red uses tiao_2 and Yellow uses tiao_3.
    /// </summary>
    string[] tiaoPath = new[] { "tiao_1", "tiao_2", "tiao_3" };
    /// <summary>
    /// Position in this array is the index JinNangCallback passes to ZhanLiCondition, whose cases
    /// 0–5 cover all six entries.
    /// </summary>
    string[] zhanLi = new[] { 
        MLString.ZHU_YAN_ZHAN_LI_1, 
        MLString.ZHU_YAN_ZHAN_LI_2, 
        MLString.ZHU_YAN_ZHAN_LI_3, 
        MLString.ZHU_YAN_ZHAN_LI_4, 
        MLString.ZHU_YAN_ZHAN_LI_5, 
        MLString.ZHU_YAN_ZHAN_LI_0 
    };
    /// <summary>
    /// An instance field: once AddRedNodes nulls entry 1, that entry stays hidden for the rest of
    /// this page's lifetime.
    /// </summary>
    string[] yuanBao = new[] { 
        MLString.ZHU_YAN_YUAN_BAO_0, 
        MLString.ZHU_YAN_YUAN_BAO_1,
        MLString.ZHU_YAN_YUAN_BAO_2,
        MLString.ZHU_YAN_YUAN_BAO_3
    };
    Vector3[] picPos = new[] { new Vector3(-29.10723f, 0, -1), new Vector3(29.10723f, 0, -1) };

    /// <summary>
    /// Given an entry index, sets the cell's action and detail text and returns the level required
    /// to unlock it.
    /// </summary>
    delegate int SwitchCondition(int curNo, ref Action act, ref string detail);

    public override int BG_Top_Y
    {
        get
        {
            return PageBase.MAIN_TOP;
        }
    }
    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    string mainPath = "JunShiZhuYan/";
    string kuang_Path = "CommonBg/gonggongkuang_2";
    public override void Start()
    {
        TI_XING = MLString.JunShiZhuYan_Title;

        float dx = 0;
        float word_dx = 0;
        float yPos = 65f;
        if (GameConfig.Language == LanguageType.EN)
        {
            dx = 2f;
            word_dx = -0.8f;
            yPos = 60f;
        }
        else if (GameConfig.Language == LanguageType.TH)
        {
            yPos = 40f;
        }

        title = ComUICtrl.CreatText(
            base.gameObject,
            new Vector3(dx, 66f, -30f), 
            "Title",
            string.Empty,  
            Color.white, 
            FontSize.ENMIDTOONE, 
            SpriteText.Anchor_Pos.Middle, 
            SpriteText.Alignment_Type.Left,
            yPos,
            word_dx);
        if (GameConfig.Language == LanguageType.TH)
        {
            title.SetLineSpacing(0.5f);
        }
        if (GameConfig.Language == LanguageType.EN
            || GameConfig.Language == LanguageType.KR)
        {
            title.transform.localScale = new Vector3(0.85f, 0.85f, 1);
        }

        
        Goblin bg = Goblin.CreateSimple(
            base.transform,
            new Vector3(0, 0),
            kuang_Path,
            anchor: GBE_Anchor.MiddleCenter);

        // Corners of the visible region, 57.08 above and 45.208 below the frame centre. They bound
        // both holes and the scroll list; with the frame at y 0, the list is 102.288 tall and
        // centred at 5.936.
        Vector2 up = new Vector2(
            -100,
            bg.transform.localPosition.y + 57.08f);
        Vector2 down = new Vector2(
            100,
            bg.transform.localPosition.y - 45.208f);
        float upY = up.y;
        float downY = down.y;

        ComUICtrl.CreatBlackBg(bg.gameObject, new Vector3(0, 5.954407f, -1), 18.03125f, 16.5f, 0.3f, true);
        ComUICtrl.DigSizeHole(base.gameObject, kuang_Path, new Vector3(0, 0, -21f), new Rect(0f, 0f, 624f, 679f), up, down, true, true, true, true, 0.5f, false);
        ComUICtrl.DigSizeHole(base.gameObject, BG_Name, new Vector3(0, 0, -19f), new Rect(0f, 0f, 640f, 960f), up, down, true, true, true, true, 0.0f, true);

        // Converts the 640-pixel design width into local units so the list spans the screen.
        float scrollWidth = 640f / UIManager.ScreenPos2LocalPos;
        scrollList = CreateScrollList(new Vector3(0, (upY + downY) / 2 - 0, -5f),
            "ScrollList", new Vector2(scrollWidth, (upY - downY)), false, UIScrollList.ORIENTATION.VERTICAL, 2f); 
        scrollList.snap = true ;

        AddZhuYan();

        // 添加返回按钮		
        fanHuiBtn = ComUICtrl.CreateTexButton(
            base.gameObject,
            new Vector3(0, -60.87433f, -45),
            new Action(DestroySelf),
            MLString.GUAN_BI, "CommonBtnUI/button_H",
            SpriteText.Anchor_Pos.Middle);

        if (ZhuYanType == JunShiZhuYanType.TiShengShiLi)
        {
            title.Text = MLString.TI_SHENG_ZHAAN_LI;
            JinNangCallback("zhanli", zhanLi, ZhanLiCondition);
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    void AddZhuYan()
    {
        title.Text = TI_XING;
        // ClearList(true) removes whatever the list held (grid, text lines or an earlier main
        // list) before it is rebuilt.
        scrollList.ClearList(true);

        if (GameDataMng.UserInfo.Level >= OpenLevel)
        {
            AddBlueNodes();
        }
        AddRedNodes();
    }

    /// <summary>
    /// Each list item is a container holding one button that runs act. itemColor picks the bar
    /// texture from tiaoPath.
    /// </summary>
    void AddOneItem(string text, Action act, ItemColor itemColor = ItemColor.Blue)
    {
        UIListItemContainer node = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        TexButton btn = ComUICtrl.CreateTexButton(
            node.gameObject,
            new Vector3(0, 0),
            act, text,
            mainPath + tiaoPath[((int)itemColor)],
            SpriteText.Anchor_Pos.Middle,
            SpriteText.Alignment_Type.Center,
            FontSize.SML,
            81);
        if (GameConfig.Language == LanguageType.TH)
        {
            btn.spriteText.st.SetLineSpacing(0.8f);
            btn.spriteText.st1.SetLineSpacing(0.8f);
        }

        scrollList.AddItem(node.gameObject);
    }
    /// <summary>
    /// Counts the CurCanDoType entries that ConfirmCon accepts, the same test AddBlueNodes uses but
    /// without the OpenLevel gate. It passes throwaway num and act values.
    /// </summary>
    public static int GetToDoNum()
    {
        int maxCount = (int)CurCanDoType.MAX;
        int needNum = 0;
        int num;
        Action act;
        for (int i = 0; i < maxCount; i++)
        {
            num = 0;
            act = null;
            if (ConfirmCon(i, ref num, ref act))
            {
                needNum++;
            }
        }
        return needNum;
    }

    private void AddBlueNodes()
    {
        int maxCount = (int)CurCanDoType.MAX;
        for (int i = 0; i < maxCount; i++)
        {
            // cnt starts at -1 so entries that never set it (XunLian, HaoYou) show their text as
            // is. Otherwise the count fills {0} in colour; for example, cnt 3 becomes
            // "[#eda802]3[#ffffff]".
            int cnt = -1;
            Action act = null;
            if (ConfirmCon(i, ref cnt, ref act))
            {
                string text = MLString.JunShiZhuYanList[i];
                if (cnt > -1)
                {
                    text = string.Format(text,
                            "[#eda802]" + cnt + "[#ffffff]");
                }
                AddOneItem(text, act);
            }
        }
    }

    /// <summary>
    /// AddRedNodes loops from position 1, so only 2, 3 and 4 produce red items.
    /// </summary>
    int[] index = new[] {
        5,      // 聚宝盆
        2,      // 巡检
        3,      // 讨伐
        4,      // 挑战
    };
    void AddRedNodes()
    {
        // 操练兵马
        AddOneItem(MLString.JUN_SHI_JIN_NANG_5, () =>
        {
            title.Text = string.Empty;

            string descr = MLString.JUN_SHI_JIN_NANG_Desc_5;
            string[] descrs = descr.Split('\n');
            scrollList.ClearList(true);
            foreach (var d in descrs)
            {
                UIListItemContainer node = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
                SpriteText txt = ComUICtrl.CreatText(node.gameObject, new Vector3(0, 0, -1f),
                    "Text", d, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center, 100);
                txt.transform.localScale = new Vector3(1, 1, 1);
                scrollList.AddItem(node.gameObject);
            }
            scrollList.ScrollToItem(0, 0f);

            fanHuiBtn.Text = MLString.FAN_HUI;
            fanHuiBtn.ButtonCallBack = () =>
            {
                AddZhuYan();
                fanHuiBtn.Text = MLString.GUAN_BI;
                fanHuiBtn.ButtonCallBack = DestroySelf;
            };

        }, ItemColor.Yellow);

        for (int i = 1; i < index.Length; ++i)
        {
            // The index is copied into temp each iteration so every lambda captures its own value,
            // not the loop variable.
            int temp = index[i];
            string text = MLString.JunShiJinNangList[temp];
            AddOneItem(text, () =>
            {
                string descr = MLString.JunShiJinNangDescList[temp];
                // With a null action, pressing back after this overlay rebuilds the main list.
                ShowDetail(descr, null);
                fanHuiBtn.Text = MLString.FAN_HUI;
            }, ItemColor.Red);
        }

        //提升战力
        AddOneItem(MLString.JUN_SHI_JIN_NANG_0, () =>
        {
            title.Text = MLString.TI_SHENG_ZHAAN_LI;
            JinNangCallback("zhanli", zhanLi, ZhanLiCondition);
        }, ItemColor.Red);

        //获得元宝
        AddOneItem(MLString.JUN_SHI_JIN_NANG_1, () =>
        {
            title.Text = MLString.HUO_DE_MIAN_FEI_YUAN_BAO;

            // After entry 1 is nulled, the grid skips it. Numbering and image suffix follow the
            // shown count, so the third description is labelled "2." and uses "yuanbao_1", while
            // YuanBaoCondition still gets index 2.
            if (GameConfig.DisableYaoQing())
            {
                yuanBao[1] = null;
            }
            JinNangCallback("yuanbao", yuanBao, YuanBaoCondition);
        }, ItemColor.Red);
    }

    /// <summary>
    /// Static so GetToDoNum can use it without a page. Each case reads a counter from
    /// GameInfoHelp.getShuxingzhi, decides confirm and picks the navigation action. Cases that
    /// never assign cnt leave the caller's value untouched.
    /// </summary>
    static bool ConfirmCon(int type, ref int cnt, ref Action act)
    {
        bool confirm = false;
        CurCanDoType curCanDoType = (CurCanDoType)type;
        switch (curCanDoType)
        {
            case CurCanDoType.ZhaoMu:   //有免费招募次数
                cnt = GameInfoHelp.getShuxingzhi(9);
                confirm = cnt > 0;
                act = MainMenuMeths.Inst.SetBtnMainBazaar;
                break;
            case CurCanDoType.ChuangGuan:  //体力达到上限的10分之一
                cnt = GameInfoHelp.getShuxingzhi(1);
                // Integer division: with EnergyMax 95, the threshold is 9.
                confirm = cnt >= GameDataMng.UserInfo.EnergyMax / 10;
                act = MainMenuMeths.Inst.SetBtnMainNeiZheng;
                break;
            case CurCanDoType.TiaoZhan:	//有免费挑战次数
                cnt = GameInfoHelp.getShuxingzhi(11);
                // Also requires the Chibizhizhan open level and the current time within the boss
                // season window, with both ends inclusive.
                confirm = cnt >= 1
                        && GameDataMng.UserInfo.Level >= GameDataMng.GameInfo.OpenChibizhizhan
                        && GameDataMng.GameInfo.BossSeasonData.StartTime <= GameDataMng.UserInfo.CurrentTime
                        && GameDataMng.GameInfo.BossSeasonData.EndTime >= GameDataMng.UserInfo.CurrentTime;
                        act = MainMenuMeths.Inst.SetBtnTiaozhan;
                break;
            case CurCanDoType.TaoFa:   //有免费讨伐次数
                cnt = GameInfoHelp.getShuxingzhi(3);
                confirm = cnt > 0 
                            && GameInfoHelp.getShuxingzhi(15) >= GameDataMng.GameInfo.OpenFighting;
                act = MainMenuMeths.Inst.CreateGeRenZhanPage;
                break;
            case CurCanDoType.JingJi:   //有免费挑战次数
                cnt = GameInfoHelp.getShuxingzhi(4);
                confirm = cnt > 0 
                            && GameDataMng.UserInfo.BattleTimer <= 0
                            && GameInfoHelp.getShuxingzhi(15) >= GameDataMng.GameInfo.ArenaLevel;
                act = MainMenuMeths.Inst.GotoArenaCallback;
                break;
            case CurCanDoType.MeiRi:    //有已完成每日任务
                cnt = GameInfoHelp.getShuxingzhi(12);
                confirm = cnt > 0;
                act = MainMenuMeths.Inst.SetBtnDailyTask;
                break;
            case CurCanDoType.XunLian:
                confirm = GameInfoHelp.getShuxingzhi(13) >= 10
                            && GameInfoHelp.getShuxingzhi(6) >= 6000;
                act = MainMenuMeths.Inst.SetBtnMainQiangHua;
                break;
            case CurCanDoType.HaoYou:
                confirm = GameDataMng.UserInfo.hasToast == 0;
                act = MainMenuMeths.Inst.SetBtnHaoYouPage;
                break;
            case CurCanDoType.LiBao:
                break;
            case CurCanDoType.HuoDong:
                break;
            case CurCanDoType.VIP:
                break;
        }
        return confirm;
    }

    /// <summary>
    /// Rewires the back button first: in TiShengShiLi mode it closes the page, otherwise it
    /// restores the main list. It then lays out descr two per row, skipping null or empty entries.
    /// </summary>
    void JinNangCallback(string path, string[] descr, SwitchCondition condition)
    {
        fanHuiBtn.Text = MLString.FAN_HUI;
        fanHuiBtn.ButtonCallBack = () =>
        {
            if (ZhuYanType == JunShiZhuYanType.TiShengShiLi)
            {
                MyDebug.LogError("fsdaf");
                DestroySelf();
            }
            else
            {
                AddZhuYan();
                title.Text = TI_XING;
                fanHuiBtn.Text = MLString.GUAN_BI;
                fanHuiBtn.ButtonCallBack = DestroySelf;
            }
        };

        cur_State = ZhuYan_ZhanLi;

        scrollList.ClearList(true);



        // firstIndex walks descr and is what the condition sees. count increases only for shown
        // cells and drives both the "n." label and the image suffix.
        int firstIndex = 0, count = 0;
        while (firstIndex < descr.Length)
        {
            for (; firstIndex < descr.Length && string.IsNullOrEmpty(descr[firstIndex]); ++firstIndex)
            { }

            if (firstIndex >= descr.Length)
                break;

            UIListItemContainer node = ComUICtrl.CreateComponent<UIListItemContainer>(
            null, Vector3.zero);
            GameObject gos = node.gameObject;
            Action action = null;
            string jiLu = string.Empty;

            // The condition is evaluated while the arguments are built, so action and jiLu are
            // filled before AddOneJinNang receives them.
            AddOneJinNang(gos, picPos[0],
               string.Empty + (count + 1) + "." + descr[firstIndex],
               mainPath + path + "_" + count,
               condition(firstIndex, ref action, ref jiLu),
               action, jiLu);

            ++firstIndex;
            ++count;

            // If no non-empty entry remains, the row is added with only its left cell; for
            // example, five shown entries give rows of 2, 2 and 1.
            for (; firstIndex < descr.Length && string.IsNullOrEmpty(descr[firstIndex]); ++firstIndex)
            { }

            if (firstIndex < descr.Length)
            {
                // The second condition call overwrites action and jiLu. The left cell is
                // unaffected because AddOneJinNang captured its own parameter values.
                AddOneJinNang(gos, picPos[1],
                    string.Empty + (count + 1) + "." + descr[firstIndex],
                   mainPath + path + "_" + count,
                   condition(firstIndex, ref action, ref jiLu),
                   action, jiLu);
            }

            scrollList.AddItem(gos);
            ++firstIndex;
            ++count;
        }
        scrollList.ScrollListTo(0);
    }

    void AddOneJinNang(GameObject parent, Vector3 pos, string descr, string pathPic,
        int needLevel,Action act, string detail)
    {
        ImageButton it1 =
            ComUICtrl.CreateImageButton(parent, pos, pathPic,
            () => {
                ShowDetail(detail, act);
            },
            string.Empty, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center, ZhuYan_ZhanLi);
        Goblin.CreateSimple(it1.transform, new Vector3(0, 0, -5), mainPath + "ico_kuang");
        SpriteText descrTxt = ComUICtrl.CreatText(
            it1.gameObject, new Vector3(-20.41869f, 26f, -1f),
            "Descr", descr, Color.white, FontSize.SML
            , anchor: SpriteText.Anchor_Pos.Upper_Left
            , textMaxLength: 55f);
        // A cell is unlocked when the user's level reaches needLevel. A locked cell is disabled,
        // labelled as not yet open, and has the opening level appended to its text.
        bool bJinNangKaiQI = needLevel <= GameDataMng.UserInfo.Level;
        Goblin zi_bg = Goblin.CreateSimple(it1.transform, new Vector3(0, -13, -1), mainPath + "zi_bg");
        string xiangQiang = string.Empty;
        if (bJinNangKaiQI)
        {
            xiangQiang = MLString.XIANG_QING;
        }
        else if(!bJinNangKaiQI)//是否解锁
        {
            descrTxt.Text = descrTxt.Text + "(" + string.Format(MLString.X_JI_KAI_FANG, needLevel) + ")";
            it1.controlIsEnabled = false;
            xiangQiang = MLString.WEI_KAI_FANG;
        }
        ComUICtrl.CreateTextDJ(zi_bg.gameObject, new Vector3(0, 0.6168823f, -1), "XiangQing",
            xiangQiang, Color.white, FontSize.BIG, anchor: SpriteText.Anchor_Pos.Middle, alignment: SpriteText.Alignment_Type.Left, textMaxLength: ZhuYan_ZhanLi);
    }

    /// <summary>
    /// Returns 1 for cases 0–2, so those cells are open to any player at level 1 or above. Cases
    /// 3–5 return the configured open levels.
    /// </summary>
    int ZhanLiCondition(int zhanLiNo, ref Action act, ref string detail)
    {
        int isOpen = 1;
        switch (zhanLiNo)
        {
            case 0:
                act = MainMenuMeths.Inst.SetBtnMainBazaar;
                detail = MLString.ZHU_YAN_XIANG_XI_ZHAOMU;
                break;
            case 1:
                act = MainMenuMeths.Inst.SetBtnMainQiangHua;
                detail = MLString.ZHU_YAN_XIANG_XI_QIANGHUA;
                break;
            case 2:
                act = MainMenuMeths.Inst.SetBtnMainQiangHua;
                detail = MLString.ZHU_YAN_XIANG_XI_JUEXING;
                break;
            case 3:
                act = MainMenuMeths.Inst.CreateGongChengZhanPage;
                isOpen = GameDataMng.GameInfo.OpenFighting;
                detail = MLString.ZHU_YAN_XIANG_XI_TAOFA;
                break;
            case 4:
                act = MainMenuMeths.Inst.GotoArenaCallback;
                isOpen = GameDataMng.GameInfo.ArenaLevel;
                detail = MLString.ZHU_YAN_XIANG_XI_JINGJICHANG;
                break;
            case 5:
                act = MainMenuMeths.Inst.SetBtnTiaozhan;
                isOpen = GameDataMng.GameInfo.OpenChibizhizhan;
                detail = MLString.ZHU_YAN_XIANG_XI_TIAOZHAN;
                break;
        }
        return isOpen;
    }

    /// <summary>
    /// Every case returns 1. Case 3 sets a null action, so its detail overlay sends back straight
    /// to the main list.
    /// </summary>
    int YuanBaoCondition(int yuanBaoNo, ref Action act, ref string detail)
    {
        int limitLV = 1;
        switch (yuanBaoNo)
        {
            case 0:
                act = MainMenuMeths.Inst.SetBtnMainNeiZheng;
                detail = MLString.ZHU_YAN_XIANG_XI_CHUANGGUAN;
                break;
            case 1:
                act = () =>
                {
                    CreatePage<YaoQingPage>(false);
                };
                detail = MLString.ZHU_YAN_XIANG_XI_YAOQING;
                break;
            case 2:
                act = MainMenuMeths.Inst.SetBtnDailyTask;
                detail = MLString.ZHU_YAN_XIANG_XI_RICHANG;
                break;
            case 3:
                act = null;
                detail = MLString.ZHU_YAN_XIANG_XI_QIANDAO;
                break;
        }
        return limitLV;
    }

    void GuanBiCallback()
    {
        if (cur_State != ZhuYan_Com)
        {
            AddZhuYan();
            cur_State = 0;
        }
        else
        {
            DestroySelf();
        }

    }

    /// <summary>
    /// Draws a frame at z -20 over the list with the detail text and rewires back. act is not run
    /// here; only whether it is null decides where back leads.
    /// </summary>
    void ShowDetail(string detail, Action act)
    {
        Goblin bg = Goblin.CreateSimple(base.transform, new Vector3(0, 0, -20f), kuang_Path);
        ComUICtrl.BlackOnCommon(bg.gameObject);
        float wordBoxLength = 114f;
        if (GameConfig.Language == LanguageType.EN)
        {
            wordBoxLength = 117f;
        }
        ComUICtrl.CreatText(
            bg.gameObject, new Vector3(-56.67822f, 55.22545f, -2f),
            "Detail", detail, Color.white, FontSize.BETWEEN,
            SpriteText.Anchor_Pos.Bottom_Left,
            textMaxLength: wordBoxLength);
        // In TiShengShiLi mode, the first press removes the overlay and the next press closes the
        // page.
        fanHuiBtn.ButtonCallBack = () =>
        {
            Destroy(bg.gameObject);
            if (ZhuYanType == JunShiZhuYanType.TiShengShiLi)
            {
                fanHuiBtn.ButtonCallBack = DestroySelf;
            }
            else if (act == null)
            {
                AddZhuYan();
                title.Text = TI_XING;
                fanHuiBtn.Text = MLString.GUAN_BI;
                fanHuiBtn.ButtonCallBack = DestroySelf;
            }
            else
            {
                // With an action, the first press removes only the overlay and leaves the grid in
                // place. The second press rebuilds the main list and restores close.
                fanHuiBtn.ButtonCallBack = () =>
                {
                    AddZhuYan();
                    title.Text = TI_XING;
                    fanHuiBtn.Text = MLString.GUAN_BI;
                    fanHuiBtn.ButtonCallBack = DestroySelf;
                };
            }
        };
    }
}
