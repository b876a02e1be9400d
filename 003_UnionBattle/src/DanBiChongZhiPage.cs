/*
 * Builds the single-recharge activity page. The tab shows the notice title, a header shows the
 * notice's reward description, and a scroll list holds one DanBiChongZhiItem per entry in the
 * user's DanBiChongZhiConfig. Each item is handed the page's ExtraAction.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

internal class DanBiChongZhiPage : PageBase
{
    public SpriteText tabTip;
    public int ID;
    private Activity.NoticeInfo noticeInfo;
    /// <summary>
    /// Handed unchanged to every item that CreateOneNode makes.
    /// </summary>
    public Action ExtraAction;

    private UIScrollList scrollList;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Looks up the notice by ID and caches it once found. A miss leaves it null and repeats the
    /// search on the next read.
    /// </summary>
    private Activity.NoticeInfo NoticeInfo
    {
        get
        {
            if (noticeInfo == null)
            {
                foreach (KeyValuePair<int, Activity.NoticeInfo> v in GameDataMng.UserInfo.Activity.Notice)
                {
                    if (v.Value.ID == ID)
                    {
                        noticeInfo = v.Value;
                        break;
                    }
                }
            }

            return noticeInfo;
        }
    }

    /// <summary>
    /// Returns -1 when either config is missing, otherwise the activity's CanLing value.
    /// </summary>
    public static int CheckClickNum()
    {
        if (GameDataMng.UserInfo.Activity.Config.DanbiChongzhi == null ||
            GameDataMng.UserInfo.DanBiChongZhiConfig == null)
        {
            return -1;
        }
        return GameDataMng.UserInfo.Activity.Config.DanbiChongzhi.CanLing;
    }

    public override void Start()
    {
        base.Start();

        // tabTip and a matching notice must both be in place before Start, since neither is
        // checked for null here.
        tabTip.Text = NoticeInfo.Title;
        topUIs(this.gameObject);
        scrollList = CreateScrollList(34.2f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList");

        foreach (var v in GameDataMng.UserInfo.DanBiChongZhiConfig)
        {
            UIListItemContainer node = CreateOneNode(v.Value, v.Key);
            if (node != null)
            {
                scrollList.AddItem(node.gameObject);
            }
        }
    }

    private UIListItemContainer CreateOneNode(DanBiChongZhiConfig config, int index)
    {
        DanBiChongZhiItem item = ComUICtrl.CreateComponent<DanBiChongZhiItem>(null, Vector3.zero);
        item.Config = config;
        item.ExtraAction = ExtraAction;
        return item;
    }

    private void topUIs(GameObject parent)
    {
        GameObject mDesObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 12.8f, -200f), "TopObj");//描述文字
        GameObject mDescoritionObj = ComUICtrl.CreateObj(mDesObj.gameObject, new Vector3(0f, 37.53764f), "DescrObj");//描述文字
        Goblin mGoblin = Goblin.CreateSimple(mDescoritionObj.transform, new Vector3(-44.10186f, 6.59795f, -1), "Help/newPlayerGuide1", new Rect(46, 0, 222, 250));
        mGoblin.transform.localScale = new Vector3(0.8564152f, 0.8564152f);
        Goblin mDesBgGb = Goblin.Create(mDescoritionObj.transform, "jiangli_txtbg", new Vector3(0f, -2.394394f, -1f), gbd_JiangLi.jiangli_txtbg);//描述文字背景
        // The header uses the notice's LingJiangDescr text.
        ComUICtrl.CreatText(mDesBgGb.gameObject, new Vector3(-24.3789f, 0f, -2f), "Descr", NoticeInfo.LingJiangDescr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 90f);
    }
}
