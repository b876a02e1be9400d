/*
 * A nickname dialog. Start builds a background, a text field capped at LEN_MAX characters, an
 * optional dice button that fills in a random name from the server, and either one confirm button
 * or confirm plus cancel, depending on isSingle. Typed input passes through CheckWhiteSpace, which
 * uses MaskChar to strip spaces, backslashes and quote marks. Confirming checks the length, sends
 * the name through WebRequestHelper.ChangeName and hands the reply to CheckRequest. On success
 * CheckRequest notifies the platform helper, runs endAction and destroys the page. IsSingle and
 * EndAction must be set before Start runs, because Start and CreateBG read isSingle.
 */
using System;
using System.Text;
using LitJson;
using UnityEngine;

//修改昵称界面
internal class ChangeNamePage : PageBase
{
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }
    public override int BG_Botton_Y
    {
        get { return MAIN_BOTTON; }
    }

    /// <summary>
    /// LEN_MAX limits typing through maxLength in Start, and SendWebRequest checks both bounds
    /// again; CreateBG also puts both into the hint text.
    /// </summary>
    private const int LEN_MAX = 8;
    private const int LEN_MIN = 2;

    private UITextField theTextField;
    /// <summary>
    /// CheckRequest compares these three values with the reply's "result" string; any other value
    /// gets no tip and only resets the field.
    /// </summary>
    private const string Error_NickName_Already_Exist = "Exist";
    private const string Rename_Success = "Succeed";
    private const string NickName_Masking = "Mask";
    /// <summary>
    /// Placeholder text: ClearTips clears the field on focus while it still equals this, and a
    /// failed rename writes it back; it starts empty.
    /// </summary>
    private string orgStr = string.Empty;

    private SpriteText txtTitle;
    /// <summary>
    /// Write-only hook that CheckRequest invokes after a successful rename, just before the page
    /// destroys itself.
    /// </summary>
    public Action EndAction { set { endAction = value; } }
    private Action endAction;
    private bool isSingle;
    public bool IsSingle { set { this.isSingle = value; } }

    public override void Start()
    {
        base.Start();
        var bg = CreateBG();
        theTextField = ComUICtrl.CreatUITextField(bg.gameObject, new Vector3(-7.261106f, -0.1645317f, -10f));
        theTextField.AddFocusDelegate(ClearTips); // 当输入框获取焦点时调用
        theTextField.AddValidationDelegate(CheckWhiteSpace);
        theTextField.Text = orgStr;
        theTextField.spriteText.transform.localPosition = new Vector3(-22f, 3f, -1f);
        theTextField.maxLength = LEN_MAX; // 输入框可输入字符数上限，超出后舍弃
        // The dice button is created only when the language is not EN, KR or TH.
        if (GameConfig.Language != LanguageType.EN && GameConfig.Language != LanguageType.KR && GameConfig.Language != LanguageType.TH)
        {
            CreateShaizi(bg.gameObject);
        }

        if (isSingle)
        {
            CreateSingleButton(bg.gameObject);

            // In single mode with these languages, the field starts with the current nickname,
            // replacing the orgStr assigned above.
            if (GameConfig.Language != LanguageType.EN && GameConfig.Language != LanguageType.KR && GameConfig.Language != LanguageType.TH)
            {
                theTextField.Text = GameDataMng.UserInfo.NickName;
            }
        }
        else
        {
            CreateDoubleButton(bg.gameObject);
        }

    }

    private void CreateShaizi(GameObject parent)
    {
        var btn = ComUICtrl.CreateImageButton(parent, new Vector3(30f, -0.1645317f, -15f),
        "CommonBtnUI/shaizi", getRandomName
        , string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        btn.transform.localScale = new Vector3(1.5f, 1.5f, 1);
    }

    /// <summary>
    /// The reply arrives asynchronously, and its "NickName" value overwrites whatever the user has
    /// typed.
    /// </summary>
    void getRandomName()
    {
        WebRequestHelper.GetRandomName((JsonData data) =>
        {
            theTextField.Text = (string)data["NickName"];
        });
    }

    private Goblin CreateBG()
    {
        var spr_conten = Goblin.CreateSimple(this.transform, new Vector3(0, 40, -5f), "CommonBg/MsgBoxBg");

        string txTitle = string.Empty;

        // EN always uses the create title; other languages choose create or change by isSingle.
        if (GameConfig.Language == LanguageType.EN || isSingle)
        {
            txTitle = MLString.ChangeNameCreateText;
        }
        else
        {
            txTitle = MLString.ChangeNameChangeText;
        }

        ComUICtrl.CreatText(spr_conten.gameObject, new Vector3(0, 25.2f, -1),
            "ChangeNameTitle", txTitle, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center);

        // Only the two-button mode gets a full-screen dark backdrop.
        if (!isSingle)
        {
            ComUICtrl.CreatBlackBgFullScreen(gameObject);
        }

        float sw = -30.89882f;

        if (GameConfig.Language == LanguageType.EN)
        {
            sw = -48.09396f;
        }

        // String.Format fills the length hint with LEN_MIN and LEN_MAX, that is 2 and 8.
        ComUICtrl.CreatText(spr_conten.gameObject, new Vector3(0, 12.5163f, -5),
            "InputNickName", MLString.NI_CHENG_SHU_RU + string.Format(MLString.NI_CHENG_CHANG_DU, LEN_MIN, LEN_MAX),
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        txtTitle = ComUICtrl.CreatText(spr_conten.gameObject, new Vector3(0, 18, -5), "Title", string.Empty, Color.white, FontSize.BIG);

        return spr_conten;
    }

    private void CreateSingleButton(GameObject parent)
    {
        ComUICtrl.CreateTexButton(parent, new Vector3(0, -17.10654f, -15f),
            SendWebRequest, MLString.QUE_DING);
    }

    /// <summary>
    /// Confirm sits at x -25 and sends the request; cancel at x 25 destroys the page without
    /// contacting the server.
    /// </summary>
    private void CreateDoubleButton(GameObject parent)
    {
        ComUICtrl.CreateTexButton(parent, new Vector3(-25f, -17.10654f, -15f),
            SendWebRequest, MLString.XIU_GAI);

        ComUICtrl.CreateTexButton(parent, new Vector3(25f, -17.10654f, -15f),
            DestroySelf, MLString.QU_XIAO);
    }

    /// <summary>
    /// The field is cleared only while it still shows the placeholder, so a name the user typed
    /// survives refocusing.
    /// </summary>
    private void ClearTips(UITextField field)
    {
        if (field.Text.Equals(orgStr))
            field.Text = string.Empty;
    }

    /// <summary>
    /// When the field is left empty it refills it with orgStr; otherwise it strips masked
    /// characters, writing the text back only if something was removed.
    /// </summary>
    private void AddTips(IKeyFocusable control)
    {
        UITextField txtField = control as UITextField;
        if (txtField == null)
            return;
        if (string.IsNullOrEmpty(txtField.Text))
        {
            txtField.Text = orgStr;
        }
        else
        {
            string validInput = DeleteInvalidChar(txtField.Text);
            if (validInput.Length < txtField.Text.Length)
                txtField.Text = validInput;
        }
    }

    /// <summary>
    /// One tip pops per masked character, so "a b c" shows two tips and returns "abc".
    /// </summary>
    private string DeleteInvalidChar(string input)
    {
        StringBuilder strBuilder = new StringBuilder();
        for (int i = 0; i < input.Length; ++i)
        {
            if (MaskChar(input[i]))
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.NI_CHENG_WU_KONG_GE, 2.5f);
                continue;
            }
            strBuilder.Append(input[i]);
        }
        return strBuilder.ToString();
    }

    /// <summary>
    /// Validation hook that returns the input with masked characters removed. A tip appears only
    /// when the last character is masked: "ab " returns "ab" with a tip, while "a b" returns "ab"
    /// silently. Empty input returns early, which also keeps input[len - 1] in range.
    /// </summary>
    private string CheckWhiteSpace(UITextField field, string input)
    {
        MyDebug.Log("input : " + input);
        if (string.IsNullOrEmpty(input))
            return input;
        int len = input.Length;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < len; ++i)
        {
            if (MaskChar(input[i]))
                continue;
            sb.Append(input[i]);
        }
        if (MaskChar(input[len - 1]))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.NI_CHENG_WU_KONG_GE, 2.5f);
        }
        return (input = sb.ToString());
    }

    /// <summary>
    /// Masked characters are space, backslash, single quote and double quote.
    /// </summary>
    private bool MaskChar(char ch)
    {
        if (ch == ' ' || ch == '\\' || ch == '\'' || ch == '"')
            return true;
        return false;
    }

    private void SendWebRequest()
    {
        var textField = theTextField;
        string input = textField.Text;
        // The empty case is checked first so that it gets its own tip rather than the length
        // error.
        if (string.IsNullOrEmpty(input))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.NI_CHENG_WEI_KONG_ERROR, 2.5f);
            return;
        }
        // A one-character name such as "A" fails here because 1 < LEN_MIN.
        if (input.Length > LEN_MAX || input.Length < LEN_MIN)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.NI_CHENG_CHANG_DU_ERROR, 2.5f);
            return;
        }

        // The length check applied to the raw field text; the request carries whatever
        // ProgressInput returns.
        String content = LeaveMessageUI.ProgressInput(theTextField.Text);

        WebRequestHelper.ChangeName(content, CheckRequest);
    }

    private void CheckRequest(JsonData msg)
    {
        // The reply's "result" value is cast to string and matched against the three constants.
        string info = (string)msg["result"];
        if (info.Equals(Rename_Success))
        {
            // The success tip is suppressed while GuidePage.CurGuideType equals 1.
            if (GuidePage.CurGuideType != 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0))
                           .SetData(MLString.NI_CHENG_SUCCEED, 2.5f);
            }

            // CollectGameData(2, nickname) runs only for players below level 2 and only when the
            // helper is a CWPlatformHelper; SetExtraInfo below runs for every platform.
            if (GameDataMng.UserInfo.Level < 2)
            {
                if (PlatformFactory.getPlatformHelper() is CWPlatformHelper)
                {
                    CWPlatformHelper platform = null;
                    platform = (CWPlatformHelper)PlatformFactory.getPlatformHelper();
                    platform.CollectGameData(2, GameDataMng.UserInfo.NickName);
                }
            }

            PlatformFactory.getPlatformHelper().SetExtraInfo(1, GameDataMng.UserInfo.NickName);

            // endAction runs before DestroySelf, and the return skips the reset to orgStr at the
            // end.
            if (endAction != null)
            {
                endAction();
            }
            DestroySelf();
            return;
        }
        else if (info.Equals(NickName_Masking))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.NI_CHENG_PING_BI_ERROR, 2.5f);
        }
        else if (info.Equals(Error_NickName_Already_Exist))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.NI_CHENG_CHONG_FU_ERROR, 2.5f);
        }
        // Reached for "Mask", "Exist" and any unrecognised result; only the first two show a tip.
        theTextField.Text = orgStr;
    }

    private void OpenEyesAnimation()
    {
    }
}
