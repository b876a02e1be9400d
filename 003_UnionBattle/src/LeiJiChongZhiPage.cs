/*
 * Shows the cumulative recharge activity page: a title taken from the activity notice matched by
 * ID, a top area with a picture and the notice's description, and a scroll list with one
 * LeiJiChongZhiItem per configured tier. Each row gets the page's ExtraAction as its after
 * callback, so ID and ExtraAction must be set before Start.
 */
using System;
using UnityEngine;

/// <summary>
/// 累计充值页面
/// </summary>
class LeiJiChongZhiPage : PageBase
{
    public SpriteText TabTip;

    public int ID;//活动ID，以便通过ID找到对应的NoticeInfo

    Activity.NoticeInfo _noticeInfo;
    /// <summary>
    /// Found on first use by scanning the activity notices for a matching ID, then cached; if
    /// nothing matches it stays null and the scan repeats on every access.
    /// </summary>
    Activity.NoticeInfo NoticeInfo
    {
        get
        {
            if (_noticeInfo == null)
            {
                foreach (var item in GameDataMng.UserInfo.Activity.Notice)
                {
                    if (item.Value.ID == this.ID)
                    {
                        _noticeInfo = item.Value;
                        break;
                    }
                }
            }
            return _noticeInfo;
        }
    }

    UIScrollList _scrollList;

    /// <summary>
    /// 检测可领取的累计充值奖励数量。没有配置时返回-1
    /// </summary>
    /// <returns></returns>
    public static int CheckClickNum()
    {
        // Returns -1 when either the activity config or the tier configs are missing; otherwise
        // CanLing clamped at zero, so -2 becomes 0.
        if (
            (GameDataMng.UserInfo.Activity.Config.LeijiChongzhi == null)
            || (GameDataMng.UserInfo.LeiJiChongZhiConfig == null)
            )
        {
            return -1;
        }
        return Math.Max(0, GameDataMng.UserInfo.Activity.Config.LeijiChongzhi.CanLing);
    }

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

	public System.Action ExtraAction;
    public override void Start()
    {
        base.Start();

        this.TabTip.Text = this.NoticeInfo.Title;

        this.topUIs(this.gameObject);

        _scrollList = CreateScrollList(34.2f, this.BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 135f, true, 1.2f);
        // Rows follow the config dictionary's enumeration order, and each key becomes the row's
        // index.
        foreach (var item in GameDataMng.UserInfo.LeiJiChongZhiConfig)
        {
            var itemGo = CreateOneNode(item.Value, item.Key);
            if (itemGo != null)
            {
                _scrollList.AddItem(itemGo.gameObject);
            }
        }
    }


    private UIListItemContainer CreateOneNode(LeiJiChongZhiConfig config, int index)
    {
        LeiJiChongZhiItem ret = ComUICtrl.CreateComponent<LeiJiChongZhiItem>(null, Vector3.zero);
        ret.config = config;
        ret.i = index;
        // Copied when the row is created, so assigning ExtraAction after Start does not reach
        // existing rows.
        ret.after = this.ExtraAction;

        return ret;
    }

    /// <summary>
    /// 上面部分的UI
    /// </summary>
    void topUIs(GameObject parent)
    {
        GameObject topObj = ComUICtrl.CreateObj(parent, new Vector3(0, 12.8f, -200f), "TopObj");

        GameObject descrObj = ComUICtrl.CreateObj(topObj.gameObject, new Vector3(0, 37.53764f), "DescrObj");

        Goblin leftFriend = Goblin.CreateSimple(descrObj.transform, new Vector3(-44.10186f, 6.59795f, -1f), "Help/newPlayerGuide1", new Rect(46f, 0f, 222f, 250f), GBE_Anchor.MiddleCenter);
        leftFriend.transform.localScale = new Vector3(0.8564152f, 0.8564152f, 1f);

#region 说明部分
        Goblin descrTex = Goblin.Create(descrObj.transform, "jiangli_txtbg", new Vector3(0, -2.394394f, -1f),gbd_JiangLi.jiangli_txtbg);
        ComUICtrl.CreatText(descrTex.gameObject, new Vector3(-24.3789f, 0, -2), "Descr", this.NoticeInfo.LingJiangDescr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 90, -1f);
#endregion
    }
    

}
