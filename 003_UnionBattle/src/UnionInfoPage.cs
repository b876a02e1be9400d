/*
 * Shows one union's details in a framed panel: its name with level, and the ChairmanName,
 * MemberNum, TotalDevote and ExpNeeded values. Start builds every label with placeholder text
 * first. It then fills them from the UnionInfo field, or from a UnionGetInfo reply when that field
 * is null. The confirm button is created disabled and is enabled only once FillUIs has data.
 */
using System;
using UnityEngine;

[Obsolete]
internal class UnionInfoPage : PageBase
{
    private SpriteText unionName;
    private SpriteText unionChairman;
    private SpriteText unionViceName;
    private SpriteText unionMember;
    private SpriteText unionGold;
    private SpriteText unionExpNeed;
    private TexButton btnConfirm;

    /// <summary>
    /// Starts as UnionPage.UnionStd. When that is null, Start asks the server instead.
    /// </summary>
    public UnionInfo UnionInfo = UnionPage.UnionStd;

    // ========================================================================

    public override void Start()
    {
        base.Start();
        Goblin gobj = Goblin.CreateSimple(transform, new Vector3(0, 2.5f), "CommonBg/gonggongkuang_2", null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(gobj.gameObject, new Vector3(0, 65, -1f), "Title", "军团详细", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);
        CreateUIs(gobj.gameObject);

        if (UnionInfo == null)
        {
            // The reply is converted to UnionInfo and shown, and FillUIs ignores a null result.
            WebRequestHelper.UnionGetInfo(1, msg =>
            {
                FillUIs(GameDataMng.JsonToObject<UnionInfo>(msg));
            });
        }
        else
        {
            FillUIs(UnionInfo);
        }
    }

    private void CreateUIs(GameObject parent)
    {
        float zValue = -1f;

        unionName = ComUICtrl.CreatText(parent, new Vector3(0, 50, zValue), "Name", "----", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Left, 100, 0, true);

        #region 君主、军师
        // Labels sit at x -30 and values at x -15, with rows 13 apart, so the first block uses y
        // 30 and 17.
        float xPosText = -30, xPosValue = -15, yPos = 30, yOffset = 13;

        ComUICtrl.CreatText(parent, new Vector3(xPosText, yPos, zValue), "Chairman", "君主：", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        unionChairman = ComUICtrl.CreatText(parent, new Vector3(xPosValue, yPos, zValue), "ChairmanName", "---", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(parent, new Vector3(xPosText, yPos - yOffset, zValue), "Vice", "军师：", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        unionViceName = ComUICtrl.CreatText(parent, new Vector3(xPosValue, yPos - yOffset, zValue), "ViceName", "---", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        #endregion

        #region 军团人数
        // The second block drops 42 from 30 to y -12, putting rows at -12, -25 and -38, with
        // values moved right to x -5.
        yPos -= 42;
        xPosValue = -5;

        ComUICtrl.CreatText(parent, new Vector3(xPosText, yPos, zValue), "Member", "军团成员：", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        unionMember = ComUICtrl.CreatText(parent, new Vector3(xPosValue, yPos, zValue), "MemberValue", "---", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(parent, new Vector3(xPosText, yPos - yOffset, zValue), "Gold", "军团贡献：", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        unionGold = ComUICtrl.CreatText(parent, new Vector3(xPosValue, yPos - yOffset, zValue), "GoldValue", "---", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(parent, new Vector3(xPosText, yPos - yOffset * 2, zValue), "EXP", "升级所需：", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        unionExpNeed = ComUICtrl.CreatText(parent, new Vector3(xPosValue, yPos - yOffset * 2, zValue), "EXPneed", "---", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        #endregion

        #region 按钮
        // No click callback is given, and the button stays disabled until FillUIs runs.
        btnConfirm = ComUICtrl.CreateTexButton(parent, new Vector3(0, -60, zValue), null,
        MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.CenterAndLine, FontSize.None, 30);
        btnConfirm.controlIsEnabled = false;
        #endregion
    }

    private void FillUIs(UnionInfo unionInfo)
    {
        // A null info leaves the placeholders and the disabled button in place.
        if (unionInfo == null) return;
        // For example, Name "Foo" with Level 3 reads "Foo Lv3".
        unionName.Text = string.Format("{0} Lv{1}", unionInfo.Name, unionInfo.Level);
        unionChairman.Text = unionInfo.ChairmanName;
        unionViceName.Text = unionInfo.ChairmanName;
        unionMember.Text = unionInfo.MemberNum.ToString();
        unionGold.Text = unionInfo.TotalDevote.ToString();
        int exp = unionInfo.ExpNeeded;

        // An ExpNeeded of 0 shows a fixed text in place of the number.
        if (exp == 0)
            unionExpNeed.Text = "已满级";

        else
            unionExpNeed.Text = exp.ToString();
            
        btnConfirm.controlIsEnabled = true;
    }
}
