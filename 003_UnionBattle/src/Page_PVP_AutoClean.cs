/*
 * Builds an automatic PVP sweep page and a list row that displays one opponent. PVPScroItem lays
 * out a frame, the main card, eight deck slots and a name, level and worth panel from its
 * playerInfo, shifted by the scroll list's y. PvPSaoDangPage loads its toggles and thresholds from
 * UserSetting, and its start button begins or ends a run. Each round, mainLoop reads the current
 * BossMap event and sends one request; the callback either schedules the next round through Invoke
 * or calls finishSaoDang. Every asynchronous callback captures runId and does nothing if a newer
 * run has started.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System;

class PVPScroItem : UIListItemContainer
{
	public PVPUserInfo playerInfo;
	/// <summary>
	/// -1000 is a sentinel for "not read yet": on first access Y_Offset stores the scroll list's
	/// local y, and the child y positions below subtract that cached value.
	/// </summary>
	private float y_Offset = -1000;
	private float Y_Offset{
		get {
			if (y_Offset == -1000) {
				y_Offset = GetScrollList().transform.localPosition.y;
			}
			return y_Offset;
		}
	}
	/// <summary>
	/// playerInfo must be assigned before Start2 runs, because PlayerInfo and the CardAllInfo
	/// lookups read it straight away.
	/// </summary>
	public override void Start2 ()
	{
		base.Start2();
		PlayerInfo();
		var left_pos = -37.69645f;
		var center_x_off = 25.131f;
		var center_y = 22.0f;
		Goblin MainFrame = Goblin.CreateSimple(this.transform, gbd_TiaoZhan.Kuang_PVP,
		                                       new Rect(0, 0, 527, 227), "MainFrame", GBE_Anchor.MiddleCenter);
		MainFrame.transform.localPosition = new Vector3(0, 145f/UIManager.ScreenPos2LocalPos - Y_Offset, -1);
		
		Goblin kuang_bg = Goblin.CreateSimple(MainFrame.transform, gbd_CommonBg.singleColor,
		                                      new Rect(0, 0, 527, 227), "kuang_bg", GBE_Anchor.MiddleCenter);
		kuang_bg.transform.localPosition = Vector3.forward;
		kuang_bg.SetCellColor(new Color(1,1,1,0.2f),0,0);
		Goblin mainCard = Goblin.CreateSimple(this.transform, new Vector3(-28.5f*UIManager.ScreenPos2LocalPos, 55 - Y_Offset, 2), 
		                                      "Cards/" + GameDataMng.GameInfo.CardAllInfo[playerInfo.MainCardID].Image, null, GBE_Anchor.MiddleCenter);
		
		mainCard.transform.localScale = new Vector3(1.551f*0.8265f, 1.551f*0.8265f, 1);
		var ViceObj = ComUICtrl.CreateObj(MainFrame.gameObject, new Vector3(0,0,-1), "ViceObj");
		int i = 0;

		Vector3 scale = new Vector3(0.8265f, 0.8265f, 1);
		// Deck cards fill a four-column grid: for i = 5 the column is 1 and the row is 1, so x =
		// -37.69645 + 25.131 = -12.56545 and y = 11 - 22 = -11.
		foreach (var cardId in playerInfo.CardGroupID) {
			var cardBase = ComUICtrl.CreateComponent<CardBase>(ViceObj.transform, new Vector3(left_pos+i%4*center_x_off, 11.0f - (i/4)*center_y, -1));
			cardBase.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardId.Value]));
			cardBase.transform.localScale = scale;
			i++;
		}
		// Pads the grid to eight slots with silhouette placeholders initialised with null; a deck
		// of eight or more cards adds none here.
		for (int j = i; j < 8; j++) {
			var cardBase = ComUICtrl.CreateComponent<CardBase>(ViceObj.transform, new Vector3(left_pos+j%4*center_x_off, 11.0f - (j/4)*center_y, -1));
			cardBase.IsSilhouette = true;
			cardBase.Init(null);
			cardBase.transform.localScale = scale;
		}
	}
	private void PlayerInfo()
	{
		Vector3 center2_pos = new Vector3(66.631f, 43.33333f - Y_Offset, -1);
		float base_xpos = -49.38364f;
		float item_descy = 12.37399f;
		float item_offsety = 8.205f;
		float item_offset2y = -0.7f;
		
		Goblin center2 = Goblin.CreateSimple(transform, gbd_comm.TextBackRight, 
		                                     new Rect(0,0,300,180), "comm/bg_Fang", GBE_Anchor.TopLeft);
		center2.SetCellColor(new Color(1,1,1,0.2f),0,0);
		center2.transform.localPosition = center2_pos;
		
		ComUICtrl.CreateTextDJ(center2.gameObject, new Vector3(base_xpos, item_descy, -1), "Name", ComUICtrl.ColorTransform(105, 255, 52)  + playerInfo.NickName,
		                       Color.white,FontSize.MID,
		                       SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);
		
		// The -= moves this row down and also updates item_descy for later rows (12.37399 - 7.505
		// = 4.86899); the worth text below reuses that y, so it shares the level's row, anchored
		// right.
		DJText level = ComUICtrl.CreateTextDJ(center2.gameObject, new Vector3(base_xpos, item_descy -= (item_offsety+item_offset2y), -1), 
		                                      "Level", "Lv "+playerInfo.Level, 
		                                      Color.white,FontSize.SML,
		                                      SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);
		
		DJText shenjia = ComUICtrl.CreateTextDJ(center2.gameObject, new Vector3(-1.778496f,  item_descy, -1), 
		                          "ShenJia", 
		                          string.Format(ComUICtrl.ColorTransform(255, 246, 0) +MLString.PVP_ShenJia,
		              "[#ffffff]"+playerInfo.Soul),
		                          Color.white,FontSize.SML,
		                          SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left);


		JunXianInfo junxianInfo = null;
		// The military rank row is added only when the rank table exists and holds the player's
		// rank; otherwise it is omitted.
		if(GameDataMng.GameInfo.MILITARYRANK != null)
		{
			if(GameDataMng.GameInfo.MILITARYRANK.TryGetValue(playerInfo.MilitaryRank, out junxianInfo))
			{
					var junxian = ComUICtrl.CreateTextDJ(center2.gameObject, new Vector3(base_xpos, item_descy-=(item_offsety+item_offset2y), -1), "JunXian", junxianInfo.Name, 
			                          Color.white,FontSize.SML,
			                          SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left);
			}
		}
	}
}
/// <summary>
/// Sweep page whose settings persist per user under the string keys below; those keys also serve as
/// the names of the created text objects.
/// </summary>
public class PvPSaoDangPage : PageBase
{
    /// <summary>
    /// These match the two StateButton states that the toggle callback flips between.
    /// </summary>
    const int Uncheck = 1;
    const int Check = 2;
    const string pvpSaodangHuiqi = "pvp_saodang_huiqi";
    const string pvpSaodangHuiti = "pvp_saodang_huiTi";
    const string pvpSaodangShuangbei = "pvp_saodang_shuangbei";
    const string pvpSaodangZuijiu = "pvp_saodang_zuijiu";
    const string pvpSaodangWait = "pvp_saodang_wait";
    const string pvpSaodangLevel = "pvp_saodang_level";
    const string pvpSaodangPrice = "pvp_saodang_price";
    const string pvpSaodangRank = "pvp_saodang_rank";
    bool isSaoDang = false;
    /// <summary>
    /// runId is increased on every start, and each pending callback compares its captured copy with
    /// it, so replies from an earlier run are ignored.
    /// </summary>
    int runId = 0;
    /// <summary>
    /// wait is the delay in seconds before each scheduled mainLoop; level and price are the
    /// opponent thresholds used by selectOpponent; rank is loaded and displayed.
    /// </summary>
    int wait;
    int level;
    int price;
    int rank;
    UIScrollList list;

    StateButton sbHuiQi;
    StateButton sbHuiTi;
    StateButton sbShuangBei;
    StateButton sbZuiJiu;
    SpriteText stWait;
    SpriteText stLevel;
    SpriteText stPrice;
    SpriteText stRank;
    SpriteText txtInfo;
    TexButton startBtn;

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject,Vector3.zero,0.4f);
        var bg = Goblin.CreateSimple(transform, new Vector3(0, 29 * UIManager.ScreenPos2LocalPos, -1),
                                     "CommonBg/gonggongkuang_2", null, GBE_Anchor.MiddleCenter);
        createUIs(bg.gameObject);
    }

    void createUIs(GameObject parent)
    {
        var textBg = Goblin.CreateSimple(parent.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 570, 240) , "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);

        textBg.transform.localPosition = new Vector3(0, ( 35.38438f), -1);
        ComUICtrl.CreatText(parent, new Vector3(0, 65.8653f, -1), "Title", MLString.UnionInfo_Affairs_AutoTitle, Color.white, FontSize.SML);
        var listObj = ComUICtrl.CreateObj(textBg.gameObject, Vector3.back, "ListObj");
        list = CreateScrollList(listObj.gameObject, 23.5541f, -23.5541f, "List", 135, false, 1.5f);
        list.spacingAtEnds = false;
        list.snap = true;

        
        // These toggles get no change callback; their state is still saved to UserSetting whenever
        // they are clicked.
        sbHuiQi = createStateButton(15, pvpSaodangHuiqi, "自动回气", null);
        sbHuiTi = createStateButton(5, pvpSaodangHuiti, "自动回体", null);
        sbShuangBei = createStateButton(-5, pvpSaodangShuangbei, "直到双倍结束", null);
        sbZuiJiu = createStateButton(-15, pvpSaodangZuijiu, "直到醉酒效果结束", null);

        stWait = createSpriteText(-55, -25, pvpSaodangWait, "等待时间", 10);
        stLevel = createSpriteText(0, 15, pvpSaodangLevel, "等级条件", 150);
        stPrice = createSpriteText(0, 5, pvpSaodangPrice, "身价条件", 40000);
        stRank = createSpriteText(0, -5, pvpSaodangRank, "排名条件", 70);
        // This must run after the four texts exist, because updateConfig writes into them.
        updateConfig();

        txtInfo = ComUICtrl.CreatText(parent, new Vector3(-59.01825f, -39.46295f, -1), "Info",
                            "",
                            Color.white,FontSize.BETWEEN);

        var btnPosY = -56.66231f;
        startBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30, btnPosY, -1),null,
                                                 MLString.ChuangGuan_SaoDang,
                                                 "CommonBtnUI/button_H", 
                                                 SpriteText.Anchor_Pos.Middle, 
                                                 SpriteText.Alignment_Type.Middle, FontSize.None);
        // Stopping only clears isSaoDang: an already scheduled mainLoop still fires, refreshes the
        // status and returns. Starting cancels any pending mainLoop, clears the log and increases
        // runId before the first round.
        startBtn.ButtonCallBack = delegate {
            if(isSaoDang){
                isSaoDang = false;
                startBtn.Text = MLString.ChuangGuan_SaoDang;
            } else {
                isSaoDang = true;
                runId++;
                CancelInvoke("mainLoop");
                list.ClearList(true);
                saoDangStart();
                startBtn.Text = MLString.ChuangGuan_SaoDang_TingZhi;
            }
            
        };
        ComUICtrl.CreateTexButton(parent, new Vector3(30, btnPosY, -1), MainMenuMeths.Inst.SetBtnTiaozhan,
                                                 MLString.FAN_HUI,
                                                 "CommonBtnUI/button_H", 
                                                 SpriteText.Anchor_Pos.Middle, 
                                                 SpriteText.Alignment_Type.Middle, FontSize.None);
    }

    void updateConfig() {
        // These defaults match the ones passed to createSpriteText, so the label text and the
        // loaded value agree before anything is edited.
        wait = UserSetting.getCurUserSetting().GetInt(pvpSaodangWait, 10, string.Empty);
        stWait.Text = string.Format("{0}: {1}", "等待时间", wait);
        level = UserSetting.getCurUserSetting().GetInt(pvpSaodangLevel, 150, string.Empty);
        stLevel.Text = string.Format("{0}: {1}", "等级条件", level);
        price = UserSetting.getCurUserSetting().GetInt(pvpSaodangPrice, 40000, string.Empty);
        stPrice.Text = string.Format("{0}: {1}", "身价条件", price);
        rank = UserSetting.getCurUserSetting().GetInt(pvpSaodangRank, 70, string.Empty);
        stRank.Text = string.Format("{0}: {1}", "排名条件", rank);
    }
    /// <summary>
    /// Creates a label showing the saved value and an "edit" button 40 units to its right. The
    /// input box stores the entered string under the key with setAttr, then updateConfig reads
    /// every value again with GetInt.
    /// </summary>
    SpriteText createSpriteText(float posX, float posY, string text, string desc, int defaultValue) {
        string key = text;
        var curValue = UserSetting.getCurUserSetting().GetInt(key, defaultValue, string.Empty);
        var result = ComUICtrl.CreatText(this.gameObject, 
                                         new Vector3(posX * UIManager.ScreenPos2LocalPos, posY*UIManager.ScreenPos2LocalPos, -1), text, 
                                         string.Format("{0}: {1}", desc, curValue),
                                         Color.white,FontSize.None);

        System.Action Callback = delegate
        {
            ComUICtrl.CreateInputBox(this.gameObject, desc, string.Empty, MLString.QUE_DING, delegate(string s)
            {
                Debug.Log("key: " + key + ", value: " + s);
                UserSetting.getCurUserSetting().setAttr(key, s, string.Empty);
                updateConfig();
            });
        };
        ComUICtrl.CreateButtonText(this.gameObject, new Vector3((posX + 40)* UIManager.ScreenPos2LocalPos, posY* UIManager.ScreenPos2LocalPos, -1), Callback, "edit", Color.white);
        return result;
    }
    
    /// <summary>
    /// Creates a label and a toggle at the given row. Clicking flips the state, saves it under text
    /// and then calls the optional callback.
    /// </summary>
    StateButton createStateButton(float posY, string text, string desc,
                                  System.Action onStateChange)
    {
        ComUICtrl.CreatText(this.gameObject, new Vector3(-45 * UIManager.ScreenPos2LocalPos, posY *UIManager.ScreenPos2LocalPos, -1), text, desc, Color.white,FontSize.None);

        StateButton stateButton = ComUICtrl.CreateStateButton(this.gameObject, new Vector3(-55 * UIManager.ScreenPos2LocalPos, posY * UIManager.ScreenPos2LocalPos, -1),
                                                              "CommonBtnUI/Select", null);
        
        stateButton.ButtonCallBack = delegate {
            // A state of 1 becomes 2; any other state becomes 1.
            stateButton.SetButtonState(stateButton.getState() == 1 ? 2 : 1);
            UserSetting.getCurUserSetting().SetInt(text, stateButton.getState(), string.Empty);

            if (onStateChange != null)
            {
                onStateChange();
            }
        };

        // Restores the saved state, or Uncheck when nothing has been saved yet.
        int tempInt = UserSetting.getCurUserSetting().GetInt(text, Uncheck, string.Empty);
        stateButton.SetButtonState(tempInt);
        return stateButton;
    }

    void saoDangStart()
    {
        // Logs the current stage ID; the first round runs only after wait seconds, not at once.
        int curTower = GameDataMng.UserInfo.UserBossMap.ID;
        addMessage(string.Format("当前:{0}关", curTower));
        doMainLoop();
    }

    void addMessage(string text)
    {
        // The count taken before AddItem equals the new row's index, so ScrollToItem brings the
        // newly added line into view.
        int index = list.Count;
        var item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-41.65263f, 0, -1), "Start", text, Color.white, FontSize.BETWEEN);
        var lineBg = ComUICtrl.CreateAsyncTextureSprite(item.gameObject, new Vector3(-1.365087f, -3.325441f, -1), "CommonBtnUI/BaiXian");
        lineBg.transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1);
        list.AddItem(item);
        list.ScrollToItem(index, 0.5f);
    }
    /// <summary>
    /// Logs the tower BigID and schedules the next round.
    /// </summary>
    void checkTowerCallback(JsonData data)
    {
        int curTower = GameDataMng.UserInfo.UserBossMap.BigID;
        addMessage(string.Format("进入第{0}塔", curTower));
        doMainLoop();
    }

    void doMainLoop()
    {
        // Invoke and the CancelInvoke in the start callback both name the method by string, so
        // renaming mainLoop silently stops the loop.
        Invoke("mainLoop", wait);
    }
    void mainLoop()
    {
        // The status is refreshed before the isSaoDang check, so it also updates on the last tick
        // after a stop.
        updateInfo();
        if (!isSaoDang) return;
        int id = runId;
        int towerEvent = GameDataMng.UserInfo.UserBossMap.Event;
        // Event values outside the cases below match default, which sends no request and schedules
        // nothing, so the run ends there while the button still reads as running.
        switch (towerEvent)
        {
            case 0:
                checkTili();
                break;
            case 4:
            case 5:
                selectOpponent();
                break;
            case 6:
                new WebRequest("BossMap", "enterNextFloor", delegate(JsonData d) { if (id == runId) nextTowerCallback(d); }, "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString());
                break;
            case 7://获得宝箱
                new WebRequest("award", "getGoblinFlagGold", delegate(JsonData d) { if (id == runId) getRewardCallback(d); });
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Moves when Energy is at least 3. Otherwise the run stops, unless the item at index 4 is
    /// owned and the auto-restore toggle is checked; in that case the item is used and move follows
    /// without checking Energy again.
    /// </summary>
    void checkTili()
    {
        var energeItem = GameDataMng.GameInfo.Item[4];
        int useItemCount = 0;
        // If the item ID is not in userItem, TryGetValue leaves useItemCount at 0, which is the
        // "none owned" case below.
        GameDataMng.UserInfo.userItem.TryGetValue(energeItem.ID, out useItemCount);
        if (GameDataMng.UserInfo.Energy >= 3)
        {
            move();
        }
        else
        {
            if (useItemCount == 0)
            {
                addMessage("体力、鸡腿都没了，结束");
                finishSaoDang();
            }
            else {
                if (sbHuiTi.getState() == Check)
                {
                    int id = runId;
                    WebRequestHelper.AutoUseXingJunLing(GameDataMng.UserInfo.ID, 4, delegate(JsonData msg)
                    {
                        if (id == runId) move();
                    });
                }
                else {
                    addMessage("体力没了，结束");
                    finishSaoDang();
                }
            }
        }
    }

    /// <summary>
    /// Sends the execute request for the current map ID; its callback schedules the next round.
    /// </summary>
    void move()
    {
        addMessage("前进");
        int id = runId;
        new WebRequest("BossMap", "execute", delegate(JsonData d) { if (id == runId) moveCallback(d); }, "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString());
    }
    /// <summary>
    /// Picks the first entry in PlayerInfo's enumeration order that meets either condition. With
    /// level 150 and price 40000, a level-200 opponent worth 30000 qualifies because of the worth
    /// alone.
    /// </summary>
    void selectOpponent() {
        int target = -1;
        foreach (var one in GameDataMng.UserInfo.PlayerInfo)
        {
            var pvpInfo = one.Key;
            var userInfo = one.Value;
            if (userInfo.Level<= level || userInfo.Soul<= price)
            {
                target = pvpInfo;
                break;
            }
        }
        if (target != -1)
        {
            checkQi(1, target);
        }
        else
        {
            addMessage("没有软柿子可以捏，请自行处理");
            finishSaoDang();
        }
    }
    /// <summary>
    /// AttackNum is the current charge count and is compared with the number of attacks requested
    /// (selectOpponent passes 1). If it is short, this uses the item at index 5 when the toggle
    /// allows it; otherwise the run ends.
    /// </summary>
    void checkQi(int attackNum, int target) {
        int curQi = GameDataMng.UserInfo.AttackNum;
        var qiItem = GameDataMng.GameInfo.Item[5];
        int useItemCount = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(qiItem.ID, out useItemCount);
        if (curQi < attackNum)
        {
            if (useItemCount == 0)
            {
                addMessage("回气丹没了，结束");
                finishSaoDang();
            }
            else {
                if (sbHuiQi.getState() == Check)
                {
                    int id = runId;
                    WebRequestHelper.AutoUseXingJunLing(GameDataMng.UserInfo.ID, 5, delegate(JsonData msg)
                    {
                        if (id == runId) attack(attackNum, target);
                    });
                }
                else {
				    addMessage("气没了，结束");
				    finishSaoDang();
                }
            }
        }
        else {
            attack(attackNum, target);
        }
    }

    /// <summary>
    /// target is a PlayerInfo key taken from selectOpponent; the request sends the attack count and
    /// that player's ID.
    /// </summary>
    void attack(int attackNum, int target) {
        var userInfo = GameDataMng.UserInfo.PlayerInfo[target];
        addMessage("攻击" + userInfo.NickName);

        int id = runId;
        new WebRequest("PVPAttack", "myPVPAttack", delegate(JsonData d) { if (id == runId) attackCallback(d); }, "AttackTimes", attackNum.ToString(), "enemyID",userInfo.ID.ToString());
    }

    /// <summary>
    /// A win schedules the next round after wait seconds; a loss ends the run.
    /// </summary>
    void attackCallback(JsonData data)
    {
        var battleInfo = GameDataMng.JsonToObject<BattleInfo>(data);
        if (battleInfo.IsWin())
        {
            doMainLoop();
        }
        else {
            addMessage("靠，阴沟里翻船了。");
            finishSaoDang();
        }
    }

    

    /// <summary>
    /// runId is left unchanged, so callbacks still pending from this run pass their ID check; the
    /// ones shown either end at mainLoop's isSaoDang check or only log.
    /// </summary>
    void finishSaoDang()
    {
        isSaoDang = false;
        startBtn.Text = MLString.ChuangGuan_SaoDang;
    }

    /// <summary>
    /// Shows Energy, the owned count of the item at index 5, and BossIntergral.
    /// </summary>
    void updateInfo()
    {
        int qi = GameDataMng.UserInfo.Energy;
        var qiItem = GameDataMng.GameInfo.Item[5];
        int useItemCount = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(qiItem.ID, out useItemCount);
        int jifen = GameDataMng.UserInfo.BossIntergral;
        txtInfo.Text = string.Format("体力：{0}, 回气丹：{1}, 战功：{2}",
                                     qi,
                                     useItemCount,
                                     jifen);
    }

    void moveCallback(JsonData data)
    {
        // Schedules the next round after a fixed 1 second instead of wait.
        Invoke("mainLoop", 1);
    }

    void nextTowerCallback(JsonData data)
    {
        // Reads the reward from the response's TowerReward field; when it deserialises to null,
        // only the stage line is logged.
        bagReward reward = GameDataMng.JsonToObject<bagReward>(data["TowerReward"]);
        if (reward != null)
        {
            addMessage(string.Format("通关：获得{0}银两", reward.Gold));
        }
        addMessage(string.Format("进入第{0}关", GameDataMng.UserInfo.UserBossMap.ID));
        doMainLoop();
    }

    

    /// <summary>
    /// Logs the gold from the chest reward when one deserialises, and in either case schedules the
    /// next round.
    /// </summary>
    void getRewardCallback(JsonData msg) {
        bagReward info = GameDataMng.JsonToObject<bagReward>(msg);
        
        if (info != null)
        {
           	addMessage(string.Format("遇到宝箱：获得{0}银两", info.Gold));
        }
        doMainLoop();
    }
}
