/*
 * Sets the network timeout and error texts that AppActions uses, shows the home background, and
 * asks the platform helper for an update check once.
 */
using UnityEngine;

public class CheckVersionUpdatePage : PageBase
{
    private bool bChecked = false;

    public CheckVersionUpdatePage() : base()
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

    public override void Start()
    {
        base.Start();

        AppActions.TimeOutString = MLString.TimeOutString;

        AppActions.NET_MESSAGE_ERR =MLString.NET_MESSAGE_ERR;
    }

    protected override void Update()
    {
        base.Update();

        // bChecked limits the update check to the first Update call.
        if (!bChecked)
        {
            bChecked = true;
            PlatformFactory.getPlatformHelper().CheckUpdate();
        }
    }
}
