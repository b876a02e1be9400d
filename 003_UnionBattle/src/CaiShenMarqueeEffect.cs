/*
 * Drives a marquee that shows two lines at a time from a caller-filled dictionary of messages,
 * with a show rate of 60. The current message index is copied into a static field whenever it is
 * set, so a new instance resumes where the last one stopped. Start restores that shared index
 * after the base setup. Each line is looked up by key (current index plus line offset) modulo the
 * message count, so the keys must run from 0 to count-1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 文字描述特效。
/// 调用时无需照顾自己的角标
/// 经使用者设置，可定制化当前请求的文字
/// </summary>
class CaiShenMarqueeEffect : MarqueeEffect<CaiShenMarqueeItem>
{
    //数值被全局化
    private static int _curIndex = 0;

    protected override int CurMessageIndex
    {
        get
        {
            return base.CurMessageIndex;
        }
        set
        {
            base.CurMessageIndex = value;
            // Every assignment also updates the static copy, which keeps progress shared across
            // all instances.
            _curIndex = value;
        }
    }

    //控制展示的机率 0-100
    protected override int ShowRate
    {
        get
        {
            return 60;
        }
    }

    /// <summary>
    /// 使用者可自定义获取展示信息的方法
    /// 若遇到数据量大的情况，考虑分批请求
    ///   或缓存
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    protected override string GetNextMes(int index)
    {
        return GetMessage(Message, index);
    }



    /// <summary>
    /// 获取一个供特效使用的列表项
    /// </summary>
    /// <returns></returns>
    protected override SpriteText GetTextListItem()
    {
        return ComUICtrl.CreatText(this.gameObject, Vector3.zero, "ProcessText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 120, 0, true);
    }

    protected override UIScrollList GetTextScroll()
    {
        UIScrollList scroll = ComUICtrl.CreateScrollList(this.gameObject, new UnityEngine.Vector3(0, 0, 0), "list",
            new UnityEngine.Vector2(135, 18), false, UIScrollList.ORIENTATION.VERTICAL, 0.0f);
        scroll.touchScroll = false;
        return scroll;
    }
    //当前循环要展示的行数
    protected override int MesShowLineNum
    {
        get
        {
            return 2;
        }
    }
    //使用者赋值给特效的信息，承接使用者的自定义
    public Dictionary<int, string> Message;
    string GetMessage(Dictionary<int, string> message, int index)
    {
        // With no messages each line shows an empty string instead of failing on the modulo by
        // zero.
        if (message == null || message.Count == 0)
        {
            return string.Empty;
        }
        // Example: with 3 messages, CurMessageIndex 4 and index 1, the key is (4+1)%3 = 2; a key
        // missing from the dictionary makes the indexer throw KeyNotFoundException.
        return message[(CurMessageIndex + index) % message.Count()];
    }

    protected override void Start()
    {
        base.Start();
        // Assigning through the setter restores the shared index and writes the same value back to
        // the static field.
        CurMessageIndex = _curIndex;
    }
}
