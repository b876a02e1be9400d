/*
 * Renders one row of the troop-tactic effect list: the heading, the condition and the effect
 * summary for one entry of GameInfo.LineupEffect. The caller must call SetData between creation
 * and Start2, because aAwake only builds empty text fields and the background, and Start2 fills
 * them from BingFaId and the achievement state. The state chooses the text colours, whether the
 * effect is hidden, and which stamp sprite is placed on the row's right side.
 */
using UnityEngine;

public class BingFaXiaoGuoItem : UIListItemContainer
{
    int BingFaId = 0;
    /// <summary>
    /// Chooses the branch in SetText. A value other than the three handled states leaves the
    /// condition and effect texts empty and adds no stamp.
    /// </summary>
    bingFaZhuangTaiType daChengZhuangTai;

    SpriteText biaoTiText;
    SpriteText tiaoJianText;
    SpriteText xiaoGuoText;


    public override void aAwake()
    {
        base.aAwake();
        CreateText();
        CreateBg();
    }

    public override void Start2()
    {
        base.Start2();
        SetText();
    }

    public void SetData(int bingFaId, bingFaZhuangTaiType daChengZhuangTai)
    {
        this.BingFaId = bingFaId;
        this.daChengZhuangTai = daChengZhuangTai;
    }

    void CreateText()
    {
        biaoTiText = ComUICtrl.CreatText(gameObject, new Vector3(0, 13.1f, -1), "BiaoTi", string.Empty, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        // English text is scaled to 85% so the longer strings fit the same row.
        if (GameConfig.Language == LanguageType.EN)
        {
            biaoTiText.transform.localScale = new Vector3(0.85f, 0.85f, 1);
        }
        tiaoJianText = ComUICtrl.CreatText(gameObject, new Vector3(-47, 6f + (0.373444f), -1), "BiaoTi", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 88f, -1f);
        if (GameConfig.Language == LanguageType.EN)
        {
            tiaoJianText.transform.localScale = new Vector3(0.85f, 0.85f, 1);
        }
        // English uses a lower baseline, FontSize.SHI and a 120 width for the effect line, instead
        // of the 83 width used otherwise.
        if (GameConfig.Language != LanguageType.EN)
        {
            xiaoGuoText = ComUICtrl.CreatText(gameObject, new Vector3(-47, -10.5f, -1), "BiaoTi", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 83f);
        }
        else
        {
            xiaoGuoText = ComUICtrl.CreatText(gameObject, new Vector3(-47, -12f, -1), "BiaoTi", string.Empty, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Left, 120f);
        }
    }

    void CreateBg()
    {
        Goblin.CreateSimple(transform, new Vector3(0, 0, 0), "Union/bg_item", null, GBE_Anchor.MiddleCenter);
    }

    void SetText()
    {
        biaoTiText.Text = GameDataMng.GameInfo.LineupEffect[BingFaId].Name;
        // Each stat with a positive percentage adds a "label+N%  " segment, and zero or negative
        // stats are skipped. For example, ATN 10, DEF 0 and AHP 5 give the attack segment "+10%"
        // followed by the HP segment "+5%".
        string xiaoGuo = string.Empty;
        if (GameDataMng.GameInfo.LineupEffect[BingFaId].ATN > 0)
        {
            xiaoGuo += (MLString.QUAN_JUN_GONG_JI + "+" + GameDataMng.GameInfo.LineupEffect[BingFaId].ATN + "%  ");
        }
        if (GameDataMng.GameInfo.LineupEffect[BingFaId].DEF > 0)
        {
            xiaoGuo += (MLString.QUAN_JUN_FANG_YU + "+" + GameDataMng.GameInfo.LineupEffect[BingFaId].DEF + "%  ");
        }
        if (GameDataMng.GameInfo.LineupEffect[BingFaId].AHP > 0)
        {
            xiaoGuo += (MLString.QUAN_JUN_SEHNG_MING_LI + "+" + GameDataMng.GameInfo.LineupEffect[BingFaId].AHP + "%  ");
        }
        if (daChengZhuangTai == bingFaZhuangTaiType.YiDaCheng)
        {
            tiaoJianText.Text = MLString.COMMON_YELLOW + MLString.TIAO_JIAN + "[#ffffff]:" + GameDataMng.GameInfo.LineupEffect[BingFaId].Descr;
            xiaoGuoText.Text = MLString.XIAO_GUO + ":" + xiaoGuo;
            Goblin.CreateSimple(transform, new Vector3(45.5f, -1.65f, -5), "WenZi/dacheng", null, GBE_Anchor.MiddleCenter);
        }
        else if (daChengZhuangTai == bingFaZhuangTaiType.CengJingDaCheng)
        {
            // Once-achieved entries show the real condition and effect but in gray, with the
            // not-achieved stamp.
            tiaoJianText.Text = MLString.COMMON_YELLOW + MLString.TIAO_JIAN + "[#ffffff]:" + MLString.COMMON_GRAY + GameDataMng.GameInfo.LineupEffect[BingFaId].Descr;
            xiaoGuoText.Text = MLString.XIAO_GUO + ":" + MLString.COMMON_GRAY + xiaoGuo;
            Goblin.CreateSimple(transform, new Vector3(45.5f, -1.65f, -5), "WenZi/weidacheng", null, GBE_Anchor.MiddleCenter);
        }
        else if (daChengZhuangTai == bingFaZhuangTaiType.WeiDaCheng)
        {
            tiaoJianText.Text = MLString.COMMON_YELLOW + MLString.TIAO_JIAN + "[#ffffff]:" + MLString.COMMON_GRAY + GameDataMng.GameInfo.LineupEffect[BingFaId].Descr;
            // Never-achieved entries hide the effect behind question marks. Only the condition is
            // shown, in gray.
            xiaoGuoText.Text = MLString.XIAO_GUO + ":" + MLString.COMMON_GRAY + "? ? ? ? ?";
            Goblin.CreateSimple(transform, new Vector3(45.5f, -1.65f, -5), "WenZi/weidacheng", null, GBE_Anchor.MiddleCenter);
        }
    }
}
