/*
 * Builds a battle card from a card id: one goblin with background and frame cells, plus separate
 * star and combination-point goblins and a tip when ComN is above 4. Init takes the card's static
 * data from the catalog but the ComN from the passed info, and init then creates everything in one
 * pass. The shader helpers later swap the shader on every mesh renderer below this object.
 */
using UnityEngine;
using ProtoBuf;


public class CardBattle : MonoBehaviour 
{
    public Goblin m_CardGoblin;

    /// <summary>
    /// Sized from ComNMax when the component is constructed, so that value must be loaded before
    /// the component is added.
    /// </summary>
    private Goblin[] CombinationPoint = new Goblin[GameDataMng.GameInfo.ComNMax];

    private Goblin[] stars = new Goblin[7];

    private bool m_isMyCard;
    private int m_battleIdx;

    private SpriteText shenkaTip;
    public void Init(OneCardInfo info, bool isMyCard, int battleIdx)
    {
        // An OrgCardID missing from the catalog leaves the component empty, with m_CardGoblin
        // null. Later calls that use m_CardGoblin therefore need a successful Init.
        if (GameDataMng.GameInfo.CardAllInfo.ContainsKey(info.OrgCardID))
        {
            CardOrgAttr drawCard = GameDataMng.GameInfo.CardAllInfo[info.OrgCardID];
            OneCardInfo oci = GameInfoHelp.getOneCardInfo(drawCard);
            m_isMyCard = isMyCard;
            m_battleIdx = battleIdx;
            init(oci, info.ComN);
        }
    }
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="cardInfo">卡片信息</param>
    private void init(OneCardInfo cardInfo, int comN)
    {
        // Own cards in battle slots 3 and 5 sit at z 0.5, and those in slots 6 and 8 at z 1.45.
        // Every other slot and every enemy card use z -0.5.
        if (m_isMyCard)
        {
            if (m_battleIdx == 3 || m_battleIdx == 5)
            {
                m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, 0.5f), gbd_comm.BattleCard);
            }
            else if (m_battleIdx == 6 || m_battleIdx == 8)
            {
                m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, 1.45f), gbd_comm.BattleCard);
            }
            else
            {
                m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), gbd_comm.BattleCard);
            }
        }
        else
        {
            m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), gbd_comm.BattleCard);
        }
        m_CardGoblin.SetFadeInTime(0);
        string bgName = "Card/Bg/" + cardInfo.ImageBg;
        int gradeNum = cardInfo.Grade;
        bool isComN = false;
        // ComN of 4 or more drops one grade and adds the "b" suffix. Grade 5 with ComN 4 gives
        // "BattlePage/card/04b", and Grade 3 with ComN 2 gives "BattlePage/card/03".
        if (comN >= 4)
        {
            gradeNum--;
            isComN = true;
        }
        string frameName = string.Format("BattlePage/card/{0:D2}{1}", gradeNum,isComN?"b":string.Empty);
		// Ids of 10000 and above use frame 06b and, for the three listed arm types, a fixed
		// background. Other arm types keep the catalog background, and these cards get no stars,
		// points or tip.
		bool isSoulCard = cardInfo.OrgCardID >= 10000;
		if (isSoulCard)
		{
			frameName = "BattlePage/card/06b";
			switch ((CardArmType)cardInfo.ArmsID)
			{
			case CardArmType.BU:
				bgName = "Card/Bg/hecheng_bb1";
				break;
			case CardArmType.GONG:
				bgName = "Card/Bg/hecheng_gb1";
				break;
			case CardArmType.CESHI:
				bgName = "Card/Bg/hecheng_cs1";
				break;
			}
		}
        m_CardGoblin.SetCellTexture(bgName, 2);
        m_CardGoblin.SetCellTexture(frameName, 4);

		if (!isSoulCard)
		{
			// At most seven stars, one per grade, spaced 1.8 apart.
			for (int i = 0; i < stars.Length && i < cardInfo.Grade; ++i)
			{
				stars[i] = Goblin.CreateSimple(transform, new Vector3(-8.106339f + i * 1.8f, -11.22074f, -1.0f), "comm/Star");
				stars[i].transform.localScale = new Vector3(0.4f, 0.4f, 1f);
			}

			for (int i = 0; i < CombinationPoint.Length; i++)
			{
				string classname = "comm/CombinationNSmall_1";
				// The first comN points are filled, so comN 2 fills slots 0 and 1.
				if (i < comN)
				{
					classname = "comm/CombinationNSmall_2";
				}

				CombinationPoint[i] =
					Goblin.CreateSimple(
						transform,
						new Vector3(3.619179f + i * 1.35f, -10.49153f, -1.0f),
					classname);

				CombinationPoint[i].transform.localScale = new Vector3(0.65f, 0.65f, 1.0f);
			}

			// 神卡提示
			if (comN > 4)
			{
				this.shenkaTip = ComUICtrl.CreatText(this.gameObject, new Vector3(9.226955f, -10.74352f, -5.0f), "shenka", "+" + (comN - 4), Color.red);
				FadeInAndOut red = this.shenkaTip.gameObject.AddComponent<FadeInAndOut>();
				red.speed = 1f;
			}
		}
    }

    /// <summary>
    /// 设置乱斗场"黑户"
    /// 使用黑户shader
    /// </summary>
    public void setShader(string shader)
    {
        if (shader == null)
        {
            shader = "Custom/Transparent";
        }
        // Every material of every MeshRenderer under this object gets the shader, stars and points
        // included; a null name means Custom/Transparent.
        MeshRenderer[] mrs = this.GetComponentsInChildren<MeshRenderer>() as MeshRenderer[];
        for (int i = 0; i < mrs.Length; ++i)
        {
            Material[] materials = mrs[i].materials;
            foreach (Material mt in materials)
            {
                mt.shader = Shader.Find(shader);
            }
        }
    }

    public void SetGray()
    {
        setShader("myShader/Gray");
    }

    /// <summary>
    /// 设置生命条的位置
    /// </summary>
    /// <param name="hpRect">生命条坐标</param>
    public void setHpRect(Rect hpRect)
    {
        // Cell 3 of the card goblin takes the given rect.
        m_CardGoblin.SetCellSizeRect(hpRect, 3);
    }
}
