/*
 * Shows one union battle member as a list row built on CardAndUserListItemBase. The overridden
 * properties feed the base row with the member's name, card, grade and rank. aAwake rearranges the
 * base controls and adds texts for level, win/loss, victory points and debuff, plus a hidden
 * TIAOZHAN button; updateCtrls fills them in. Init hands over the member and whether the button
 * shows. Pressing the button either sends an attack request that opens a BattlePage or, with no
 * fights left, shows a lack tip.
 */
using UnityEngine;

namespace UnionBattle
{
    public class ListItem : CardAndUserListItemBase
    {
        public SpriteText LevelValue;
        private SpriteText txtVP;
        private SpriteText txtWinLose;
        private SpriteText txtDebuff;
        private TexButton tiaoZhanBtn;
        private MemberInfo memberInfo;

        private bool bShowTiaoZhan;

        /// <summary>
        /// Each override returns an empty value or zero while no member is set, so the base row can
        /// read them before Init.
        /// </summary>
        protected override string Title
        {
            get 
            {
                if (memberInfo != null)
                {
                    return memberInfo.NickName;
                } 
                return string.Empty;
            }
        }

        /// <summary>
        /// Level is always null and Vip always 0. The level is drawn by the LevelValue text created
        /// in aAwake.
        /// </summary>
        protected override string Level
        {
            get { return null; }
        }

        protected override int DrawCardOrgId
        {
            get 
            {
                if (memberInfo != null)
                    return memberInfo.CardID;
                return 0;
            }
        }

        protected override int StarNum
        {
            get 
            {
                // The member's CardID has to be a key of CardAllInfo for this grade lookup.
                if (memberInfo != null)
                    return GameDataMng.GameInfo.CardAllInfo[memberInfo.CardID].Grade;
                return 0;
            }
        }

        protected override string Rank
        {
            get 
            {
                if (memberInfo != null)
                    return memberInfo.Rank.ToString();
                return string.Empty;
            }
        }

        protected override int Vip
        {
            get { return 0; }
        }

        public override void aAwake()
        {
            base.aAwake();

            rankText = ComUICtrl.CreatText(gameObject, new Vector3(-63.8f, 5f, -1), "Rank", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            title.transform.localPosition = new Vector3(0, 0);
            title.transform.localScale = new Vector3(1, 1, 1);

            titleName.transform.localPosition = new Vector3(-16, 12.5f, -1);


            m_MainGB.transform.localPosition = new Vector3(-36, 0);

            ComUICtrl.CreatText(gameObject, new Vector3(36, 12.5f, TEXT_Z), "LevelTitle", MLString.COMMON_YELLOW + MLString.DENG_JI + MLString.COMMON_WHITE, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
            LevelValue = ComUICtrl.CreatText(gameObject, new Vector3(36 + Name_Value_Dis, 12.5f, TEXT_Z), "LevelValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            txtWinLose = ComUICtrl.CreatText(gameObject, new Vector3(-17, 4, TEXT_Z), "StraightWin", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
            txtVP = ComUICtrl.CreatText(gameObject, new Vector3(-17, -5, TEXT_Z), MLString.UnionBattle_VP, string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            txtDebuff = ComUICtrl.CreatText(gameObject, new Vector3(-17, -13.7164719590052f, TEXT_Z), "debuff", string.Empty, Color.red, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
            // The debuff text and the button start hidden; updateCtrls decides whether they
            // appear.
            txtDebuff.gameObject.SetActive(false);

            tiaoZhanBtn = CreateRightButton(MLString.TIAOZHAN, attack);
            tiaoZhanBtn.gameObject.SetActive(false);
            tiaoZhanBtn.transform.localPosition = new Vector3(44.8907867654203f, -2.344799f, -4);
        }

        public override void updateCtrls()
        {
            base.updateCtrls();
            // Without a member, only the base controls are refreshed.
            if (memberInfo == null) return;
            rankText.Text = string.Format(MLString.RANK2, memberInfo.Rank); 
            // Level is shown one higher than stored, so a stored 0 displays as 1.
            LevelValue.Text = (memberInfo.Level + 1).ToString();
            txtVP.Text = string.Format(MLString.UnionBattle_Item_VP, memberInfo.VictoryPoint);
            txtWinLose.Text = string.Format(MLString.UnionBattle_Item_WIN_LOSE, memberInfo.WinNum, memberInfo.LoseNum);
            txtDebuff.Text = string.Format(MLString.TaoFa_DeBuff, memberInfo.ShuxingLow);
            tiaoZhanBtn.gameObject.SetActive(bShowTiaoZhan);
            // The debuff shows only on rows where the button is visible and ShuxingLow is
            // positive. ShuxingLow 0 hides it even when the button shows.
            txtDebuff.gameObject.SetActive(bShowTiaoZhan && memberInfo.ShuxingLow > 0); 
        }

        public void Init (MemberInfo memberInfo, bool bShowTiaoZhan = false)
        {
            this.memberInfo = memberInfo;
            this.bShowTiaoZhan = bShowTiaoZhan;
            // Refreshes at once only if the row has already started; before that, the values are
            // just stored.
            if(m_started)
            {
                updateCtrls();
            }
        }

        protected override void OnButtonHeadCallback()
        {
            WebRequestHelper.GetPlayerInfo(memberInfo.ID, LookPlayerInfo);
        }

        private void LookPlayerInfo(LitJson.JsonData msg)
        {
            LookPlayerInfoMsg lookPlayerInfoMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
            LookPlayerInfoPage lookPlayerInfoPage = PagesRoot.CreatePage<LookPlayerInfoPage>();
            lookPlayerInfoPage.lookPlayerInfoMsg = lookPlayerInfoMsg.result;
        }

        private void attack()
        {
            // When FightNum is 0, no request is sent. The lack tip panel for DaoJuID.FIGHT_NUM
            // opens instead, with Common.Fight as its callback.
            if (GameDataMng.UserInfo.FightNum > 0)
            {
                WebRequestHelper.Attack(memberInfo.ID, attackCallback);
            }
            else
            {
                ComUICtrl.createLackTipPanel(PageBase.GetParent<PageBase>(gameObject).gameObject, DaoJuID.FIGHT_NUM, Common.Fight);
            }
        }

        private void attackCallback(LitJson.JsonData data)
        {
            BattleInfo battleInfo = JsonMapper.ToObject<BattleInfo>(data.ToJson());
            // Common.Fight is passed to the battle page. It re-requests the enemy member list and
            // reopens the opponent panel.
            PagesRoot.CreatePage<BattlePage>().init(battleInfo, Common.Fight, FightFromType.UnionBattle, true, false);
        }
    }
}
