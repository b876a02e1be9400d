/*
 * Shows the enemy union's members as a paged list with a TIAOZHAN button on every row. Init must
 * store the OpponentList before Start runs. Start sets the title bar from the user's union data,
 * builds the scroll list, pages it ten rows at a time through UIListPager, and adds a row of arrow
 * buttons and page text. The current page number is static, so reopening the page returns to the
 * page last shown. Update checks every frame whether the round has ended.
 */
using System;
using UnityEngine;

namespace UnionBattle
{
    public class OpponentPage : UnionPageBase
    {
        private OpponentList opponentList;

        private ImageButton btnArrowLeft;
        private ImageButton btnArrowRight;
        private DJText txtPage;

        private UIScrollList scrollList;
        private UIListPager pager;

        /// <summary>
        /// Starts at 1, is updated only by the arrow buttons, and is shared by all instances.
        /// </summary>
        private static int curPageIndex = 1;

        public void Init(OpponentList opponentList)
        {
            this.opponentList = opponentList;
        }

        private void initItem(UIListItemContainer ic, int itemNo)
        {
            ListItem item = ic as ListItem;
            // The member is read by the item number the pager passes, so the Members keys have to
            // match those numbers.
            MemberInfo memberInfo = opponentList.Members[itemNo];
            bool bShowTiaoZhan = true;
            item.Init(memberInfo, bShowTiaoZhan);
        }

        public override void Start()
        {
            base.Start();

            UnionPage.Inst.SetTitle(MLString.UnionBattle_Opponent);
            UnionPage.Inst.SetLeftBtnText(null);

            string title = string.Format(MLString.UnionBattle_Opponent_VP, GameDataMng.UserInfo.Union.VictoryPoint);
            string tip = string.Format(MLString.UnionBattle_Opponent_TaoFaLing, GameDataMng.UserInfo.FightNum, GameDataMng.UserInfo.FightNumMax);
            string stk = string.Format(MLString.UnionBattle_Opponent_Streak, GameDataMng.UserInfo.Union.WarStreak);
            UnionPage.Inst.SetTitleInfo(title, tip, stk);

            float scollListX = 79.63827f;
            float scollListY = -68.44799f;
            scrollList = CreateScrollList(scollListX, scollListY, "list", 405, true,1.2f);

            pager = gameObject.AddComponent<UIListPager>();
            pager.Init<ListItem>(scrollList, opponentList.Members.Count, 10, initItem, curPageIndex);
            pager.OnPageChanged = onPageChanged;
            addController();

            pager.HasController = true;
            pager.CtrlOffsetY = 11.25182f;
            pager.FadeIn();
        }

        private void onPageChanged()
        {
            // txtPage is created by addController, which runs after OnPageChanged is assigned.
            // Until then there is nothing to update.
            if (txtPage == null) return;
            txtPage.Text = string.Format("{0} / {1}", pager.CurPageNo, pager.TotalPage);
        }

        private void addController()
        {
            UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null);

            GB_Goblin_Info bgInfo = new GB_Goblin_Info(gbd_ZhuangBei.bg_Node);
            bgInfo.Cells[0].SizeRect = new Rect(-320, -36, 640, 72);
            Goblin gbBg = Goblin.Create(container.transform, "NodeBG", Vector3.zero, bgInfo);

            btnArrowLeft = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(-36, 0, -1), "CommonBg/jiantou",
                () => { pager.Prev(); curPageIndex = pager.CurPageNo; });
            // The same arrow image is turned 180 degrees about Y to point the other way.
            btnArrowLeft.transform.Rotate(0, 180, 0);

            btnArrowRight = ComUICtrl.CreateImageButton(container.gameObject, new Vector3(36, 0, -1), "CommonBg/jiantou",
                () => { pager.Next(); curPageIndex = pager.CurPageNo; });

            txtPage = ComUICtrl.CreateTextDJ(container.gameObject, new Vector3(0, 0, -1), "page", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

            scrollList.AddItem(container);
        }

        public override bool isTopAll()
        {
            return true;
        }

        public override void BackCallback()
        {
            // Going back re-requests the main battle info, whose callback switches to the
            // UnionBattle panel.
            Common.RefleshBattleInfo();
        }

        protected override void Update()
        {
            base.Update();
            Common.CheckRoundEnd();
        }
    }
}
