/*
 * Modal account dialogs: a shared base builds a frame with a close button, a dark backdrop and a
 * title. Subclasses for binding, login and registration add labelled text fields and a confirm
 * button. Subclasses set title before calling base.Start, because the base reads it there. Each
 * confirm handler checks the inputs in a fixed order, shows a 2.5-second tip for the first failure
 * and leaves the dialog open. On success it casts the platform helper to OPPlatformHelper and
 * calls its bind, login or register method.
 */
using System;
using UnityEngine;

public class BindKuangBase : MyPanelBase
{
    /// <summary>
    /// Stored by Init; not read by the Start methods of the three subclasses.
    /// </summary>
    protected Action<string, string> querenAction;
    protected Goblin kuang;
    protected string title = string.Empty;
    protected string accountText = MLString.Account_Name;
    protected string passwordText = MLString.MI_MA;
    protected string passwordAgainText = MLString.PassWord_Again;

    public virtual void Init(Action<string, string> querenAction)
    {
        this.querenAction = querenAction;
    }

    /// <summary>
    /// The close button calls DestroySelf; the backdrop sits behind the frame at z 10.
    /// </summary>
    public override void Start()
    {
        base.Start();
        kuang = Goblin.Create(transform, "kuang", Vector3.zero, gbd_CommonBg.gonggongkuang_3);
        var btn = ComUICtrl.CreateImageButton(kuang.gameObject, new Vector3(59, 37, -1), "CommonBtnUI/x_big", DestroySelf);
        btn.transform.localScale = new Vector3(1.150298f, 1.150298f, 1f);

        ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, 10), 20, 30, 0.7f);

        // title defaults to an empty string rather than null, so the title text is created even
        // when a subclass sets nothing.
        if (title != null)
            ComUICtrl.CreatText(kuang.gameObject, new Vector3(0, 37, -0.5f), "title", title);
    }

    /// <summary>
    /// Creates a right-anchored label and puts a text field 55 units to its right, so fields line
    /// up when labels share an x position; input is capped at 20 characters.
    /// </summary>
    protected UITextField TextAndField(GameObject info, Vector3 pos, string textTip)
    {
        var accountText = ComUICtrl.CreatText(info.gameObject, pos, "account", textTip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Right);
        var account62U = ComUICtrl.CreatUITextField(accountText.gameObject, new Vector3(55, 0, 0), "TextFieldObj");
        account62U.maxLength = 20;
        return account62U;
    }

}

public class BindKuang : BindKuangBase
{
    public override void Start()
    {
        // Assigned before base.Start, which builds the title text from this field.
        title = MLString.Bind_Account;
        base.Start();
        GameObject info = new GameObject("info");
        info.transform.parent = kuang.transform;
        info.transform.localPosition = new Vector3(0, -3f, -15f);
        var account = TextAndField(info, new Vector3(-50, 24, -0.5f), this.accountText);
        var password = TextAndField(info, new Vector3(-50f, 9f, -0.5f), this.passwordText);
        password.password = true;
        var passWordAgain = TextAndField(info, new Vector3(-50f, -6f, -0.5f), this.passwordAgainText);
        passWordAgain.password = true;
        // Checked in order: account at least 6 characters, password at least 6, confirmation not
        // empty, then both passwords equal. For example, a 5-character account shows Account_Input
        // and skips the later checks.
        var btn = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(0, -25, -1), delegate
        {
            if (account.Text.Length < 6)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Account_Input, 2.5f);
            }
            else if (password.Text.Length < 6)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Password_Input, 2.5f);
            }
            else if (passWordAgain.Text.Length == 0)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PasswordAgaing_Input, 2.5f);
            }
            else if (password.Text != passWordAgain.Text)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PassWord_Diff, 2.5f);
            }
            else
            {
                // The cast assumes the platform helper is an OPPlatformHelper; the dialog closes
                // right after Bind is called.
                var op = (OPPlatformHelper)PlatformFactory.getPlatformHelper();
                op.Bind(account.Text,password.Text);
                DestroySelf();
            }
        }, MLString.QUE_DING, "CommonBtnUI/button_H");
    }
}

public class LoginKuang : BindKuangBase
{
    public override void Start()
    {
        title = MLString.OP_ACCOUNT_LOGIN;
        base.Start();
        GameObject info = new GameObject("info");
        info.transform.parent = kuang.transform;
        info.transform.localPosition = new Vector3(0, -3f, -15f);
        var account = TextAndField(info, new Vector3(-50, 18, -0.5f), this.accountText);
        var password = TextAndField(info, new Vector3(-50f, 0, -0.5f), this.passwordText);
        password.password = true;
        // Login checks only the two minimum lengths; there is no confirmation field.
        var btn = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(30, -25, -1), delegate
        {
            if (account.Text.Length < 6)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Account_Input, 2.5f);
            }
            else if (password.Text.Length < 6)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Password_Input, 2.5f);
            }
            else
            {
                var op = (OPPlatformHelper)PlatformFactory.getPlatformHelper();
                op.Login(account.Text,password.Text);
                DestroySelf();
            }
        }, MLString.QUE_DING, "CommonBtnUI/button_H");
        // Closes the login dialog and opens a registration dialog on the current page at z -400.
        var btn1 = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(-30,-25, -1), delegate
        {
            DestroySelf();
            CreatePanel<RegisterKuang>(PagesRoot.instance.CurPage.transform, new Vector3(0,0,-400));
        }, MLString.ZHU_CE_ZHANG_HAO, "CommonBtnUI/button_H");
    }
}

public class RegisterKuang : BindKuangBase
{
    public override void Start()
    {
        title = MLString.ZHU_CE_ZHANG_HAO;
        base.Start();
        GameObject info = new GameObject("info");
        info.transform.parent = kuang.transform;
        info.transform.localPosition = new Vector3(0, -3f, -15f);
        var account = TextAndField(info, new Vector3(-50, 24, -0.5f), this.accountText);
        var password = TextAndField(info, new Vector3(-50f, 9f, -0.5f), this.passwordText);
        password.password = true;
        var passWordAgain = TextAndField(info, new Vector3(-50f, -6f, -0.5f), this.passwordAgainText);
        passWordAgain.password = true;
        var btn = ComUICtrl.CreateTexButton(info.gameObject, new Vector3(0, -25, -1), delegate
        {
            if (account.Text.Length < 6)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Account_Input, 2.5f);
            }
            else if (password.Text.Length < 6)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.Password_Input, 2.5f);
            }
            else if (passWordAgain.Text.Length == 0)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PasswordAgaing_Input, 2.5f);
            }
            else if (password.Text != passWordAgain.Text)
            {
                CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.PassWord_Diff, 2.5f);
            }
            else
            {
                // Unlike bind and login, this dialog closes before the platform call is made.
                DestroySelf();
                var op = (OPPlatformHelper)PlatformFactory.getPlatformHelper();
                op.Register(account.Text, password.Text);
            }
        }, MLString.QUE_DING, "CommonBtnUI/button_H");
    }
}
