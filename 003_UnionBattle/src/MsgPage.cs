/*
 * Shows a mailbox page with four tabs (gift, system, player and battle messages) that share one
 * scroll list. Start builds the title, the tab buttons, a tip and the list, then opens one tab.
 * Each tab button sends its request through WebRequestHelper. In the response it highlights its
 * tab, updates the unread count on its label and rebuilds the list. Rebuilding clears the list,
 * queues one deferred creation action per message with addInitAction, then queues a closing action
 * that shows an empty-list tip and, for system, player and battle, resets the new-message counter
 * in GameDataMng.
 */
using LitJson;
using System;
using System.Collections.Generic;
using UnityEngine;
class MsgPage : PageBase
{
    /// <summary>
    /// Set only by switchTab; clicking a tab button directly does not change it.
    /// </summary>
    public int curIndex = 0;
    private SpriteText tipText;
    private Dictionary<MsgType, TexStateButton> BtnArr = new Dictionary<MsgType, TexStateButton>();

    /// <summary>
    /// Must be set before Start runs. Gift, the enum default, means "pick the first tab with unread
    /// messages" rather than "open Gift".
    /// </summary>
    public MsgType StartPanel;
    /// <summary>
    /// A button's position in this list is its tab index. Creation order in createTabBtns matches
    /// the MsgType values, so (int)MsgType can be used as an index.
    /// </summary>
    private List<TexStateButton> btnList = new List<TexStateButton>();

    private UIScrollList scrollList;
    private bool isOnceOpen;

    /// <summary>
    /// showNum appends this to a tab label. With a count of 3 it adds "([#ceb771]3[#ffffff])",
    /// which colours the number and switches back to white afterwards.
    /// </summary>
    private readonly string numFormat = "([#ceb771]{0}[#ffffff])";

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(base.gameObject, -210 + 0, MLString.Mail, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.TITLE);
        createTabBtns(base.gameObject);
        // The tip text object exists only after this call, so the Thai line spacing and the Text
        // below must be set after it.
        tipText = createTip(base.gameObject, new Vector3(0, 65.65875f, -200));
        if (GameConfig.Language == LanguageType.TH)
        {
            tipText.SetLineSpacing(0.7f);
        }
        tipText.Text = MLString.COMMON_TIP_COLOR + MLString.MSG_TIP;
        // The list height comes from the page's bottom edge converted from screen to local units.
        scrollList = CreateScrollList(55.78148f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 140, true, 1.2f);
        scrollList.spacingAtEnds = false;

        // Any explicit StartPanel other than Gift opens that tab directly. Its enum value is used
        // as the btnList index.
        if (StartPanel != MsgType.Gift)
        {
            switchTab((int)StartPanel);
        }
        else
        {
            // Unread counts are checked in the order gift, system, player, battle. The first
            // positive one wins; if all are zero the gift tab opens.
            if (GameDataMng.UserInfo.MsgGift > 0)
            {
                switchTab(0);
            }
            else if (GameDataMng.UserInfo.MsgSystem > 0)
            {
                switchTab(1);
            }
            else if (GameDataMng.UserInfo.MsgPlayer > 0)
            {
                switchTab(2);
            }
            else if (GameDataMng.UserInfo.MsgBattle > 0)
            {
                switchTab(3);
            }
            else
            {
                switchTab(0);
            }
        }
    }

    #region 创建标签页按钮

    /// <summary>
    /// The add calls run in MsgType order, and each button records btnList.Count before it is added
    /// as its own index. X positions step by 33: -50, -17, 16, 49.
    /// </summary>
    private void createTabBtns(GameObject parent)
    {
        GameObject tabParent = ComUICtrl.CreateObj(parent.gameObject, new Vector3(0, 82.854f, -220), "TabObj", false);
        float BtnX = -50;
        float BtnSpace = 33;
        addGiftBtn(tabParent.gameObject, new Vector3(BtnX, 0, -1)); BtnX += BtnSpace;
        addSystemBtn(tabParent.gameObject, new Vector3(BtnX, 0, -1)); BtnX += BtnSpace;
        addPlayerBtn(tabParent.gameObject, new Vector3(BtnX, 0, -1)); BtnX += BtnSpace;
        addBattleBtn(tabParent.gameObject, new Vector3(BtnX, 0, -1)); BtnX += BtnSpace;
    }

    #endregion

    #region 提示

    private SpriteText createTip(GameObject parent, Vector3 pos)
    {
        Goblin tipGob = Goblin.Create(parent.transform, "tishi", pos, gbd_CommonBg.XiaoTiShi);
        float tipTextY = 10;
        // Thai text starts lower inside the tip background (7.728 instead of 10).
        if (GameConfig.Language == LanguageType.TH)
        {
            tipTextY = 7.728f;
        }
        return ComUICtrl.CreatText(tipGob.gameObject, new Vector3(-37.474f, tipTextY, -1), "MsgTip", string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 102, 0, true);
    }
    #endregion

    /// <summary>
    /// Simulates a tab click by running the button's callback, which starts that tab's request.
    /// Indices outside 0..btnList.Count-1 are ignored and curIndex is left unchanged.
    /// </summary>
    private void switchTab(int index)
    {
        if (index >= 0 && index <= btnList.Count - 1)
        {
            curIndex = index;
            btnList[index].ButtonCallBack();
        }
    }

    /// <summary>
    /// Re-runs the gift tab's request and rebuild. It needs Start to have created the tab buttons
    /// first.
    /// </summary>
    public void RefreshGiftPanel()
    {
        btnList[0].ButtonCallBack();
    }

    #region DataOperate
    /// <summary>
    /// 重置列表
    /// </summary>
    private void resetList()
    {
        // The list is cleared only when it already holds items.
        if (scrollList.Count != 0)
        {
            scrollList.ClearList(true);
        }
    }

    /// <summary>
    /// Leaves exactly one tab in the clicked state and all the others normal. An index outside the
    /// list leaves every tab normal.
    /// </summary>
    private void fixTabState(int index)
    {
        for (int i = 0; i < btnList.Count; i++)
        {
            if (i == index)
            {
                btnList[i].SetButtonState((int)StateButton.EBtnState.click);
            }
            else
            {
                btnList[i].SetButtonState((int)StateButton.EBtnState.normal);
            }
        }
    }

    #endregion

    #region 礼物按钮

    private void addGiftBtn(GameObject parent, Vector3 pos)
    {
        // Captured before the Add below, so it equals this button's index in btnList. That is 0
        // for gifts.
        int btnCnt = btnList.Count;

        TexStateButton giftBtn = ComUICtrl.CreateTexStateButton(parent, pos, "CommonBtnUI/Tab", null, showNum(MLString.LI_WU_XIANG, GameDataMng.UserInfo.MsgGift), FontSize.None, 100);
        // Nothing changes on screen until the server answers. Tab highlight, label count and list
        // contents are all updated inside the response callback.
        giftBtn.ButtonCallBack = () =>
        {
            requstGift(msg =>
            {
                fixTabState(btnCnt);

                // The count is read when the response arrives, so the label shows whatever MsgGift
                // holds at that moment.
                giftBtn.Text = showNum(MLString.LI_WU_XIANG, GameDataMng.UserInfo.MsgGift);

                giftBtnCallback();
            });
        };
        btnList.Add(giftBtn);
    }

    /// <summary>
    /// Empties the locally held gift list before requesting. Unlike the other tabs, a request is
    /// sent even when the unread count is zero.
    /// </summary>
    private void requstGift(Action<JsonData> callback)
    {
        GameDataMng.UserInfo.MsgGifts.msgList.Clear();
        WebRequestHelper.GiftRequstMsg(MainMenuMeths.requestMsg.ToString(), callback);
    }

    private void giftBtnCallback()
    {
        // Clearing the pending init actions as well stops items still queued from a previously
        // opened tab from being added to this list.
        scrollList.ClearList(true);
        this.clearInitAction();
        // Gift entries are wrapped into MsgGift objects now, in a local list. The deferred actions
        // therefore do not depend on later changes to the shared gift list.
        List<MsgGift> tempList = new List<MsgGift>();
        for (int i = 0; i < GameDataMng.UserInfo.MsgGifts.msgList.Count; i++)
        {
            // Copies the loop variable so that each deferred closure keeps its own index instead
            // of sharing i.
            int temp = i;
            tempList.Add(new MsgGift(GameDataMng.UserInfo.MsgGifts.msgList[i]));
            // Rows are created later, when the queued action runs. An out-of-range index is caught
            // and that row is skipped.
            this.addInitAction(delegate
             {
                 try
                 {
                     MsgGiftBoxItem item = ComUICtrl.CreateComponent<MsgGiftBoxItem>(transform, Vector3.zero);
                     item.GiftInfo = tempList[temp];
                     // Every gift row is marked new. The other tabs mark only the first N entries,
                     // where N is a counter.
                     item.IsNew = true;
                     scrollList.AddItem(item);
                 }
                 catch (ArgumentOutOfRangeException)
                 {
                 }
             });
        }
        // Queued after all the item actions. If no row was added by the time it runs, it shows the
        // empty-gift tip inside the list.
        this.addInitAction(delegate
        {
            if (scrollList.Count == 0)
            {
                ComUICtrl.CreatListNoItemTip(MLString.LI_WU_XIANG_INFO, scrollList, 0f, false, " ", null);
            }
        });

    }

    #endregion

    #region 系统按钮

    private void addSystemBtn(GameObject parent, Vector3 pos)
    {
        // Index 1, matching MsgType.System.
        int btnCnt = btnList.Count;

        TexStateButton systemBtn = ComUICtrl.CreateTexStateButton(parent, pos, "CommonBtnUI/Tab", null, showNum(MLString.XI_TONG_XIAO_XI, GameDataMng.UserInfo.MsgSystem), FontSize.None, 100);
        systemBtn.ButtonCallBack = () =>
        {
            requestSystem(msg =>
            {
                fixTabState(btnCnt);

                systemBtn.Text = showNum(MLString.XI_TONG_XIAO_XI, GameDataMng.UserInfo.MsgSystem);

                systemBtnCallback();
            });
        };
        btnList.Add(systemBtn);
    }

    private void systemBtnCallback()
    {
        // Same rebuild pattern as the gift tab. Here the closures read the shared system list when
        // they run, not a local copy.
        scrollList.ClearList(true);
        this.clearInitAction();
        for (int i = 0; i < GameDataMng.UserInfo.MsgSystems.msgList.Count; i++)
        {
            int temp = i;
            Action addAction = delegate
             {
                 try
                 {
                     MsgSystemItem item = ComUICtrl.CreateComponent<MsgSystemItem>(transform, Vector3.zero);
                     // The entry is looked up when the action runs. If the shared list has shrunk
                     // by then, the index throws, the catch swallows it and the row is skipped.
                     item.SystemInfo = GameDataMng.UserInfo.MsgSystems.msgList[temp];
                     // Entries with an index below MsgSysTemNew are marked new. With MsgSysTemNew
                     // = 2, rows 0 and 1 are new and the rest are not.
                     item.IsNew = temp < GameDataMng.MsgSysTemNew;
                     scrollList.AddItem(item);
                 }
                 catch (ArgumentOutOfRangeException)
                 {
                 }
             };
            this.addInitAction(addAction);
        }
        this.addInitAction(delegate
         {
             if (scrollList.Count == 0)
             {
                 ComUICtrl.CreatListNoItemTip(MLString.XI_TONG_XIAO_XI_INFO, scrollList, 0f, false, " ", null);
             }
             // Resets the counter after the list is built, so the next rebuild shows no system
             // rows as new.
             GameDataMng.MsgSysTemNew = 0;
         });
    }

    private void requestSystem(Action<JsonData> callback)
    {
        // With no unread messages the request is skipped. The callback runs at once with null, so
        // the tab still switches and rebuilds from the already held list.
        if (GameDataMng.UserInfo.MsgSystem > 0)
        {
            WebRequestHelper.MsgSystemList(GameDataMng.UserInfo.MsgSystem, callback);
        }
        else
        {
            callback(null);
        }
    }

    #endregion

    #region 玩家按钮

    private void addPlayerBtn(GameObject parent, Vector3 pos)
    {
        int btnCnt = btnList.Count;
        TexStateButton playerBtn = ComUICtrl.CreateTexStateButton(parent, pos, "CommonBtnUI/Tab", null, showNum(MLString.WAN_JIA_XIAO_XI, GameDataMng.UserInfo.MsgPlayer), FontSize.None, 100);
        playerBtn.ButtonCallBack = () =>
        {
            requestPlayer(msg =>
            {
                fixTabState(btnCnt);
                playerBtn.Text = showNum(MLString.WAN_JIA_XIAO_XI, GameDataMng.UserInfo.MsgPlayer);
                playerBtnCallback();
            });
        };
        btnList.Add(playerBtn);
    }

    /// <summary>
    /// Each player row also gets a clickable title built by createPlayerContent before it is added
    /// to the list.
    /// </summary>
    private void playerBtnCallback()
    {
        scrollList.ClearList(true);
        this.clearInitAction();
        for (int i = 0; i < GameDataMng.UserInfo.MsgPlayers.msgList.Count; i++)
        {
            int temp = i;
            this.addInitAction(delegate
             {
                 try
                 {
                     var playerInfo = GameDataMng.UserInfo.MsgPlayers.msgList[temp];
                     MsgPlayerItem item = ComUICtrl.CreateComponent<MsgPlayerItem>(transform, Vector3.zero);
                     item.PlayerInfo = playerInfo;
                     item.Title = createPlayerContent(item.gameObject, playerInfo);
                     // Same rule as the system tab: only the first MsgPlayerNew entries are new,
                     // and the counter is reset to 0 in the closing action.
                     item.IsNew = temp < GameDataMng.MsgPlayerNew;
                     scrollList.AddItem(item);
                 }
                 catch (ArgumentOutOfRangeException)
                 {
                 }
             });
        }
        this.addInitAction(delegate
        {
            if (scrollList.Count == 0)
            {
                ComUICtrl.CreatListNoItemTip(MLString.WAN_JIA_XIAO_XI_INFO, scrollList, 0f, false, " ", null);
            }
            GameDataMng.MsgPlayerNew = 0;
        });
    }

    private void requestPlayer(Action<JsonData> callback)
    {
        // A zero count skips the request and calls back with null, as the system tab does.
        if (GameDataMng.UserInfo.MsgPlayer > 0)
        {
            WebRequestHelper.MsgPlayerList(GameDataMng.UserInfo.MsgPlayer, callback);
        }
        else
        {
            callback(null);
        }
    }

    /// <summary>
    /// 删除此条玩家消息
    /// </summary>
    /// <param name="playerItem"></param>
    public void RemovePlayerItem(MsgPlayerItem playerItem)
    {
        // Removes the row from the scroll list and the entry from the shared player list, and
        // persists that list. It then reselects the player tab, which sets curIndex to 2, issues a
        // request again if MsgPlayer is positive, and rebuilds every row.
        scrollList.RemoveItem(playerItem.Index, true, true);
        GameDataMng.UserInfo.MsgPlayers.msgList.Remove(playerItem.PlayerInfo);
        GameDataMng.UserInfo.MsgPlayers.Save();
        switchTab((int)MsgType.Player);
    }

    #endregion

    #region 战斗按钮

    private void addBattleBtn(GameObject parent, Vector3 pos)
    {
        // Index 3, matching MsgType.Battle.
        int btnCnt = btnList.Count;
        TexStateButton battleBtn = ComUICtrl.CreateTexStateButton(parent, pos, "CommonBtnUI/Tab", null, showNum(MLString.ZHAN_DOU_JI_LU, GameDataMng.UserInfo.MsgBattle), FontSize.None, 100);
        battleBtn.ButtonCallBack = () =>
        {
            requestBattle(msg =>
            {
                fixTabState(btnCnt);
                battleBtn.Text = showNum(MLString.ZHAN_DOU_JI_LU, GameDataMng.UserInfo.MsgBattle);

                battleBtnCallback();
            });
        };
        btnList.Add(battleBtn);
    }

    private void battleBtnCallback()
    {
        scrollList.ClearList(true);
        this.clearInitAction();
        for (int i = 0; i < GameDataMng.UserInfo.MsgBattles.msgList.Count; i++)
        {
            int temp = i;
            this.addInitAction(delegate
             {
                 try
                 {
                     var battleInfo = GameDataMng.UserInfo.MsgBattles.msgList[temp];
                     MsgBattleItem item = ComUICtrl.CreateComponent<MsgBattleItem>(transform, Vector3.zero);
                     item.MsgBattle = battleInfo;
                     item.Content = createBattleContent(item.gameObject, battleInfo);
                     // Only the first MsgBattleNew entries are new. The closing action below
                     // resets the counter.
                     item.IsNew = temp < GameDataMng.MsgBattleNew;
                     scrollList.AddItem(item);
                 }
                 catch (ArgumentOutOfRangeException)
                 {
                 }
             });
        }
        this.addInitAction(delegate
         {
             if (scrollList.Count == 0)
             {
                 ComUICtrl.CreatListNoItemTip(MLString.ZHAN_DOU_JI_LU_INFO, scrollList, 0f, false, " ", null);
             }
             GameDataMng.MsgBattleNew = 0;
         });
    }

    private void requestBattle(Action<JsonData> callback)
    {
        // A zero count skips the request and calls back with null, as the other message tabs do.
        if (GameDataMng.UserInfo.MsgBattle > 0)
        {
            WebRequestHelper.MsgBattleList(GameDataMng.UserInfo.MsgBattle, callback);
        }
        else
        {
            callback(null);
        }
    }

    #endregion

    /// <summary>
    /// A count of zero or less leaves the label bare. For example, 5 gives raw followed by the
    /// coloured "(5)".
    /// </summary>
    private string showNum(string raw, int num)
    {
        if (num > 0)
        {
            return raw + string.Format(numFormat, num);
        }
        return raw;
    }

    /// <summary>
    /// Clicking the title requests the sender's info by SenderID and hands the response to
    /// MainMenuMeths.Inst.LookPlayerInfo. The two numbers passed are 1 and the sender name's
    /// length.
    /// </summary>
    private SpriteText createPlayerContent(GameObject parent, MsgPlayer playerInfo)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, delegate
        {
            WebRequestHelper.GetPlayerInfo(playerInfo.SenderID, MainMenuMeths.Inst.LookPlayerInfo);
        }
        , string.Format(MLString.MSGPLAYER_INFO_01, playerInfo.Name), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 1, playerInfo.Name.Length, 100f);
    }
    /// <summary>
    /// Picks the wording of a battle row. Type 3 shows its Content as plain text. A positive CityID
    /// selects the overloads that also take the city name from AreaCityInfo; other values select
    /// those without it. Within each branch, Ambush 1 picks the ambush texts for Type 1 or 2.
    /// Otherwise Result "win" or "lose" picks attacker (Type 1) or defender texts, and a non-zero
    /// Novice switches a loss to the notice texts. For example, Type 2, CityID 5, Ambush 0, Result
    /// "lose", Novice 0 calls SetTextResultDefLose with city 5's name. Combinations that match no
    /// branch return null.
    /// </summary>
    private SpriteText createBattleContent(GameObject parent, MsgBattle msgBattle)
    {
        SpriteText ret = null;
        Action lookInfoMethod = delegate
        {
            WebRequestHelper.GetPlayerInfo(msgBattle.UserID, MainMenuMeths.Inst.LookPlayerInfo);
        };
        if (msgBattle.Type == 3)
        {
            ret = SetTextYunLiang(parent, msgBattle.Content);
        }
        else
        {
            if (msgBattle.CityID > 0)//攻坚战的进攻、防守
            {
                if (msgBattle.Ambush == 1)
                {
                    if (msgBattle.Type == 1)
                    {
                        ret = SetTextAmbushAttack(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                    }
                    else if (msgBattle.Type == 2)
                    {
                        ret = SetTextAmbushDefence(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                    }
                }
                else if (msgBattle.Result == "win")
                {
                    if (msgBattle.Type == 1)
                    {
                        ret = SetTextResultAttWin(parent, lookInfoMethod, msgBattle.Name, GameDataMng.GameInfo.AreaCityInfo[msgBattle.CityID].Name, msgBattle.Gold);
                    }
                    else
                    {
                        ret = SetTextResultDefWin(parent, lookInfoMethod, msgBattle.Name, GameDataMng.GameInfo.AreaCityInfo[msgBattle.CityID].Name, msgBattle.Gold);
                    }
                }
                else if (msgBattle.Result == "lose")
                {
                    if (msgBattle.Type == 1)
                    {
                        if (msgBattle.Novice == 0)
                        {
                            ret = SetTextResultAttLose(parent, lookInfoMethod, msgBattle.Name, GameDataMng.GameInfo.AreaCityInfo[msgBattle.CityID].Name, msgBattle.Gold);
                        }
                        else
                        {
                            ret = SetTextResultAttLoseNotice(parent, lookInfoMethod, msgBattle.Name);
                        }
                    }
                    else
                    {
                        if (msgBattle.Novice == 0)
                        {
                            ret = SetTextResultDefLose(parent, lookInfoMethod, msgBattle.Name, GameDataMng.GameInfo.AreaCityInfo[msgBattle.CityID].Name, msgBattle.Gold);
                        }
                        else
                        {
                            ret = SetTextResultDefLoseNotice(parent, lookInfoMethod, msgBattle.Name);
                        }
                    }
                }
            }//野蛮战的进攻、防守
            else
            {
                if (msgBattle.Ambush == 1)
                {
                    if (msgBattle.Type == 1)
                    {
                        ret = SetTextAmbushAttack(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                    }
                    else if (msgBattle.Type == 2)
                    {
                        ret = SetTextAmbushDefence(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                    }
                }
                else if (msgBattle.Result == "win")
                {
                    if (msgBattle.Type == 1)
                    {
                        ret = SetTextResultAttWin(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                    }
                    else
                    {
                        ret = SetTextResultDefWin(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                    }
                }
                else if (msgBattle.Result == "lose")
                {
                    if (msgBattle.Type == 1)
                    {
                        if (msgBattle.Novice == 0)
                        {
                            ret = SetTextResultAttLose(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                        }
                        else
                        {
                            ret = SetTextResultAttLoseNotice(parent, lookInfoMethod, msgBattle.Name);
                        }
                    }
                    else
                    {
                        if (msgBattle.Novice == 0)
                        {
                            ret = SetTextResultDefLose(parent, lookInfoMethod, msgBattle.Name, msgBattle.Gold);
                        }
                        else
                        {
                            ret = SetTextResultDefLoseNotice(parent, lookInfoMethod, msgBattle.Name);
                        }
                    }
                }
            }
        }
        return ret;
    }

    /// <summary>
    /// Passes the name through the MLString.MSG_BATTLE_COLOR format before it goes into the battle
    /// templates.
    /// </summary>
    private string wrapName(string name)
    {
        return string.Format(MLString.MSG_BATTLE_COLOR, name);
    }

    /// <summary>
    /// 运粮
    /// </summary>
    private SpriteText SetTextYunLiang(GameObject parent, string content)
    {
        // Not clickable, unlike the other battle texts, and no name is inserted.
        SpriteText ret = ComUICtrl.CreatText(parent, MsgItemBase.ContentPos, "Content", content, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 107f);
        return ret;
    }

    /// <summary>
    /// 攻击伏击胜利
    /// </summary>
    private SpriteText SetTextAmbushAttack(GameObject parent, Action lookInfoMethod, string name, int gold)
    {
        // Clicking runs lookInfoMethod. The call also receives the position of "{0}" in the
        // template and the raw name's length, which are measured before the name is wrapped in
        // colour tags.
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_AM_ATT, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_AM_ATT.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 防守防伏击胜利
    /// </summary>
    private SpriteText SetTextAmbushDefence(GameObject parent, Action lookInfoMethod, string name, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_AM_DEF, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_AM_DEF.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 进攻战斗攻城胜利
    /// </summary>
    private SpriteText SetTextResultAttWin(GameObject parent, Action lookInfoMethod, string name, string cityName, int gold)
    {
        // City-battle overload: the city name fills the template's second slot and the gold fills
        // the third.
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_ATT_WIN_1, wrapName(name), cityName, gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_ATT_WIN_1.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 进攻战斗攻城失败
    /// </summary>
    private SpriteText SetTextResultAttLose(GameObject parent, Action lookInfoMethod, string name, string cityName, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_ATT_LOSE_2, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_ATT_LOSE_1.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 防守方守卫城成功
    /// </summary>
    private SpriteText SetTextResultDefWin(GameObject parent, Action lookInfoMethod, string name, string cityName, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_DEF_WIN_1, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_DEF_WIN_1.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 防守方守卫城失败
    /// </summary>
    private SpriteText SetTextResultDefLose(GameObject parent, Action lookInfoMethod, string name, string cityName, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_DEF_LOSE_1, wrapName(name), cityName, gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_DEF_LOSE_1.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 攻击野蛮战胜利
    /// </summary>
    private SpriteText SetTextResultAttWin(GameObject parent, Action lookInfoMethod, string name, int gold)
    {
        // Overload for battles without a city. Only the name and the gold are formatted into the
        // template.
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_ATT_WIN_2, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_ATT_WIN_2.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 攻击野蛮战失败
    /// </summary>
    private SpriteText SetTextResultAttLose(GameObject parent, Action lookInfoMethod, string name, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_ATT_LOSE_2, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_ATT_LOSE_2.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 防守野蛮战胜利
    /// </summary>
    private SpriteText SetTextResultDefWin(GameObject parent, Action lookInfoMethod, string name, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_DEF_WIN_2, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_DEF_WIN_2.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// 防守野蛮战失败
    /// </summary>
    private SpriteText SetTextResultDefLose(GameObject parent, Action lookInfoMethod, string name, int gold)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_DEF_LOSE_2, wrapName(name), gold), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_DEF_LOSE_2.IndexOf("{0}"), name.Length, 107f);
    }

    /// <summary>
    /// The notice variants take only the name and show no gold amount.
    /// </summary>
    private SpriteText SetTextResultAttLoseNotice(GameObject parent, Action lookInfoMethod, string name)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_ATT_NOTICE, wrapName(name)), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_ATT_NOTICE.IndexOf("{0}"), name.Length, 107f);
    }

    private SpriteText SetTextResultDefLoseNotice(GameObject parent, Action lookInfoMethod, string name)
    {
        return ComUICtrl.CreateButtonText(parent, MsgItemBase.ContentPos, lookInfoMethod, string.Format(MLString.MSG_BATTLE_DEF_NOTICE, wrapName(name)), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, MLString.MSG_BATTLE_DEF_NOTICE.IndexOf("{0}"), name.Length, 107f);
    }

    private enum ItemBgType
    {
        oldBG,
        newBG
    }

    /// <summary>
    /// The value order must match the tab creation order in createTabBtns, because Start and
    /// RemovePlayerItem cast these values to btnList indices.
    /// </summary>
    public enum MsgType
    {
        Gift,
        System,
        Player,
        Battle
    }
}
