/*
 * Lists the union's notices ten per page, newest first, with a pager. Start lays out the tip bar
 * and scroll list, then requests the notices; the reply replaces Notices and draws page one. Each
 * addItem call clears the list, builds the rows for the requested page, and destroys and recreates
 * the pager, whose arrow callbacks step nowPage and call addItem again.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;
using System;

internal class UnionNoticePage : UnionPageBase
{
    List<UnionGongGaoItem> Notices = new List<UnionGongGaoItem>();

    int union_id = GameDataMng.UserInfo.Union.ID;

    UIScrollList unionList = null;
    GameObject pager = null;
    /// <summary>
    /// One-based current page, kept within 1..pageCount by the arrows.
    /// </summary>
    int nowPage = 1;
    public UnionNoticePage()
        : base()
    {
    }

    public override bool IsHelpBtnActive
    {
        get { return false; }
    }

    public override void Start()
    {
        base.Start();
        UnionPage.Inst.SetTitle(MLString.UnionNotice);

        Goblin go = Goblin.CreateSimple(transform, new Vector3(0, 84.73618f, -201),
            "CommonBg/tiaotiao_bg");

        //New一个spriteText
        ComUICtrl.CreatText(go.gameObject, new Vector3(0, 0, -1), "tip",
         MLString.UnionNotice_Tip, Color.white, FontSize.None,
         SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
         100f);

        unionList = CreateScrollList(79.11403f, -480f / UIManager.ScreenPos2LocalPos + 45, "UnionList");

        Rect bgPos = new Rect(0, 0, 640, 960);

        getServerData();
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    void getServerData()
    {
        int prePage = 10;
        WebRequestHelper.GetUnionNotice(msg =>
        {
            UnionNotice unionNotice = GameDataMng.JsonToObject<UnionNotice>(msg);
            Notices = new List<UnionGongGaoItem>(unionNotice.Notice.Values);
            addItem(1, prePage);
        }, union_id);
    }

    /// <summary>
    /// index is the one-based page and prePage the page size.
    /// </summary>
    void addItem(int index, int prePage)
    {
        int take = 0;
        int skip = 0;
        unionList.ClearList();

        if (Notices.Count > 0)
        {
            // Sorts in place by Time descending on every call, because the arguments are swapped.
            Notices.Sort((x, y) => Comparer<int>.Default.Compare(y.Time, x.Time));
            // take is the smaller of prePage and what remains after earlier pages. With 23 notices
            // on page 3, skip = 20 and take = 23 - 20 = 3; pages 1 and 2 take 10 each.
            take = (Notices.Count) - (index - 1) * prePage > prePage ? prePage : (Notices.Count) - (index - 1) * prePage;
            skip = (index - 1) * prePage;
            MyDebug.Log("NowPage:" + nowPage);
            MyDebug.Log("Count:" + Notices.Count);
            MyDebug.Log("Skip:" + skip);
            MyDebug.Log("Take:" + take);
            List<UnionGongGaoItem> List = Notices.GetRange(skip, take);
            foreach (var item in List)
            {
                UnionNoticeItem listItem = ComUICtrl.CreateComponent<UnionNoticeItem>();
                listItem.setData(item);
                unionList.AddItem(listItem);
            }

            // Rounds up so a partial last page counts: 23 notices give ceil(2.3) = 3 pages.
            int pageCount = (int)Math.Ceiling((Notices.Count * 1f / prePage));

            // The old pager must be destroyed before the new one is built, or every page turn
            // would stack another pager.
            MonoBehaviour.Destroy(pager);
            pager = ComUICtrl.CreateObj(gameObject, new Vector3(0, -61.37463f, -200), "pager");
            TexButton btnLeft = ComUICtrl.CreateTexButton(pager.gameObject, new Vector3(-30f, 0f, -1), () =>
            {
                if (nowPage - 1 >= 1) nowPage--;
                addItem(nowPage, prePage);
            }, string.Empty, "CommonBg/jiantou");
            btnLeft.transform.Rotate(new Vector3(0, 0, 180));

            TexButton btnRight = ComUICtrl.CreateTexButton(pager.gameObject, new Vector3(30f, 0f, -1), () =>
            {
                if (nowPage + 1 <= pageCount) nowPage++;
                addItem(nowPage, prePage);
            }, string.Empty, "CommonBg/jiantou");


            ComUICtrl.CreatText(pager.gameObject, new Vector3(0, 0, -1), "pageinfo", string.Format("{0}/{1}", nowPage, pageCount), Color.white, FontSize.BIG,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
            100f);

            Goblin.CreateSimple(pager.transform, new Vector3(-15f, 0, 0), "CommonBg/tiaotiao_botton");
            Goblin btnRotateBg = Goblin.CreateSimple(pager.transform, new Vector3(15f, 0, 0), "CommonBg/tiaotiao_botton");
            btnRotateBg.transform.Rotate(new Vector3(0, 0, 180));


            // At either end the arrow is greyed and its callback removed; with a single page, both
            // arrows are disabled.
            if (nowPage == 1)
            {
                btnLeft.SetGray();
                btnLeft.ButtonCallBack = null;
            }
            if (nowPage == pageCount)
            {
                btnRight.SetGray();
                btnRight.ButtonCallBack = null;
            }

        }
        else
        {
            // With no notices, only this message is shown and no pager is built.
            ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -1), "noNotice",
          MLString.UnionNotice_Empty, Color.white, FontSize.BIG,
          SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
          100f);
        }
    }
}
