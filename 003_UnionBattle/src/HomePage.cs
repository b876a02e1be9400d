/*
 * A page with no behavior of its own: it shows the home background between the main top and bottom
 * bounds, with BG_Black off.
 */
using UnityEngine;

public class HomePage : PageBase
{
    public HomePage() : base()
    {
    }

    public override string BG_Name
    {
        get
        {
            return "ShouYe/shouyeBg";
        }
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override int BG_Botton_Y
    {
        get { return MAIN_BOTTON; }
    }

    public override bool BG_Black
    {
        get
        {
            return false;
        }
    }
}
