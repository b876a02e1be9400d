/*
 * Runs the union battle screen: it fills a scroll list with a battle message box, an enemy shield
 * panel, bomb, shield and buff purchase items and top ranking entries, then every frame refreshes
 * the round and bomb countdowns and steps a small state machine that replays newly arrived bomb
 * and resist events as animations. Init must be called before Start, because Start and Update read
 * the battleInfo, displayed victory points and bomb timer that Init sets. Four static counters
 * record how much has already been animated, so a page built later only animates the difference.
 * Purchases pass through confirmation dialogs to WebRequestHelper, and successful replies call
 * Common.RefleshBattleInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using UnityEngine;

namespace UnionBattle
{
    public class UnionBattlePage : UnionPageBase
    {
        /// <summary>
        /// Server snapshot of the current battle, assigned only in Init and read by almost every
        /// other method, including the coroutines while they run.
        /// </summary>
        private UnionBattleInfo battleInfo;
        /// <summary>
        /// Minus points on my side whose deduction animation has already played. Being static, it
        /// survives after this page is gone, and enemyThrowBomb compares it with
        /// battleInfo.MyMinusPoint to find new deductions.
        /// </summary>
        private static int myMinusPoint;
        /// <summary>
        /// Counterpart of myMinusPoint for the enemy side, compared in iThrowBomb and updated in
        /// onIThrowBombComplete.
        /// </summary>
        private static int enemyMinusPoint;
        /// <summary>
        /// Enemy resist count already animated by MyBombResisted; static so a rebuilt page does not
        /// replay it.
        /// </summary>
        private static int _enemyResistTimes;
        /// <summary>
        /// My resist count already animated by EnemyBombResisted.
        /// </summary>
        private static int _myResistTimes;

        /// <summary>
        /// Victory points currently drawn for my union. This lags the server value until the bomb
        /// tween completes, and it is the tween's starting value.
        /// </summary>
        private int myVictoryPoint;
        private int enemyVictoryPoint;

        /// <summary>
        /// Current step of the replay sequence. Update advances it, and so do the coroutines and
        /// tween completion handlers; only the non-Wait steps trigger work.
        /// </summary>
        private UnionBattlePage.Seq seq = UnionBattlePage.Seq.Start;
        private UIScrollList scrollList;

        private DJText txtTimer;
        private CompareBar compareBar;

        /// <summary>
        /// Created in Init with battleInfo.BombCd seconds. useBomb treats any positive Seconds as
        /// an active cooldown, and Update shows it as text.
        /// </summary>
        private CountdownTimer bombTimer;
        private SpriteText txtBombTimer;

        private UIScrollList lstMessage;

        /// <summary>
        /// Shield sprite on the enemy panel. The enemy sprite, effect text and shield text are
        /// parented under it, and RefreshEnemy changes its colour.
        /// </summary>
        private Goblin _dun;
        private Goblin _enemy;
        private SpriteText _dunText;
        private SpriteText _effectText;

        private int count;

        public UnionBattlePage()
        {
        }

        public override string BG_Name
        {
            get
            {
                return "QiangHua/bg";
            }
        }

        public override int BG_Botton_Y
        {
            get
            {
                return MAIN_BOTTON;
            }
        }

        private static int MyMinusPoint
        {
            get
            {
                return UnionBattlePage.myMinusPoint;
            }
            set
            {
                UnionBattlePage.myMinusPoint = value;
            }
        }

        private static int EnemyMinusPoint
        {
            get
            {
                return UnionBattlePage.enemyMinusPoint;
            }
            set
            {
                UnionBattlePage.enemyMinusPoint = value;
            }
        }

        private static int EnemyResistTimes
        {
            get
            {
                return UnionBattlePage._enemyResistTimes;
            }
            set
            {
                UnionBattlePage._enemyResistTimes = value;
            }
        }

        private static int MyResistTimes
        {
            get
            {
                return UnionBattlePage._myResistTimes;
            }
            set
            {
                UnionBattlePage._myResistTimes = value;
            }
        }

        /// <summary>
        /// Stores the snapshot and derives the displayed points from it. Example: MyVictoryPoint
        /// 100, MyMinusPoint 30 and a stored myMinusPoint of 10 display 90, leaving 20 for
        /// enemyThrowBomb to animate down to 70.
        /// </summary>
        public void Init(UnionBattleInfo battleInfo)
        {
            this.battleInfo = battleInfo;
            // A server value below the stored counter means it has started over, for instance in a
            // new round. Resetting to 0 then makes the whole new amount count as unplayed.
            // Example: server 5 with stored 10 becomes stored 0, so 5 is animated.
            if (battleInfo.MyMinusPoint < UnionBattlePage.myMinusPoint)
            {
                UnionBattlePage.myMinusPoint = 0;
            }
            if (battleInfo.EnemyMinusPoint < UnionBattlePage.enemyMinusPoint)
            {
                UnionBattlePage.enemyMinusPoint = 0;
            }
            if (battleInfo.EnemyResistTimes < UnionBattlePage.EnemyResistTimes)
            {
                UnionBattlePage.EnemyResistTimes = 0;
            }
            if (battleInfo.MyResistTimes < UnionBattlePage.MyResistTimes)
            {
                UnionBattlePage.MyResistTimes = 0;
            }
            // Subtracting only what was already animated keeps the pending part visible, so the
            // later tween can move the bar from this value to the server total.
            this.myVictoryPoint = battleInfo.MyVictoryPoint - UnionBattlePage.myMinusPoint;
            this.enemyVictoryPoint = battleInfo.EnemyVictoryPoint - UnionBattlePage.enemyMinusPoint;
            this.bombTimer = new CountdownTimer();
            this.bombTimer.Seconds = (float)battleInfo.BombCd;
        }

        /// <summary>
        /// Builds the whole layout once. Items are appended to scrollList in call order, so the
        /// sequence of the add calls below is the on-screen order from top to bottom.
        /// </summary>
        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Title);
            string empty = string.Empty;
            // Creates the versus header and hands back the timer text and comparison bar that
            // Update and the VP tween callbacks write to. The timer starts empty until the first
            // Update.
            Common.CreateVsInfo(base.gameObject, battleInfo.MyUnionName, this.myVictoryPoint, battleInfo.EnemyUnionName, this.enemyVictoryPoint, empty, out this.txtTimer, out this.compareBar);
            ImageButton imageButton = ComUICtrl.CreateImageButton(base.gameObject, new Vector3(42.92273f, 56.06273f, -210f), "TiaoZhan/PVP/shuaxin", new Action(Common.RefleshBattleInfo), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            // Spins the refresh button by -360 degrees over half a second, once, when the page is
            // built.
            iTween.RotateAdd(imageButton.gameObject, iTween.Hash(new object[]
			{
				"z",
				-360,
				"time",
				0.5f,
				"easeType",
				iTween.EaseType.linear
			}));
            float y = 49.68872f;
            float z = -100f;
            // Main vertical list holding every section; the sections are added to it right after
            // this.
            this.scrollList = base.CreateScrollList(y, z, "biglist", 135f, true, 1.2f);
            this.scrollList.spacingAtEnds = false;
            // The message box must exist before the first Update, because the Start step of the
            // state machine fills lstMessage.
            this.addMessageList();
            this.addBuffs();
            this.addTopOnes();
            // Resets the sequence, so the first Update adds the message texts and then starts the
            // replay chain.
            this.seq = UnionBattlePage.Seq.Start;
        }

        /// <summary>
        /// Adds a framed container holding its own small vertical list. The list is left empty here
        /// and filled later from Update through addMessageTexts.
        /// </summary>
        private void addMessageList()
        {
            UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin.Create(uIListItemContainer.transform, "ZhaoMuUI/txtbg", new Vector3(0f, 0f, -1f), gbd_ZhaoMu.Kuang);
            this.lstMessage = ComUICtrl.CreateScrollList(uIListItemContainer.gameObject, new Vector3(0f, 0f, -2f), "message", new Vector2(135f, 23f), false, UIScrollList.ORIENTATION.VERTICAL, 0f);
            this.scrollList.AddItem(uIListItemContainer);
        }

        /// <summary>
        /// Adds one row per server message in order. With zero messages it adds a single default
        /// line built from both union names.
        /// </summary>
        private void addMessageTexts()
        {
            int count = this.battleInfo.Messages.Count;
            for (int i = 0; i < count; i++)
            {
                string text = this.battleInfo.Messages[i];
                this.addMessageText(this.lstMessage, text);
            }
            if (count == 0)
            {
                string text2 = string.Format(MLString.UnionBattle_Message, this.battleInfo.MyUnionName, this.battleInfo.EnemyUnionName);
                this.addMessageText(this.lstMessage, text2);
            }
        }

        /// <summary>
        /// Each text is left-anchored at a fixed x offset with width 120, so it fits inside the
        /// 135-wide message list.
        /// </summary>
        private void addMessageText(UIScrollList list, string text)
        {
            UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ComUICtrl.CreatText(uIListItemContainer.gameObject, new Vector3(-60.37196f, 0f, -1f), "mt", text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 120f, 0f, true);
            list.AddItem(uIListItemContainer);
        }

        /// <summary>
        /// AddEnemy must run before RefreshEnemy, which writes to the _dun, _enemy and text fields
        /// that AddEnemy creates.
        /// </summary>
        private void addBuffs()
        {
            this.AddEnemy();
            this.RefreshEnemy();
            this.addBomb();
            this.AddShield();
            this.addSingleBuff();
            this.addGroupBuff();
        }

        /// <summary>
        /// Builds the enemy panel. The enemy sprite, effect text, translucent text background and
        /// fight button are all children of the shield sprite, so the whole group shares its list
        /// row.
        /// </summary>
        private void AddEnemy()
        {
            UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            this._dun = Goblin.CreateSimple(uIListItemContainer.transform, Vector3.zero, "Union/Battle/dun", null, GBE_Anchor.MiddleCenter);
            this._enemy = Goblin.CreateSimple(this._dun.transform, new Vector3(-47f, 0f, -1f), "Union/Battle/coudi", null, GBE_Anchor.MiddleCenter);
            this._effectText = ComUICtrl.CreatText(this._dun.gameObject, new Vector3(-47f, -6.5f, -2f), "EffectText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            Goblin goblin = Goblin.CreateSimple(this._dun.transform, gbd_comm.TextBackCenter, new Rect(0f, 0f, 200f, 70f), "TextBg", GBE_Anchor.MiddleCenter);
            goblin.transform.localPosition = Vector3.back;
            // Half alpha on the background keeps the shield sprite behind the text visible.
            goblin.SetCellColor(new Color(1f, 1f, 1f, 0.5f), 0, 0);
            this._dunText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 0f, -1f), "DunText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
            ComUICtrl.CreateTexButton(this._dun.gameObject, new Vector3(44f, 0f, -1f), new Action(Common.Fight), MLString.UnionBattle_Fight, "CommonBtnUI/botton_m", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            this.scrollList.AddItem(uIListItemContainer);
        }

        /// <summary>
        /// Shows the panel's state from the snapshot. Example: HudunNum 3 draws the shield and
        /// fills the shield-left text with 3, while HudunNum 0 makes the shield clear and shows the
        /// not-opened text. Addition 0 grays the enemy sprite and empties the effect text.
        /// </summary>
        private void RefreshEnemy()
        {
            if (this.battleInfo.HudunNum > 0)
            {
                this._dun.SetCellColor(Color.white, 0, 0);
                this._dunText.Text = string.Format(MLString.UnionBattle_ShieldLeft, this.battleInfo.HudunNum);
            }
            else
            {
                this._dun.SetCellColor(Color.clear, 0, 0);
                this._dunText.Text = MLString.UnionBattle_ShieldNotOpened;
            }
            if (this.battleInfo.Addition > 0)
            {
                this._enemy.SetCommon();
                this._effectText.Text = string.Format(MLString.UnionBattle_ShieldEffect, this.battleInfo.Addition);
            }
            else
            {
                this._enemy.SetGray();
                this._effectText.Text = string.Empty;
            }
        }

        /// <summary>
        /// The remaining-bomb text is formatted once at build time from the user's union data. Only
        /// the timer text created below changes afterwards, from Update.
        /// </summary>
        private void addBomb()
        {
            int bomb = GameDataMng.UserInfo.Union.Bomb;
            BuffItem buffItem = ComUICtrl.CreateComponent<BuffItem>(base.transform, new Vector3(0f, 0f, 0f));
            string name = MLString.UnionBattle_Debuff_Name;
            string desc = MLString.UnionBattle_Debuff_Desc;
            string rest = string.Format(MLString.UnionBattle_Debuff_Rest, bomb);
            string btnText = MLString.UnionBattle_Debuff_Use;
            buffItem.Init("Union/Battle/buff_bomb_1", name, desc, rest, btnText, new Action(this.useBomb), 0);
            this.txtBombTimer = ComUICtrl.CreatText(buffItem.gameObject, new Vector3(-56.39598f, -12.53244f, -1f), "timer", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.scrollList.AddItem(buffItem.gameObject);
        }

        /// <summary>
        /// Has three outcomes: no bombs shows a tip; an active cooldown offers to pay CoolingCost
        /// through clearBombCd; otherwise it sends the request without paying.
        /// </summary>
        private void useBomb()
        {
            if (GameDataMng.UserInfo.Union.Bomb <= 0)
            {
                ComUICtrl.CreateDialogTip(base.gameObject, MLString.UnionBattle_NoBomb, null, null, string.Empty);
            }
            else
            {
                // Any remaining fraction of a second still counts as cooldown here, even though
                // the displayed timer truncates to whole seconds.
                if (this.bombTimer.Seconds > 0f)
                {
                    string text = string.Format(MLString.UnionBattle_BombInCD, GameDataMng.GameInfo.UnionConfig.WarConfig.CoolingCost);
                    ComUICtrl.CreateDialog(base.gameObject, text, MLString.QUE_DING, new Action(this.clearBombCd), null, null, -501f, false, string.Empty, false);
                }
                else
                {
                    WebRequestHelper.UseBomb(new Action<JsonData>(this.useBombCallback), false);
                }
            }
        }

        /// <summary>
        /// Checks YuanBao against CoolingCost before sending. If it falls short, it opens a dialog
        /// whose confirm leads to SetChongZhi. If enough, it asks the server to throw the bomb
        /// while paying to skip the cooldown.
        /// </summary>
        private void clearBombCd()
        {
            if (GameDataMng.UserInfo.YuanBao < GameDataMng.GameInfo.UnionConfig.WarConfig.CoolingCost)
            {
                ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, new Action(MainMenuMeths.Inst.SetChongZhi), null, null, -501f, false, string.Empty, false);
            }
            else
            {
                bool use_yuanbao = true;
                WebRequestHelper.UseBomb(new Action<JsonData>(this.useBombCallback), use_yuanbao);
            }
        }

        /// <summary>
        /// Only a "result" field equal to "Succeed" triggers a refresh. A missing field or any
        /// other value is ignored with no message.
        /// </summary>
        private void useBombCallback(JsonData data)
        {
            if (data.ContainsKey("result"))
            {
                if ((string)data["result"] == "Succeed")
                {
                    Common.RefleshBattleInfo();
                }
            }
        }

        /// <summary>
        /// The shield cost is read once here and captured by the button delegate, so a click uses
        /// the cost from build time rather than re-reading the config.
        /// </summary>
        private void AddShield()
        {
            BuffItem buffItem = ComUICtrl.CreateComponent<BuffItem>(base.transform, new Vector3(0f, 0f, 0f));
            string name = MLString.UnionBattle_Shield;
            // The layer count only fills in the description; it plays no part in the cost or the
            // request.
            int addShieldLayers = GameInfoHelp.GetAddShieldLayers();
            string desc = string.Format(MLString.UnionBattle_ShieldDescr, addShieldLayers);
            int cost = GameDataMng.GameInfo.UnionConfig.WarConfig.HudunCost;
            buffItem.Init("Union/Battle/buff_dun", name, desc, string.Empty, MLString.KAI_QI, delegate
            {
                this.OpenShield(cost);
            }, cost);
            this.scrollList.AddItem(buffItem);
        }

        /// <summary>
        /// Checks run in a fixed order: member permission first, then YuanBao against cost, then a
        /// confirmation dialog. The request, sent with the union ID, goes out only from that
        /// dialog's confirm action.
        /// </summary>
        private void OpenShield(int cost)
        {
            if (GameDataMng.UserInfo.Union.UnionMember.CanOpenShield())
            {
                if (GameDataMng.UserInfo.YuanBao < cost)
                {
                    ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, new Action(MainMenuMeths.Inst.SetChongZhi), null, null, -501f, false, string.Empty, false);
                }
                else
                {
                    ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.UnionBattle_ShieldOpenTip, cost), MLString.QUE_DING, delegate
                    {
                        WebRequestHelper.OpenShield(new Action<JsonData>(this.OpenShieldCallback), GameDataMng.UserInfo.Union.ID);
                    }, null, null, -501f, false, string.Empty, false);
                }
            }
            else
            {
                ComUICtrl.CreatePopTip(MLString.UnionBattle_ShieldOpenLimit);
            }
        }

        /// <summary>
        /// Same rule as useBombCallback: a refresh happens only on an exact "Succeed" result.
        /// </summary>
        private void OpenShieldCallback(JsonData msg)
        {
            if (msg.ContainsKey("result"))
            {
                if ((string)msg["result"] == "Succeed")
                {
                    Common.RefleshBattleInfo();
                }
            }
        }

        /// <summary>
        /// The description uses the configured effect per purchase. The rest line uses the effect
        /// already in force in this battle, from battleInfo.
        /// </summary>
        private void addSingleBuff()
        {
            WarConfig warConfig = GameDataMng.GameInfo.UnionConfig.WarConfig;
            WarBuffInfo singleBuff = warConfig.SingleBuff;
            BuffItem buffItem = ComUICtrl.CreateComponent<BuffItem>(base.transform, new Vector3(0f, 0f, 0f));
            string name = MLString.UnionBattle_Buff_Single_Name;
            string desc = string.Format(MLString.UnionBattle_Buff_Single_Desc, singleBuff.BuffEffect);
            string rest = string.Format(MLString.UnionBattle_BuffAdd, this.battleInfo.SingleBuff.buffEffect);
            string btnText = MLString.UnionBattle_Buff_Use;
            buffItem.Init("Union/Battle/buff_single_1", name, desc, rest, btnText, new Action(this.useSingleBuff), singleBuff.Cost);
            this.scrollList.AddItem(buffItem.gameObject);
        }

        /// <summary>
        /// Mirrors addSingleBuff with the group buff config and the battle's current group effect.
        /// </summary>
        private void addGroupBuff()
        {
            WarConfig warConfig = GameDataMng.GameInfo.UnionConfig.WarConfig;
            WarBuffInfo groupBuff = warConfig.GroupBuff;
            BuffItem buffItem = ComUICtrl.CreateComponent<BuffItem>(base.transform, new Vector3(0f, 0f, 0f));
            string name = MLString.UnionBattle_Buff_Group_Name;
            string desc = string.Format(MLString.UnionBattle_Buff_Group_Desc, groupBuff.BuffEffect);
            string rest = string.Format(MLString.UnionBattle_BuffAdd, this.battleInfo.GroupBuff.buffEffect);
            string btnText = MLString.UnionBattle_Buff_Use;
            buffItem.Init("Union/Battle/buff_group_1", name, desc, rest, btnText, new Action(this.useGroupBuff), groupBuff.Cost);
            this.scrollList.AddItem(buffItem.gameObject);
        }

        /// <summary>
        /// Unlike AddShield, the cost is read from config at click time. It is checked against
        /// YuanBao before the confirmation, and the request is sent only on confirm.
        /// </summary>
        private void useSingleBuff()
        {
            int cost = GameDataMng.GameInfo.UnionConfig.WarConfig.SingleBuff.Cost;
            if (GameDataMng.UserInfo.YuanBao < cost)
            {
                ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, new Action(MainMenuMeths.Inst.SetChongZhi), null, null, -501f, false, string.Empty, false);
            }
            else
            {
                ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.UnionBattle_BuffTip, MLString.UnionBattle_Buff_Single_Name, cost), MLString.QUE_DING, delegate
                {
                    WebRequestHelper.AddBuff(BuffType.Single, new Action<JsonData>(this.useBuffCallback));
                }, null, null, -501f, false, string.Empty, false);
            }
        }

        /// <summary>
        /// Same flow as useSingleBuff for the group buff.
        /// </summary>
        private void useGroupBuff()
        {
            int cost = GameDataMng.GameInfo.UnionConfig.WarConfig.GroupBuff.Cost;
            if (GameDataMng.UserInfo.YuanBao < cost)
            {
                ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU_GOU_MAI, MLString.QUE_DING, new Action(MainMenuMeths.Inst.SetChongZhi), null, null, -501f, false, string.Empty, false);
            }
            else
            {
                ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.UnionBattle_BuffTip, MLString.UnionBattle_Buff_Group_Name, cost), MLString.QUE_DING, delegate
                {
                    WebRequestHelper.AddBuff(BuffType.Group, new Action<JsonData>(this.useBuffCallback));
                }, null, null, -501f, false, string.Empty, false);
            }
        }

        /// <summary>
        /// The reply type comes from which key is present, not from a result field. A reply with
        /// both keys shows only the single-buff tip, and a reply with neither does nothing.
        /// </summary>
        private void useBuffCallback(JsonData data)
        {
            if (data.ContainsKey("SingleBuff"))
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionBattle_Use_SingleBuff, 2.5f);
                Common.RefleshBattleInfo();
            }
            else
            {
                if (data.ContainsKey("GroupBuff"))
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionBattle_Use_GroupBuff, 2.5f);
                    Common.RefleshBattleInfo();
                }
            }
        }

        /// <summary>
        /// Adds two titled ranking rows in a fixed order, the overall top entry and then my union's
        /// top entry, followed by the row of ranking and reward buttons.
        /// </summary>
        private void addTopOnes()
        {
            this.addTopOneTitle(MLString.UnionBattle_Reward_TopOne);
            ListItem listItem = ComUICtrl.CreateComponent<ListItem>(base.transform, new Vector3(0f, 0f, 0f));
            listItem.Init(this.battleInfo.TopOne, false);
            this.scrollList.AddItem(listItem.gameObject);
            this.addTopOneTitle(MLString.UnionBattle_MyRank);
            ListItem listItem2 = ComUICtrl.CreateComponent<ListItem>(base.transform, new Vector3(0f, 0f, 0f));
            listItem2.Init(this.battleInfo.MyUnionTopOne, false);
            this.scrollList.AddItem(listItem2.gameObject);
            this.addTopOneButtons();
        }

        private void addTopOneButtons()
        {
            UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            ComUICtrl.CreateTexButton(uIListItemContainer.gameObject, new Vector3(-36f, 0f, -1f), new Action(this.viewRankList), MLString.UnionBattle_AllRank, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            ComUICtrl.CreateTexButton(uIListItemContainer.gameObject, new Vector3(36f, 0f, -1f), new Action(this.viewReward), MLString.UnionBattle_ViewReward, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            this.scrollList.AddItem(uIListItemContainer.gameObject);
        }

        private void addTopOneTitle(string title)
        {
            UIListItemContainer uIListItemContainer = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            // The title background and text share the same z offset of -1 within the container.
            Goblin goblin = Goblin.CreateSimple(uIListItemContainer.transform, new Vector3(0f, 0f, -1f), "Union/Battle/ding", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreatText(uIListItemContainer.gameObject, new Vector3(0f, 0f, -1f), "rank_text", title, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            this.scrollList.AddItem(uIListItemContainer.gameObject);
        }

        /// <summary>
        /// Runs every frame: it rewrites both countdown texts, lets Common.CheckRoundEnd react to
        /// the round state, and advances the replay sequence by one step when seq is on an action
        /// state.
        /// </summary>
        protected override void Update()
        {
            base.Update();
            // The union countdown is truncated to whole seconds before formatting, next to the
            // round number.
            this.txtTimer.Text = string.Format(MLString.UnionBattle_Countdown2, this.battleInfo.Round, MyTime.GetTimeStr((int)GameDataMng.UserInfo.Union.Countdown));
            // Casting truncates, so 12.7 seconds left displays as 12 seconds.
            this.txtBombTimer.Text = MyTime.GetTimeStr((int)this.bombTimer.Seconds);
            Common.CheckRoundEnd();
            // StartCoroutine runs a coroutine up to its first yield before returning. When a step
            // has nothing to show, the coroutine's own seq++ and the seq++ here together move two
            // steps onto the next action state. When it animates, the seq++ here parks seq on the
            // Wait state until the coroutine or tween callback sets the next step.
            switch (this.seq)
            {
                // Messages are added on the first frame, after Start has built the list, and seq
                // then moves on to MyResist.
                case UnionBattlePage.Seq.Start:
                    this.addMessageTexts();
                    this.seq++;
                    break;
                case UnionBattlePage.Seq.MyResist:
                    base.StartCoroutine(this.MyBombResisted());
                    this.seq++;
                    break;
                case UnionBattlePage.Seq.MyBomb:
                    base.StartCoroutine(this.iThrowBomb());
                    this.seq++;
                    break;
                case UnionBattlePage.Seq.EnemyResist:
                    base.StartCoroutine(this.EnemyBombResisted());
                    this.seq++;
                    break;
                // Last step. On its skip path enemyThrowBomb sets End and the seq++ here pushes it
                // one past End; no case matches either value, so the sequence stops.
                case UnionBattlePage.Seq.EnemyBomb:
                    base.StartCoroutine(this.enemyThrowBomb());
                    this.seq++;
                    break;
            }
        }

        private void quit()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Home, new object[0]);
        }

        private void viewReward()
        {
            Common.ViewReward();
        }

        /// <summary>
        /// Fetches the ranking list from the server; the panel switch happens only in the callback.
        /// </summary>
        private void viewRankList()
        {
            WebRequestHelper.PointRank(new Action<JsonData>(this.viewRankListCallback));
        }

        /// <summary>
        /// Serialises the reply back to JSON text and maps it onto RankList, then passes that
        /// object as the single argument of the BattleRank panel.
        /// </summary>
        private void viewRankListCallback(JsonData data)
        {
            RankList rankList = JsonMapper.ToObject<RankList>(data.ToJson());
            UnionPage.Inst.SwitchPanel(UnionPanel.BattleRank, new object[]
			{
				rankList
			});
        }

        /// <summary>
        /// Replays an enemy bomb against my union. With MyMinusPoint 0, or nothing new since the
        /// last replay, it just ends the sequence. Otherwise it shows a tip, waits 1 s, spawns an
        /// explosion at negative x and shakes the camera, waits 1 s, then tweens my points down.
        /// </summary>
        private IEnumerator enemyThrowBomb()
        {
            if (this.battleInfo.MyMinusPoint == 0 || this.battleInfo.MyMinusPoint == UnionBattlePage.myMinusPoint)
            {
                this.seq = UnionBattlePage.Seq.End;
            }
            else
            {
                // isGuiding stays true from here until onEnemyThrowBombComplete clears it after
                // the tween.
                GuidePage.isGuiding = true;
                string msg = string.Format(MLString.UnionBattle_Debuff_Message, "[#5FCEFC]" + this.battleInfo.EnemyUnionName + "[#ffffff]", "[#F66525]" + this.battleInfo.MyUnionName + "[#ffffff]");
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(msg, 2.5f);
                yield return new WaitForSeconds(1f);
                UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(-37.29247f, 78.28795f, -300f), base.transform.rotation);
                iTween.ShakePosition(Camera.main.gameObject, new Vector3(10f, 10f, 0f), 1f);
                yield return new WaitForSeconds(1f);
                // ValueTo sends "updateMyVP" by name on each update and "onEnemyThrowBombComplete"
                // at the end, so renaming those methods breaks the animation. Example: from 90 to
                // 100 - 30 = 70 over 1 second.
                iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
				{
					"from",
					this.myVictoryPoint,
					"to",
					this.battleInfo.MyVictoryPoint - this.battleInfo.MyMinusPoint,
					"time",
					1,
					"onupdate",
					"updateMyVP",
					"oncomplete",
					"onEnemyThrowBombComplete"
				}));
            }
        }

        /// <summary>
        /// Records the new total as played, so this deduction does not animate again, and sets the
        /// displayed points to the server value.
        /// </summary>
        private void onEnemyThrowBombComplete()
        {
            UnionBattlePage.myMinusPoint = this.battleInfo.MyMinusPoint;
            this.myVictoryPoint = this.battleInfo.MyVictoryPoint - this.battleInfo.MyMinusPoint;
            this.seq = UnionBattlePage.Seq.End;
            GuidePage.isGuiding = false;
        }

        /// <summary>
        /// Enemy-side counterpart that jumps seq straight to EnemyResist, continuing the chain
        /// after the Wait state.
        /// </summary>
        private void onIThrowBombComplete()
        {
            UnionBattlePage.enemyMinusPoint = this.battleInfo.EnemyMinusPoint;
            this.enemyVictoryPoint = this.battleInfo.EnemyVictoryPoint - this.battleInfo.EnemyMinusPoint;
            this.seq = UnionBattlePage.Seq.EnemyResist;
            GuidePage.isGuiding = false;
        }

        /// <summary>
        /// Called by the tween with each intermediate value; the enemy side stays at its current
        /// displayed value.
        /// </summary>
        private void updateMyVP(int vp)
        {
            this.compareBar.UpdateValue(vp, this.enemyVictoryPoint);
        }

        private void updateEnemyVP(int vp)
        {
            this.compareBar.UpdateValue(this.myVictoryPoint, vp);
        }

        /// <summary>
        /// Replays my bomb being resisted by the enemy. It animates only when
        /// battleInfo.EnemyResistTimes is nonzero and differs from the stored count. The explosion
        /// and shield effect appear at positive x, the same spot iThrowBomb uses.
        /// </summary>
        private IEnumerator MyBombResisted()
        {
            if (this.battleInfo.EnemyResistTimes == 0 || UnionBattlePage.EnemyResistTimes == this.battleInfo.EnemyResistTimes)
            {
                this.seq++;
            }
            else
            {
                GuidePage.isGuiding = true;
                string msg = string.Format(MLString.UnionBattle_DebuffResisted_Message, "[#F66525]" + this.battleInfo.MyUnionName + "[#ffffff]", "[#5FCEFC]" + this.battleInfo.EnemyUnionName + "[#ffffff]");
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(msg, 2.5f);
                yield return new WaitForSeconds(1f);
                GameObject fireball1 = UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(37.29247f, 78.28795f, -300f), base.transform.rotation) as GameObject;
                GameObject fireball2 = UnityEngine.Object.Instantiate(Resources.Load("Particles/scaleShield"), new Vector3(37.29247f, 78.28795f, -280f), base.transform.rotation) as GameObject;
                // The as-cast yields null if the loaded asset is not a GameObject, so the rotation
                // and DestroyAtTime (set to 2 seconds) are applied only when it is one.
                if (fireball2 != null)
                {
                    fireball2.transform.Rotate(90f, 0f, 0f);
                    fireball2.gameObject.AddComponent<DestroyAtTime>().Init(2f, null);
                }
                yield return new WaitForSeconds(1f);
                GuidePage.isGuiding = false;
                // Stored only after both waits, so leaving mid-animation leaves the count unplayed
                // for the next page.
                UnionBattlePage.EnemyResistTimes = this.battleInfo.EnemyResistTimes;
                this.seq = UnionBattlePage.Seq.MyBomb;
            }
        }

        /// <summary>
        /// Mirror of MyBombResisted for my side resisting the enemy bomb, using MyResistTimes and
        /// the negative-x position, and moving on to EnemyBomb.
        /// </summary>
        private IEnumerator EnemyBombResisted()
        {
            if (this.battleInfo.MyResistTimes == 0 || UnionBattlePage.MyResistTimes == this.battleInfo.MyResistTimes)
            {
                this.seq++;
            }
            else
            {
                GuidePage.isGuiding = true;
                string msg = string.Format(MLString.UnionBattle_DebuffResisted_Message, "[#F66525]" + this.battleInfo.EnemyUnionName + "[#ffffff]", "[#5FCEFC]" + this.battleInfo.MyUnionName + "[#ffffff]");
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(msg, 2.5f);
                yield return new WaitForSeconds(1f);
                GameObject fireball2 = UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(-37.29247f, 78.28795f, -300f), base.transform.rotation) as GameObject;
                GameObject fireball = UnityEngine.Object.Instantiate(Resources.Load("Particles/scaleShield"), new Vector3(-37.29247f, 78.28795f, -280f), base.transform.rotation) as GameObject;
                if (fireball != null)
                {
                    fireball.transform.Rotate(90f, 0f, 0f);
                    fireball.gameObject.AddComponent<DestroyAtTime>().Init(2f, null);
                }
                yield return new WaitForSeconds(1f);
                GuidePage.isGuiding = false;
                UnionBattlePage.MyResistTimes = this.battleInfo.MyResistTimes;
                this.seq = UnionBattlePage.Seq.EnemyBomb;
            }
        }

        /// <summary>
        /// Replays my bomb hitting the enemy, unless EnemyMinusPoint is 0 or already played. It
        /// uses the same tip, wait, explosion and shake pattern as enemyThrowBomb, at positive x,
        /// then tweens the enemy points via updateEnemyVP and onIThrowBombComplete.
        /// </summary>
        private IEnumerator iThrowBomb()
        {
            if (this.battleInfo.EnemyMinusPoint == 0 || this.battleInfo.EnemyMinusPoint == UnionBattlePage.enemyMinusPoint)
            {
                this.seq++;
            }
            else
            {
                GuidePage.isGuiding = true;
                string msg = string.Format(MLString.UnionBattle_Debuff_Message, "[#F66525]" + this.battleInfo.MyUnionName + "[#ffffff]", "[#5FCEFC]" + this.battleInfo.EnemyUnionName + "[#ffffff]");
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(msg, 2.5f);
                yield return new WaitForSeconds(1f);
                UnityEngine.Object.Instantiate(Resources.Load("Explosion/Prefabs/Explosion1"), new Vector3(37.29247f, 78.28795f, -300f), base.transform.rotation);
                iTween.ShakePosition(Camera.main.gameObject, new Vector3(10f, 10f, 0f), 1f);
                yield return new WaitForSeconds(1f);
                iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
				{
					"from",
					this.enemyVictoryPoint,
					"to",
					this.battleInfo.EnemyVictoryPoint - this.battleInfo.EnemyMinusPoint,
					"time",
					1,
					"onupdate",
					"updateEnemyVP",
					"oncomplete",
					"onIThrowBombComplete"
				}));
            }
        }

        public override void HelpCallback()
        {
            ComUICtrl.CreateDialogTip(base.gameObject, MLString.UnionBattle_Help2, null, null, string.Empty);
        }

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Home, new object[0]);
        }

        public override bool isTopAll()
        {
            return false;
        }

        /// <summary>
        /// Steps of the replay chain: message fill, then resist and bomb for my side, then for the
        /// enemy side. Only the five action states have cases in Update.
        /// </summary>
        private enum Seq
        {
            Start,
            MyResist,
            /// <summary>
            /// Holding state while MyBombResisted animates; MyBombResisted moves seq on from here
            /// when it finishes.
            /// </summary>
            WaitMyResist,
            MyBomb,
            WaitMyBomb,
            EnemyResist,
            WaitEnemyResist,
            EnemyBomb,
            WaitEnemyBomb,
            End
        }
    }
}
