/*
 * Full-screen page listing every troop-tactic effect and how far the current lineup meets each
 * one. SetData must run before Start, because Start reads BingFaList for the title count and the
 * rows, and GridsInfo for the summary banner. FormationPage.FenXiZhenXing sorts tactic IDs by
 * state. Rows are added in the order achieved, once achieved, never achieved.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BingFaXiaoGuoPage : PageBase
{
    UIScrollList scrollList;
    /// <summary>
    /// Tactic IDs keyed by achievement state. The indexing below needs all three state keys to be
    /// present, or the dictionary throws KeyNotFoundException.
    /// </summary>
    Dictionary<bingFaZhuangTaiType, List<int>> BingFaList;

    Dictionary<int, OneCardInfo> GridsInfo;

    SpriteText zhenXingXiaoGuo;


    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();
        transform.localPosition = new Vector3(0, 0, -200f);

        scrollList = CreateScrollList(gameObject, 78f, -68f, "ScrollList", 133.33f, true, 0);
        scrollList.itemSpacing = 2f;

        CreateBg();
        CreatText();
        SetText();
        CreateScrollList();
    }



    public void SetData(Dictionary<int, OneCardInfo> GridsInfo)
    {
        this.GridsInfo = GridsInfo;
        BingFaList = FormationPage.FenXiZhenXing(GridsInfo);
    }

    void CreateScrollList()
    {
        // The list is emptied first so a rebuild does not duplicate rows.
        scrollList.ClearList(true);

        foreach (int bingFaId in BingFaList[bingFaZhuangTaiType.YiDaCheng])
        {
            BingFaXiaoGuoItem item = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(transform, Vector3.zero);
            // SetData runs before the item's Start2, which is when the item reads the ID and state
            // to fill its text.
            item.SetData(bingFaId, bingFaZhuangTaiType.YiDaCheng);
            scrollList.AddItem(item);
        }
        foreach (int bingFaId in BingFaList[bingFaZhuangTaiType.CengJingDaCheng])
        {
            BingFaXiaoGuoItem item = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(transform, Vector3.zero);
            item.SetData(bingFaId, bingFaZhuangTaiType.CengJingDaCheng);
            scrollList.AddItem(item);
        }
        foreach (int bingFaId in BingFaList[bingFaZhuangTaiType.WeiDaCheng])
        {
            BingFaXiaoGuoItem item = ComUICtrl.CreateComponent<BingFaXiaoGuoItem>(transform, Vector3.zero);
            item.SetData(bingFaId, bingFaZhuangTaiType.WeiDaCheng);
            scrollList.AddItem(item);
        }
    }

    void CreateBg()
    {
        // The title appends only the achieved count. For example, 3 achieved tactics show the
        // title followed by " 3".
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.BING_FA_XIAO_GUO + " " + BingFaList[bingFaZhuangTaiType.YiDaCheng].Count, string.Empty, null, MLString.FAN_HUI, DestroySelf, FontSize.TITLE);
    }

    void CreatText()
    {
        Goblin titleBg = Goblin.CreateSimple(transform, new Vector3(0, 82.12f + 1.11512f, -200f), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
        zhenXingXiaoGuo = ComUICtrl.CreatText(titleBg.gameObject, new Vector3(0, 0.2986908f, -1), "BiaoTi", string.Empty, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }

    void SetText()
    {
        // The banner text comes from FormationPage for the same grid data passed to SetData.
        zhenXingXiaoGuo.Text = FormationPage.GetBingFaXiaoGuoJieGuo(GridsInfo);
    }
}
