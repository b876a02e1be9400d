/// <summary>
/// Marquee item whose text is a small, white, centered sprite text 120 wide, created under the
/// given parent.
/// </summary>
class CaiShenMarqueeItem : MarqueeItem
{
    public override SpriteText GetText(UnityEngine.GameObject parent)
    {
        return ComUICtrl.CreatText(parent, UnityEngine.Vector3.zero, "Text", " ", UnityEngine.Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 120, 0, true);
    }
}
