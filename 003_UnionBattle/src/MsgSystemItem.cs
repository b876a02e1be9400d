/*
 * Shows one system message row. Start2 sets the content, a title chosen from the message type and
 * the time of the message. Types 1 to 4 map to update, maintenance, activity and notice titles.
 */
using System;
using UnityEngine;

class MsgSystemItem : MsgItemBase
{
    public MsgSystem SystemInfo;

    public override void Start2()
    {
        base.Start();
        float txtH = setContent(SystemInfo.Content);

        float YY = -6.386955f;
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-49.83019f, YY, -2), "SystemTip", getTitle(),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);
        showHappenTime(SystemInfo.Time, YY);
    }

    private enum msgSystemType
    {
        updateMsg = 1,
        maintenance = 2,
        activity = 3,
        notice = 4,
    }

    /// <summary>
    /// A Type outside 1 to 4 does not throw; the title falls back to MLString.XI_TONG_XIAO_XI.
    /// </summary>
    private string getTitle()
    {
        if (SystemInfo.Type == (int)msgSystemType.updateMsg)
        {
            return MLString.MSG_SYSTEM_UPDATE;
        }
        else if (SystemInfo.Type == (int)msgSystemType.maintenance)
        {
            return MLString.MSG_SYSTEM_MAINTENANCE;
        }
        else if (SystemInfo.Type == (int)msgSystemType.activity)
        {
            return MLString.MSG_SYSTEM_ACTIVITY;
        }
        else if (SystemInfo.Type == (int)msgSystemType.notice)
        {
            return MLString.MSG_SYSTEM_NOTICE;
        }
        MyDebug.Assert(true, "systemMsg Error");
        return MLString.XI_TONG_XIAO_XI;
    }
}
