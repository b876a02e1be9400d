/*
 * Runs an automatic repeated clear of one stage from a popup page. Start builds the bars, toggles,
 * repeat-count buttons and result list. While auto mode is on, Update waits DELTA seconds, checks
 * energy, the repeat count and the stage record, then sends WebRequestHelper.ChuangGuang.
 * switchEvent adds a result row and sends a second request, either the encounter request or the
 * generic event request carrying both auto-sale flags. The response handlers refresh the displayed
 * user values and fill the row's extra text, and webDisabled clears webRequired so the next
 * countdown can fire. autoStart, webRequired, alreadyTime, repeatTime, eventType and extraText are
 * shared across these steps, and stopping always goes through the AutoStart setter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 通关页面自动扫荡
/// </summary>
internal class ChuangGuan_SaoDang : PageBase
{
    // 体力与经验等信息的更新时间间隔 <秒>
    private const float DELTA = 1.5f;
    // 可选的扫荡次数
    private const int TIME_1 = 5;
    private const int TIME_2 = 20;
	
	//所挑战的关卡信息
	public OneStageInfo stageInfo;
    // 父类物件
    private ChuangGuanPage parent;
	
	/// <summary>
	/// 0 means off and 1 means on; the toggle shows state + 1, so on appears as button state 2, the
	/// same state switchTimes uses for the chosen option. The value is read when each event request
	/// is sent and when the item result text is built, so a change during a run applies from the
	/// next request.
	/// </summary>
	private int  wuJiangSaleState = 0;   //0无自动出售卡牌
	private int  equipSaleState = 0;     //0无自动出售装备
    // 已经展示的次数
    private int alreadyTime;
    // 是否在自动扫荡
    private bool autoStart;
    // 是否修改了选择的下拉
    private bool changeSelect;
    // 是否在等待服务器的回应
    private bool webRequired;
    // 把通关的过程展示为列表
    private UIScrollList list;
    // 体力条
    private ProChanged tiLiBar;
    // 体力值
    private SpriteText tiLiValue;
    // 经验条
    private ProChanged expBar;
    // 经验值
    private SpriteText expValue;
    // 济推值
    private SpriteText jiTuiValue;
    // 进入/停止按钮
    private TexButton startBtn;
    // 返回按钮
    private TexButton fanHuiBtn;
    // 额外信息文本
    private SpriteText extraText;
    // 重复次数 - 1为自动扫荡
    private int repeatTime = -1;
    //通关类型
    private ChuangGuanEventType eventType;
    // 倒计时
    private float countdown = DELTA;
    // 选择按钮列表
    private List<StateButton> selectBtnlist = new List<StateButton>();
    /// <summary>
    /// 得到父类页面
    /// </summary>
    /// <value>The parent.</value>
    private ChuangGuanPage Parent
    {
        get
        {
            // Looked up once on first use and then cached; webDisabled uses it to host the
            // full-roster dialog.
            if (parent == null)
            {
                parent = GetParent<ChuangGuanPage>(gameObject);
            }
            return parent;
        }
    }
    /// <summary>
    /// 弄清楚现在是开始还是暂停
    /// </summary>
    /// <value><c>true</c> if auto start; otherwise, <c>false</c>.</value>
    private bool AutoStart
    {
        get { return autoStart; }
        set
        {
            // The assignment stores value and then branches on it. Turning on resets the
            // countdown, so the first request waits a full DELTA (1.5 s). Turning off clears
            // webRequired, so Update is not left blocked on a stale flag when auto mode is
            // restarted.
            if (autoStart = value)
            {
                countdown = DELTA;
                startBtn.Text = MLString.ChuangGuan_SaoDang_TingZhi;
            }
            else
            {
                webRequired = false;
                startBtn.Text = MLString.ChuangGuan_SaoDang;
            }
            // The repeat-count buttons are usable only while auto mode is off, so repeatTime
            // cannot change in the middle of a run.
            selectBtnEnable(!autoStart);
        }
    }
	
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.4f);
        // The frame sprite is the root that createUIs places every control under; this local
        // shadows the parent field.
        Goblin parent = Goblin.CreateSimple(transform, new Vector3(0, 9.687378f, -1f), "CommonBg/gonggongkuang_2");
        createUIs(parent.gameObject);
    }
    /// <summary>
    /// 创建页面
    /// </summary>
    /// <param name="parent">Parent.</param>
    private void createUIs(GameObject parent)
    {
        Goblin guang = Goblin.CreateSimple(parent.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 570, 240), "CommonBg/MsgBoxBgTextBg");
        guang.transform.localPosition = new Vector3(0, 35.38438f, -1f);
        ComUICtrl.CreatText(parent, new Vector3(0, 65.8653f, -1f), "Title", MLString.UnionInfo_Affairs_AutoTitle, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);

        GameObject listObj = ComUICtrl.CreateObj(guang.gameObject, Vector3.back, "ListObj", false);
        // Receives one row per run start, one per completed step and one per stop message.
        list = CreateScrollList(listObj.gameObject, 23.5541f, -23.5541f, "List", 135, false, DELTA);
        list.spacingAtEnds = false;
        list.snap = true;

        // 用户体力
        float TiLiBarPosY = 0;
        Goblin parent1 = Goblin.CreateSimple(parent.transform, new Vector3(-19.66292f, TiLiBarPosY, -1f), "RenWu/bar_short");
        ImageProgressBar tiLiBar1 = ComUICtrl.CreatUIProgressBarBtn(parent1.gameObject, Vector3.back, "RenWu/bar_yellow", 1f, ProgressBarType.blue);
        // Fraction of energy, e.g. 30 of 120 gives 0.25. Start and end are set to the same value
        // so the bar begins at rest; ResetUIs later moves only PerEnd.
        float tiLiCurPer = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        tiLiBar = parent.AddComponent<ProChanged>();
        tiLiBar.Init(tiLiBar1, tiLiCurPer, tiLiCurPer, 1);
        ComUICtrl.CreatText(parent, new Vector3(-59.01825f, TiLiBarPosY, -1f), "TiLi", MLString.TI_LI, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        tiLiValue = ComUICtrl.CreatText(parent, new Vector3(6.926443f, TiLiBarPosY, -1f), "TiLiValue", string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
		
        // 用户经验
        float expBarPosY = -12;
        Goblin parent2 = Goblin.CreateSimple(parent.transform, new Vector3(-19.66292f, expBarPosY, -1f), "RenWu/bar_short");
        ImageProgressBar expBar1 = ComUICtrl.CreatUIProgressBarBtn(parent2.gameObject, Vector3.back, "RenWu/bar_blue", 1f, ProgressBarType.blue);
        int curExp = GameDataMng.UserInfo.Exp;
        // The maximum comes from the level table indexed by the user's current level, e.g. 450 exp
        // of 1000 gives 0.45.
        int expMax = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
        float expCurPer =  (float)curExp / (float)expMax;
        expBar = parent.AddComponent<ProChanged>();
        expBar.Init(expBar1, expCurPer, expCurPer, 1);
        ComUICtrl.CreatText(parent, new Vector3(-59.01825f, expBarPosY, -1f), "Exp", MLString.JING_YAN, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        expValue = ComUICtrl.CreatText(parent, new Vector3(6.926443f, expBarPosY, -1f), "ExpValue", string.Format("{0}/{1}", curExp, expMax), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
		
		//wuJiang auto sale
		SpriteText wuJiangSaleText = ComUICtrl.CreatText(parent, new Vector3(39.5f, 0, -1f), "WuJiangSaleText", MLString.ChuangGuan_WuJiangAutoSale , Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
		StateButton wuJiangSaleBtn = ComUICtrl.CreateStateButton(parent, new Vector3(33.4f,0,0), "CommonBtnUI/select_big", null, string.Empty, FontSize.None, 100, 1, 1);
		wuJiangSaleBtn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1);
		// Shows the initial sale state, which is 0, as button state 1.
		wuJiangSaleBtn.SetButtonState (wuJiangSaleState + 1);
		wuJiangSaleBtn.ButtonCallBack = () =>
            {                                       
				// Flips between 0 and 1, then redraws the button with the matching state 1 or 2.
				wuJiangSaleState = (wuJiangSaleState==0) ? 1 : 0;
                wuJiangSaleBtn.SetButtonState(wuJiangSaleState+1);
            };
		
		//equip auto sale
		SpriteText wuAutoSaleText = ComUICtrl.CreatText(parent, new Vector3(39.5f, -12, -1f), "AutoText", MLString.ChuangGuan_EquipAutoSale , Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
		StateButton equipSaleBtn = ComUICtrl.CreateStateButton(parent, new Vector3(33.4f,-12,0), "CommonBtnUI/select_big", null, string.Empty, FontSize.None, 100, 1, 1);
		equipSaleBtn.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1);
		equipSaleBtn.SetButtonState (equipSaleState + 1);
		equipSaleBtn.ButtonCallBack = () =>
            {                                       
				equipSaleState = (equipSaleState==0) ? 1 : 0;
                equipSaleBtn.SetButtonState(equipSaleState+1);
            };
		
        // 用户勇气
        float jiTuiPosY = -12 - 12;
		// Item table entry 4 supplies the label name. TryGetValue leaves the count at 0 when the
		// user owns none.
		OneItemInfo jitui = GameDataMng.GameInfo.Item[4];
		int jitui_num = 0;
		GameDataMng.UserInfo.userItem.TryGetValue(jitui.ID,out jitui_num);
		
        SpriteText jitui_text = ComUICtrl.CreatText(parent, new Vector3(-59.01825f, jiTuiPosY, -1f), "JiTui", jitui.Name + " ", Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        // The value is placed right after the label by adding the label's width, so it follows the
        // label's length.
        jiTuiValue = ComUICtrl.CreatText(parent, new Vector3(jitui_text.transform.localPosition.x + jitui_text.boundary.x, jiTuiPosY, -1f), "JiTuiValue", jitui_num.ToString(), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
		
        Goblin.CreateSimple(parent.transform, new Vector3(0, -30, -1f), "CommonBg/Separator");  //分隔线
		
        float selectBtnPosY = -10 - 20 - 9.588876f;
        // Buttons are created in list order: index 0 repeats 5 times, index 1 repeats 20 times,
        // and index 2 (-1) repeats until energy runs out.
        createSelectBtn(parent, new Vector3(-58.95498f, selectBtnPosY, -1f), TIME_1, TextAlignment.Left);
        createSelectBtn(parent, new Vector3(-14.5672f, selectBtnPosY, -1f), TIME_2, TextAlignment.Center);
        createSelectBtn(parent, new Vector3(28.23114f, selectBtnPosY, -1f), -1, TextAlignment.Right);
        // Invoking the first button's callback selects 5 repeats as the default. It also sets
        // changeSelect, so the first start clears the list.
        selectBtnlist[0].ButtonCallBack();
        if (GameConfig.IsFHDev())
        {
            // Under the IsFHDev configuration the default becomes the third option, -1.
            selectBtnlist[2].ButtonCallBack();  //默认自动扫荡选项
        }

        float actBtnPosY = -56.66231f;
        startBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30, actBtnPosY, -1f), null, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
        startBtn.ButtonCallBack = () =>
        {
            // Stopping resets alreadyTime to 0, so the next start always clears the list and
            // begins a new run.
            if (AutoStart)
            {
                AutoStart = false;
                alreadyTime = 0;
            }
            else
            {
                // With too little energy, auto mode is not turned on. The lack panel's callback
                // refreshes the display and resets the counter.
                if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
                {
                    //开始时体力不足，提示用户
                    ComUICtrl.createLackTipPanel(gameObject, DaoJuID.EnergyID, () => {ResetUIs(); alreadyTime = 0;});
                }
                else
                {
                    // The list is cleared and a new start row added only if the selection changed,
                    // the run is endless, nothing has run yet, or the previous run reached its
                    // count. Otherwise the run resumes. For example, with 5 selected and a halt
                    // after 2 steps (full roster), alreadyTime stays 2, the rows are kept and
                    // counting continues to 5.
                    if (changeSelect || repeatTime < 0 || alreadyTime == 0 || alreadyTime >= repeatTime)
                    {
                        changeSelect = false;
                        list.ClearList(true);
                        SaoDangStart();
                    }
                    AutoStart = true;
                }
            }
        };
        // Before closing, this refreshes the parent page's snapped item and then destroys this
        // page.
        fanHuiBtn = ComUICtrl.CreateTexButton(parent, new Vector3(30, actBtnPosY, -1f), ()=>{
            ChuangGuanPage parentPage = GetParent<ChuangGuanPage>(gameObject);
            parentPage.UpdateSnappedItem();
            DestroySelf();
        }, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }
    /// <summary>
    /// 开始通关
    /// </summary>
    private void SaoDangStart()
    {
        // Resets the step counter and adds the start row with a separator line under it.
        alreadyTime = 0;
        UIListItemContainer node = ComUICtrl.CreateComponent<UIListItemContainer>();
        ComUICtrl.CreatText(node.gameObject, new Vector3(-41.65263f, 0, -1f), "Start", MLString.ChuangGuan_SaoDang_KaiShi, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        AsyncTextureSprite link1 = ComUICtrl.CreateAsyncTextureSprite(node.gameObject, new Vector3(-1.365087f, -3.325441f, -1f), "CommonBtnUI/BaiXian");
        link1.transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1);
        list.AddItem(node);
    }
    /// <summary>
    /// 创建选择按钮
    /// </summary>
    /// <param name="parent">Parent.</param>
    /// <param name="pos">Position.</param>
    /// <param name="times">Times.</param>
    private void createSelectBtn(GameObject parent, Vector3 pos, int times, TextAlignment align)
    {
        GameObject obj = ComUICtrl.CreateObj(parent, pos, "BtnObj", false);
        // Captures the index this button will get, since it is added at the end. The click
        // callback uses it to mark itself selected.
        int temp = selectBtnlist.Count;
        float cur = 0;
        String str = String.Empty;
        // A positive count formats the "N times" text; -1 uses the "until done" text.
        if (times > 0)
        {
            str = String.Format(MLString.ChuangGuan_SaoDangNCi, times);
        }
        else
        {
            str = MLString.ChuangGuan_SaoDangWan;
        }
        FontSize fontSize = FontSize.BETWEEN;
        if (GameConfig.Language == LanguageType.EN)
        {
            // English text uses a different font size.
            fontSize = FontSize.SHI;
        }
        SpriteText text1 = ComUICtrl.CreatText(obj, new Vector3(0, 0), "Times", str, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 20, 0);
        cur += text1.boundary.x;
        StateButton button = ComUICtrl.CreateStateButton(obj, new Vector3(0, 0), "CommonBtnUI/select_big", () =>
            {
                repeatTime = times;
                switchTimes(temp);
                changeSelect = true;
            }, String.Empty, FontSize.None, 100, 1, 1);
        button.transform.localScale = new Vector3(0.7419438f, 0.7419438f, 1);
        // cur advances along x: first by the text width, then by the button width converted from
        // screen to local units and scaled. The button is centred at text width + half its width +
        // 5. For example, text 20 and button 10 put the centre at 30 and cur at 35.
        float width2 = button.width / UIManager.ScreenPos2LocalPos * button.transform.localScale.x;
        button.transform.localPosition = new Vector3(cur + width2 / 2 + 5, 0);
        cur += width2 + 5;
        switch (align) 
        {
            case TextAlignment.Left:
                break;
            case TextAlignment.Center:
                break;
            case TextAlignment.Right:
                break;
            default:
                break;
        }
        selectBtnlist.Add(button);
    }
    /// <summary>
    /// 按钮失灵
    /// </summary>
    /// <param name="enable"></param>
    private void selectBtnEnable(bool enable)
    {
        // Each button is greyed out and disabled while running, and white and enabled while
        // stopped.
        for (int i = 0; i < selectBtnlist.Count; i++)
        {
            StateButton btn = selectBtnlist[i];
            if (enable)
            {
                btn.SetColor(Color.white);
            }
            else
            {
                btn.SetColor(Color.gray);
            }
            btn.controlIsEnabled = enable;
        }
    }
    /// <summary>
    /// switch times
    /// </summary>
    /// <param name="index"></param>
    private void switchTimes(int index)
    {
        // Exactly one button gets state 2, the selected look; all others get state 1.
        for (int i = 0; i < selectBtnlist.Count; i++)
        {
            if (i == index)
            {
                selectBtnlist[i].SetButtonState(2);
            }
            else
            {
                selectBtnlist[i].SetButtonState(1);
            }
        }
    }
	
    protected override void Update()
    {
        base.Update();
        // Nothing happens while stopped or while a request chain, dialog or panel is still
        // pending.
        if (!autoStart)
        {
            return;
        }
        if (webRequired)
        {
            return;
        }
        // The countdown only decreases while no request is outstanding. After webDisabled clears
        // the flag, the next step therefore comes at least a full DELTA later, because the
        // countdown was reset when the step fired.
        countdown -= Time.deltaTime;
        if (countdown < 0)
        {
            webRequired = true;
            countdown = DELTA;
            try
            {
                // In endless mode (-1), running out of energy is the normal end of the run. In
                // counted mode it shows the lack panel instead, whose callback refreshes the
                // display and stops auto mode, which also clears webRequired.
                if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
                {
                    if (repeatTime == -1)
                    {
                        SaoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                    }
                    else
                    {
                        ComUICtrl.createLackTipPanel(gameObject, DaoJuID.EnergyID, () => {ResetUIs();AutoStart = false;});
                    }
                }
                else if (repeatTime > 0 && alreadyTime >= repeatTime)
                {
                    SaoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                }
                else
                {
                    OneStageCrossingInfo passInfo;
                    // If the user's record for this stage shows Complete at 100 and BossDefeated
                    // at 0, the run ends instead of sending another request.
                    if (GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID, out passInfo) && passInfo.Complete == 100 && passInfo.BossDefeated == 0)
                    {
                        SaoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                    }
                    else
                    {
                        // Under IsFHDev, when UserInfoUtils.isWaste reports true for this stage's
                        // action point and experience, a confirm dialog appears. Continue sends
                        // the request and cancel ends the run. While the dialog is open,
                        // webRequired stays set, so no further step fires.
                        if (GameConfig.IsFHDev() && UserInfoUtils.isWaste("tili", stageInfo.ActionPoint, stageInfo.Empirical))
                        {
                            ComUICtrl.CreateDialog(gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, () =>
                                {
                                    firstWebRequest();
                                }, MLString.QU_XIAO, () =>
                                {
                                    SaoDangState(MLString.ChuangGuan_SaoDangWanCheng);
                                });
                        }
                        else
                        {
                            firstWebRequest();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised in this step stops auto mode and is logged.
                AutoStart = false;
                MyDebug.LogError(ex.Message);
            }
        }
    }
    /// <summary>
    /// 展示通关情况
    /// </summary>
    /// <param name="state"></param>
    private void SaoDangState(String state)
    {
        // The index is taken before adding, so it is the new row's position and ScrollToItem
        // brings that row into view.
        int index = list.Count;
        UIListItemContainer node = ComUICtrl.CreateComponent<UIListItemContainer>();
        ComUICtrl.CreatText(node.gameObject, new Vector3(-49.84321f, 0, -1f), "State", state, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        list.AddItem(node);
        list.ScrollToItem(index, 0.5f);
        // Every status row ends auto mode.
        AutoStart = false;
    }

    private void ResetUIs()
    {
        // Rereads the current user values, so the display shows whatever the last response
        // changed.
        tiLiValue.Text = string.Format("{0}/{1}", GameDataMng.UserInfo.Energy, GameDataMng.UserInfo.EnergyMax);
        tiLiBar.PerEnd = (float)GameDataMng.UserInfo.Energy / (float)GameDataMng.UserInfo.EnergyMax;
        int expProgress = GameDataMng.UserInfo.Exp;
        int expTotal = GameDataMng.GameInfo.UserLevelExpMax[GameDataMng.UserInfo.Level].ExpMax;
        expBar.PerEnd = (float)expProgress / (float)expTotal;
        expValue.Text = String.Format("{0}/{1}", expProgress, expTotal);
        int jitui_num = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(4, out jitui_num);
        // The count is shown in red markup when zero and in green otherwise.
        jiTuiValue.Text = (jitui_num == 0 ? "[#ff0000]" : "[#00ff00]") + jitui_num;
    }

    /// <summary>
    /// 发起弱网络
    /// </summary>
    private void firstWebRequest()
    {
        WebRequestHelper.ChuangGuang(stageInfo.ID, msg =>
        {
            // Before dispatching, this stores the cleared stage ID as "PastStageID" in the user
            // settings, together with the game info version.
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageInfo.ID, GameDataMng.GameInfo.Version);
		switchEvent(msg);
        });
    }

    /// <summary>
    /// event switch
    /// </summary>
    /// <param name="firstMsg"></param>
    private void switchEvent(LitJson.JsonData firstMsg)
    {
        // eventType must be set here, before any second request, because showResult and the
        // encounter callback branch on it.
        eventType = DetermineEvent(firstMsg);

        //add the message of user get
        extraText = addItem(GameDataMng.JsonToObject<ChuangGuanPage.DoStageUserGet>(firstMsg["Result"]));
        
        MyDebug.Log("Event: " + eventType);
        // Friend and stranger encounters use the encounter request. Every other type goes through
        // EventInChuangGuan with showResult and the two sale flags.
        switch (eventType)
        {
            case ChuangGuanEventType.StrangerEvent:
            case ChuangGuanEventType.FriendEvent:
			xieHouEvent(firstMsg);
            break;
            default:
            WebRequestHelper.EventInChuangGuan(stageInfo.ID, eventType, showResult, wuJiangSaleState, equipSaleState);
            break;
        }
    }

    private ChuangGuanEventType DetermineEvent(LitJson.JsonData firstMsg)
    {
        try
        {
            string EventType = (string)firstMsg["Event"];
            // The "Event" string is parsed by name into the enum. A missing field or unknown name
            // is logged and rethrown as a general exception.
            return (ChuangGuanEventType)Enum.Parse(typeof(ChuangGuanEventType), EventType);
        }
        catch (Exception e)
        {
            MyDebug.LogError(e.ToString());
            throw new Exception("Failed to parse event type");
        }
    }

    #region Add Result

    /// <summary>
    /// 添加单步的通关信息
    /// </summary>
    /// <param name="commonGet"></param>
    private SpriteText addItem(ChuangGuanPage.DoStageUserGet commonGet)
    {
        // The row number is the list count before adding. The start row holds index 0, so the
        // first step is numbered 1, and later numbers count every row already present, status rows
        // included.
        int index = list.Count;
        alreadyTime++;
        UIListItemContainer node = ComUICtrl.CreateComponent<UIListItemContainer>();
        string count = index.ToString();
        if (GameConfig.Language == LanguageType.EN)
        {
            // In English an ordinal suffix is appended, e.g. 1 gives "1st" and 12 gives "12th".
            count += getOrdinalSuffix(index);
        }
        ComUICtrl.CreatText(node.gameObject, new Vector3(-49.84321f, 2.5f, -1), "Count", String.Format(MLString.ChuangGuan_SaoDangCount, count), Color.green, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        ComUICtrl.CreatText(node.gameObject, new Vector3(-49.84321f, -2.5f, -1), "Exp&Gold", MLString.JING_YAN + ":" + commonGet.Exp + "    " + String.Format(MLString.YIN_LIANG_N, commonGet.Gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0);
        // Starts empty; showResult or the encounter callback sets its text once the second
        // response arrives.
        SpriteText extraItem = ComUICtrl.CreatText(node.gameObject, new Vector3(-6.916033f, -5f, -1f), "Extra", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 60, 0);
        AsyncTextureSprite link1 = ComUICtrl.CreateAsyncTextureSprite(node.gameObject, new Vector3(-1.365087f, -5.8f, -1f), "CommonBtnUI/BaiXian");
        link1.transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1);
        list.AddItem(node);
        list.ScrollToItem(index, 0.5f);
        return extraItem;
    }
    #endregion

    /// <summary>
    /// 展示每一种结果
    /// </summary>
    /// <param name="secondMsg"></param>
    private void showResult(LitJson.JsonData secondMsg)
    {
        // Stays empty for the gold, boss, red-packet and PVP types, so their extra text is set to
        // empty.
        String str = String.Empty;
        //把体力等表象属性更新
        ResetUIs();
        // Each result helper calls webDisabled itself after building its text, which releases the
        // next step.
        switch (eventType)
        {
            case ChuangGuanEventType.AreaEvent:
                str = areaResult(secondMsg);
                break;
            case ChuangGuanEventType.NoEvent:
            case ChuangGuanEventType.CardEvent:
            case ChuangGuanEventType.TroveEvent:
            case ChuangGuanEventType.EquipEvent:
                str = troveResult(secondMsg);
                break;
            case ChuangGuanEventType.YuanBaoEvent:
                str = yuanBaoResult(secondMsg);
                break;
            case ChuangGuanEventType.JinBaoXiangEvent:
                str = baoXiangResult(DaoJuID.JinBaoXiang);
                break;
            case ChuangGuanEventType.YinBaoXiangEvent:
                str = baoXiangResult(DaoJuID.YinBaoXiang);
                break;
            case ChuangGuanEventType.TongBaoXiangEvent:
                str = baoXiangResult(DaoJuID.TongBaoXiang);
                break;
            case ChuangGuanEventType.GoldEvent:
            case ChuangGuanEventType.BossEvent:
            case ChuangGuanEventType.HongBaoEvent:
            case ChuangGuanEventType.PVPEvent:
                webDisabled();
                break;
        };       
        if(extraText != null)
        {
            extraText.Text = str;
        } 
    }
    
    #region Web Response
    /// <summary>
    /// 携后事件
    /// </summary>
    /// <param name="firstMsg"></param>
    private void xieHouEvent(LitJson.JsonData firstMsg)
    {
        // The encounter details are parsed before the request, so the nickname is available inside
        // the callback. The request always sends the WenHou action.
        XieHouInfo xieHouInfo = GameDataMng.JsonToObject<XieHouInfo>(firstMsg["EventResult"]);
        WebRequestHelper.XieHou(stageInfo.ID, eventType, XieHouAction.WenHou, secondMsg =>
        {
            string str = String.Empty;
            switch (eventType)
            {
                case ChuangGuanEventType.FriendEvent:
                    str = xieHouResult(xieHouInfo.NickName, MLString.ChuangGuan_SaoDang_HaoYou, secondMsg);
                    break;
                case ChuangGuanEventType.StrangerEvent:
                    str = xieHouResult(xieHouInfo.NickName, MLString.ChuangGuan_SaoDang_MoShengRen, secondMsg);
                    break;
            }
            // Refreshes energy and exp before filling the extra text, as showResult does for the
            // other event types.
            ResetUIs();
            if (extraText != null)
            {
                extraText.Text = str;
            }
        });
    }
	
    private void webDisabled()
    {
        // With card auto-sale off and the card count at or above MaxCardNum, this shows the
        // full-roster dialog on the parent page and ends the run with a "full" row.
        if (wuJiangSaleState == 0 &&
           GameDataMng.UserInfo.cards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(Parent.gameObject);
            SaoDangState(MLString.ChuangGuan_SaoDang_Full);
        }
        // Releases Update to schedule the next step; if the run was just stopped, the flag is
        // already false.
        webRequired = false;           
    }

    /// <summary>
    /// 物品
    /// </summary>
    /// <param name="secondMsg"></param>
    private string troveResult(LitJson.JsonData secondMsg)
    {
        try
        {
            string result = string.Empty;
            // TroveType "1" means a card and "3" means equipment, each with an optional sale note.
            // Any other type gives empty text but still releases the next step. A missing JSON or
            // table key becomes a general exception.
            int troveId = int.Parse((string)secondMsg["data"]["TroveID"]);
			if ((string)secondMsg["data"]["TroveType"] == "1")
			{
                CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[troveId];
				result = string.Format(MLString.ChuangGuan_SaoDang_WuJiang, card.Name);
				result += parseSalePrice(secondMsg,wuJiangSaleState);
			}
			else if ((string)secondMsg["data"]["TroveType"] == "3")
			{
                EquipOrgAttr equip = GameDataMng.GameInfo.Equip[troveId];
				result = string.Format(MLString.ChuangGuan_SaoDang_ZhuangBei, equip.Name);
				result += parseSalePrice(secondMsg,equipSaleState);
			}
            webDisabled();
            return result;
        }
        catch (KeyNotFoundException)
        {
            throw new Exception("Trove event error");
        }
    }
	
	private string parseSalePrice(LitJson.JsonData msg,int state)
	{
		// With auto-sale off there is no sale note. Otherwise goldSell is read from the response
		// data, and a missing key gives empty text instead of an error.
		if (state == 0)
			return string.Empty;
		try
		{
			return string.Format(MLString.ChuangGuan_SaoDang_YiChuShou, (string) msg["data"]["goldSell"]);
		}
		catch (KeyNotFoundException)
		{
			return string.Empty;
		}
	}

    /// <summary>
    /// 元宝
    /// </summary>
    /// <param name="secondMsg"></param>
    private string yuanBaoResult(LitJson.JsonData secondMsg)
    {
        try
        {
            // GetYuanBao is read from the top level of the response, not from "data".
            string result = string.Format(MLString.ChuangGuan_SaoDang_YuanBao, (string)secondMsg["GetYuanBao"]);
            webDisabled();
            return result;
        }
        catch (KeyNotFoundException)
        {
            throw new Exception("YuanBao event error");
        }
    }

    /// <summary>
    /// 城池
    /// </summary>
    /// <param name="secondMsg"></param>
    private string areaResult(LitJson.JsonData secondMsg)
    {
        AreaEventResult are = GameDataMng.JsonToObject<AreaEventResult>(secondMsg["data"]);
        try
        {
            OneAreaCityInfo city = GameDataMng.GameInfo.AreaCityInfo[are.CityID];
            smallCityInfo cityInfo = GameDataMng.UserInfo.citys[city.ID];
            OneAreaInfo area = GameDataMng.GameInfo.AreaInfo[city.AreaID];
            webDisabled();
            // The user's city count is shown going from PentAll - 1 to PentAll. For example,
            // PentAll 3 gives "(name2->3)". Any failure in the lookups becomes a general
            // exception.
            return string.Format(MLString.ChuangGuan_SaoDang_ChengChi, area.Name) + string.Format("({0}{1}->{2})", city.Name, (cityInfo.PentAll - 1), cityInfo.PentAll);
        }
        catch (Exception)
        {
            throw new Exception("Arena event error");
        }
    }
    
    /// <summary>
    /// 宝箱
    /// </summary>
    /// <param name="daoJuID"></param>
    private string baoXiangResult(DaoJuID daoJuID)
    {
        try
        {
            // The chest enum value is used directly as the key into the item table.
            OneItemInfo Item = GameDataMng.GameInfo.Item[(int)daoJuID];
            webDisabled();
            return String.Format(MLString.ChuangGuan_SaoDang_HuoDe, Item.Name);
        }
        catch (KeyNotFoundException)
        {
            throw new Exception("BaoXiang event error: " + daoJuID);
        }
    }
    
    /// <summary>
    /// 携后
    /// </summary>
    /// <param name="friendName"></param>
    /// <param name="format"></param>
    /// <param name="thirdMsg"></param>
    private string xieHouResult(string friendName, string format, LitJson.JsonData thirdMsg)
    {
        try
        {
            // EnergyAdd is read under "data" and formatted together with the encounter's nickname.
            string EnergyAdd = (string)thirdMsg["data"]["EnergyAdd"];
            webDisabled();
            return String.Format(format, friendName, EnergyAdd);
        }
        catch (KeyNotFoundException)
        {
            throw new Exception("XieHou event error");
        }
    }
    #endregion

    private string getOrdinalSuffix(int num)
    {
        // temp - last equals 10 only when the tens digit is 1 (11–19, 111–119…), which always take
        // "th". For example, 12 gives 12 - 2 = 10 and so "th", while 22 gives 20 and falls through
        // to "nd".
        int temp = num % 100;
        int last = num % 10;
        if (temp - last == 10)
        {
            return "th";
        }
        switch (last)
        {
            case 1:
                return "st";
            case 2:
                return "nd";
            case 3:
                return "rd";
            default:
                return "th";
        }
    }
}
