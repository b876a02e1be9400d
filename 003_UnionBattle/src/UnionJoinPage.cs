/*
 * Shows one union's details in a bordered panel with a join button. Start builds every text field
 * with placeholder dashes, then fills them in one of two ways: from the UnionInfo field when a
 * caller set it before Start, or by a server request whose callback reads UnionPage.UnionStd. The
 * join button stays disabled until a fill finds a free member slot, and pressing it sends an
 * application for UnionInfo.ID.
 */
using System;
using UnityEngine;
using LitJson;

// 加入军团
[Obsolete]
class UnionJoinPage : UnionPageBase
{
    public UnionInfo UnionInfo;
    SpriteText unionName;
    SpriteText unionChairman;
    SpriteText unionLevel;
    SpriteText unionNumber;
    SpriteText unionGongGao;
    TexButton btnJoin;
    /// <summary>
    /// The page reports no back button, though BackCallback, when invoked, still switches to the
    /// FindUnion panel.
    /// </summary>
    public override bool IsBackBtnActive
    {
        get
        {
            return false;
        }
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.FindUnion);
    }

    public override void Start()
    {
        base.Start();

        CreateUIs();

        // CreateUIs has to run first because both fill methods write into the text fields it
        // creates. A null UnionInfo means no caller supplied data, so it is requested with
        // argument 1.
        if (UnionInfo == null)
        {
            WebRequestHelper.UnionGetInfo(1, FillUIs);
        }
        else
        {
            fillUIs(UnionInfo);
        }
    }

    // 创建UI
    void CreateUIs()
    {
        Goblin area = Goblin.CreateSimple(transform, new Vector3(0, 4, -1), "CommonBg/gonggongkuang_2");

        float depth = -1;
        // 标题
        ComUICtrl.CreatText(area.gameObject, new Vector3(0, 65, depth), "Title", "国信息", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        // 军团名字
        unionName = ComUICtrl.CreatText(area.gameObject, new Vector3(0, 50, depth), "Name", "----", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);
        // 下面能详细的军团信息分三列

        float Xl = -10, Xr = 20;
        // Labels sit at x -10 and values at x 20, and rows step down by Yd. So chairman, level and
        // members land at y 30, 20 and 10, and the divider is at 0. The notice label and text go
        // to y -10 and -20, shifted 45 to the left.
        float Y = 30, Yd = 10;
        float z = -1;

        // 名字
        ComUICtrl.CreatText(area.gameObject, new Vector3(Xl, Y, z), "Chairman", "国主：", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        unionChairman = ComUICtrl.CreatText(area.gameObject, new Vector3(Xr, Y, z), "Chairman", "---", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // 等级
        ComUICtrl.CreatText(area.gameObject, new Vector3(Xl, Y - Yd, z), "Level", "等级：", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        unionLevel = ComUICtrl.CreatText(area.gameObject, new Vector3(Xr, Y - Yd, z), "Chairman", "---", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // 人数
        ComUICtrl.CreatText(area.gameObject, new Vector3(Xl, Y - Yd * 2, z), "MemberNum", "成员：", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        unionNumber = ComUICtrl.CreatText(area.gameObject, new Vector3(Xr, Y - Yd * 2, z), "Chairman", "-/-", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        Goblin.CreateSimple(area.transform, new Vector3(0, 0, z), "CommonBtnUI/BaiXian").transform.localScale = new Vector3(1f, 1f, 1);
        // 公告
        ComUICtrl.CreatText(area.gameObject, new Vector3(Xl - 45, Y - Yd * 4f, z), "GongGao", "国公告:", Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        unionGongGao = ComUICtrl.CreatText(area.gameObject, new Vector3(Xl - 45, Y - Yd * 5f, z), "GongGaoContent", string.Empty,
            Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // 加入按钮
        float btnPosY = -60;
        // The click handler reads the UnionInfo field at click time, so it relies on a fill having
        // set it. The server reply is answered only with a pop tip shown for 2.5 seconds.
        btnJoin = ComUICtrl.CreateTexButton(area.gameObject, new Vector3(0, btnPosY, z),
            () =>
            {
                WebRequestHelper.UnionApplyFor(UnionInfo.ID, (JsonData msg) =>
                {
                    Tip tMsg = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50));
                    tMsg.SetData("耐心等吧，等到死也不会有人理你的", 2.5f);
                });
            }, "申请入国", "CommonBtnUI/button_H");

        // Stays off until FillUIs or fillUIs decides there is room.
        btnJoin.controlIsEnabled = false;
    }

    // 刷新UI
    void FillUIs(JsonData msg)
    {
        // msg is not parsed here. The union comes from UnionPage.UnionStd and is kept in UnionInfo
        // so the join handler can read its ID.
        UnionInfo = UnionPage.UnionStd;

        unionName.Text = UnionInfo.Name;
        unionChairman.Text = UnionInfo.ChairmanName;
        unionLevel.Text = UnionInfo.Level.ToString();
        unionNumber.Text = UnionInfo.MemberShowStr;
        unionGongGao.Text = UnionInfo.Notice;
        // Enabled only while a slot is free: with MemberNumMax 30, MemberNum 29 enables it and 30
        // disables it.
        btnJoin.controlIsEnabled = UnionInfo.MemberNumMax > UnionInfo.MemberNum;
    }

    /// <summary>
    /// Reads the UnionInfo field rather than the argument. Start passes that same field, so the two
    /// agree.
    /// </summary>
    void fillUIs(UnionInfo unionInfo) 
    {
        unionName.Text = UnionInfo.Name;
        unionChairman.Text = UnionInfo.ChairmanName;
        unionLevel.Text = UnionInfo.Level.ToString();
        unionNumber.Text = UnionInfo.MemberShowStr;
        unionGongGao.Text = UnionInfo.Notice;
        btnJoin.controlIsEnabled = UnionInfo.MemberNumMax > UnionInfo.MemberNum;
    }
}
