/*
 * Same pattern as the image-button wrapper, but over a StateButton. The label is an image texture
 * "BtnTexture/" plus the text when one exists, and a left-aligned DJText otherwise. There is no
 * forceText option and no length-based font switch. isGoblin picks how Text is read and written
 * and which part SetGray greys. SetButtonState forwards straight to the underlying button.
 */
using UnityEngine;
using System;

public class TexStateButton
{
    private DJText djText;

    private StateButton btn;
    private Goblin btnText;
    private string texPath = "BtnTexture/";
    private bool isGoblin = true;

    public TexStateButton(GameObject parent, Vector3 localWorldPos, string textureName, Action method, string btnText, FontSize fontsize = FontSize.SML, int maxTextwidth = 100, float closing = 0)
    {
        //创建按钮背景
        btn = ComUICtrl.CreateStateButton(parent, localWorldPos, textureName, method, string.Empty, fontsize, maxTextwidth);

        // Any text with a matching texture becomes an image label. This check also runs for a null
        // text.
        if (GoblinRes.Inst.CreateTexture(texPath + btnText, false) > 0)
        {
            this.btnText = Goblin.CreateSimple(btn.transform, Vector3.back, texPath + btnText, null);
        }
        else
        {
            isGoblin = false;
            //创建按钮文字
            djText = ComUICtrl.CreateTextDJ(btn.gameObject, new Vector3(0, 0.485199f, -1), "BtnText", btnText, Color.white, fontsize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                    maxTextwidth, closing);
        }
    }

    public StateButton Btn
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
            // In image mode there is no string to return, so the getter gives an empty string.
            return isGoblin ? string.Empty : djText.Text;
        }
        set
        {
            // In image mode the value names a texture under "BtnTexture/" rather than text to
            // show.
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

    public void SetButtonState(int cnt)
    {
        btn.SetButtonState(cnt);
    }

    public void SetGray()
    {
        btn.SetGray();
        // Goblin is a Unity component, so this test also fails for a destroyed label.
        if (btnText)
        {
            btnText.SetGray();
        }
        if (djText != null)
        {
            djText.SetColor(Color.gray);
        }
    }
}
