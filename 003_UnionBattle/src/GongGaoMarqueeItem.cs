/// <summary>
/// Marquee item whose GetText builds a blank left-anchored text at x -54.17 on its own object, not
/// on parent.
/// </summary>
class GongGaoMarqueeItem : MarqueeItem
{
    public override SpriteText GetText(UnityEngine.GameObject parent)
    {
        return ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3(-54.1665f, 0, 0), "GongGao", " ", UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterJustified, 115);
    }
}
