/*
 * Draws one card. On its first call, SetCardID builds a framed card object, seven star slots and a
 * row of combination-point slots under this transform. Every call then rebinds those objects to
 * the card data found through CardOrgID. SetCardInfo is the shortcut from a OneCardInfo. Because
 * the children are built only once, a Card can be rebound many times without adding more of them.
 */
using UnityEngine;

//人物卡牌
public class Card : MyPanelBase
{
    public Goblin m_CardGoblin;
    public bool selectIcon;
    public int CardOrgID;
    public Goblin[] stars = new Goblin[7];

    /// <summary>
    /// The slot count is read when the Card component is created, so GameDataMng.GameInfo must
    /// already be loaded at that point.
    /// </summary>
    public Goblin[] CombinationPoint = new Goblin[GameDataMng.GameInfo.ComNMax];//羁绊点

    public override void Start()
    {
        base.Start();
    }
    public void SetCardInfo(OneCardInfo cardInfo, CardType cardType, bool wantStar = false, bool wantCombPoint = false)
    {
        // Passing -1 when wantCombPoint is false makes SetCardID hide every combination point.
        SetCardID(cardInfo.OrgCardID, cardType, false, wantStar ? cardInfo.Grade : 0, wantCombPoint ? cardInfo.ComN : -1);
    }

    public void SetCardID(int CardOrgID, CardType cardType, bool WantBlack = false, int StarNum = 0, int CombPointNum = -1)
    {
        if (m_CardGoblin == null)
        {
            m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0f, 0f, -0.5f), gbd_comm.lv_kuang_0);
            for (int i = 0; i < stars.Length; i++)
            {
                // Stars are spaced 5 units apart (24 × 0.20833333), from about -14.6 for i = 0 to
                // about 15.4 for i = 6.
                stars[i] = Goblin.CreateSimple(transform, new Vector3((-70 + i * 24) * 0.20833333f, -18.333332f, -0.8f), "comm/Star", null, GBE_Anchor.MiddleCenter);
            }
            //羁绊点
            for (int i = 0; i < CombinationPoint.Length; i++)
            {
                // The points step by 2.5 units (12 × 0.20833333), starting at 7.5 for i = 0.
                CombinationPoint[i] = Goblin.CreateSimple(transform, new Vector3((36 + i * 12) * 0.20833333f, -18.333332f, -0.8f), "comm/CombinationNSmall_1", null, GBE_Anchor.MiddleCenter);
            }
        }

        this.CardOrgID = CardOrgID;
        CardOrgAttr cardorg = GameDataMng.GameInfo.CardAllInfo[CardOrgID];
        m_CardGoblin.SetCellColor(new Color(0f, 0f, 0f, WantBlack ? 0.5f : 0f), 7);
        transform.localScale = cardType == CardType.big ? Vector3.one : Vector3.one * 0.61627907f;

        m_CardGoblin.SetCellTexture("CardHead/" + cardorg.Image, 0, 0, 0.5f);
        m_CardGoblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[cardorg.ArmsID].Image, 6, 0, 0.5f);
        string kuang = "comm/kuang_";
        // For example, grade 3 gives "comm/kuang_3" and grade 7 gives "comm/kuang_5".
        if (cardorg.Grade <= 5)//超过5用5的边框
            kuang += cardorg.Grade;
        else
            kuang += 5;
        m_CardGoblin.SetCellTexture(kuang, 1, 0, 0.5f);
        m_CardGoblin.SetCellTexture(kuang, 2, 0, 0.5f);
        m_CardGoblin.SetCellTexture(kuang, 3, 0, 0.5f);
        m_CardGoblin.SetCellTexture(kuang, 4, 0, 0.5f);
        m_CardGoblin.SetCellTexture(kuang, 5, 0, 0.5f);
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetCellTexture("comm/Star", 0, 0, 0.5f);
            // Visibility follows cardorg.Grade. Grade 3 shows stars 0–2 and makes stars 3–6
            // transparent, and any grade of 7 or more shows all seven.
            if (i < cardorg.Grade)
                stars[i].SetCellColor(Color.white);
            else
                stars[i].SetCellColor(Color.clear);
        }
        for (int i = 0; i < CombinationPoint.Length; i++)
        {
            // A negative CombPointNum hides the whole row. Otherwise, with CombPointNum 2, slots 0
            // and 1 get the _2 texture and the rest get _1.
            if (CombPointNum >= 0)
            {
                CombinationPoint[i].gameObject.SetActive(true);
                CombinationPoint[i].SetCellTexture(i < CombPointNum ? "comm/CombinationNSmall_2" : "comm/CombinationNSmall_1", 0, 0, 0.5f);
            }
            else
                CombinationPoint[i].gameObject.SetActive(false);
        }
    }
}
