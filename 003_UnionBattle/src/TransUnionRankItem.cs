/*
 * Shows one row of the union transport ranking. Start2 builds a small list background and places
 * the row's labels, union card and medal sprite on it. FillUIs writes one UnionTransRankInfo into
 * them. The background is also what MoveObj hands to list effects.
 */
using UnityEngine;
class TransUnionRankItem : IUIListEffectItem
{
    private UnionTransRankInfo _unionInfo;
    private Goblin _gbBg;
    private SpriteText _unionName;
    private SpriteText _leader;
    private SpriteText _level;
    private SpriteText _today;
    private SpriteText _rank;
    private CardCommon _cardBase;
    private AsyncTextureSprite _crown;

    public override void Start2()
    {
        base.Start2();

        _gbBg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small");
        CreateUIs(_gbBg.gameObject);
    }

    protected override void CreateUIs(GameObject parent)
    {
        // Offsets are relative to the background's centre. The three left-aligned lines sit at y
        // 12, 2 and -8, stepped by offetY.
        float nameToMidleX = -28.5f;
        float rankToMidleX = -50.56438f;
        float downToTop = 12f;
        var offetY = 10f;
        var z = -1;

        /// 联盟名字
        _unionName = ComUICtrl.CreatText(parent,
            new Vector3(nameToMidleX, downToTop, z), "Name", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        // 联盟主
        _leader = ComUICtrl.CreatText(parent,
            new Vector3(nameToMidleX, downToTop - offetY, z), "Chairman", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        // 联盟等级
        _level = ComUICtrl.CreatText(parent,
            new Vector3(57f, downToTop, z), "Level", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

        // 本周成绩
        _today = ComUICtrl.CreatText(parent,
            new Vector3(nameToMidleX, downToTop - offetY*2, z), "Member", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        ///排名
        _rank = ComUICtrl.CreatText(parent, new Vector3(rankToMidleX, -13.3f, z), "Rank", string.Empty,
                                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);

        /// 联盟标示
        _cardBase = ComUICtrl.CreateComponent<CardCommon>(parent.transform, new Vector3(rankToMidleX, 0.7987518f, z));
        _cardBase.transform.localScale = new Vector3(0.8088f, 0.8088f, 1);

        /// 金牌 银牌 铜牌
        float crownToTotalX = -42.41682f;
        float crownToTotalY = 13.28202f;
        // The medal sits one z unit beyond the texts (z − 1 = -2), so it is drawn at its own
        // depth.
        _crown = ComUICtrl.CreateAsyncTextureSprite(parent,
            new Vector3(crownToTotalX, crownToTotalY, z - 1));
    }

    public override bool FillUIs(object obj)
    {
        // An object that is not a UnionTransRankInfo throws on this cast.
        return FillUIs((UnionTransRankInfo)obj);
    }

    private bool FillUIs(UnionTransRankInfo unionInfo)
    {
        _unionInfo = unionInfo;
        _unionName.Text = string.Format(MLString.UnionInfo_Name, _unionInfo.Name);
        _leader.Text = string.Format(MLString.UnionInfo_Chief, _unionInfo.MainName);
        _level.Text = string.Format(MLString.UnionInfo_Level2, _unionInfo.Level);
        _today.Text = string.Format(MLString.UnionTransport_YaYun_ThisWeek, _unionInfo.Score);
        _rank.Text = string.Format(MLString.RANK2, _unionInfo.Rank);
        _cardBase.Init(_unionInfo.CardID);
        // Ranks of 3 or below load comm/ plus the rank, so rank 2 gives comm/2; 0 and negative
        // ranks take this branch too. Higher ranks set null instead, so the sprite is rewritten on
        // every fill whatever the rank.
        if (unionInfo.Rank <= 3)
        {
            _crown.setDynamicTexture("comm/" + unionInfo.Rank);
        }
        else
        {

            _crown.setDynamicTexture(null);
        }
        // Always reports success to the list.
        return true;
    }

    protected override GameObject MoveObj
    {
        // List effects act on the background, which is the parent of every widget in the row.
        get { return _gbBg.gameObject; }
    }
}
