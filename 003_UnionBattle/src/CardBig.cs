/*
 * Larger card variant of CardWithStar that swaps in a bigger frame set, layout info and star
 * position. It scales the card goblin by 1.2 and adds a row of combination points. Init records
 * whether the points are wanted before delegating to the base Init, and the UpdateCtrl override
 * shows and fills the points after the base refresh. Graying swaps the shader on all child meshes
 * instead of using the base goblin call.
 */
using System.Collections.Generic;

using ProtoBuf;

using UnityEngine;

/// <summary>
/// 大卡牌
/// </summary>
public class CardBig : CardWithStar
{
    protected bool wantCombPoint;

    private Goblin[] CombinationPoint = new Goblin[GameDataMng.GameInfo.ComNMax];

    protected override string FramePath
    {
        get
        {
            return "CommonBg/lv_kuang_128_b_";
        }
    }

    protected override GB_Goblin_Info GbInfo
    {
        get
        {
            // Returns the shared gbd_comm.Card128_B directly, so the base's lazy _gbInfo cache is
            // not used.
            return gbd_comm.Card128_B;
        }
    }

    protected override Vector3 StarPos
    {
        get
        {
            return new Vector3(-13.82068f, -16.38062f, -1f);
        }
    }

    /// <summary>
	/// 初始化
	/// </summary>
	/// <param name="orgID">内部ID</param>
	/// <param name="wantCombPoint">是否显示组合点</param>
    /// <param name="wantBlack">是否要求黑色背景</param>
    public void Init(int orgID, bool wantStar, bool wantCombPoint, bool wantBlack)
    {
        try
        {
            this.Init(GameInfoHelp.getOneCardInfo(GameDataMng.GameInfo.CardAllInfo[orgID]), wantStar, wantCombPoint, wantBlack);
        }
        catch (KeyNotFoundException)
        {
            this.Init(null, wantStar, wantCombPoint, wantBlack);
        }
    }
	
	/// <summary>
    /// 初始化
    /// </summary>
    /// <param name="cardInfo">卡片信息</param>
    public void Init(OneCardInfo cardInfo, bool wantStar, bool wantCombPoint, bool wantBlack)
    {
        // Stored before the base Init, since UpdateCtrl reads it to decide whether the points
        // show.
        this.wantCombPoint = wantCombPoint;

        this.Init(cardInfo, wantStar, wantBlack);

        // Moves the tip away from the position CardBase.Init gives it.
        if (ShenkaTip != null)
        {
            ShenkaTip.transform.localPosition = new Vector3(12.28559f, -10.79857f, -5f);
        }
    }

    protected override void SetOrgInfo()
    {
        base.SetOrgInfo();
        this.CardGoblin.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        // The points are children of this object, not of the scaled card goblin, so the 1.2 scale
        // does not reach them. They start at x 6.15 and step 3.0.
        for (int i = 0; i < CombinationPoint.Length; i++)
        {
            CombinationPoint[i] =
                Goblin.CreateSimple(
                    transform,
                    new Vector3(6.154762f + i * 3.0f, -15.46830f, -1.0f),
                    "comm/CombinationNSmall_1");
        }
    }

    protected override void UpdateCtrl()
    {
        base.UpdateCtrl();
        for (int i = 0; i < CombinationPoint.Length; i++)
        {
            // Points show only when they are wanted and a record exists. The first ComN are
            // filled, so ComN 3 fills indexes 0–2, and all of them take the inherited Color tint.
            if (wantCombPoint && this.CardInfo != null)
            {
                CombinationPoint[i].gameObject.SetActive(true);
                if (i < this.CardInfo.ComN)
                {
                    CombinationPoint[i].SetCellTexture("comm/CombinationNSmall_2", 0);
                }
                else
                {
                    CombinationPoint[i].SetCellTexture("comm/CombinationNSmall_1", 0);
                }
                CombinationPoint[i].SetCellColor(this.Color, 0);
            }
            else
            {
                CombinationPoint[i].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 使用黑户shader
    /// </summary>
    public void setShader(string shader)
    {
        if (shader == null)
        {
            shader = "Custom/Transparent";
        }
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

    public override void SetGray()
    {
        // Uses the gray shader on every child mesh rather than the goblin call, so the points and
        // any other child meshes gray too.
        this.setShader("myShader/Gray");
    }
}
