/*
 * Shows a modal text-entry box whose title, starting text, empty rule and server target are chosen
 * by a SetOrgInfo_* call. That call must come before Start, since Start and CreatTextField read
 * those fields. While typing, ValidationDelegate trims masked or over-long input, tracks whether
 * the text counts as empty, and updates the letter counter and confirm button. The focus and
 * commit delegates swap a placeholder in and out. Confirm escapes the text with ProgressInput,
 * sends it through WebRequestHelper.LevaveMsgToServer with the stored option, method and params,
 * and destroys the page; the reply goes to the caller's callback or to LeaveMessageCallBack.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;

public class LeaveMessageUI : PageBase
{
    /// <summary>
    /// Maximum length and counter base; it is copied into maxLength once in CreatTextField, so
    /// changing it later only affects the counter.
    /// </summary>
    public int LeftLetterNum = 90;

    private SpriteText _leftLetterNumText;

    /// <summary>
    /// Placeholder text: input equal to it counts as empty, and with _clearIfEmpty it is cleared on
    /// focus and restored on an empty commit.
    /// </summary>
    private string _orgText = string.Empty;
    private string _titleText;
    private UITextField _areaUITextField;
    private string _inputString;

    private TexButton _leftBtn;

    private string _leftBtnStr;
    /// <summary>
    /// Recomputed by every ValidationDelegate pass that does not trim, and read by
    /// LeaveMessageFunction when confirm is pressed.
    /// </summary>
    private bool _isEmpty = true;
    private string _successTip;
    private string _failureTip;

    private string _paramOption;
    private string _paramMethod;
    private string _paramParams;
    
    /// <summary>
    /// When false, the confirm button starts gray and an empty or placeholder-only input is
    /// refused.
    /// </summary>
    private bool _allowEmpty;
    private bool _clearIfEmpty;
    private Action<LitJson.JsonData> _webCallBack;

    private char[] _maskSet;
    /// <summary>
    /// Extra x offset for the letter counter.
    /// </summary>
    private float _distance = 30;
    public void SetOrgInfo_LiuYan(LookPlayerInfoMsg.resultInfo lookPlayerInfoMsg)
    {
        // The placeholder is also the starting text, so the field opens showing it and clears it
        // on first focus.
        _orgText = MLString.LEAVE_MESSAGE_INFO;
        _inputString = _orgText;
        _titleText = string.Format(MLString.GEI_SHUI_LIU_YAN, lookPlayerInfoMsg.NickName);
        _allowEmpty = true;
        _clearIfEmpty = true;

        _paramOption = "userFriends";
        _paramMethod = "friendSendMessage";
        // The target player's id is sent as params.
        _paramParams = lookPlayerInfoMsg.UserID.ToString();
    }

    public void SetOrgInfo_KeFu()
    {
        // _allowEmpty and _paramParams are not set here, so they keep the values they already
        // hold: false and null on a new page.
        _orgText = string.Empty;
        _inputString = string.Empty;
        _titleText = MLString.JIAN_YI;
        _clearIfEmpty = true;
        _paramOption = "userFeedBack";
        _paramMethod = string.Empty;

    }
    public void SetOrgInfo_NormalLiaoTian(int time,Action<LitJson.JsonData> webCallBack)
    {
        _orgText = string.Empty;
        _inputString = string.Empty;
        _titleText = MLString.JIAN_YI;

        _paramOption = "Chat";
        _paramMethod = "smallSpeakers";
        // The time value is passed through as params; _clearIfEmpty is not set here.
        _paramParams = time.ToString();

        _webCallBack = webCallBack;
    }

    public void SetOrgInfo_UnionLiaoTian(int time, Action<LitJson.JsonData> webCallBack)
    {
        _orgText = string.Empty;
        _inputString = string.Empty;
        _titleText = MLString.JIAN_YI;

        _paramOption = "Chat";
        _paramMethod = "unionSpeakers";
        _paramParams = time.ToString();

        _webCallBack = webCallBack;
    }

    public void SetOrgInfo_LiaoTian_W(int time, string leftBtnStr, Action<LitJson.JsonData> webCallBack)
    {
        // Replaces the confirm label; the other setups keep the default QUE_DING.
        _leftBtnStr = leftBtnStr;
        _orgText = string.Empty;
        _inputString = string.Empty;
        _titleText = MLString.JIAN_YI;
        _paramOption = "Chat";
        _paramMethod = "bigSpeakers";
        _paramParams = time.ToString();

        _webCallBack = webCallBack;
    }

    public void SetOrgInfo_UnionGongGao(int unionID, string orgText, Action<LitJson.JsonData> webCallBack)
    {
        // The existing notice is both placeholder and starting text, so sending it unchanged still
        // counts as empty, which _allowEmpty permits.
        _orgText = orgText;
        _inputString = orgText;
        _titleText = MLString.UnionEdit_Notice2;
        _allowEmpty = true;

        _paramOption = "Union";
        _paramMethod = "unionEditGongGao";
        _paramParams = unionID.ToString();

        _webCallBack = webCallBack;

    }

    public void SetOrgInfo_UnionSign(int unionID, string orgText, Action<LitJson.JsonData> webCallBack)
    {
        // With no existing text the tip string becomes the placeholder, but the field still starts
        // from orgText; with _clearIfEmpty unset, the tip only matters when deciding whether input
        // is empty.
        if (string.IsNullOrEmpty(orgText))
        {
            _orgText = MLString.UnionEdit_Sign_Tip;
        }
        else
        {
            _orgText = orgText;
        }

        _inputString = orgText;
        _titleText = MLString.UnionEdit_Sign2;
        _allowEmpty = true;

        _paramOption = "Union";
        _paramMethod = "unionEditIntroduce";
        _paramParams = unionID.ToString();

        _webCallBack = webCallBack;
    }

    public override void Start()
    {
        base.Start();
        //黑背景
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 5), .5F);

        ComUICtrl.CreatText(gameObject, new Vector3(0, 38.7f, -5), "Title", _titleText, Color.white);

        // Counter sits at x 49 (19 plus _distance).
        _leftLetterNumText = ComUICtrl.CreatText(gameObject, new Vector3(19f + _distance, 9f, -10), "LeftTextValue", string.Format(MLString.SHENG_YU_JI_ZI_JIE, LeftLetterNum), Color.white);

        _leftBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(-25, -4f, -5), LeaveMessageFunction, string.IsNullOrEmpty(_leftBtnStr) ? MLString.QUE_DING : _leftBtnStr, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);

        if (!_allowEmpty)
        {
            _leftBtn.SetGray();
        }

        ComUICtrl.CreateTexButton(gameObject, new Vector3(25, -4f, -5), DestroySelf, MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        // Must run after the counter and confirm button exist, because setting the initial text
        // runs ValidationDelegate, which updates both.
        CreatTextField();
        
    }

    /// <summary>
    /// Red text marks the focused field; CommitDelegate turns it white again.
    /// </summary>
    void FieldFocusDelegate(UITextField field)
    {
        field.spriteText.SetColor(Color.red);
        if (_clearIfEmpty && field.Text.Equals(_orgText))
        {
            SetUIText(field, string.Empty);
        }
    }

    void CommitDelegate(IKeyFocusable control)
    {
        UITextField field = control as UITextField;
        if (field == null)
        {
            return;
        }
        field.spriteText.SetColor(Color.white);
        if (_clearIfEmpty && string.IsNullOrEmpty(field.Text))
        {
            SetUIText(field, _orgText);
        }
    }

    private string ValidationDelegate(UITextField field, string input)
    {
        // Only the last character is checked: a masked character, or a length past maxLength,
        // removes just that one character and shows a 2.5 s tip.
        int len = input.Length;
        
        if (!string.IsNullOrEmpty(input))
        {
            char last = input[len - 1];

            if (MaskChar(last))
            {
                Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                tip.SetData(string.Format(MLString.InputInvalidateChar, last), 2.5f);
                // These early returns skip the empty flag, counter and button updates below.
                return input.Remove(len - 1);
            }
            else if (len > field.maxLength)
            {
                Tip tip =  MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0));
                tip.SetData(string.Format(MLString.InputMaxLengthTip, field.maxLength), 2.5f);
                return input.Remove(len - 1);
            }
        }

        // Placeholder text counts as empty, the same as no text at all.
        _isEmpty = string.IsNullOrEmpty(input) || input.Equals(_orgText);

        // Counter shows the characters left, e.g. 90 minus 12 typed gives 78.
        _leftLetterNumText.Text = string.Format(MLString.SHENG_YU_JI_ZI_JIE, LeftLetterNum - len);
        if (!_allowEmpty && _isEmpty)
        {
            _leftBtn.SetGray();
        }
        else
        {
            _leftBtn.SetCommon();
        }
        return input;
    }

    public char[] MaskSet
    {
        get 
        {
            // Built on first read as backslash, single quote and double quote for every language;
            // assigning null makes the next read rebuild it.
            if (_maskSet == null)
            {
                if (GameConfig.Language == LanguageType.EN)
                {
                    _maskSet = new char[] { '\\', '\'', '"' };
                }
                else
                {
                    _maskSet = new char[] { '\\', '\'', '"' };
                }

            }
            return _maskSet;
        }

        set
        {
            _maskSet = value;
        }
    }
    
    private bool MaskChar(char ch)
    {
        return MaskSet.Contains(ch);
    }

    private void CreatTextField()
    {
        GameObject multilineInputBox = ComUICtrl.CreateObj(gameObject, Vector3.zero, "MultilineInputBox");
        Goblin.CreateSimple(multilineInputBox.transform, new Vector3(0, 13.445f, -1), "CommonBg/MsgBoxBg");

        _areaUITextField = ComUICtrl.CreatUITextField(multilineInputBox, new Vector3(0, 17.8f, -2), 500, 119, gbd_CommonBg.MsgBoxTextBg);
        
        _areaUITextField.multiline = true;
        _areaUITextField.AddFocusDelegate(FieldFocusDelegate);
        _areaUITextField.AddValidationDelegate(ValidationDelegate);
        _areaUITextField.commitOnLostFocus = true;
        _areaUITextField.AddCommitDelegate(CommitDelegate);
        // Ties the field's hard limit to the same number the counter starts from.
        _areaUITextField.maxLength = LeftLetterNum;
        
        _areaUITextField.spriteText.maxWidth = 100;
        _areaUITextField.spriteText.transform.localPosition = new Vector3(-50, 11, -1);
        _areaUITextField.spriteText.Anchor = SpriteText.Anchor_Pos.Upper_Left;
        _areaUITextField.caretAnchor = SpriteRoot.ANCHOR_METHOD.LOWER_LEFT;

        // Null starting text becomes empty, and it goes through validation so the counter and
        // button match it.
        SetUIText(_areaUITextField, _inputString ?? string.Empty);
    }
    private void SetUIText(UITextField field, string input)
    {
        // Every programmatic text change goes through ValidationDelegate, so placeholder swaps
        // also refresh _isEmpty, the counter and the button.
        field.Text = ValidationDelegate(field, input);
    }

    void LeaveMessageFunction()
    {
        // The empty check uses _isEmpty from the last validation, not the escaped string.
        string input = ProgressInput(_areaUITextField.Text);
        if (!_allowEmpty && _isEmpty)
        {
            ComUICtrl.CreatePopTip(MLString.MessageEdit_Empty);
            _leftBtn.SetGray();
        }
        else
        {
            Action<LitJson.JsonData> callBack = LeaveMessageCallBack;
            if(_webCallBack != null)
            {
                // A caller-supplied callback replaces the default success and failure tips.
                callBack = _webCallBack;
            }
            WebRequestHelper.LevaveMsgToServer( _paramOption, _paramMethod, input, _paramParams, callBack);
            // LeaveMessageCallBack uses no page fields, because the page is destroyed right after
            // the request is issued.
            Destroy(gameObject);
            
        }
    }

    /// <summary>
    /// NOTE:替换反斜杠和引号
    /// </summary>
    public static string ProgressInput(string input)
    {
        // Backslash and double quote each get a backslash before them, and each carriage return
        // becomes a backslash followed by n; line feeds and single quotes pass unchanged. For
        // example, a"b followed by a carriage return comes out as a\"b\n.
        System.Text.StringBuilder newInput = new System.Text.StringBuilder();
        for (int i = 0; i < input.Length; ++i)
        {
            if (input[i] == '\\' || input[i] == '\"')
            {
                newInput.Append("\\");
            }

            if (input[i] == '\r')
            {
                newInput.Append("\\n");
            }
            else
            {
                newInput.Append(input[i]);
            }
        }

        return newInput.ToString();
    }

    private void LeaveMessageCallBack(LitJson.JsonData msg)
    {
        // Success only when result is exactly the string Succeed; any other value shows the
        // failure tip.
        if ((string)msg["result"] == "Succeed")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.LEAVE_MESSAGE_SUC, 2.5f);
                    
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.LEAVE_MESSAGE_LOSE, 2.5f);
        }
    }
}
