/*
 * Shows a rename dialog with a single-line input field and a hint naming the allowed length, and
 * sends the entered name to the server. Start builds the background first, then the input field,
 * then one OK button or OK plus Cancel depending on IsSingle, so IsSingle and EndAction must be
 * set before Start runs. The confirm button runs SendWebRequest, which checks the length before
 * passing the text through LeaveMessageUI.ProgressInput to WebRequestHelper.ChangeName.
 * CheckRequest reads the reply's "result" field; on success it runs the end callback and destroys
 * the page. Helper methods strip spaces, backslashes and quotes from input and show a tip when
 * they remove one.
 */
using UnityEngine;
using System;
using System.Text;


/// <summary>
/// 联盟长改名
/// </summary>
class ChangeUnionNamePage : PageBase
{
    /// <summary>
    /// Exact, case-sensitive values compared against the "result" string of the server reply in
    /// CheckRequest.
    /// </summary>
    const string Error_NickName_Already_Exist = "Exist";
    const string Rename_Success = "Succeed";
    const string NickName_Masking = "Mask";

    /// <summary>
    /// Inclusive bounds in UTF-16 characters, checked in SendWebRequest and shown in the input
    /// hint; a 10-character name passes and an 11-character name is rejected.
    /// </summary>
    private const int LEN_MAX = 10;
    private const int LEN_MIN = 1;

    private SingleLineField theTextField;
    private SpriteText txtTitle;
    /// <summary>
    /// Written into the field at start and again after every server reply; ClearTips and AddTips
    /// compare against it to tell this text from user input.
    /// </summary>
    private string orgStr = string.Empty;

    /// <summary>
    /// Invoked once after a successful rename, before the page destroys itself; if null, nothing
    /// extra runs. Cancel never invokes it.
    /// </summary>
    private Action endAction;
    /// <summary>
    /// Read only in Start and CreateBG, so it must be set before Start. True gives one OK button,
    /// the create-name title and no full-screen dimmer; false gives OK and Cancel plus the dimmer.
    /// </summary>
    private bool isSingle = false;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    public Action EndAction
    {
        set
        {
            endAction = value;
        }
    }

    public bool IsSingle
    {
        set
        {
            isSingle = value;
        }
    }

    public override void Start()
    {
        base.Start();
        // The field and buttons are parented to this background, so it must be created first.
        Goblin bg = CreateBG();

        theTextField = ComUICtrl.CreateComponent<SingleLineField>(bg.transform, new Vector3(-7.2611060f, -0.16453170f, -10));
        theTextField.Text = orgStr;

        if (isSingle)
        {
            CreateSingleButton(bg.gameObject);
        }
        else
        {
            CreateDoubleButton(bg.gameObject);
        }
    }

    private Goblin CreateBG()
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 40, -5), "CommonBg/MsgBoxBg");
        string titleText = string.Empty;
        // English always uses the create-name title; other languages use it only in single-button
        // mode.
        if (GameConfig.Language == LanguageType.EN || isSingle)
        {
            titleText = MLString.ChangeNameCreateText;
        }
        else
        {
            titleText = MLString.ChangeNameChangeText;
        }
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 25.2f, -1),
            "ChangeNameTitle", titleText,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center, 100);

        // In two-button mode a half-transparent full-screen black layer is added on the page
        // object behind the dialog.
        if (!isSingle)
        {
            ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.forward, 0.5f);
        }

        float adjustX = - (31 - 0.101179700f);
        if (GameConfig.Language == LanguageType.EN)
            adjustX = -(48 - 0.093960230f);

        // The hint appends the bounds formatted into NI_CHENG_CHANG_DU, with LEN_MIN as {0} and
        // LEN_MAX as {1}.
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 12.51630f, -5),
            "InputNickName", MLString.NI_CHENG_SHU_RU + string.Format(MLString.NI_CHENG_CHANG_DU, LEN_MIN, LEN_MAX), Color.white,
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

        txtTitle = ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 18f, -5),
            "Title", string.Empty, Color.white,
            FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100);

        return bg;
    }

    /// <summary>
    /// The only button submits, so in this layout the dialog closes only after a successful rename.
    /// </summary>
    private void CreateSingleButton(GameObject parent)
    {
        ComUICtrl.CreateTexButton(parent, new Vector3(0, -17.10654f, -15), SendWebRequest,
            MLString.QUE_DING, // OK
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
    }

    private void CreateDoubleButton(GameObject parent)
    {
        ComUICtrl.CreateTexButton(parent, new Vector3(-25, -17.10654f, -15), SendWebRequest,
            MLString.XIU_GAI, // Modify
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        // Cancel destroys the page directly, skipping the server request and endAction.
        ComUICtrl.CreateTexButton(parent, new Vector3(25, -17.10654f, -15), DestroySelf,
            MLString.QU_XIAO, // Cancel
            "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
    }

    /// <summary>
    /// Empties the field only while it still holds the placeholder text; anything the user typed is
    /// kept.
    /// </summary>
    private void ClearTips(UITextField field)
    {
        if (field.Text.Equals(orgStr))
        {
            field.Text = string.Empty;
        }
    }

    /// <summary>
    /// When focus leaves: an empty field gets the placeholder back. Otherwise masked characters are
    /// removed, and the text is reassigned only if something was actually removed. Controls that
    /// are not UITextField are ignored.
    /// </summary>
    private void AddTips(IKeyFocusable control)
    {
        UITextField field = control as UITextField;
        if (field == null) return;

        if (string.IsNullOrEmpty(field.Text))
        {
            field.Text = orgStr;
        }
        else
        {
            string str = DeleteInvalidChar(field.Text);
            if (str.Length < field.Text.Length)
            {
                field.Text = str;
            }
        }
    }

    /// <summary>
    /// Builds a copy without masked characters and shows one tip per removed character, so "a b c"
    /// becomes "abc" with two tips.
    /// </summary>
    private string DeleteInvalidChar(string input)
    {
        StringBuilder builder = new StringBuilder();

        for (int i = 0; i < input.Length; i++)
        {
            if (!MaskChar(input[i]))
            {
                builder.Append(input[i]);
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                        SetData(MLString.NI_CHENG_WU_KONG_GE, 2.5f);
            }
        }
        return builder.ToString();
    }

    /// <summary>
    /// Strips masked characters like DeleteInvalidChar but shows at most one tip, and only when the
    /// last character is masked. For example, "ab " gives "ab" with a tip, while " ab" gives "ab"
    /// with no tip. Null or empty input is returned unchanged.
    /// </summary>
    private string CheckWhiteSpace(UITextField field, string input)
    {
        MyDebug.Log("input : " + input);
        if (string.IsNullOrEmpty(input))
        {
            return input;
        }

        int len = input.Length;
        StringBuilder build = new StringBuilder();

        for (int i = 0; i < len; i++)
        {
            if (!MaskChar(input[i]))
            {
                build.Append(input[i]);
            }
        }

        if (MaskChar(input[len - 1]))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                        SetData(MLString.NI_CHENG_WU_KONG_GE, 2.5f);
        }

        return input = build.ToString();
    }

    /// <summary>
    /// Masked set: space, backslash, single quote and double quote.
    /// </summary>
    private bool MaskChar(char ch)
    {
        if (ch == ' ' || ch == '\\' || ch == '\'' || ch == '"')
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The empty check runs before the length check so an empty field gets its own message. Both
    /// checks use the raw field text; the server receives whatever ProgressInput returns for it.
    /// </summary>
    private void SendWebRequest()
    {
        string inputStr = theTextField.Text;
        if (string.IsNullOrEmpty(inputStr))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                       SetData(MLString.NI_CHENG_WEI_KONG_ERROR, 2.5f);
            return;
        }
        else if (inputStr.Length > LEN_MAX || inputStr.Length < LEN_MIN)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                       SetData(MLString.NI_CHENG_CHANG_DU_ERROR, 2.5f);
            return;
        }
        string text = LeaveMessageUI.ProgressInput(theTextField.Text);
        WebRequestHelper.ChangeName(text, CheckRequest);
    }

    private void CheckRequest(LitJson.JsonData msg)
    {
        // Any result other than the three constants shows no tip, but the field is still reset
        // below.
        string requestStatus = (string)msg["result"];
        if (requestStatus.Equals(Rename_Success))
        {
            // The success tip is suppressed while GuidePage.CurGuideType is 1.
            if (GuidePage.CurGuideType != 1)
            {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                        SetData(MLString.NI_CHENG_SUCCEED, 2.5f);
            }
            // 通知平台录入帐号
            if (GameDataMng.UserInfo.Level < 2 &&
                PlatformFactory.getPlatformHelper() is CWPlatformHelper)
            {
                // Runs only when the user's level is below 2 and the platform helper is a
                // CWPlatformHelper; it reports the nickname with code 2.
                CWPlatformHelper cw = null;
                cw = (CWPlatformHelper)PlatformFactory.getPlatformHelper();
                cw.CollectGameData(2, GameDataMng.UserInfo.NickName);
            }
            // Runs on every success regardless of platform. It passes the nickname stored in
            // GameDataMng.UserInfo, not the field text.
            PlatformFactory.getPlatformHelper().SetExtraInfo(1, GameDataMng.UserInfo.NickName);
            // The callback runs before DestroySelf, while the page still exists.
            if (endAction != null)
            {
                endAction();
            }
            DestroySelf();
        }
        else if (requestStatus.Equals(NickName_Masking))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                        SetData(MLString.NI_CHENG_PING_BI_ERROR, 2.5f);
        }
        else if (requestStatus.Equals(Error_NickName_Already_Exist))
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).
                        SetData(MLString.NI_CHENG_CHONG_FU_ERROR, 2.5f);
        }
        // Runs after every reply, including success after DestroySelf, so after a failed attempt
        // the field shows the placeholder and the name must be typed again.
        theTextField.Text = orgStr;
    }

    private void OpenEyesAnimation()
    {
    }
}
