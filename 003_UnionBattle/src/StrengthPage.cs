/*
 * Declares a page holding a card experience value and three text labels, with its background top
 * placed at MAIN_TOP.
 */
using UnityEngine;
using LitJson;

public class StrengthPage : PageBase
{
    private const float y_1 = 16.43318f;
    private const float y_2 = -15.518524f;

    protected double expOfCard;
    protected SpriteText xuYaoYinLiang;
    protected SpriteText dangQianYinLiang;
    protected SpriteText xuanZeWuJiang;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
}
