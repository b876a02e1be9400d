/*
 * Builds the settings page when it starts: a title bar, three on/off toggles, up to four stacked
 * rows (social binding, gift code, customer contact, link) and an account button. GameConfig's
 * platform type, third-party type, config number and language decide which widgets appear and how
 * they are laid out. Start picks one of five build paths, and each creates its widgets through
 * ComUICtrl. Every row creator takes the next y slot from arrPosY by advancing indexOfPosY, so the
 * order of calls sets the order of rows on screen. Toggle callbacks flip the button and write the
 * new state to the preference or manager behind it, while the social row and the account button
 * are destroyed and rebuilt so their labels follow the current bind state.
 */
using UnityEngine;
using LitJson;
using System;

public class SettingPage : PageBase
{
    /// <summary>
    /// Container for the social binding row. It stays null when GameConfig.SocialNetwork is None,
    /// and createWeiboButton then returns without building anything.
    /// </summary>
    private GameObject goWeibo;
    /// <summary>
    /// Current account button. Every account-button builder destroys the object held here before
    /// creating a new one, so repeated refreshes replace the button instead of stacking copies.
    /// </summary>
    private TexButton btnAccount;
    /// <summary>
    /// Sound-effect toggle. State 1 means on and 4 means off, set from UserPrefsSetting.EnableSE
    /// when the row is built.
    /// </summary>
    private StateButton yinXiaoBtn;
    private StateButton yinYueBtn;
    private StateButton tuiSongBtn;
    /// <summary>
    /// Alarm toggle, using the same 1 = on, 4 = off convention and mirroring
    /// GameDataMng.Alarmer.Enable.
    /// </summary>
    private StateButton btnTixing;
    /// <summary>
    /// Button of the social row, replaced together with txtWeibo each time createWeiboButton runs.
    /// While a bind request is pending it is disabled with no callback.
    /// </summary>
    private TexButton btnWeibo;
    private SpriteText txtWeibo;
    private AsyncTextureSprite theTuiSongBg;
    /// <summary>
    /// Parent of the three toggle rows, created in createTitle. createSoundSettings and
    /// createTixingSetting dereference it, so createTitle must run before them or they throw
    /// NullReferenceException.
    /// </summary>
    private GameObject ParamSet;

    /// <summary>
    /// Shared local z for rows, row text and the fixed-position buttons.
    /// </summary>
    private float pos_Z = -1f;
    /// <summary>
    /// Local y of the stacked rows, from top to bottom. There are four entries, so a build path may
    /// create at most four rows through createWeibo, createCdKeyButton, the contact-row methods and
    /// createURL. A fifth row would index past the array and throw IndexOutOfRangeException.
    /// </summary>
    private float[] arrPosY = { 18.36838f, -10.471f, -39.6157f, -66f };
    /// <summary>
    /// Next free slot in arrPosY. Each row creator reads it and increments it straight away, so
    /// slots follow call order. For example, myStart with a social network and gift codes enabled
    /// puts Weibo at 18.37, CdKey at -10.47 and ContactUs at -39.62.
    /// </summary>
    private int indexOfPosY = 0;

    public override int BG_Top_Y
    {
        get
        {
            return base.BG_Top_Y;
        }
    }

    public override void Start()
    {
        // The base setup runs first, before any widget is created.
        base.Start();
        // The platform-type check takes priority over ThirdParty: this platform always uses
        // ndStart, whatever its ThirdParty value is.
        if (GameConfig.PlatformType == PlatformType.NetDragon)
            ndStart();
        else
        {
            switch (GameConfig.ThirdParty)
            {
                case ThirdPartyType.TheAppsGames:
                    tagStart();
                    break;
                case ThirdPartyType.Fenvevia:
                    uStart();
                    break;
                case ThirdPartyType.FH:
                    iFengStart();
                    break;
                // Any ThirdParty value without its own case falls back to the generic myStart
                // layout.
                default:
                    myStart();
                    break;
            }
        }
    }

    private void ndStart()
    {
        // The title comes first because it creates ParamSet, which the toggle builders need. The
        // two link buttons at the end sit at fixed y -60, left and right, where other paths place
        // the account button.
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createWeibo();
        createCdKeyButton();
        create91ContactUs();
        create91Buttons();
        create18183Buttons();
        createCloseButton();
    }

    private void create91ContactUs()
    {
        // Claims the next arrPosY slot for a row with a feedback button on the left and contact
        // text on the right.
        var parent = ComUICtrl.CreateObj(gameObject,
                                         new Vector3(0, arrPosY[indexOfPosY], pos_Z),
                                         "ContactUs");
        indexOfPosY++;

        createSplitLine(parent);
        ComUICtrl.CreateTexButton(parent,
                                  new Vector3(-38, 0f),
                                 () => NdPlatform.userFeedBack(),
                                  MLString.User_FeedBack,
                                 "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);

        // Picks the contact text. curConfig 27 or 28 is checked before ThirdParty, so those
        // configs never get the FH text. Every other case keeps QQ_QUN_91.
        var strQQGroup = MLString. QQ_QUN_91;
        if (GameConfig.curConfig == 28 || GameConfig.curConfig == 27)
        {
            strQQGroup = MLString.ContactUs_QXTX91;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            strQQGroup = MLString.KeFuXinXi_FH;
        }
        var qqInfo = ComUICtrl.CreatText(parent, new Vector3(-12, 0f, 0), "qq",
            strQQGroup, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
            70f);

        // A 360x119 text background is parented to the text, 35 to the right and 1 deeper in z, so
        // it moves and is destroyed with the text. The other rows use the same pattern.
        Goblin simple = Goblin.CreateSimple(qqInfo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(35, 0, 1);

    }

    private void create91Buttons()
    {
        // Placed at x 38, y -60, beside the button that create18183Buttons puts at x -38.
        ComUICtrl.CreateTexButton(this.gameObject,
                                  new Vector3(38, -60, pos_Z),
                                  () => NdPlatform.enter91(),
                                  MLString.SHE_QU_91,
                                  "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);

    }

    private void create18183Buttons()
    {
        // Placed at x -38, y -60. The returned button is kept so its label and icon can be
        // adjusted below.
        var btnTeXButton = ComUICtrl.CreateTexButton(this.gameObject,
                                                     new Vector3(-38, -60, pos_Z),
                                 () => NdPlatform.enterBBS(),
                                                     MLString.LUN_TAN_BTN_NAME,
                                 "CommonBtnUI/button_H",
                                                     SpriteText.Anchor_Pos.Middle_Center,
                                                     SpriteText.Alignment_Type.Center);
        // Moves the label to the right so the icon sprite created next, at x -2.85, does not
        // overlap it.
        btnTeXButton.spriteText.transform.localPosition = new Vector3(9.334778f, 0.485199f, -1);
        Goblin.CreateSimple(btnTeXButton.transform, new Vector3(-2.847557f, 0f, -1), "CommonBtnUI/18183", null);
    }

    private void createBangDingWeibo()
    {
        // Unbound state: the left button starts a bind through bangDingWeibo, and the text beside
        // it shows SHOU_BANG_JIANG_LI.
        btnWeibo = ComUICtrl.CreateTexButton(goWeibo,
                                  new Vector3(-38, 0f, 0f), bangDingWeibo,
                                  MLString.BANG_DING_WEI_BO,
                                  "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);

        // TH text uses lineHeight 62 instead of 70, and line spacing 0.61 is applied after
        // creation.
        float lineHeight = 70;
        if (GameConfig.Language == LanguageType.TH)
        {
            lineHeight = 62;
        }

        txtWeibo = ComUICtrl.CreatText(goWeibo, new Vector3(-12, 0f, pos_Z),
                                       "ShouBangJiangLi", MLString.SHOU_BANG_JIANG_LI, Color.white,
                                       FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
                                       lineHeight);

        if (GameConfig.Language == LanguageType.TH)
        {
            txtWeibo.SetLineSpacing(0.61f);
        }
    }

    private void createJieChuBangDing(string weiboName)
    {
        // Bound state: the button opens the unbind confirmation, and the text fills
        // WEI_BO_ZHANG_HAO through string.Format with the account name as argument {0}.
        btnWeibo = ComUICtrl.CreateTexButton(goWeibo,
                                  new Vector3(-38, 0f, 0f), jieChuBangDing,
                                  MLString.JIE_CHU_BANG_DING,
                                  "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);

        txtWeibo = ComUICtrl.CreatText(goWeibo, new Vector3(-12, 0f, pos_Z),
                                       "ShouBangJiangLi", string.Format(MLString.WEI_BO_ZHANG_HAO, weiboName), Color.white,
                                       FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
                                       70);
    }
    private void deleteWeiboButton()
    {
        // Removes both widgets of the social row if they exist, calling each widget's own Delete
        // before destroying its GameObject. The fields keep their old references, so callers must
        // assign new widgets straight after, as createWeiboButton does.
        if (btnWeibo != null)
        {
            btnWeibo.Btn.Delete();
            GameObject.Destroy(btnWeibo.gameObject);
        }
        if (txtWeibo != null)
        {
            txtWeibo.Delete();
            GameObject.Destroy(txtWeibo.gameObject);
        }
    }

    /// <summary>
    /// GameObject goWeibo
    /// TexButton btnWeibo;
    /// SpriteText txtWeibo;
    /// </summary>
    private void createWeiboButton()
    {
        // Does nothing before createWeibo has built the row, or when the social network is
        // disabled.
        if (goWeibo == null)
            return;

        var weiboName = GameDataMng.UserInfo.SNSName;
        MyDebug.Log("CreateWeiboButton weiboName: " + weiboName);
        // Removes the previous button and text first so a rebuild on re-enable does not leave two
        // overlapping copies.
        deleteWeiboButton();

        // Only IsBindSNS equal to 1 counts as bound. Any other value, including 0, shows the bind
        // button.
        if (GameDataMng.UserInfo.IsBindSNS == 1)
        {
            createJieChuBangDing(weiboName);
        }
        else
        {
            createBangDingWeibo();
        }

        // Both branches above assign txtWeibo, so it is set here. The background is a child of the
        // text, so the next deleteWeiboButton removes it with the text.
        Goblin simple = Goblin.CreateSimple(txtWeibo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(35, 0, 1);
    }

    private void bangDingWeibo()
    {
        // Disables the button and drops its callback so repeated taps cannot start a second Bind.
        // The button only becomes usable again when createWeiboButton rebuilds the row, for
        // example from OnPageEnable or RefleshWeiboButton.
        btnWeibo.controlIsEnabled = false;
        btnWeibo.ButtonCallBack = null;
        SocialNetworkFactory.getSocialNetworkHelper().Bind();
    }

    private void jieChuBangDing()
    {
        // Unbind runs only when the confirm choice is taken. The cancel choice has a null action
        // and simply closes the dialog.
        ComUICtrl.CreateDialog(gameObject,
                               MLString.JIE_CHU_BANG_DING_CUN_SHI_2,
                               MLString.JIE_CHU_BANG_DING, () => SocialNetworkFactory.getSocialNetworkHelper().Unbind(),
                               MLString.QU_XIAO, null, -501f, false, MLString.JIE_CHU_BANG_DING_CUN_SHI, false);
    }

    void RefleshWeiboButton()
    {
        // Rebuilds the social row from the current GameDataMng.UserInfo. The log goes through
        // LogError rather than Log.
        MyDebug.LogError("SettingPage.refleshWeiboButton");
        createWeiboButton();
    }

    /// <summary>
    /// TagStatr()
    /// </summary>
    private void tagStart()
    {
        // This path has no gift-code, contact or account rows: only the title, the toggles and the
        // optional social row.
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createWeibo();
        createCloseButton();
    }

    /// <summary>
    /// Fenvevia UStart()
    /// </summary>
    private void uStart()
    {
        createTitle();
        createSoundSettings();
        createTixingSetting();

        // The social row appears only for curConfig 101 and 103, and the link rows only for 100,
        // 102 and 10, so the two sets never appear together.
        if (GameConfig.curConfig == 101 || GameConfig.curConfig == 103)
            createWeibo();

        createCdKeyButton();
        createContactUsFenvevia();

        if (GameConfig.curConfig == 100 || GameConfig.curConfig == 102 || GameConfig.curConfig == 10)
        {
            if (GameConfig.Language != LanguageType.TH)
            {
                createURL();
            }
            createURL();
        }

        // The account button comes last, at fixed y -60 outside the arrPosY slots.
        createAccountButtonFenvevia();
        createCloseButton();
    }

    private void createURL()
    {
        // The button opens BaHaMuTe_URL in the system browser through Application.OpenURL.
        Action url = () => Application.OpenURL(MLString.BaHaMuTe_URL);

        var parent = ComUICtrl.CreateObj(gameObject, new Vector3(0f, arrPosY[indexOfPosY], pos_Z),
                                         "URL");
        indexOfPosY++;

        createSplitLine(parent);
        ComUICtrl.CreateTexButton(parent,
                                  new Vector3(-38, 0f, 0f), url,
                                  MLString.BaHaMuTe,
                                  "CommonBtnUI/button_H",
                                 SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);
        // Vertical offsets inside the row: the tip sits noItemShift above the row centre, and the
        // red notice starts itemShift above it, anchored upper-left so it flows downward. TH
        // raises both (10.36 and 7.05). VN moves the tip start from -12 to -15.
        float noItemShift = 8.0f;
        float itemShift = 5.6f;
        float startPostion = -12;
        if (GameConfig.Language == LanguageType.TH)
        {
            noItemShift = 10.3613f;
            itemShift = 7.0533f;
        }

        if (GameConfig.Language == LanguageType.VN)
        {
            startPostion = -15.0019f;
        }

        ComUICtrl.CreatText(parent, new Vector3(startPostion, noItemShift), "baha_tip",
            MLString.BaHaMuTe_Tip, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
            100);

        var tipText = ComUICtrl.CreatText(parent, new Vector3(-12, itemShift, pos_Z), "tips",
            MLString.Fenvevia_Tips, Color.red,
            FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left,
            70);
        // The red notice gets line spacing 0.5 for TH, 0.72 for VN and 1 for all other languages.
        if (GameConfig.Language == LanguageType.TH)
        {
            tipText.SetLineSpacing(0.5f);
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            tipText.SetLineSpacing(0.72f);
        }
        else
        {
            tipText.SetLineSpacing(1f);
        }

        // Unlike the other rows, the background here is parented to the row itself, at x 23 and z
        // 0.
        Goblin simple = Goblin.CreateSimple(parent.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(23, 0, 0);
    }

    private void createAccountButtonFenvevia()
    {
        // Destroying the previous button lets RefleshAccountButton call this again without
        // stacking buttons.
        if (btnAccount != null)
            GameObject.Destroy(btnAccount.gameObject);

        Vector3 _postion = new Vector3(0f, -60f, pos_Z);
        // Shows logout when the account is already bound, on Pritadex, or when it was not a quick
        // registration. Otherwise it offers binding, plus registration on Korean builds.
        var needRegister = LoginHistory.Instance().GetInfo().IsQuickRegister;
        if (PlatformFactory.getPlatformHelper().IsBind() || GameConfig.PlatformType == PlatformType.Pritadex || !needRegister)
        {
            btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                       _postion,
                                                () => PopWindowRoot.instance.MsgBox(MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, () => { DoDengChuBtn(); }, MLString.QU_XIAO, null),
                                                       MLString.DENG_CHU,
                                                "CommonBtnUI/button_H",
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Center);
        }
        else if (GameConfig.Language == LanguageType.KR)
        {
            // KR shows two buttons 25 units either side of centre: the left one binds through the
            // platform helper, the right one opens RegisterPanel at z -10. Only the left button is
            // stored in btnAccount.
            btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                       new Vector3(_postion.x - 25, _postion.y, pos_Z),
                                                () => PlatformFactory.getPlatformHelper().Bind(),
                                                       MLString.FACEBOOK_BANGDING,
                                                "CommonBtnUI/button_H",
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Center);
            var theBindingBg = ComUICtrl.CreateTexButton(this.gameObject,
                                                           new Vector3(_postion.x + 25, _postion.y, pos_Z),
                                                () => MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0f, 0f, -10f)),
                                                           MLString.ZHU_CE_ZHANG_HAO,
                                                "CommonBtnUI/button_H",
                                                           SpriteText.Anchor_Pos.Middle_Center,
                                                           SpriteText.Alignment_Type.Center);
        }
        else
        {
            btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                       _postion,
                                                () => PlatformFactory.getPlatformHelper().Bind(),
                                                       MLString.FACEBOOK_BANGDING,
                                                "CommonBtnUI/button_H",
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Center);
        }
    }

    private void createContactUsFenvevia()
    {
        // Claims the next arrPosY slot for a row whose button composes a support mail and whose
        // text shows KeFuXinXi_Fenvevia.
        var parent = ComUICtrl.CreateObj(gameObject,
                                         new Vector3(0f, arrPosY[indexOfPosY], pos_Z),
                                         "ContactUs");
        indexOfPosY++;

        createSplitLine(parent);
        ComUICtrl.CreateTexButton(parent,
                                  new Vector3(-38, 0f),
                                  () =>
                                  {
                                      // The mail body fills FenveviaBtn with the current server
                                      // name, the nickname and the user ID, in that order.
                                      var content = string.Format(MLString.FenveviaBtn,
                                                                  ExtDataUp.curGameServer.Name,
                                                                  GameDataMng.UserInfo.NickName,
                                                                  GameDataMng.UserInfo.ID);

                                      // The recipient depends on the language: one address for EN,
                                      // one for KR, and a shared address for every other language.
                                      if (GameConfig.Language == LanguageType.EN)
                                          Utility.SendMail("intl@helpdesk.example", content);
                                      else if (GameConfig.Language == LanguageType.KR)
                                          Utility.SendMail("billing@helpdesk.example", content);
                                      else
                                          Utility.SendMail("service@helpdesk.example", content);
                                  },
                                 MLString.LIAN_XI_KE_FU,
                                  "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);
        // TH uses lineHeight 65.8 and spacing 0.73. Other languages have their spacing set to 1
        // explicitly.
        float lineHeight = 70;
        if (GameConfig.Language == LanguageType.TH)
        {
            lineHeight = 65.8f;
        }

        var qqInfo = ComUICtrl.CreatText(parent, new Vector3(-12, 0f), "qq",
            MLString.KeFuXinXi_Fenvevia, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
            lineHeight);
        qqInfo.SetLineSpacing(1f);
        if (GameConfig.Language == LanguageType.TH)
        {
            qqInfo.SetLineSpacing(0.73f);
        }

        Goblin simple = Goblin.CreateSimple(qqInfo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(35, 0, 1);
    }

    private void myStart()
    {
        // The default layout: title, toggles, then social, gift-code and contact rows in slot
        // order, and the account button at fixed y -60.
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createWeibo();
        createCdKeyButton();
        createContactUs();
        createAccountButton();
        createCloseButton();
    }

    private void createTixingSetting()
    {
        // The alarm row sits at y -9 under ParamSet, below the effect row at 0 and the music row
        // at 9.
        var parent = ComUICtrl.CreateObj(ParamSet.gameObject, new Vector3(0, -9.0f, pos_Z),
                                         "TixingSetting");

        var txt = ComUICtrl.CreatText(parent.gameObject,
                                        new Vector3(-37, 0f, -1f),
                                        "tixing", MLString.TI_XING, Color.white,
                                        FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                                        100);
        // Adds a fading background behind the row label, using size arguments 22 and 5.26.
        ComUICtrl.CreateFadeBg(txt.gameObject, 22, 5.26f);

        btnTixing = ComUICtrl.CreateStateButton(parent,
                                               new Vector3(27, 0f),
                                               "CommonBtnUI/Settingbotton",
                                               TixingSetting,
                                               string.Empty, FontSize.None, 100);
        // The button state comes from the saved preference: EnableAlarm true gives 1 (on) and
        // false gives 4 (off).
        btnTixing.SetButtonState(UserPrefsSetting.EnableAlarm ? 1 : 4);

        // The on-label normally starts at x 6. VN pulls it to 2.29, while the off-label stays at
        // 48 with the toggle at 27 between them.
        float noItemShift = 6.0f;
        if (GameConfig.Language == LanguageType.VN)
        {
            noItemShift = 2.2927f;
        }

        ComUICtrl.CreatText(parent, new Vector3(noItemShift, 0f, -1f),
                            "kaiQi", MLString.KAI_QI, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                            100);

        ComUICtrl.CreatText(parent, new Vector3(48, 0f, -1f),
                            "guanBi", MLString.GUAN_BI, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                            100);
    }

    private void createWeibo()
    {
        // With SocialNetworkType.None there is no row, goWeibo stays null and no arrPosY slot is
        // used.
        if (GameConfig.SocialNetwork == SocialNetworkType.None)
            return;

        goWeibo = ComUICtrl.CreateObj(gameObject, new Vector3(0f, arrPosY[indexOfPosY], pos_Z),
                                      "Weibo");
        indexOfPosY++;

        // goWeibo is assigned before this point, because createWeiboButton returns early while it
        // is null.
        createSplitLine(goWeibo);
        createWeiboButton();
    }

    private void createContactUs()
    {
        // This ThirdParty value gets no contact row and uses no slot.
        if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
        {
            return;
        }

        var parent = ComUICtrl.CreateObj(this.gameObject,
                                         new Vector3(0f, arrPosY[indexOfPosY], -1f),
                                         "ContactUs");
        indexOfPosY++;

        createSplitLine(parent);
        string txtStr = MLString.LIAN_XI_KE_FU;
        // On this platform type the button shows a fixed literal label and opens the platform user
        // center. On all others it shows LIAN_XI_KE_FU and opens a LeaveMessageUI panel at z -50,
        // set up with SetOrgInfo_KeFu.
        if (GameConfig.PlatformType == PlatformType.FHXM)
        {
            string strWangYeKefu = "小米游戏中心";
            txtStr = strWangYeKefu;
        }
        ComUICtrl.CreateTexButton(parent,
                                  new Vector3(-38, 0f, 0f),
                                  () =>
                                  {
                                      if (GameConfig.PlatformType == PlatformType.FHXM)
                                      {
                                          PlatformFactory.getPlatformHelper().EnterUserCenter();
                                      }
                                      else
                                      {
                                          var info = MyPanelBase.CreatePanel<LeaveMessageUI>(transform,
                                                                                             new Vector3(0f, 0f, -50f));
                                          info.SetOrgInfo_KeFu();
                                      }
                                  },
                                  txtStr,
                                  "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);
        // The contact text depends on ThirdParty. The first matching branch wins, and unlisted
        // values get QQ_QUN.
        string strQQGroup;
        if (GameConfig.ThirdParty == ThirdPartyType.OurPalm)
        {
            strQQGroup = MLString.KeFuXinXi_OP;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.GaoQ)
        {
            strQQGroup = MLString.KeFuXinXi_GaoQ;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.PP)
        {
            strQQGroup = MLString.PP_ContactUs;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.ChangWan)
        {
            strQQGroup = MLString.KeFuXinXi_CW;
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.FH)
        {
            strQQGroup = MLString.KeFuXinXi_FH;
        }
        else
        {
            strQQGroup = MLString.QQ_QUN;
        }

        // TH uses lineHeight 66 with line spacing 0.5. Other languages keep the default spacing.
        float lineHeight = 70;
        if (GameConfig.Language == LanguageType.TH)
        {
            lineHeight = 66f;
        }

        var qqInfo = ComUICtrl.CreatText(parent, new Vector3(-12, 0f, pos_Z), "qq",
                                         strQQGroup, Color.white,
                                         FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
                                         lineHeight);

        if (GameConfig.Language == LanguageType.TH)
        {
            qqInfo.SetLineSpacing(0.5f);
        }

        Goblin simple = Goblin.CreateSimple(qqInfo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(35, 0, 1);
    }
    void verifyCDKey(string inputString)
    {
        // Null or empty input shows QINGSHURU_LIBAO_CDKEY in a Tip at y 50 and sends no request.
        if (string.IsNullOrEmpty(inputString))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData(MLString.QINGSHURU_LIBAO_CDKEY, 2.5f);
            return;
        }

        // The code is upper-cased and trimmed before sending, so " ab12 " is sent as "AB12". The
        // reply is handled by VerifyCDKeyCallBack.
        WebRequestHelper.VerifyCDKey(inputString.ToUpper().Trim(), VerifyCDKeyCallBack);
    }
    void VerifyCDKeyCallBack(JsonData msg)
    {
        // Reads msg["result"] as a string and compares it with five known values. Each of the four
        // failure values shows its own message box.
        if ((string)msg["result"] == "IsUsed")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_IsUsed);
        }
        else if ((string)msg["result"] == "UseNumFull")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_UseNumFull);
        }
        else if ((string)msg["result"] == "Expired")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_Expired);
         }
        else if ((string)msg["result"] == "NoCdk")
        {
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_NoCdk);
        }
        else if ((string)msg["result"] == "Succeed")
        {
            // On success the reward panel is not opened straight away. Only when the LING_QU
            // choice is taken does a BaoXiang panel open at z -365, filled with rewards
            // deserialized from the captured msg["UpdateMsg"].
            PopWindowRoot.instance.MsgBox(MLString.CD_KEY_Succeed, MLString.LING_QU, () =>
            {
              BaoXiang _bg = MyPanelBase.CreatePanel<BaoXiang>(this.transform, new Vector3(0, 0, -365));
              _bg.SetData(GameDataMng.JsonToObject<bagReward>(msg["UpdateMsg"], true), null);
            });
        }
        else
        {
            // Any other result string raises a debug assert and shows a fixed error text as a tip.
            MyDebug.Assert(false, "CD_KEY result error...");
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f)).SetData("CD_KEY result error...", 2.5f);
        }
    }

    public void createCdKeyButton()
    {
        // This ThirdParty value, and any config where DisableCdKey returns true, get no gift-code
        // row and use no slot.
        if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
        {
            return;
        }
        if (GameConfig.DisableCdKey())
        {
            return;
        }

        var parent = ComUICtrl.CreateObj(this.gameObject,
                                         new Vector3(0f, arrPosY[indexOfPosY], pos_Z),
                                         "CdKey");
        indexOfPosY++;

        createSplitLine(parent);
        // Tapping the button opens an input box whose confirm choice passes the typed text to
        // verifyCDKey.
        TexButton btnCdKeyTemp = ComUICtrl.CreateTexButton(parent,
                                  new Vector3(-38, 0f),
                                  () => ComUICtrl.CreateInputBox(gameObject, MLString.Tip, MLString.LIBAO_CDKEY, MLString.YAN_ZHENG, verifyCDKey),
                                  MLString.LIBAO_CDKEY,
                                  "CommonBtnUI/button_H",
                                  SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.Center);
        // TH tightens both text layers of the button label, st and st1, to spacing 0.79.
        if (GameConfig.Language == LanguageType.TH)
        {
            btnCdKeyTemp.spriteText.st.SetLineSpacing(0.79f);
            btnCdKeyTemp.spriteText.st1.SetLineSpacing(0.79f);
        }

        // TH uses lineHeight 63 and spacing 0.73. Other languages are set to spacing 1.
        float lineHeight = 70;
        if (GameConfig.Language == LanguageType.TH)
        {
            lineHeight = 63;
        }

        var txtInfo = ComUICtrl.CreatText(parent, new Vector3(-12, 0f, pos_Z), "CdKey Info",
            MLString.CDKEY_SHUO_MING, Color.white,
            FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
            lineHeight);
        if (GameConfig.Language == LanguageType.TH)
        {
            txtInfo.SetLineSpacing(0.73f);
        }
        else
        {
            txtInfo.SetLineSpacing(1f);
        }

        Goblin simple = Goblin.CreateSimple(txtInfo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(35, 0, 1);
    }

    public override void OnPageEnable()
    {
        MyDebug.Log("OnPageEnable");
        base.OnPageEnable();
        // Before Start has run, no social row exists yet. After that, each re-enable rebuilds the
        // row so a bind or unbind that finished while the page was hidden is shown.
        if (m_started)
        {
            createWeiboButton();
        }
    }

    private void creatSplitters()
    {
        var splitter1 = ComUICtrl.CreateAsyncTextureSprite(this.gameObject,
                                                           new Vector3(0, -5, pos_Z),
                                                           "CommonBg/tanchukuang_bg_03b");
        var splitter2 = ComUICtrl.CreateAsyncTextureSprite(this.gameObject,
                                                           new Vector3(0, -30, pos_Z),
                                                           "CommonBg/tanchukuang_bg_03b");
    }

    private void createTitle()
    {
        // Builds the title bar; its close button calls MainMenuMeths.Inst.SetBtnMainZhuYe.
        Goblin g = ComUICtrl.CreateTitleWithCloseBtn(gameObject, new Vector3(0, 69.158f, pos_Z), MLString.XI_TONG_SETTING, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.MID);

        // ParamSet is created here at y 48, so every build path must call createTitle before the
        // toggle builders.
        ParamSet = ComUICtrl.CreateObj(this.gameObject,
                                         new Vector3(0, 48.0f, pos_Z),
                                         "Settings");
    }

    private GameObject newGameObject(string name, Vector3 pos)
    {
        // The object initializer sets parent before localPosition, so pos is applied relative to
        // this page's transform.
        return new GameObject(name) { transform = { parent = this.transform, localPosition = pos } };
    }

    private void createSoundSettings()
    {

        // Effect row first, then music. Both take their y from fixed offsets under ParamSet, not
        // from arrPosY.
        createSoundEffectSetting(ParamSet);
        createBgMusicSetting(ParamSet);
    }

    private void createBgMusicSetting(GameObject goSetting)
    {
        // The music row sits at y 9 under ParamSet, above the effect row at 0.
        var parent = ComUICtrl.CreateObj(goSetting, new Vector3(0, 9.0f, 0), "bgMusic");
        var txt = ComUICtrl.CreatText(parent.gameObject,
                                        new Vector3(-37, 0f, -1f),
                                        "yinYue", MLString.YIN_YUE, Color.white,
                                        FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                                        100);
        ComUICtrl.CreateFadeBg(txt.gameObject, 22, 5.26f);
        yinYueBtn = ComUICtrl.CreateStateButton(parent,
                                               new Vector3(27, 0f),
                                                "CommonBtnUI/Settingbotton",
                                                YinYueSetting,
                                               string.Empty, FontSize.None, 100);
        // EnableBGM true gives state 1 (on), false gives 4 (off).
        yinYueBtn.SetButtonState(UserPrefsSetting.EnableBGM ? 1 : 4);

        float noItemShift = 6.0f;
        if (GameConfig.Language == LanguageType.VN)
        {
            noItemShift = 2.2927f;
        }

        ComUICtrl.CreatText(parent, new Vector3(noItemShift, 0f, -1f),
                            "kaiQi", MLString.KAI_QI, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                            100);

        ComUICtrl.CreatText(parent, new Vector3(48, 0f, -1f),
                            "guanBi", MLString.GUAN_BI, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                            100);
    }

    private void createSoundEffectSetting(GameObject goSetting)
    {
        // The effect row sits at y 0 under ParamSet, the middle of the three toggle rows.
        var parent = ComUICtrl.CreateObj(goSetting, new Vector3(0, 0f, 0), "SoundEffect");
        var txt = ComUICtrl.CreatText(parent.gameObject,
                                        new Vector3(-37, 0f, -1f),
                                        "yinXiao", MLString.YING_XIAO, Color.white,
                                        FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                                        100);
        ComUICtrl.CreateFadeBg(txt.gameObject, 22, 5.26f);
        yinXiaoBtn = ComUICtrl.CreateStateButton(parent,
                                               new Vector3(27, 0f),
                                                "CommonBtnUI/Settingbotton",
                                                YinXiaoSetting,
                                               string.Empty, FontSize.None, 100);
        // EnableSE true gives state 1 (on), false gives 4 (off).
        yinXiaoBtn.SetButtonState(UserPrefsSetting.EnableSE ? 1 : 4);
        float noItemShift = 6.0f;
        if (GameConfig.Language == LanguageType.VN)
        {
            noItemShift = 2.2927f;
        }

        ComUICtrl.CreatText(parent, new Vector3(noItemShift, 0f, -1f),
                            "kaiQi", MLString.KAI_QI, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                            100);

        ComUICtrl.CreatText(parent, new Vector3(48, 0f, -1f),
                            "guanBi", MLString.GUAN_BI, Color.white,
                            FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                            100);
    }

    private void createCloseButton()
    {
    }

    private void createAccountButton()
    {
        if (btnAccount != null)
            GameObject.Destroy(btnAccount.gameObject);

        // needRegister starts from the saved quick-registration flag. For the platform checked
        // next it is replaced by "not bound" from the platform helper.
        bool needRegister = LoginHistory.Instance().GetInfo().IsQuickRegister;
        if (GameConfig.PlatformType == PlatformType.Gfan)
        {
            needRegister = !PlatformFactory.getPlatformHelper().IsBind();
        }

        Vector3 _postion = new Vector3(0f, -60f, pos_Z);
        // When needRegister is true, only the two platform types below get a button. Other
        // platform types create none on this branch.
        if (needRegister)
        {
            if (GameConfig.PlatformType == PlatformType.NetDragon)
            {
                // Opens RegisterPanel at z -10 under this page.
                btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                               _postion,
                                                () => { RegisterPanel regPanel = MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0f, 0f, -10f)); },
                                               MLString.ZHU_CE_ZHANG_HAO,
                                                "CommonBtnUI/button_H",
                                               SpriteText.Anchor_Pos.Middle_Center,
                                               SpriteText.Alignment_Type.Center);
            }
            // 电信_机锋平台字样修改
            else if (GameConfig.PlatformType == PlatformType.Gfan)
            {
                btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                       _postion,
                                                () => PlatformFactory.getPlatformHelper().Bind(),
                                                       MLString.WanShanXinXi,
                                                "CommonBtnUI/button_H",
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Center);
            }
        }
        else
        {
            // opPlat is set only when both the platform type matches and the helper really is an
            // OPPlatformHelper. Both the label chain and the click chain test it for null.
            OPPlatformHelper opPlat = null;
            if (GameConfig.PlatformType == PlatformType.OurPalm && PlatformFactory.getPlatformHelper() is OPPlatformHelper)
                opPlat = PlatformFactory.getPlatformHelper() as OPPlatformHelper;

            // Label chain, where the first match wins. For example, PP gives PP_Center. When
            // opPlat is set and the user is not bound, the label is OP_BINDUSER; once bound, it
            // falls through to DENG_CHU.
            string strBtnTxt = null;
            if (GameConfig.PlatformType == PlatformType.ChangWan)
            {
                strBtnTxt = MLString.CW_CHANGWANPINGTAI;
            }
            else if (GameConfig.PlatformType == PlatformType.GaoQ)
            {
                strBtnTxt = MLString.UC_YONGHUZHONGXIN;
            }
            else if (GameConfig.PlatformType == PlatformType.PP)
            {
                strBtnTxt = MLString.PP_Center;
            }
            else if (opPlat != null && !opPlat.OPisUsrBinded())
            {
                strBtnTxt = MLString.OP_BINDUSER;
            }
            else if (GameConfig.PlatformType == PlatformType.He10086)
            {
                strBtnTxt = MLString.CMCC_BackToTitle;
            }
            else if (GameConfig.PlatformType == PlatformType.FHiTools
                || GameConfig.PlatformType == PlatformType.FHKY
                || GameConfig.PlatformType == PlatformType.Mumayi)
            {
                strBtnTxt = MLString.UC_YONGHUZHONGXIN;
            }
            else if (GameConfig.PlatformType == PlatformType.FHOppo)
            {
                // Fixed literal label for this platform type, which opens the user center when
                // clicked.
                strBtnTxt = "游戏论坛";
            }
            else if (GameConfig.PlatformType == PlatformType.Amigo)
            {
                if (PlatformFactory.getPlatformHelper().IsBind())
                {
                    strBtnTxt = MLString.DENG_CHU;
                }
                else
                {
                    strBtnTxt = MLString.Bind_Account;
                }
            }
            else
            {
                strBtnTxt = MLString.DENG_CHU;
            }

            // The click chain mirrors the label chain. User-center platforms call EnterUserCenter.
            // The bind-checking platform confirms a logout when bound and binds otherwise. An
            // unbound opPlat opens BindKuang at z -400. Every other platform, including the one
            // labelled CMCC_BackToTitle, gets the logout dialog. A change to one chain needs a
            // matching change in the other.
            btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                   _postion,
                                                    () =>
                                                    {
                                                        if (GameConfig.PlatformType == PlatformType.ChangWan ||
                                                            GameConfig.PlatformType == PlatformType.GaoQ ||
                                                            GameConfig.PlatformType == PlatformType.PP ||
                                                            GameConfig.PlatformType == PlatformType.FHiTools
                                                            || GameConfig.PlatformType == PlatformType.FHKY
                                                            || GameConfig.PlatformType == PlatformType.FHOppo
                                                            || GameConfig.PlatformType == PlatformType.Mumayi)
                                                        {
                                                            PlatformFactory.getPlatformHelper().EnterUserCenter();
                                                        }
                                                        else if (GameConfig.PlatformType == PlatformType.Amigo)
                                                        {
                                                            if (PlatformFactory.getPlatformHelper().IsBind())
                                                            {
                                                                // This branch confirms through PopWindowRoot.MsgBox,
                                                                // while the final branch uses
                                                                // ComUICtrl.CreateDialog; both end in DoDengChuBtn.
                                                                PopWindowRoot.instance.MsgBox(MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, () => { DoDengChuBtn(); }, MLString.QU_XIAO, null);
                                                            }
                                                            else
                                                            {
                                                                PlatformFactory.getPlatformHelper().Bind();
                                                            }
                                                        }
                                                        else if (opPlat != null && !opPlat.OPisUsrBinded())
                                                        {
                                                            MyPanelBase.CreatePanel<BindKuang>(this.transform, new Vector3(0, 0, -400));
                                                        }
                                                        else
                                                        {
                                                            ComUICtrl.CreateDialog(this.gameObject, MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, DoDengChuBtn, MLString.QU_XIAO, null);
                                                        }

                                                    },
                                                   strBtnTxt,
                                                   "CommonBtnUI/button_H",
                                                   SpriteText.Anchor_Pos.Middle_Center,
                                                   SpriteText.Alignment_Type.Center);
        }
    }

    private void DoDengChuBtn()
    {
        // Only the listed platform types also log out of the platform helper. Every platform then
        // sets the login flag, resets the app and opens the loading page.
        if (GameConfig.PlatformType == PlatformType.Gfan
            || GameConfig.PlatformType == PlatformType.DownJoy
            || GameConfig.PlatformType == PlatformType.MoZhang
            || GameConfig.PlatformType == PlatformType.Amigo
            || GameConfig.PlatformType == PlatformType.Huawei
            || GameConfig.PlatformType == PlatformType.Mzw)
        {
            PlatformFactory.getPlatformHelper().Logout();
        }
        // starLogin is set before the reset and before the loading page is created at the root.
        LoadingUIMeths.starLogin = true;
        SNSCardApp.instance.reset();
        PagesRoot.CreatePageAtRoot<LoadingUIMeths>();
    }

    private void YinXiaoSetting()
    {
        // The toggle flips first and the new state is read afterwards, so the preference matches
        // what is shown. For example, state 1 becomes 4, and EnableSE becomes false.
        ChangeStartBtn(yinXiaoBtn);
        UserPrefsSetting.EnableSE = yinXiaoBtn.getState() == 1 ? true : false;
    }

    private void YinYueSetting()
    {
        ChangeStartBtn(yinYueBtn);
        // The new state is passed to BgmManager.SetEnable: 1 enables and 4 disables.
        BgmManager.SetEnable(yinYueBtn.getState() == 1 ? true : false);
    }

    private void TixingSetting()
    {
        ChangeStartBtn(btnTixing);
        // The alarm manager is updated first and its value copied to preferences, so the two
        // always agree.
        GameDataMng.Alarmer.Enable = btnTixing.getState() == 1 ? true : false;
        UserPrefsSetting.EnableAlarm = GameDataMng.Alarmer.Enable;
    }

    private void ChangeStartBtn(StateButton stateBtn)
    {
        // State 1 becomes 4, and any other state, including 4, becomes 1.
        stateBtn.SetButtonState((stateBtn.getState() == 1) ? 4 : 1);
    }

    private void RefleshAccountButton()
    {
        // Picks the same builder the start paths used: the Fenvevia third-party builder, then the
        // FH platform builder, otherwise the generic one. Each of them destroys the old button
        // first.
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia)
        {
            createAccountButtonFenvevia();
        }
        else if (GameConfig.PlatformType == PlatformType.FH)
        {
            createAccountButtonFH();
        }
        else
        {
            createAccountButton();
        }
    }

    private Goblin createSplitLine(GameObject parent)
    {
        // The separator sits 14.23 above the row centre. The returned Goblin is ignored by every
        // caller shown.
        return Goblin.CreateSimple(parent.transform, new Vector3(0, 14.2316f, pos_Z), "CommonBg/Separator");
    }

    private void iFengStart()
    {
        // The contact row is created before the social row here, unlike the other paths. With gift
        // codes and a social network enabled, the rows land as CdKey 18.37, ContactUs -10.47 and
        // Weibo -39.62.
        createTitle();
        createSoundSettings();
        createTixingSetting();
        createCdKeyButton();
        createContactUsFH();
        createWeibo();

        // Only the FH platform type uses the FH account builder; other platforms on this path use
        // the generic one.
        if (GameConfig.PlatformType == PlatformType.FH)
            createAccountButtonFH();
        else
            createAccountButton();

        createCloseButton();
    }

    private void createAccountButtonFH()
    {
        // Destroys the previous account button so this builder can be called again on refresh.
        if (btnAccount != null)
            GameObject.Destroy(btnAccount.gameObject);

        Vector3 _postion = new Vector3(0f, -60f, pos_Z);

        // Bound accounts get a logout button behind a confirmation box. Unbound accounts get a
        // Bind_Account button that calls Bind on the platform helper.
        if (PlatformFactory.getPlatformHelper().IsBind())
        {
            btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                       _postion,
                                                () => PopWindowRoot.instance.MsgBox(MLString.SHI_FOU_DENG_CHU, MLString.QUE_DING, () => { DoDengChuBtn(); }, MLString.QU_XIAO, null),
                                                       MLString.DENG_CHU,
                                                "CommonBtnUI/button_H",
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Center);
        }
        else
        {
            btnAccount = ComUICtrl.CreateTexButton(this.gameObject,
                                                       _postion,
                                                () => PlatformFactory.getPlatformHelper().Bind(),
                                                       MLString.Bind_Account,
                                                "CommonBtnUI/button_H",
                                                       SpriteText.Anchor_Pos.Middle_Center,
                                                       SpriteText.Alignment_Type.Center);
        }
    }

    private void createContactUsFH()
    {
        // Claims the next slot with z fixed at -1, the same value as pos_Z.
        var parent = ComUICtrl.CreateObj(this.gameObject,
                                         new Vector3(0f, arrPosY[indexOfPosY], -1f),
                                         "ContactUs");
        indexOfPosY++;

        createSplitLine(parent);

        // The listed platform types open the platform user center under the Ifeng_Center label.
        if (GameConfig.PlatformType == PlatformType.FH
            || GameConfig.PlatformType == PlatformType.DPay
            || GameConfig.PlatformType == PlatformType.UC
            || GameConfig.PlatformType == PlatformType.DuoKu
            || GameConfig.PlatformType == PlatformType.AnZhi
            || GameConfig.PlatformType == PlatformType.DownJoy)
        {
            ComUICtrl.CreateTexButton(parent,
                                     new Vector3(-38, 0f, 0f),
                                     () => PlatformFactory.getPlatformHelper().EnterUserCenter(),
                                     MLString.Ifeng_Center,
                                     "CommonBtnUI/button_H",
                                     SpriteText.Anchor_Pos.Middle_Center,
                                     SpriteText.Alignment_Type.Center);
        }
        else if (GameConfig.PlatformType == PlatformType.Qihoo)
        {
            ComUICtrl.CreateTexButton(parent,
                                     new Vector3(-38, 0f, 0f),
                                     () =>
                                     {
                                         // Assumes the helper for this platform type is a
                                         // QihooPlatformHelper; the as-cast result is used without
                                         // a check.
                                         QihooPlatformHelper Q360Plat = PlatformFactory.getPlatformHelper() as QihooPlatformHelper;
                                         Q360Plat.CustomerService();
                                     },
                                     MLString.LIAN_XI_KE_FU,
                                     "CommonBtnUI/button_H",
                                     SpriteText.Anchor_Pos.Middle_Center,
                                     SpriteText.Alignment_Type.Center);
        }
        else
        {
            ComUICtrl.CreateTexButton(parent,
                                     new Vector3(-38, 0f, 0f),
                                     () =>
                                     {
                                         // Every other platform opens a LeaveMessageUI panel at z
                                         // -50, set up with SetOrgInfo_KeFu.
                                         var info = MyPanelBase.CreatePanel<LeaveMessageUI>(transform,
                                                                                            new Vector3(0f, 0f, -50f));
                                         info.SetOrgInfo_KeFu();
                                     },
                                     MLString.LIAN_XI_KE_FU,
                                     "CommonBtnUI/button_H",
                                     SpriteText.Anchor_Pos.Middle_Center,
                                     SpriteText.Alignment_Type.Center);
        }

        // The text is KeFuXinXi_FH whichever button branch ran above.
        string strQQGroup = MLString.KeFuXinXi_FH;

        var qqInfo = ComUICtrl.CreatText(parent, new Vector3(-12, 0f, pos_Z), "qq",
                                         strQQGroup, Color.white,
                                         FontSize.None, SpriteText.Anchor_Pos.Left_Center, SpriteText.Alignment_Type.Left,
                                         70);

        Goblin simple = Goblin.CreateSimple(qqInfo.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0, 0, 360, 119), "CommonBg/MsgBoxBgTextBg", GBE_Anchor.MiddleCenter);
        simple.transform.localPosition = new Vector3(35, 0, 1);
    }
}
