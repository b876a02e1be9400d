/*
 * Base for the union page and its panels. It sets the shared "Union/bg" background and top
 * position and calls OnPageEnable after the base Start. It also supplies the hooks UnionPage reads
 * to lay out the header: back and help visibility (shown unless overridden), help text, and title
 * versus info-row layout.
 */
using UnityEngine;



public abstract class UnionPageBase : PageBase
{
    protected const string mainPath = "Union/";

    protected UnionPageBase()
    {
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override string BG_Name
    {
        get { return mainPath + "bg"; }
    }

    public override void Start()
    {
        base.Start();
        OnPageEnable();
    }

    public virtual bool IsBackBtnActive
    {
        get { return true; }
    }

    public virtual bool IsHelpBtnActive
    {
        get { return true; }
    }

    public virtual string HelpStr
    {
        get { return string.Empty; }
    }

    public virtual void BackCallback()
    {
    }

    /// <summary>
    /// Shows a tip only when a subclass supplies non-empty help text.
    /// </summary>
    public virtual void HelpCallback()
    {
        if (!string.IsNullOrEmpty(HelpStr))
            ComUICtrl.CreateDialogTip(this.gameObject, HelpStr, null, null);
    }

    public virtual bool isTopAll()
    {
        return false;
    }
}
