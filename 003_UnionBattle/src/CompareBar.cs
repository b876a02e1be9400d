/*
 * Draws a two-colour bar that splits its width between a left and a right value, with an animated
 * strip at the split and both numbers above it. Init stores the starting values, and Start builds
 * the sprites and texts and then draws those values. UpdateValue can redraw with new values
 * afterwards, but only once Start has created the sprites.
 */
using UnityEngine;

public class CompareBar:MonoBehaviour
{
    private int left;
    private int right;

    private AsyncTextureSprite bar_left;
    private AsyncTextureSprite bar_right;
    private SpriteSheet guang;
    private DJText txtLeft;
    private DJText txtRight;
    /// <summary>
    /// Source rectangle of the red texture, read once in Start. Both halves are cut from this size.
    /// </summary>
    private Rect orgSize;

    void Start()
    {
        string path = "Union/Battle/bar_";
        bar_left = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, path + "red");
        bar_right = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, path + "blue");
        orgSize = bar_left.SrcTexRect;

        SpriteSheet ss1 = ComUICtrl.CreateSpriteSheet(gameObject, ComUICtrl.screenPos2WorldPos(new Vector3(0, 0, -1)), "Union/Battle/guang_bg", 3);
        ss1.speed = 4;
        guang = ComUICtrl.CreateSpriteSheet(gameObject, new Vector3(0, 0, -1), "Union/Battle/guang", 3);
        guang.speed = 4;

        txtLeft = ComUICtrl.CreateTextDJ(gameObject, new Vector3(-36.15973f, 7.55264739608765f, -1), "MyPercent", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        ComUICtrl.CreateTextDJ(gameObject, new Vector3(0, 7.55264739608765f, -1), "text", MLString.UnionBattle_VP, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        txtRight = ComUICtrl.CreateTextDJ(gameObject, new Vector3(36.15973f, 7.55264739608765f, -1), "EnemyPercent", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);
        UpdateValue(left, right);
    }

    public void Init(int leftValue, int rightValue)
    {
        left = leftValue;
        right = rightValue;
    }

    public void UpdateValue(int leftValue, int rightValue)
    {
        // When both values are zero, the bar splits evenly.
        float leftPercent = 0.5f;
        float vpTotal = leftValue + rightValue;
        if (vpTotal != 0)
            leftPercent = (float)leftValue / vpTotal;

        // Keeps 11 units for each end and shares the rest by ratio. With width 200 and values 30
        // and 10, the left gets 178 * 0.75 + 11 = 144.5 and the right gets 55.5.
        float leftWidth = (orgSize.width - 22) * leftPercent + 11;
        bar_left.SetRect(new Rect(orgSize.x, orgSize.y, leftWidth, orgSize.height));
        bar_right.SetRect(new Rect(orgSize.x + leftWidth, orgSize.y, orgSize.width - leftWidth, orgSize.height));
        // -(W - leftWidth)/2 is the middle of the span from -W/2 to -W/2 + leftWidth, and
        // leftWidth/2 is the middle of the remaining span. The halves therefore meet at -W/2 +
        // leftWidth, where the strip is placed.
        bar_left.transform.localPosition = ComUICtrl.screenPos2WorldPos(new Vector3(-(orgSize.width - leftWidth) / 2, 0));
        bar_right.transform.localPosition = ComUICtrl.screenPos2WorldPos(new Vector3(leftWidth / 2, 0));
        guang.transform.localPosition = ComUICtrl.screenPos2WorldPos(new Vector3(-orgSize.width / 2 + leftWidth, 0, -1));
        txtLeft.Text = leftValue.ToString();
        txtRight.Text = rightValue.ToString();
    }

    void Update()
    {

    }
}
