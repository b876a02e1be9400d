/*
 * List row wrapping one SpriteText, which subclasses locate in GetText during aAwake; TextMsg
 * reads and writes its text, so it works only after aAwake.
 */
using UnityEngine;

abstract class MarqueeItem: UIListItemContainer
{
    private SpriteText textSprite;
    public string TextMsg
    {
        get { return textSprite.Text; }
        set { textSprite.Text = value; }
    }

    public override void aAwake()
    {
        base.aAwake();
        textSprite = GetText(gameObject);
    }
    // 获得显示文本
    public abstract SpriteText GetText(GameObject parent);
}
