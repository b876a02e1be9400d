/*
 * Shows the full union battle member ranking as a paged scroll list of ten rows per page, followed
 * by a controller row with previous and next arrows and a page counter. Init must supply the
 * RankList before Start, which sizes the pager from its member count and fills each row through
 * initItem. The pager's page-change callback keeps the counter text in step, and every frame
 * Update also calls Common.CheckRoundEnd.
 */
using UnionBattle;
using UnityEngine;

namespace UnionBattle
{
    public class RankPage : UnionPageBase
    {
        private RankList    rankList;

        private ImageButton btnArrowLeft;
        private ImageButton btnArrowRight;

        private DJText      txtPage;

        private UIScrollList scrollList;

        private UIListPager  pager;

        public void Init(RankList rankList)
        {
            this.rankList = rankList;
        }

        private void initItem(UIListItemContainer ic, int itemNo)
        {
            ListItem listItem = ic as ListItem;
            // Indexes Members directly, so itemNo must be below the count given to the pager in
            // Start.
            listItem.Init(rankList.Members[itemNo], false);
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_AllRank_Title);
            UnionPage.Inst.SetLeftBtnText(null);

            float dy = 87.68409f;
            float y = -68.44799f;

            scrollList = CreateScrollList(dy, y, "list", 405f);

            pager = gameObject.AddComponent<UIListPager>();
            // Ten rows per page; the row count comes from the list supplied to Init, which must be
            // set by now.
            pager.Init<ListItem>(scrollList, rankList.Members.Count, 10, initItem, 1);
            pager.OnPageChanged = onPageChanged;

            addController();

            pager.HasController = true;
            pager.CtrlOffsetY = 19.78767f;
            pager.FadeIn();
        }

        private void onPageChanged()
        {
            // txtPage is created only in addController, after this callback is assigned, so any
            // earlier call is skipped; afterwards the label reads, for example, "2 / 5".
            if (null == txtPage)
                return;

            txtPage.Text = string.Format("{0} / {1}", pager.CurPageNo, pager.TotalPage);
        }

        private void addController()
        {
            UIListItemContainer uiController =
                ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            #region 控制器背景

            GB_Goblin_Info gb_goblin = new GB_Goblin_Info(gbd_ZhuangBei.bg_Node);
            // The background rect is 640 by 72 with its origin at (-320, -36), so it is centred on
            // the controller row.
            gb_goblin.Cells[0].SizeRect = new Rect(-320f, -36f, 640f, 72f);

            Goblin.Create(
                uiController.transform,
                "NodeBG",
                Vector3.zero,
                gb_goblin);

            #endregion

            btnArrowLeft = ComUICtrl.CreateImageButton(uiController.gameObject, new Vector3(-36f, 0f, -1f), "CommonBg/jiantou", () =>
                {
                    pager.Prev();
                }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            // Both arrows use the same image; rotating the left one 180 degrees about Y mirrors it
            // to point the other way.
            btnArrowLeft.transform.Rotate(0, 180f, 0);

            btnArrowRight = ComUICtrl.CreateImageButton(uiController.gameObject, new Vector3(36f, 0f, -1f), "CommonBg/jiantou", () =>
                {
                    pager.Next();
                }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);

            txtPage = ComUICtrl.CreateTextDJ(uiController.gameObject, new Vector3(0f, 0f, -1f), "page", string.Empty, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);

            // Appended after the pager is set up, so the controller is the list's last item; Start
            // then flags it to the pager with HasController and CtrlOffsetY.
            scrollList.AddItem(uiController);
        }

        public override bool isTopAll()
        {
            return false;
        }

        public override void BackCallback()
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.UnionBattle);
        }

        protected override void Update()
        {
            base.Update();

            Common.CheckRoundEnd();
        }
    }
}
