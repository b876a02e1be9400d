/*
 * Marquee item whose GetText builds a blank left-anchored text at x -54.17 under the given parent,
 * using FontSize.None.
 */
using UnityEngine;

class UnionGongGaoMarqueeItem : MarqueeItem
{
    public override SpriteText GetText(GameObject parent)
    {
        return ComUICtrl.CreatText(parent, new UnityEngine.Vector3(-54.1665f, 0, 0), "GongGao", " ", UnityEngine.Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterJustified, 120);
    }
}
