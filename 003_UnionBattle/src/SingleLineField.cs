/*
 * Wraps a UITextField as a one-line input that shows a tip text as its placeholder. The tip is
 * cleared on focus and put back when a commit leaves the field empty. After each change the last
 * character is checked: input longer than maxLength, or ending in a masked character, loses that
 * character and raises a pop tip. The field and its background are created or found lazily, so the
 * setters work before Start, which wires the delegates.
 */
using System.Linq;
using UnityEngine;

internal class SingleLineField : MonoBehaviour
{
    private Goblin fieldBG;

    private char[] maskSet;
    private UITextField textField;
    private string tipText = string.Empty;

    private readonly string InvalidateInputTip = MLString.InputInvalidateChar;

    /// <summary>
    /// Found among the text field's children on first use, then cached.
    /// </summary>
    private Goblin FiledBG
    {
        get
        {
            if (fieldBG == null)
            {
                fieldBG = TextField.gameObject.GetComponentInChildren<Goblin>();
            }
            return fieldBG;
        }
    }

    public string TipText
    {
        set
        {
            // Stores and shows the tip, then moves the label left by 1.2 times half its width; a
            // width of 40 puts x at -24.
            TextField.Text = tipText = value;
            var pos = TextField.spriteText.transform.localPosition;
            pos.x = -TextField.spriteText.boundary.x / 2f*1.2f;   // 1.2f根据美术调整时的经验值
            TextField.spriteText.transform.localPosition = pos;
        }

        get { return tipText; }
    }

    public void AddValidationDelegate(UITextField.ValidationDelegate del)
    {
        TextField.AddValidationDelegate(del);
    }

    public char[] MaskSet
    {
        get
        {
            // Default mask, chosen once by language: English keeps spaces, while other languages
            // also block the space character.
            if (maskSet == null)
            {
                if (GameConfig.Language == LanguageType.EN)
                {
                    maskSet = new[] {'\\', '\'', '"'}; // 编辑器bug，字符串截半问题
                }
                else
                {
                    maskSet = new[] {'\\', '\'', '"', ' '}; // 编辑器前n位为 '\\' 时就扫描到该面板外了，@_@
                }
            }
            return maskSet;
        }
        set { maskSet = value; }
    }

    public float Width
    {
        set
        {
            // Width is converted to local units and Start2 re-runs the layout; the background cell
            // takes the unconverted value and keeps its height.
            TextField.width = value/UIManager.ScreenPos2LocalPos;
            TextField.Start2();
            FiledBG.SetCellSizeRect(new Rect(0,0,value, FiledBG.GetCellSrcRect(0).height), 0, GBE_Anchor.MiddleCenter);
        }
    }

    public int MaxLength
    {
        set { TextField.maxLength = value; }
    }

    public string Text
    {
        get { return TextField.Text; }
        set { TextField.Text = value ?? string.Empty; }
    }

    public string ValidateText
    {
        // Returns empty while the field still shows the tip, so the placeholder is never read as
        // input.
        get { return TextField.Text.Equals(tipText) ? string.Empty : textField.Text; }
        set
        {
            if (string.IsNullOrEmpty(value))
            {
                TextField.Text = tipText;
            }
            else
            {
                TextField.Text = value;
            }
        }
    }

    public UITextField TextField
    {
        get
        {
            if (textField == null)
            {
                textField = ComUICtrl.CreatUITextField(gameObject, Vector3.zero, 0, 0);
            }
            return textField;
        }
    }

    private void Start()
    {
        // The TextField getter creates the field here, so textField is set for the lines below.
        TextField.Text = tipText;
        textField.AddFocusDelegate(FocusDelegate);
        textField.AddValidationDelegate(ValidationDelegate);
        // Lost focus counts as a commit, so CommitDelegate can put the tip back when focus leaves
        // an empty field.
        textField.commitOnLostFocus = true;
        textField.AddCommitDelegate(CommitDelegate);
    }

    private void FocusDelegate(UITextField field)
    {
        if (field.Text.Equals(tipText))
        {
            field.Text = string.Empty;
        }
    }

    /// <summary>
    /// Only the last character is checked and dropped. With maxLength 10, an 11th character is
    /// removed; "Abc" followed by a quote mark becomes "Abc" and a tip naming the quote is shown.
    /// </summary>
    private string ValidationDelegate(UITextField field, string input)
    {
        if (string.IsNullOrEmpty(input))
            return input;
        var charCount = input.Length;
        if (charCount > field.maxLength)
        {
            ComUICtrl.CreatePopTip(string.Format(MLString.InputMaxLengthTip, field.maxLength));
            return input.Remove(charCount - 1);
        }
        var ch = input[charCount - 1];
        if (MaskChar(ch))
        {
            ComUICtrl.CreatePopTip(string.Format(InvalidateInputTip, ch));
            return input.Remove(charCount - 1);
        }

        return input;
    }

    private void CommitDelegate(IKeyFocusable control)
    {
        // Ignores a commit that arrives before the text field has been created.
        if (textField == null)
            return;
        if (string.IsNullOrEmpty(control.Content))
        {
            textField.Text = tipText;
        }
    }

    private bool MaskChar(char ch)
    {
        return MaskSet.Contains(ch);
    }
}
