/*
 * Wraps an ImageButton with a label. When forceText is off and a texture named "BtnTexture/" plus
 * the text exists, the label is that image; otherwise it is a DJText. isGoblin records which mode
 * is in use, and Text, SetGray and SetCommon follow it. In image mode, Text reads as empty, and
 * setting it swaps the label texture. StableScale scales the button while keeping the text label
 * at its font size.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;

public class TexButton
{
    private DJText djText;

    private ImageButton btn;
    private Goblin btnText;
    private string texPath = "BtnTexture/";
    private bool isGoblin = true;

    public TexButton(GameObject parent, Vector3 localWorldPos, Action method, string btnText,
                            SpriteText.Anchor_Pos anchor = SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type align = SpriteText.Alignment_Type.Middle_Middle,
                            string textureName = "CommonBtnUI/tex_botton", FontSize fontsize = FontSize.BETWEEN, int maxwidth = 30,
                            bool forceText = false, float btnAreaOfTexScale = 1, float closing = -1.5f)
    {
            //创建按钮背景
            btn = ComUICtrl.CreateImageButton(parent, localWorldPos, textureName, method, string.Empty,  anchor, align, 100, btnAreaOfTexScale);

            if (!forceText && GoblinRes.Inst.CreateTexture(texPath + btnText, false) > 0)
            {
                this.btnText = Goblin.CreateSimple(btn.transform, Vector3.back, texPath + btnText, null);
            }
            else
            {
                isGoblin = false;
                if (btnText != null)
                {
                    // Every [...] segment is removed before counting, so "[abc]Attack" counts as 6
                    // characters.
                    string text = Regex.Replace(btnText, @"\[[^]]*\]", string.Empty);
                    // Outside English, labels longer than 5 characters (6 in Korean) are forced to
                    // BETWEEN. This overrides any other size the caller passed.
                    if (((GameConfig.Language != LanguageType.KR && text.Length > 5)
                        || (GameConfig.Language == LanguageType.KR && text.Length > 6))
                        && GameConfig.Language != LanguageType.EN)
                    {
                        fontsize = FontSize.BETWEEN;
                    }
                }
                //创建按钮文字
                djText = ComUICtrl.CreateTextDJ(btn.gameObject, new Vector3(0, 0.485199f, -1), "BtnText", btnText, Color.white, fontsize, anchor, align, maxwidth, closing);

                if (GameConfig.Language == LanguageType.TH)
                {
                    djText.st.SetLineSpacing(0.78f);
                    djText.st1.SetLineSpacing(0.78f);
                }
            }
    }

    public ImageButton Btn
    {
        get { return btn; }
    }

    public Action ButtonCallBack
    {
        set { btn.ButtonCallBack = value; }
        get { return btn.ButtonCallBack; }
    }

    public bool controlIsEnabled
    {
        get { return btn.controlIsEnabled; }

        set { btn.controlIsEnabled = value; }
    }

    public Goblin BtnText
    {
        get { return btnText; }
    }

    public DJText spriteText
    {
        get { return djText; }
    }

    public string Text
    {
        get
        {
            return isGoblin ? string.Empty : djText.Text;
        }
        set
        {
            if (isGoblin)
                btnText.SetCellTexture(texPath + value, 0, 0, 0.5f);
            else
                djText.Text = value;
        }
    }

    public Transform transform 
    { 
        get { return btn.transform; }
    }

    public GameObject gameObject
    {
        get { return btn.gameObject; }
    }

    /// <summary>
    /// 设置Button大小 并将文字大小稳定
    /// </summary>
    public Vector3 StableScale
    {
        // The label's scale is divided by the button scale. For example, a font scale of 1.2 under
        // a button x scale of 2 gives a label x scale of 0.6, so the net size stays 1.2.
        set { btn.transform.localScale = value; if (djText != null) { float sf = ComUICtrl.getFontSize(djText.FontSize); djText.LocalScale = new Vector3(sf / value.x, sf / value.y, 1); } }
    }

    public void SetGray()
    {
        btn.SetGray();
        // Goblin is a Unity component, so this test is false both for null and for a destroyed
        // object.
        if (btnText)
        {
            btnText.SetGray();
        }
        if (djText != null)
        {
            djText.SetColor(Color.gray);
        }
    }

    public void SetCommon()
    {
        btn.SetCommon();

        if (btnText)
        {
            btnText.SetCommon();
        }
        if (djText != null)
        {
            djText.SetColor(Color.white);
        }
    }

    public void Flip()
    {
        // Only the background sprite is mirrored; the label, created under the button itself, does
        // not turn.
        btn.texture.transform.Rotate(0, 180, 0);
    }
}
