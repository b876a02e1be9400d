/*
 * Automates a tower-sweep run: the player picks a tower (1–4) and a target floor (1–5), and the
 * page then steps through the boss map one server request at a time, logging each step to a
 * scrolling list. Each server callback calls doMainLoop, which schedules mainLoop two seconds
 * later through Unity's Invoke. mainLoop reads the map's current Event and picks the next request,
 * so control keeps cycling between mainLoop and the web callbacks until isSaoDang goes false. When
 * a boss must be fought, an optional friend hit comes first, then a per-boss attack pattern.
 * Patterns are kept in attackModes and persisted as JSON in the user settings.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

using LitJson;

public class PvESaoDangPage : PageBase
{
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero, 0.4f);

        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 9.687378f, -1f), "CommonBg/gonggongkuang_2", null, GBE_Anchor.TopCenter);

        // Saved selections from the last start are restored here; with nothing saved, the defaults
        // are tower 1 and floor 5.
        towerId = UserSetting.getCurUserSetting().GetInt("tower", 1, string.Empty);
        floor = UserSetting.getCurUserSetting().GetInt("floor", 5, string.Empty);

        // attackModes must exist before any boss fight, since useQi queries it without a null
        // check.
        readAttackModes();
        createUIs(bg.gameObject);
    }

    /// <summary>
    /// An empty or absent setting gives an empty dictionary; otherwise the stored JSON is parsed
    /// back into the boss-key to pattern map written by saveAttackModes.
    /// </summary>
    void readAttackModes()
    {
        string keysString = UserSetting.getCurUserSetting().getAttr("AttackModes", string.Empty);
        if (string.IsNullOrEmpty(keysString))
        {
            attackModes = new Dictionary<int, string>();
        }
        else
        {
            attackModes = JsonMapper.ToObject<Dictionary<int, string>>(keysString);
        }
    }

    void createUIs(GameObject parent)
    {
        Goblin bg = Goblin.CreateSimple(parent.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 570f, 240f), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.TopCenter);
        bg.transform.localPosition = new Vector3(0f, 35.38438f, -1f);

        ComUICtrl.CreatText(parent, new Vector3(0f, 65.8653f, -1f), "Title", MLString.UnionInfo_Affairs_AutoTitle, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);


        GameObject listObj = ComUICtrl.CreateObj(bg.gameObject, Vector3.back, "ListObj", false);
        list = CreateScrollList(listObj.gameObject, 23.5541f, -23.5541f, "List", 135f, false, 1.5f);
        list.spacingAtEnds = false;
        list.snap = true;

        createTowerSelector(parent);
        createFloorSelector(parent);

        ComUICtrl.CreatText(gameObject, new Vector3(1.963258f, 13.10124f, -1f), "friend_txt", "援助攻击", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        sbUseFriend = ComUICtrl.CreateStateButton(gameObject, new Vector3(44.32591f, 13.10124f, -1f), "CommonBtnUI/Settingbotton", switchUseFriend);
        // The state buttons use state 1 as "on" and 4 as "off", so both toggles start off.
        sbUseFriend.SetButtonState(4);

        txtFriend = ComUICtrl.CreatText(gameObject, new Vector3(1.963258f, 4.367065f, -1f), "friend", "好友：", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        ComUICtrl.CreatText(gameObject, new Vector3(1.963258f, -6.361729f, -1f), "danshua", "顶层刷Boss", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        sbDanShua = ComUICtrl.CreateStateButton(gameObject, new Vector3(44.32591f, -6.361729f, -1f), "CommonBtnUI/Settingbotton", () =>
            {
                // When on, the top-floor boss filter in onBoss skips bosses outside fixed id
                // ranges.
                sbDanShua.SetButtonState(sbDanShua.getState() == 1 ? 4 : 1);
            });
        sbDanShua.SetButtonState(4);

        txtInfo = ComUICtrl.CreatText(parent, new Vector3(-59.01825f, -39.46295f, -1f), "Info", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        float l3 = -56.66231f;
        startBtn = ComUICtrl.CreateTexButton(parent, new Vector3(-30f, l3, -1f), null, MLString.ChuangGuan_SaoDang, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        startBtn.ButtonCallBack = () =>
        {
            // Stopping only clears the flag. A tick already scheduled or a request in flight still
            // completes, but mainLoop and the boss callbacks check isSaoDang and go no further.
            if (isSaoDang)
            {
                isSaoDang = false;
                startBtn.Text = MLString.ChuangGuan_SaoDang;
            }
            else
            {
                isSaoDang = true;
                list.ClearList(true);
                saoDangStart();
                startBtn.Text = MLString.ChuangGuan_SaoDang_TingZhi;
            }
        };

        ComUICtrl.CreateTexButton(parent, new Vector3(30f, l3, -1f), MainMenuMeths.Inst.SetBtnTiaozhan, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
    }

    /// <summary>
    /// Friends are fetched only the first time the toggle turns on. Later toggles reuse
    /// friendInfos, which shrinks as friends are spent.
    /// </summary>
    void switchUseFriend()
    {
        sbUseFriend.SetButtonState(sbUseFriend.getState() == 1 ? 4 : 1);
        if (sbUseFriend.curState == 1 && friendInfos == null)
        {
            WebRequestHelper.InviteFriend(getFriendList);
        }
    }

    /// <summary>
    /// Orders friends by ascending Level, with ties broken by FriendID. For example, (Lv 10, id 7)
    /// comes before (Lv 10, id 9), which comes before (Lv 12, id 1), so useFriend always spends the
    /// lowest-level friend first.
    /// </summary>
    int Compare(FriendInfo x, FriendInfo y)
    {
        if (x.Level != y.Level)
        {
            return x.Level.CompareTo(y.Level);
        }

        return x.FriendID.CompareTo(y.FriendID);
    }

    void getFriendList(JsonData data)
    {
        Dictionary<int, FriendInfo> friendInfoDict = GameDataMng.JsonToObject<Dictionary<int, FriendInfo>>(data);
        friendInfos = friendInfoDict.Values.ToList();
        friendInfos.Sort(Compare);

        updateFriendInfo();
    }

    /// <summary>
    /// The label has three cases: "/" means the list was never loaded, the empty-list message means
    /// every friend has been used, and otherwise it shows the next friend to be used.
    /// </summary>
    void updateFriendInfo()
    {
        if (friendInfos == null)
        {
            txtFriend.Text = string.Format("好友：/");
        }
        else if (friendInfos.Count == 0)
        {
            txtFriend.Text = string.Format("好友：都打光了");

        }
        else
        {
            FriendInfo info = friendInfos[0];
            txtFriend.Text = string.Format("好友：{0}({1})", info.NickName, info.Level);
        }
    }

    // 爬塔
    void createTowerSelector(GameObject parent)
    {
        SpriteText s = ComUICtrl.CreatText(parent, new Vector3(-53.71517f, 0f, -1f), "塔", "塔：", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        s.transform.localScale = new Vector3(2f, 2f, 1f);

        ComUICtrl.CreateImageButton(parent, new Vector3(-14.41139f, 0f, -1f), "CommonBtnUI/bottonjia_1",
            () =>
            {
                // The plus and minus buttons clamp towerId to 1–4 and redraw the number even when
                // the value is already at a limit.
                if (towerId < 4)
                {
                    towerId++;
                }
                numTower.SetNumber(towerId.ToString());
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreateImageButton(parent, new Vector3(-38.21201f, 0f, -1f), "CommonBtnUI/bottonjian_1",
            () =>
            {
                if (towerId > 1)
                {
                    towerId--;
                }
                numTower.SetNumber(towerId.ToString());
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        numTower = ComUICtrl.CreateNumSprite(parent, new Vector3(-25.98417f, 0f, -1f), "ImageNum/Number_09", 32, NumberSprite.Align.Center);
        numTower.SetNumber(towerId.ToString());
    }

    // 设置层
    void createFloorSelector(GameObject parent)
    {
        SpriteText s = ComUICtrl.CreatText(parent, new Vector3(-53.71517f, -16.81317f, -1f), "层", "层：", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        s.transform.localScale = new Vector3(2f, 2f, 1f);

        ComUICtrl.CreateImageButton(parent, new Vector3(-14.41139f, -16.81317f, -1f), "CommonBtnUI/bottonjia_1",
            () =>
            {
                // Same clamping as the tower selector, with floor kept within 1–5.
                if (floor < 5)
                {
                    floor++;
                }
                numFloor.SetNumber(floor.ToString());
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreateImageButton(parent, new Vector3(-38.21201f, -16.81317f, -1f), "CommonBtnUI/bottonjian_1",
            () =>
            {
                if (floor > 1)
                {
                    floor--;
                }
                numFloor.SetNumber(floor.ToString());
            }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        numFloor = ComUICtrl.CreateNumSprite(parent, new Vector3(-25.98417f, -16.81317f, -1f), "ImageNum/Number_09", 32, NumberSprite.Align.Center);
        numFloor.SetNumber(floor.ToString());
    }

    /// <summary>
    /// Both selections are saved first, so the next opening of the page restores them. If the
    /// player is already in the chosen tower at or below the target floor, the run resumes in
    /// place; otherwise a tower switch is requested and the loop starts from its callback.
    /// </summary>
    void saoDangStart()
    {
        UserSetting.getCurUserSetting().SetInt("tower", towerId, string.Empty);
        UserSetting.getCurUserSetting().SetInt("floor", floor, string.Empty);

        int curTower = GameDataMng.UserInfo.UserBossMap.BigID;
        int curFloor = GameDataMng.UserInfo.UserBossMap.Floor;

        addMessage(string.Format("当前:{0}塔{1}层", curTower, curFloor));

        if (curTower == towerId && curFloor <= floor)
        {
			addMessage("继续执行");
			doMainLoop();
        }
        else
        {
			addMessage("切换塔");
			WebRequestHelper.CheckTower(towerId, checkTowerCallback);
        }
    }

    /// <summary>
    /// Each log line is a list item holding the text and a divider sprite.
    /// </summary>
    void addMessage(string text)
    {
        // The count before adding is the index the new item will get, so the scroll lands on the
        // newest line.
        int curCount = list.Count;
        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-41.65263f, 0f, -1f), "Start", text, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);

        AsyncTextureSprite line = ComUICtrl.CreateAsyncTextureSprite(item.gameObject, new Vector3(-1.365087f, -3.325441f, -1f), "CommonBtnUI/BaiXian");
        line.transform.localScale = new Vector3(0.8999999f, 0.5750002f, 1f);

        list.AddItem(item);
        list.ScrollToItem(curCount, 0.5f);
    }

    void checkTowerCallback(JsonData data)
    {
        int curTower = GameDataMng.UserInfo.UserBossMap.BigID;
        addMessage(string.Format("进入第{0}塔", curTower));
        doMainLoop();
    }

    /// <summary>
    /// Every step goes through this two-second delay. Invoke looks up mainLoop by name on this
    /// component, so renaming mainLoop breaks the loop.
    /// </summary>
    void doMainLoop()
    {
        Invoke("mainLoop", 2f);
    }

    void mainLoop()
    {
        updateInfo();
        // The status line is refreshed even after a stop, so the last tick still shows current
        // energy and items.
        if (!isSaoDang)
        {
            return;
        }

        int curFloor = GameDataMng.UserInfo.UserBossMap.Floor;
        // The map floor passing the chosen floor ends the run. With floor 5 selected, the run
        // continues through floor 5 and stops only on reaching a floor above 5.
        if (curFloor > floor)
        {
            addMessage("结束");
            finishSaoDang();
            return;
        }

        int eventId = GameDataMng.UserInfo.UserBossMap.Event;
        // Event codes as this page handles them: 0 advances, 1 is a minion fight, 2 is a boss, 3
        // leads to the next floor and 7 is a reward chest. Every branch except a stop ends in a
        // callback that calls doMainLoop again.
        switch (eventId)
        {
            case 0:
                {
                    addMessage("前进");
                    new WebRequest("BossMap", "execute", executeCallback
                    , "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString()
                    );
                }
                break;

            case 1:
                {
                    addMessage("遇到杂兵");
                    // Minion fights need at least 1 Energy; with none left, the whole run stops
                    // rather than skipping the fight.
                    if (GameDataMng.UserInfo.Energy < 1)
                    {
                        addMessage("体力没了，结束");
                        finishSaoDang();
                    }
                    else
                    {
                        new WebRequest("BossMap", "killZabin", zabinCallback
                            , "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString()
                            );

                    }
                }
                break;

            case 2:
                {
                    onBoss();
                }
                break;

            case 3:
                {
                    new WebRequest("BossMap", "enterNextFloor", nextFloorCallback
                    , "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString()
                    );
                    break;
                }
            case 7:
                {
                    new WebRequest("award", "getGoblinFlagGold", getRewardCallback);
                    break;
                }
            // For any other event code, no request is sent and no further tick is scheduled, so
            // the loop halts while isSaoDang stays true.
            default:
                {
                    break;
                }
        }
    }

    /// <summary>
    /// Resets the run flag and restores the start label; the log and the selections are kept.
    /// </summary>
    void finishSaoDang()
    {
        isSaoDang = false;
        startBtn.Text = MLString.ChuangGuan_SaoDang;
    }

    void updateInfo()
    {
        int energy = GameDataMng.UserInfo.Energy;

        // Entry 5 of the item table is the restore item counted here and spent in attack.
        // TryGetValue leaves the count at 0 when the player has none.
        OneItemInfo qi = GameDataMng.GameInfo.Item[5];
        int qiCount = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(qi.ID, out qiCount);

        int exploit = GameDataMng.UserInfo.BossIntergral;
        txtInfo.Text = string.Format("体力：{0}, 回气丹：{1}, 战功：{2}", energy, qiCount, exploit);

        updateFriendInfo();
    }

    /// <summary>
    /// Decides whether to fight or retreat from the current boss. Fighting goes through killBoss,
    /// then killBossCallback.
    /// </summary>
    void onBoss()
    {
        ZhanYiBoss boss = GameDataMng.UserInfo.UserBossMap.BossInfo;
        addMessage(string.Format("遇到Boss: {0} Lvl {1}", boss.Name, boss.Level));

        bool isAttack = true;
        int tower = GameDataMng.UserInfo.UserBossMap.BigID;
        // These locals are read from the map's current position and hide the selected floor field
        // for the rest of this method.
        int floor = GameDataMng.UserInfo.UserBossMap.Floor;
        MyDebug.Log("curState: " + sbDanShua.curState + " tower: " + tower + ", floor: " + floor + ", boss id: " + boss.BossId);

        // The filter applies only on floor 5 of towers 3 and 4. There, only boss ids 22–31 (tower
        // 3) or 32–37 (tower 4) are fought and any other boss is retreated from. Everywhere else
        // every boss is fought.
        if (sbDanShua.curState == 1)
        {
            if (tower == 3 && floor == 5)
            {
                if (boss.BossId < 22 || boss.BossId > 31)
                {
                    isAttack = false;
                }
            }
            else if (tower == 4 && floor == 5)
            {
                if (boss.BossId < 32 || boss.BossId > 37)
                {
                    isAttack = false;
                }
            }
        }

        if (isAttack)
        {
            WebRequestHelper.killBoss(killBossCallback);
        }
        else
        {
            new WebRequest("BossMap", "bossRetreat", abandonCallback
            , "ID", GameDataMng.UserInfo.UserBossMap.ID.ToString()
            );
        }
    }

    void abandonCallback(JsonData data)
    {
        addMessage("撤");
        doMainLoop();
    }

    /// <summary>
    /// After the boss fight opens, a friend hit is used if the toggle is on and friends remain;
    /// otherwise the stored attack pattern is used.
    /// </summary>
    void killBossCallback(JsonData data)
    {
        if (sbUseFriend.curState == 1 && friendInfos != null && friendInfos.Count != 0)
        {
            useFriend();
        }
        else
        {
            useQi();
        }
    }

    void useFriend()
    {
        // The friend is removed before the request, so each friend is used at most once per page,
        // whether or not the hit wins.
        FriendInfo f = friendInfos[0];
        friendInfos.Remove(f);
        addMessage(string.Format("来自{0}的一击！", f.NickName));
        WebRequestHelper.LeiguFriendChoose(f.FriendID.ToString(), (JsonData data) =>
        {
            if (GameDataMng.JsonToObject<BattleInfo>(data).IsWin())
            {
                attackBossCallback(data);
            }
            else if (isSaoDang)
            {
                useQi();
            }
        });
    }

    /// <summary>
    /// The pattern keys combine boss id and level. For example, boss id 12 at level 3 gives 120000
    /// for the all-levels key and 120003 for the level key. With no pattern stored under either
    /// key, the player is prompted, and the answer arrives in getAttackMode(string).
    /// </summary>
    void useQi()
    {
        BossInfo bossInfo = GameDataMng.UserInfo.bossData;
        int keyAllLevel = bossInfo.id * 10000;
        int keyLevel = keyAllLevel + bossInfo.level;
        if (attackModes.ContainsKey(keyAllLevel) || attackModes.ContainsKey(keyLevel))
        {
            startAttack(keyAllLevel, keyLevel);
        }
        else
        {
            // The text box is prefilled with "1;all", which stores one normal attack for every
            // level of this boss.
            GameObject input = ComUICtrl.CreateInputBox(gameObject, string.Format("{0} Lv {1}", bossInfo.name, bossInfo.level), bossInfo.id.ToString() + "\n格式：3,3,2，表示猛击、猛击、连击。1;all，表示所有等级都普通攻击。格式错误默认1", MLString.QUE_DING, getAttackMode);
            UITextField txt = input.GetComponentInChildren<UITextField>();
            txt.text = "1;all";
        }
    }

    /// <summary>
    /// Rebuilds attackList from the pattern and fires its first entry; later entries are used one
    /// per lost fight through attackBossCallback.
    /// </summary>
    void startAttack(int keyAllLevel, int keyLevel)
    {
        string mode = getAttackMode(keyAllLevel, keyLevel);
        makeAttackList(mode);
        attack();
    }

    /// <summary>
    /// Takes the next entry from attackList. If the player's AttackNum is below that entry, a
    /// restore item is used first, and the run stops when none is left. An empty list means every
    /// entry was tried without killing the boss.
    /// </summary>
    void attack()
    {
        if (attackList.Count == 0)
        {
            addMessage("意外：Boss没打死，需要主公手动处理");
            finishSaoDang();
            return;
        }

        int attackNum = attackList[0];
        attackList.RemoveAt(0);

        int curAttackNum = GameDataMng.UserInfo.AttackNum;
        OneItemInfo qi = GameDataMng.GameInfo.Item[5];
        int qiCount = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(qi.ID, out qiCount);
        // 不够力气
        if (curAttackNum < attackNum)
        {
            if (qiCount == 0)
            {
                addMessage("回气丹没了，结束");
                finishSaoDang();
            }
            else
            {
                // 用回气丹
                addMessage("使用回气丹");
                WebRequestHelper.AutoUseXingJunLing(GameDataMng.UserInfo.ID, 5, (JsonData msg) => { attackBoss(attackNum); });
            }
        }
        else
        {
            attackBoss(attackNum);
        }
    }

    /// <summary>
    /// Logs one shout per strike, then sends attackNum as the strike count of a single request.
    /// </summary>
    void attackBoss(int attackNum)
    {
        string s = string.Empty;
        for (int i = 0; i < attackNum; i++)
        {
            s += "杀！";
        }
        addMessage(s);
        WebRequestHelper.LianJiBoss(attackNum, attackBossCallback);
    }

    // 取哪种攻击方式，还是需要分级别来存取
    string getAttackMode(int keyAllLevel, int keyLevel)
    {
        // The all-levels key is checked before the level key, so an "all" pattern overrides a
        // per-level one. With neither present, the mode is a single normal attack, "1".
        string mode;
        if (!attackModes.TryGetValue(keyAllLevel, out mode))
        {
            if (!attackModes.TryGetValue(keyLevel, out mode))
            {
                mode = "1";
            }
        }

        return mode;
    }

    /// <summary>
    /// Splits on commas and turns any unparsable piece into 1. For example, "3,x,2" becomes [3, 1,
    /// 2], and an empty mode becomes [1].
    /// </summary>
    void makeAttackList(string mode)
    {
        attackList.Clear();

        string[] ss = mode.Split(',');
        foreach (string x in ss)
        {
            int i = 1;
            if (!int.TryParse(x, out i))
            {
                i = 1;
            }
            attackList.Add(i);
        }
    }

    /// <summary>
    /// Handles the prompt's answer. The text before ";" is the pattern. A second part equal to
    /// "all" files it under the all-levels key; anything else, including no ";", files it under
    /// this level only. For example, "3,3,2;all" stores "3,3,2" under id*10000.
    /// </summary>
    void getAttackMode(string text)
    {
        BossInfo bossInfo = GameDataMng.UserInfo.bossData;
        int keyAllLevel = bossInfo.id * 10000;
        int keyLevel = keyAllLevel + bossInfo.level;

        // 保存
        string[] ss = text.Split(';');
        int key = keyLevel;
        if (ss.Length == 2 && ss[1] == "all")
        {
            key = keyAllLevel;
        }

        // Add cannot hit an existing key here, because the prompt only opens when useQi found
        // neither key.
        attackModes.Add(key, ss[0]);
        saveAttackModes();

        startAttack(keyAllLevel, keyLevel);
    }

    /// <summary>
    /// Writes the whole map back to the same setting that readAttackModes loads, so every new
    /// pattern persists at once.
    /// </summary>
    void saveAttackModes()
    {
        string s = JsonMapper.ToJson(attackModes);
        UserSetting.getCurUserSetting().setAttr("AttackModes", s, string.Empty);
    }

    void executeCallback(JsonData data)
    {
        doMainLoop();
    }

    void zabinCallback(JsonData data)
    {
        doMainLoop();
    }

    void attackBossCallback(JsonData data)
    {
        BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(data);
        // A loss moves on to the next pattern entry. A friend hit that does not kill goes on to
        // the stored attack pattern for this boss.
        if (battleInfo.IsWin())
        {
            addMessage("杀掉了Boss");
            doMainLoop();
        }
        else if (isSaoDang)
        {
            attack();
        }
    }

    /// <summary>
    /// A floor of 1 after moving on is taken as having left the tower's top, so the run ends there
    /// instead of looping.
    /// </summary>
    void nextFloorCallback(JsonData data)
    {
        int floor = GameDataMng.UserInfo.UserBossMap.Floor;
        if (floor != 1)
        {
            addMessage(string.Format("进入第{0}层", floor));
            doMainLoop();
        }
        else
        {
            addMessage("刷塔结束");
            finishSaoDang();
        }
    }

    /// <summary>
    /// Logs the chest's gold when the response parses, and continues the loop even when it does
    /// not.
    /// </summary>
    void getRewardCallback(JsonData msg)
    {
        bagReward info = GameDataMng.JsonToObject<bagReward>(msg);
        if (info != null)
        {
            addMessage(string.Format("遇到宝箱：获得{0}银两", info.Gold));
        }

        doMainLoop();
    }

    #region Boss攻击模式
    private UIScrollList list;
    private TexButton startBtn;
    private SpriteText txtInfo;
    private SpriteText txtHuiQiDan;
    private SpriteText txtZhaoMuLing;

    /// <summary>
    /// Kept within 1–4 by the selector buttons; the floor field below is kept within 1–5.
    /// </summary>
    int towerId = 1;
    int floor = 5;
    /// <summary>
    /// Strike counts still to try against the current boss, consumed from the front by attack.
    /// </summary>
    List<int> attackList = new List<int>();

    // 不同BOSS攻击方式
    Dictionary<int, string> attackModes;

    NumberSprite numTower;
    NumberSprite numFloor;
    /// <summary>
    /// State 1 means friend assistance is on; checked again in killBossCallback.
    /// </summary>
    StateButton sbUseFriend;
    SpriteText txtFriend;
    StateButton sbDanShua;
    /// <summary>
    /// True from the start button until a stop; mainLoop, useFriend and attackBossCallback all
    /// check it before continuing.
    /// </summary>
    bool isSaoDang = false;
    /// <summary>
    /// Stays null until the first friend fetch. After that it is sorted by Compare and emptied from
    /// the front by useFriend.
    /// </summary>
    List<FriendInfo> friendInfos;
    #endregion
}
