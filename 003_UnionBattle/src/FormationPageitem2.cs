/*
 * Card detail node shown on the formation page. SetBingFaXiaoGuoJiaCheng keeps the grid snapshot
 * and runs Start first if the base's m_started flag is unset, so UpdateCtrl runs only on a started
 * node.
 */
using System.Collections.Generic;
using UnityEngine;

public class FormationPageItem2 : WuJiangNodeBase
{
    public SpriteText bingFaXiaoGuoJiaCheng;

    Dictionary<int, OneCardInfo> GridsInfo;

    public override void aAwake()
    {
        base.aAwake();
    }

    public void SetBingFaXiaoGuoJiaCheng(Dictionary<int, OneCardInfo> GridsInfo)
    {
        this.GridsInfo = GridsInfo;
        if (!m_started)
        {
            Start();
        }
        UpdateCtrl();
    }

    protected override void UpdateCtrl()
    {
        base.UpdateCtrl();
    }
}
