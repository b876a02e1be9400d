/*
 * Draws a text twice: a main sprite text in the requested colour, and a black copy parented under
 * it that is offset by one screen unit in +x and -y and sits 0.1 further back. Setting Text writes
 * to both parts. Position, scale and FontSize act only on the main text's transform, and the copy
 * follows because it is a child. The second constructor wraps one existing SpriteText as both
 * parts.
 */
using UnityEngine;

public class DJText
{
    private SpriteText textMain;
    private SpriteText textDJ;
    private FontSize fontSize;

    public DJText(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor, FontSize theSize, SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type alignment = SpriteText.Alignment_Type.Left, int textMaxLength = 100, float closing = 0)
    {
        fontSize = theSize;
        textMain = ComUICtrl.CreatText(parent, localWorldPos, debugName, textInfo, theColor, theSize, anchor, alignment, textMaxLength, closing, true);
        // The copy sits under the main text's scaled transform, so its max length is divided by
        // that x scale. For example, a limit of 100 under x scale 2 becomes 50.
        textDJ = ComUICtrl.CreatText(textMain.gameObject, new Vector3(1 / UIManager.ScreenPos2LocalPos,
            -1 / UIManager.ScreenPos2LocalPos, 0.1f), debugName, textInfo, Color.black, FontSize.BTN, anchor, alignment, textMaxLength / textMain.transform.localScale.x, closing, false);

        if (GameConfig.Language == LanguageType.TH)
        {
            textMain.SetLineSpacing(0.730f);
            textDJ.SetLineSpacing(0.730f);
        }
    }

    public DJText(SpriteText text)
    {
        textMain = text;
        textDJ = text;

        // Both fields hold the same SpriteText here, so this one object is turned black and
        // shifted by one screen unit in +x and +y and by 0.1 in z.
        textDJ.Color = Color.black;
        textDJ.transform.localPosition += new Vector3(1 / UIManager.ScreenPos2LocalPos,
           1 / UIManager.ScreenPos2LocalPos, 0.1f);
    }

    public FontSize FontSize
    {
        get { return fontSize; }
        set
        {
            if (fontSize != value)
            {
                fontSize = value;
                // Only the main transform is rescaled, and the child copy inherits the change.
                // Setting the size it already has does nothing.
                float scale = ComUICtrl.getFontSize(fontSize);
                textMain.transform.localScale = new Vector3(scale, scale, 1);
            }
        }
    }

    public string Text
    {
        get { return textMain.Text; }
        set
        {
            textMain.Text = value;
            textDJ.Text = value;
        }
    }

    public GameObject gameObject
    {
        get { return textMain.gameObject; }
    }

    public Transform transform 
    {
        get { return textMain.transform; }
    }

    public Vector2 boundary
    {
        get {return textMain.boundary;}
    }

    public Vector3 LocalPosition
    {
        get { return textMain.transform.localPosition;  }
        set { textMain.transform.localPosition = value; }
    }

    public Vector3 LocalScale
    {
        get { return textMain.transform.localScale;  }
        set { textMain.transform.localScale = value; }
    }

    public void SetColor(Color color)
    {
        textMain.SetColor(color);
        // The true argument also collects inactive children, so hidden cells under the text get
        // the colour too.
        Goblin[] gbs = textMain.gameObject.GetComponentsInChildren<Goblin>(true);
        for (int i = 0; i < gbs.Length; i++)
        {
            gbs[i].SetCellColor(color, 0, 0);
        }
    }

    public SpriteText st
    {
        get { return textMain; }
        set { textMain = value; }
    }

    public SpriteText st1
    {
        get { return textDJ; }
        set { textDJ = value; }
    }
}
