using System;
using UnityEngine;

/// <summary>
/// Amount picker: a minus button, the amount and a plus button. Each button steps the amount by the
/// step given to Init, kept within its range; the callers put a "max" button beside it.
/// </summary>
public class NumberButton : MyPanelBase
{
    private int numberMin;
    private int numberMax;
    private int step = 1;
    private int num;

    private SpriteText numText;

    /// <summary>Runs after every change of Num.</summary>
    public Action NumBerChangeDelegate;

    public int NumberMax
    {
        get { return numberMax; }
    }

    /// <summary>
    /// The amount; a value outside the range becomes the nearer end (the lower end first, as
    /// Mathf.Clamp does).
    /// </summary>
    public int Num
    {
        get { return num; }
        set
        {
            int v = value;
            if (v < numberMin)
            {
                v = numberMin;
            }
            else if (v > numberMax)
            {
                v = numberMax;
            }
            num = v;
            if (numText != null)
            {
                numText.Text = num.ToString();
            }
            if (NumBerChangeDelegate != null)
            {
                NumBerChangeDelegate();
            }
        }
    }

    public void Init(int min, int max, int step)
    {
        numberMin = min;
        numberMax = max;
        this.step = step;
        if (numText == null)
        {
            ComUICtrl.CreateImageButton(gameObject, new Vector3(-26f, 0f, 0f), "CommonBtnUI/bottonjian", delegate { Num = num - this.step; }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            ComUICtrl.CreateImageButton(gameObject, new Vector3(26f, 0f, 0f), "CommonBtnUI/bottonjia", delegate { Num = num + this.step; }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 1f);
            numText = ComUICtrl.CreatText(gameObject, new Vector3(0f, 0f, -1f), "Num", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
        }
        Num = min;
    }
}
