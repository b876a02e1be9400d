/*
 * Builds the union battle sign-up panel in Start from signUpInfo and an optional enemy list, so
 * Init must run before Start. Start adds a background, map, title and, when enemies are given, an
 * enemy-list button. Depending on Stage and IsApply it then adds either a versus banner or a tip,
 * plus a timer or an apply button; the last-result area with reward and history buttons is always
 * added. Update rewrites the timer text every frame: a countdown while waiting, animated dots
 * while matching or settling. apply checks its conditions in order, sends the request only when
 * all pass, and applyCallback records success on the shared signUpInfo.
 */
namespace UnionBattle
{
    using LitJson;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class SignUpPage : UnionPageBase
    {
        /// <summary>
        /// applyCallback writes IsApply back into this object, so the caller's instance sees the
        /// change.
        /// </summary>
        private SignUpInfo signUpInfo;
        private MapInfo mapInfo;
        private TexButton btnApply;
        private DJText txtTimer;
        /// <summary>
        /// Stays null when the one-argument Init is used, and then no enemy button is made. Start
        /// sorts the caller's list in place.
        /// </summary>
        private List<UnionEnemyItem.EnemyInfo> _enemyList;
        /// <summary>
        /// Counts frames from 0 to 39 to drive the zero-to-three dot animation.
        /// </summary>
        private int frameCnt;

        public SignUpPage()
        {
        }

        public void Init(SignUpInfo signUpInfo, List<UnionEnemyItem.EnemyInfo> enemyList)
        {
            this.signUpInfo = signUpInfo;
            this._enemyList = enemyList;
        }

        public void Init(SignUpInfo signUpInfo)
        {
            this.signUpInfo = signUpInfo;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Title);
            Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 11.3169f, 1f), "Union/Battle/bg", null, GBE_Anchor.MiddleCenter);
            goblin.transform.localScale = new Vector3(1f, 1.002f, 1f);
            ComUICtrl.CreateTextDJ(goblin.gameObject, new Vector3(0f, 75.2711f, -1f), "title", MLString.UnionBattle_Map, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
            // The map is told the union is applied only while it is also in the Wait stage.
            bool isApply = this.signUpInfo.IsApply && this.signUpInfo.Stage == BattleStage.Wait;
            Common.CreateMap(base.gameObject, isApply);
            // Becomes true when the current opponent's name appears in the enemy list;
            // createVsInfo uses it to add an extra sprite.
            bool flag2 = false;
            if ((this._enemyList != null) && (this._enemyList.Count != 0))
            {
                // Puts the current opponent first, then orders the rest by Addition from high to
                // low.
                this._enemyList.Sort((UnionEnemyItem.EnemyInfo enemy1, UnionEnemyItem.EnemyInfo enemy2) => this.compareEnemy(enemy1, enemy2));
                TexButton button = ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(0f, 0f, -1f), new Action(this.showEnemyList), MLString.UnionBattle_Enemy, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
                for (int i = 0; i < this._enemyList.Count; i++)
                {
                    UnionEnemyItem.EnemyInfo info = this._enemyList[i];
                    // The loop stops at the first entry named like the opponent; a positive
                    // Addition attaches a particle effect to the enemy button.
                    if (info.Name.Equals(this.signUpInfo.OpponentName))
                    {
                        if (info.Addition > 0)
                        {
                            GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Particles/fx_kuang_round1", typeof(GameObject))) as GameObject;
                            if (gameObject != null)
                            {
                                gameObject.transform.parent = button.transform;
                                gameObject.transform.localPosition = new Vector3(0f, 0f, -1f);
                            }
                        }
                        flag2 = true;
                        break;
                    }
                }
            }
            // Applied and waiting shows the versus banner and countdown. Applied in another stage
            // shows the tip and a timer. Not applied shows the tip and an apply button, which is
            // greyed unless the stage is Matching.
            if ((this.signUpInfo.Stage == BattleStage.Wait) && this.signUpInfo.IsApply)
            {
                this.createVsInfo(flag2);
                this.createTimer();
            }
            else
            {
                this.createTip();
                if (this.signUpInfo.IsApply)
                {
                    this.createTimer();
                }
                else
                {
                    this.createApplyButton();
                }
            }
            this.createLastResult();
        }

        /// <summary>
        /// Negative when enemy1 is the opponent, positive when enemy2 is, otherwise enemy2.Addition
        /// - enemy1.Addition. Example: Additions 5 and 12 give -5 + 12 = 7, so the 12 entry sorts
        /// first.
        /// </summary>
        private int compareEnemy(UnionEnemyItem.EnemyInfo enemy1, UnionEnemyItem.EnemyInfo enemy2)
        {
            if (enemy1.Name.Equals(this.signUpInfo.OpponentName))
            {
                return -1;
            }
            if (enemy2.Name.Equals(this.signUpInfo.OpponentName))
            {
                return 1;
            }
            return (-enemy1.Addition + enemy2.Addition);
        }

        private void showEnemyList()
        {
            // Passes the already sorted list and the opponent's name as the panel's arguments.
            UnionPage.Inst.SwitchPanel(UnionPanel.ShowEnemy, new object[] { this._enemyList, this.signUpInfo.OpponentName });
        }

        /// <summary>
        /// The back action always returns to the Home panel.
        /// </summary>
        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Home, new object[0]);
        }

        private void createApplyButton()
        {
            this.btnApply = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(0f, -20f, -200f), new Action(this.apply), this.signUpInfo.IsApply ? MLString.UnionBattle_Applied : MLString.UnionBattle_Apply, "CommonBtnUI/button_PVP_2", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 0x23, false, 1f, -1.5f);
            this.btnApply.spriteText.transform.localPosition = new Vector3(0f, 0.7428f, -1f);
            // Greying is visual only; a click still reaches apply, which shows the matching reason
            // dialog.
            if (this.signUpInfo.IsApply || (this.signUpInfo.Stage != BattleStage.Matching))
            {
                this.btnApply.SetGray();
            }
        }

        private void createLastResult()
        {
            TexButton btn = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(-44.02325f, -58f, -200f), new Action(this.viewReward), MLString.UnionBattle_ViewReward, "Union/Battle/button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 0x1e, false, 1f, -1.5f);
            btn.spriteText.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
            btn.spriteText.transform.localPosition = new Vector3(-4.149738f, 0.485199f, -1f);
            btn.Flip();
            TexButton button2 = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(44.02325f, -58f, -200f), new Action(this.viewHistory), MLString.UnionBattle_ViewHistory, "Union/Battle/button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 0x1e, false, 1f, -1.5f);
            button2.spriteText.transform.localScale = new Vector3(1.3f, 1.3f, 1f);
            button2.spriteText.transform.localPosition = new Vector3(4.149738f, 0.485199f, -1f);
            ComUICtrl.CreateTextDJ(base.gameObject, new Vector3(0f, -44f, -1f), "prev", MLString.UnionBattle_Prev, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
            Goblin parent = Goblin.CreateSimple(base.transform, new Vector3(0f, -58f, -190f), "Union/Battle/txt_bg", null, GBE_Anchor.MiddleCenter);
            // The sprite path is built from LastResult, so its value must match an existing "txt_"
            // sprite suffix.
            Goblin.CreateSimple(parent.transform, new Vector3(0f, 0f, -1f), "Union/Battle/txt_" + this.signUpInfo.LastResult, null, GBE_Anchor.MiddleCenter);
        }

        private void createTimer()
        {
            Goblin parent = Goblin.CreateSimple(base.transform, new Vector3(0f, -33f, -1f), "Union/Battle/signup_txt_bg", null, GBE_Anchor.MiddleCenter);
            // Once txtTimer is set, Update starts writing the stage text into it each frame.
            this.txtTimer = ComUICtrl.CreateTextDJ(parent.gameObject, new Vector3(0f, 0f, -1f), "timer", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        }

        private void createTip()
        {
            Goblin parent = Goblin.CreateSimple(base.transform, new Vector3(0f, 75.1667f, -1f), "Union/Battle/signup_txt_bg", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreatText(parent.gameObject, new Vector3(0f, 0f, -1f), "tip", MLString.UnionBattle_Tip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }

        private void createVsInfo(bool isEnemy)
        {
            Goblin parent = Goblin.CreateSimple(base.transform, new Vector3(0f, -16f, -1f), "Union/Battle/vs", null, GBE_Anchor.MiddleCenter);
            ComUICtrl.CreateTextDJ(parent.gameObject, new Vector3(-15f, 0f, -1f), "my union", GameDataMng.UserInfo.Union.Name, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0f);
            ComUICtrl.CreateTextDJ(parent.gameObject, new Vector3(15f, 0f, -1f), "enemy union", this.signUpInfo.OpponentName, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f);
            if (isEnemy)
            {
                Goblin goblin2 = Goblin.CreateSimple(parent.transform, new Vector3(10.5f, 3.3f, -2f), "Union/Battle/chou", null, GBE_Anchor.MiddleCenter);
                goblin2.transform.localScale = new Vector3(0.85f, 0.85f, 1f);
            }
        }

        /// <summary>
        /// Checks run in order and the first failure shows its dialog: already applied, stage not
        /// Matching, no declare permission, then fewer members than ApplyNum. Only when all pass is
        /// the request sent. Example: with ApplyNum 20 and 15 members, the dialog shows the
        /// requirement 20.
        /// </summary>
        private void apply()
        {
            if (this.signUpInfo.IsApply)
            {
                ComUICtrl.CreateDialogTip(base.gameObject, MLString.UnionBattle_Applied2, null, null, string.Empty);
            }
            else if (this.signUpInfo.Stage != BattleStage.Matching)
            {
                ComUICtrl.CreateDialogTip(base.gameObject, MLString.UnionBattle_NotApply, null, null, string.Empty);
            }
            else if (!GameDataMng.UserInfo.Union.UnionMember.CanDeclareBattle)
            {
                ComUICtrl.CreateDialogTip(base.gameObject, MLString.UnionBattle_NoPermission, null, null, string.Empty);
            }
            else if (GameDataMng.UserInfo.Union.MemberNum < GameDataMng.GameInfo.UnionConfig.WarConfig.ApplyNum)
            {
                ComUICtrl.CreateDialogTip(base.gameObject, string.Format(MLString.UnionBattle_NoCondition, GameDataMng.GameInfo.UnionConfig.WarConfig.ApplyNum), null, null, string.Empty);
            }
            else
            {
                WebRequestHelper.ApplyUnionWar(new Action<JsonData>(this.applyCallback));
            }
        }

        /// <summary>
        /// Any result other than "Succeed" is ignored here. On success, the page only greys and
        /// relabels the button and adds no timer.
        /// </summary>
        private void applyCallback(JsonData data)
        {
            string str = (string) data["result"];
            if (str == "Succeed")
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.UnionBattle_Apply2, 2.5f);
                this.signUpInfo.IsApply = true;
                this.btnApply.SetGray();
                this.btnApply.Text = MLString.UnionBattle_Applied;
            }
        }

        protected override void Update()
        {
            base.Update();
            if (this.txtTimer != null)
            {
                if (this.signUpInfo.Stage == BattleStage.Wait)
                {
                    // The countdown is read from the union data every frame, so the text follows
                    // that value without local timing.
                    string timeStr = MyTime.GetTimeStr((int) GameDataMng.UserInfo.Union.Countdown);
                    this.txtTimer.Text = string.Format(MLString.UnionBattle_Countdown, timeStr);
                }
                else if (this.signUpInfo.Stage == BattleStage.Matching)
                {
                    // Resetting before building the dots caps them at three: frames 0 to 9 show
                    // none, 10 to 19 one, 20 to 29 two, 30 to 39 three, then the cycle repeats.
                    if (this.frameCnt >= 40)
                    {
                        this.frameCnt = 0;
                    }
                    string dots = string.Empty;
                    for (int i = 0; i < this.frameCnt / 10; i++)
                    {
                        dots += ".";
                    }
                    string str = string.Format(MLString.UnionBattle_Matching, dots);
                    this.txtTimer.Text = str;
                    this.frameCnt++;
                }
                else if (this.signUpInfo.Stage == BattleStage.Settlement)
                {
                    if (this.frameCnt >= 40)
                    {
                        this.frameCnt = 0;
                    }
                    string dots = string.Empty;
                    for (int i = 0; i < this.frameCnt / 10; i++)
                    {
                        dots += ".";
                    }
                    string str2 = string.Format(MLString.UnionBattle_Settling, dots);
                    this.txtTimer.Text = str2;
                    this.frameCnt++;
                }
            }
        }

        private void viewHistory()
        {
            // LastResult "none" gives a tip and the Settlement stage gives another; history opens
            // only in every other case. viewReward uses the same checks.
            if (this.signUpInfo.LastResult == "none")
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip.SetData(MLString.UnionBattle_NotApply2, 2.5f);
            }
            else if (this.signUpInfo.Stage == BattleStage.Settlement)
            {
                Tip tip2 = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip2.SetData(MLString.UnionBattle_Settling2, 2.5f);
            }
            else
            {
                Common.ViewHistory();
            }
        }

        private void viewReward()
        {
            if (this.signUpInfo.LastResult == "none")
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip.SetData(MLString.UnionBattle_NotApply2, 2.5f);
            }
            else if (this.signUpInfo.Stage == BattleStage.Settlement)
            {
                Tip tip2 = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
                tip2.SetData(MLString.UnionBattle_Settling2, 2.5f);
            }
            else
            {
                Common.ViewReward();
            }
        }

        public override void HelpCallback()
        {
            ComUICtrl.CreateDialogTip(base.gameObject, MLString.UnionBattle_Help1, null, null, string.Empty);
        }
    }
}
