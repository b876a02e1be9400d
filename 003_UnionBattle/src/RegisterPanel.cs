/*
 * Builds and runs the account registration panel. Start adds a dimmed backdrop and picks one of
 * two layouts based on the third-party and language settings. Both layouts first call
 * LoginInfoInit to load the stored quick-enter credentials, then create the text fields and a
 * register and a back button. The register button runs registerInfo or SubmitInfo, which check the
 * input in a fixed order, show the first failure as a pop tip, and otherwise send one of several
 * registration requests, all answered through registerCallback. On success the new credentials are
 * used to log in.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class RegisterPanel : MyPanelBase
{
    #region 成员
    /// <summary>
    /// These input fields are shared between the layout builders and the validators. Which of them
    /// exist depends on the layout that ran, and txtNickname is built only by
    /// CreateTextFieldsGalleNex and CreateTextFields.
    /// </summary>
    UITextField txtUsername;
    UITextField txtPassword;
    UITextField txtPasswordAgain;
    UITextField txtEmail;
    UITextField txtNickname;
    /// <summary>
    /// Optional callback that CloseRegisterUI runs after scheduling the panel's destruction.
    /// </summary>
    public Action closeAction;
    /// <summary>
    /// LoginInfoInit copies these from the login history. When QuickEnterAutoLogin is true, the
    /// register request also carries this name and password.
    /// </summary>
    String QuickEnterName;
    String QuickEnterPassWord;
    Boolean QuickEnterAutoLogin;
    #endregion

    #region 方法
    /// <summary>
    /// Layout used for Fenvevia Korea. Here the user name is itself the e-mail address, so no
    /// separate e-mail field is built.
    /// </summary>
    public void mailAccountRegister()
    {
        // This must run before any submit, because the quick-register branch in registerInfo reads
        // the values it loads.
        LoginInfoInit();
        
        GameObject uiLogin = ComUICtrl.CreateObj(gameObject, new Vector3(0, 5f, -200), "Login");

        //背景
        (Goblin.CreateSimple(uiLogin.transform, gbd_CommonBg.GreenBg, new Rect(0, 0, 456, 435), "UIBg")).transform.localPosition = new Vector3(0, 2.2f, 0);

        //版权
        ComUICtrl.CreateAsyncTextureSprite(uiLogin.gameObject, new Vector3(-36.8481f, -101, -5f), "LoadingUI/copyright");

        //文本

        float y = 21.54f;
        // Rows step down by y, so the three fields sit at heights 33.734, 12.194 and -9.346, each
        // with its label at the same height.
        float y2 = 33.734f;
        float x2 = -20f;
        float x4 = 12.7f;

        // 名字输入框
        txtUsername = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2, -5), 290f, 44f, gbd_CommonBg.EditBox);
        // 密码输入框
        txtPassword = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2 - y, -5), 290f, 44f, gbd_CommonBg.EditBox);
        // 确认密码输入框
        txtPasswordAgain = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2 - y * 2, -5), 290f, 44f, gbd_CommonBg.EditBox);

        // 修改密码输入框为密码模式
        txtPassword.password = true;
        txtPasswordAgain.password = true;

        // Labels are right-anchored at x2 = -20, so their text ends to the left of the fields
        // placed at x4 = 12.7.
        ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2, -5), "account", string.Concat(MLString.COMMON_GOLD, MLString.YOU_XIANG, ":"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2 - y, -5), "mima", string.Concat(MLString.COMMON_GOLD, MLString.MI_MA, ":"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
        SpriteText txt1 = ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2 - y * 2, -5), "querenmima", string.Concat(MLString.COMMON_GOLD, MLString.QUEREN_MIMA, ":"), Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 22, 0, true);
        txt1.SetLineSpacing(1f);
        // 按钮
        ComUICtrl.CreateTexButton(uiLogin.gameObject, new Vector3(-21, -29f, -10), delegate { registerInfo(); }, MLString.Zhu_Che, "CommonBtnUI/button_H");
        ComUICtrl.CreateTexButton(uiLogin.gameObject, new Vector3(+21, -29f, -10), delegate { CloseRegisterUI(); }, MLString.FAN_HUI, "CommonBtnUI/button_H");
    }

    // 注册账号方法
    void registerInfo()
    {
        // 判断输入框里的内容
        // 注册成功把游戏人物信息加入Local表中
        if (txtUsername.Text == string.Empty || txtPassword.Text == string.Empty)
        {
            // Checks run in order and only the first failing one shows a tip. The repeat-password
            // field must match the password.
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_SIGNIN_INFOERR);
        }
        else if (!isValidEmail(this.txtUsername.text))
        {
            // valid eamil
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_INVALID_EMAIL);
        }
        else if (!checkLength(this.txtPassword.text, 3, 10))
        {
            // The password must be 3 to 10 characters inclusive. Here the user name is checked
            // only against the e-mail pattern, not for length.
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_WRONG_PASSWORD);
        }
        else if (txtPassword.Text != txtPasswordAgain.Text)
        {
            // This is reached only when both fields are filled, the name matches the e-mail
            // pattern and the password length fits; for example, "abc" and "abd" give this tip.
            ComUICtrl.CreatePopTip(MLString.PassWord_Diff);
        }
        else
        {
            // A stored quick-register login sends newUserRegister directly, adding the quick-enter
            // name and password. The user name doubles as Email and the nickname is empty.
            if (QuickEnterAutoLogin)
            {
                new WebRequest("newUserRegister", string.Empty, registerCallback, "UserName", txtUsername.Text, "NickName", string.Empty, "PassWord", txtPassword.Text, "QuickEnterName", QuickEnterName, "QuickEnterPassWord", QuickEnterPassWord, "Email", txtUsername.Text);
            }
            else
            {
                // Otherwise the helper is given an empty nickname and the user name again as the
                // e-mail argument.
                WebRequestHelper.RegisterAccount(txtUsername.Text, string.Empty, txtPassword.Text, txtUsername.Text, registerCallback);
            }
        }
    }
    #endregion

    #region Override Methods


    public override void Start()
    {
        base.Start();

        // The backdrop is created before the layout; both builders then put their layout root at z
        // -200.
        ImageButton Bg = ComUICtrl.CreatBlackBg(gameObject, new Vector3(0, 0, -100f), 20f, 30f, 0.7f);

        #region 通用账户

        // Only Fenvevia with Korean language uses the e-mail-as-account layout. Every other
        // configuration gets normalRegister.
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language == LanguageType.KR)//FenveVia_KOREA_IOS
        {
            mailAccountRegister();
        }
        else
        {
            normalRegister();
        }
        
        #endregion
    }
    // 普通账户注册
    public Boolean normalRegister()
    {
        // Loads the quick-enter values before building, because SubmitInfo's first send branch
        // depends on them.
        LoginInfoInit();
        
        // The layout root is parented to the panel, so destroying the panel in CloseRegisterUI
        // also removes it.
        GameObject uiLogin = new GameObject("Login");
        uiLogin.transform.parent = transform;
        uiLogin.transform.localPosition = new Vector3(0, 5f, -200);
        
        //背景
        (Goblin.CreateSimple(uiLogin.transform, gbd_CommonBg.GreenBg, new Rect(0, 0, 456, 435), "UIBg")).transform.localPosition = new Vector3(0, 2.2f, 0);
        
        //版权
        ComUICtrl.CreateAsyncTextureSprite(uiLogin.gameObject, new Vector3(-36.8481f, -101, -5f), "LoadingUI/copyright");
        

        // Four rows at a y step of 14.36 give heights 33.734, 19.374, 5.014 and -9.346. The last
        // matches the bottom row of the mail layout.
        float y = 14.36f;
        float y2 = 33.734f;
        float x2 = -42.31f;
        // coordinate x of edit frame
        float x4 = 12.7f;

        // 名字输入框
        txtUsername = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2, -5), 290f, 44f, gbd_CommonBg.EditBox);
        // 密码输入框
        txtPassword = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2 - y, -5), 290f, 44f, gbd_CommonBg.EditBox);
        // 确认密码输入框
        txtPasswordAgain = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2 - y * 2, -5), 290f, 44f, gbd_CommonBg.EditBox);
        // 邮箱输入框
        if (GameConfig.PlatformType != PlatformType.He10086)
        {
            // Outside He10086, the e-mail field is a normal fourth row at z -5.
            txtEmail = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2 - y * 3, -5), 290f, 44f, gbd_CommonBg.EditBox);
        }
        else
        {
            // On He10086 the field is placed at z 100 with no label, and a fixed address is
            // written in. This lets the empty and format checks in SubmitInfo pass without user
            // input.
            txtEmail = ComUICtrl.CreatUITextField(uiLogin.gameObject, new Vector3(x4, y2 - y * 3, 100), 290f, 44f, gbd_CommonBg.EditBox);
            txtEmail.maxLength = 0;
            txtEmail.text = "nomail@10086.com";
        }
        txtUsername.maxLength = 20;
        // This runs for both branches, so the He10086 field also ends with maxLength 30, replacing
        // the 0 set above.
        txtEmail.maxLength = 30;
        //修改密码输入框为密码模式。
        txtPassword.password = true;
        txtPasswordAgain.password = true;

        // Thai labels start slightly further left. Every other language keeps the initial -42.31.
        if (GameConfig.Language == LanguageType.TH)
        {
            x2 = -44.8468f;
        }
        else
        {
            x2 = -42.31f;
        }
        // 文本
        ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2, -5), "account", MLString.COMMON_GOLD + MLString.ZHANG_HAO + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2 - y, -5), "mima", MLString.COMMON_GOLD + MLString.MI_MA + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2 - y * 2, -5), "querenmima", MLString.COMMON_GOLD + MLString.QUEREN_MIMA + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        // He10086 gets no e-mail label, to match its pre-filled field.
        if (GameConfig.PlatformType != PlatformType.He10086)
        {
            ComUICtrl.CreatText(uiLogin.gameObject, new Vector3(x2, y2 - y * 3, -5), "youjian", MLString.COMMON_GOLD + MLString.YOU_XIANG + ":", Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        }
        // 按钮
        ComUICtrl.CreateTexButton(uiLogin.gameObject, new Vector3(-21, -29f, -10), delegate { SubmitInfo(); },
                                               MLString.Zhu_Che, "CommonBtnUI/button_H");

        ComUICtrl.CreateTexButton(uiLogin.gameObject, new Vector3(+21, -29f, -10), delegate { CloseRegisterUI(); },
                                               MLString.FAN_HUI, "CommonBtnUI/button_H");
        // Always returns true; Start does not use the result.
        return true;
    }
    /// <summary>
    /// An alternative layout drawn directly on the panel: a title at 1.5 scale, then account,
    /// password and nickname labels at 1.3 scale, each with a white tip 10 units below it (50/40,
    /// 25/15, 0/-10).
    /// </summary>
    void CreateLabelsGalleNex()
    {
        (ComUICtrl.CreatText(gameObject, new Vector3(0, 65, 0), "Title", MLString.ZHU_CE_ZHANG_HAO, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0, true)).transform.localScale = new Vector3(1.5f, 1.5f, 1);
        (ComUICtrl.CreatText(gameObject, new Vector3(-40, 50, 0), "username", MLString.ZHANG_HAO, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true)).transform.localScale = new Vector3(1.3f, 1.3f, 1);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 40, 0), "username_tip", MLString.ZHANG_HAO_TI_SHI, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        (ComUICtrl.CreatText(gameObject, new Vector3(-40, 25, 0), "password", MLString.MI_MA, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true)).transform.localScale = new Vector3(1.3f, 1.3f, 1);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 15, 0), "password_tip", MLString.MI_MA_TI_SHI, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        (ComUICtrl.CreatText(gameObject, new Vector3(-40, 0, 0), "nickname", MLString.NI_CHENG, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true)).transform.localScale = new Vector3(1.3f, 1.3f, 1);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, -10, 0), "nickname_tip", MLString.NI_CHENG_TI_SHI, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }
    /// <summary>
    /// The fields for that layout sit at the same heights as its labels. The e-mail field is set
    /// off at x -130 with maxLength 0 and a fixed address, so it asks nothing of the user.
    /// </summary>
    void CreateTextFieldsGalleNex()
    {
        txtUsername = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, 50, -5), "TextFieldObj");
        txtPassword = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, 25, -5), "TextFieldObj");
        txtPassword.password = true;
        txtEmail = ComUICtrl.CreatUITextField(gameObject, new Vector3(-130, 15, -5), "TextFieldObj");
        txtEmail.maxLength = 0;
        txtEmail.Text = "nomail@gallenex.com";
        txtNickname = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, 0, -5), "TextFieldObj");
    }
    /// <summary>
    /// Four label rows 20 units apart at heights 55, 35, 15 and -5. Each is followed 10 units lower
    /// by a white tip drawn with FontSize.None.
    /// </summary>
    void CreateLabels()
    {
        ComUICtrl.CreatText(gameObject, new Vector3(0, 78.5f, 0), "Title", MLString.ZHU_CE_ZHANG_HAO, Color.yellow, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100, 0, true);

        ComUICtrl.CreatText(gameObject, new Vector3(-40, 55, 0), "username", MLString.ZHANG_HAO, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 45, 0), "username_tip", MLString.ZHANG_HAO_TI_SHI, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(gameObject, new Vector3(-40, 35, 0), "password", MLString.MI_MA, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 25, 0), "password_tip", MLString.MI_MA_TI_SHI, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(gameObject, new Vector3(-40, 15, 0), "email", MLString.YOU_XIANG, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, 5, 0), "email_tip", MLString.YOU_XIANG_TI_SHI, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(gameObject, new Vector3(-40, -5, 0), "nickname", MLString.NI_CHENG, Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(gameObject, new Vector3(-12, -15, 0), "nickname_tip", MLString.NI_CHENG_TI_SHI, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }
    /// <summary>
    /// These fields line up with the rows of CreateLabels at 55, 35, 15 and -5. Unlike the GalleNex
    /// variant, the e-mail field here is left empty for the user to fill.
    /// </summary>
    void CreateTextFields()
    {
        txtUsername = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, 55, -5), "TextFieldObj");
        txtPassword = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, 35, -5), "TextFieldObj");
        txtPassword.password = true;
        txtEmail = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, 15, -5), "TextFieldObj");
        txtEmail.maxLength = 0;
        txtNickname = ComUICtrl.CreatUITextField(gameObject, new Vector3(10, -5, -5), "TextFieldObj");
    }

    protected override void Update()
    {
        base.Update();
    }


    /// <summary>
    /// The field's text is red while it holds UI focus and white otherwise.
    /// </summary>
    private void setFocusInputColor(UITextField x)
    {
        x.spriteText.Color = UIManager.instance.FocusObject == x ? Color.red : Color.white;
    }
    #endregion
    #region 按钮方法
    /// <summary>
    /// 注册账号的内容
    /// </summary>
    public void SubmitInfo()
    {
        // Checks run in order and only the first failure is reported. The repeat-password field
        // must match the password.
        if (txtUsername.Text == string.Empty || txtPassword.Text == string.Empty || txtEmail.Text == string.Empty)
        {
            // All three fields must be filled. The e-mail field passes this check on He10086
            // because it was pre-filled.
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_SIGNIN_INFOERR);
        }
        else if (!isValidEmail(this.txtEmail.text))
        {
            // valid eamil
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_INVALID_EMAIL);
        }
        else if (!checkLength(this.txtUsername.text, 3, 10))
        {
            // The user name and password each need 3 to 10 characters inclusive. For example, "ab"
            // fails, "abc" passes, and a 10-character name passes but an 11-character one does
            // not.
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_WRONG_USERNAME);
        }
        else if (!checkLength(this.txtPassword.text, 3, 10))
        {
            ComUICtrl.CreatePopTip(MLString.ERRORTIPS_WRONG_PASSWORD);
        }
        else if (txtPassword.Text != txtPasswordAgain.Text)
        {
            ComUICtrl.CreatePopTip(MLString.PassWord_Diff);
        }
        else
        {
            // The send paths exclude each other, and a stored quick-register login is checked
            // before the platform. A He10086 user with a quick-register history therefore goes
            // through newUserRegister.
            if (QuickEnterAutoLogin)
            {
                new WebRequest("newUserRegister", string.Empty, registerCallback, "UserName", txtUsername.Text, "NickName", string.Empty, "PassWord", txtPassword.Text, "QuickEnterName", QuickEnterName, "QuickEnterPassWord", QuickEnterPassWord, "Email", txtEmail.Text);
            }
            else if(GameConfig.PlatformType==PlatformType.He10086)
            {
                // On He10086, registration goes through the platform helper instead of the web
                // request, and no e-mail is passed.
                He10086PlatformHelper cmccHelper=PlatformFactory.getPlatformHelper() as He10086PlatformHelper;
                cmccHelper.regist10086(txtUsername.Text, txtPassword.Text, registerCallback);
            }
            else
            {
                // Default path: an empty nickname, with the e-mail taken from its own field.
                WebRequestHelper.RegisterAccount(txtUsername.Text, string.Empty, txtPassword.Text, txtEmail.Text, registerCallback);
            }
            
        }
    }

    private bool checkLength(string text, int min, int max)
    {
        // Both bounds are inclusive, so with min 3 and max 10, lengths 3 through 10 return true.
        int n = text.Length;
        return n >= min && n <= max;
    }

    private bool isValidEmail(string email)
    {
        string strRegex = @"[\w-]+@([\w-]+\.)+[\w-]+";
        Regex reg1 = new Regex(strRegex);

        if (reg1.IsMatch(email))
        {
            return true;
        }

        return false;
    }

    //===============    注册返回 
    public void registerCallback(LitJson.JsonData token)
    {
        // Each reply is read as a string under "result"; any value not listed below reaches the
        // assert in default.
        switch ((String)token["result"])
        {
            case "Error_UserName":
                ComUICtrl.CreatePopTip(MLString.ERRORTIPS_WRONG_USERNAME);
                break;
            case "Error_PassWord":
                ComUICtrl.CreatePopTip(MLString.ERRORTIPS_SIGNIN_PASSWORD);
                break;
            case "Error_NickName_Already_Exist":
                ComUICtrl.CreatePopTip(MLString.ERRORTIPS_SIGNIN_NICKNAME_EXIST);
                // Only layouts that build a nickname field have one to clear; after
                // mailAccountRegister or normalRegister it is null.
                if (txtNickname != null)
                {
                    txtNickname.Text = string.Empty;//确认昵称已经被使用
                }
                break;
            case "Error_UserName_Already_Exist":
                ComUICtrl.CreatePopTip(MLString.ERRORTIPS_SIGNIN_USERNAME_EXIST);
                // Clears the taken name so the user types a new one.
                txtUsername.Text = string.Empty;
                break;
            case "Error_Old_User_Not_Exist":
                // The message box's confirm action clears the login history and opens the loading
                // page at the root.
                PopWindowRoot.instance.MsgBox(MLString.ERRORTIPS_SIGNIN_OLD_USER_NOT_EXIST,
                    MLString.QUE_DING, () => { LoginHistory.Instance().Clear(); PagesRoot.CreatePageAtRoot<LoadingUIMeths>(); }, string.Empty);
                break;
            case "Succeed":

                // Logs in at once with the name and password still in the fields, using the
                // He10086 login on that platform and myLogin elsewhere.
                if(GameConfig.PlatformType==PlatformType.He10086)
                {
                    LoadingUIMeths.cmccLogin(txtUsername.Text, txtPassword.Text);
                }
                else
                {
                    LoadingUIMeths.myLogin(txtUsername.Text, txtPassword.Text);
                }
                MainMenuMeths.CanShowGlobalChat = false;
                break;
            default:
                MyDebug.Assert(false, "Assert error!");
                break;
        }
    }
    #endregion

    /// <summary>
    /// Copies the user name, password and quick-register flag from the login history into the
    /// QuickEnter fields. Both layout builders call it first, and the submit methods read the
    /// result.
    /// </summary>
    void LoginInfoInit()
    {
        LoginHistory.Instance().Init();
        OneLoginInfo loginInfo = LoginHistory.Instance().GetInfo();
        QuickEnterName = loginInfo.Username;
        QuickEnterPassWord = loginInfo.Password;
        QuickEnterAutoLogin = loginInfo.IsQuickRegister;
    }

    public void CloseRegisterUI()
    {
        // Unity destroys the object at the end of the frame, so closeAction still runs while the
        // panel exists.
        Destroy(gameObject);
        if (closeAction != null)
        {
            closeAction();
        }
    }
}
