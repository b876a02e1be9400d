/*
 * Builds a page header: a title background at a fixed height and the given z, a title text on it,
 * and optional left and right half-buttons parented to that text. Each button is created only when
 * its action is non-null, so LeftBtn and RightBtn return null otherwise. With English and
 * ENMIDTOONE, the buttons are moved to x ±58 at full scale. In every other case they keep their
 * creation position and shrink to 0.91.
 */
using UnityEngine;
using System;

public class Title
{
    private SpriteText mTitleText;
    private TexButton mLeftBtn;
    private TexButton mRightBtn;

    public Title(GameObject parent, float z, string title, string leftText = "", Action leftAct = null, string rightText = "", Action rightAct = null, FontSize fontSize = FontSize.TITLE)
    {
        Goblin maintitle = Goblin.CreateSimple(parent.transform, new Vector3(0, 95.15051f, z), "CommonBg/titlebg", null);
        //文字
        mTitleText = ComUICtrl.CreatText(maintitle.gameObject, new Vector3(0, 0.3657532f, -1), "Title", title, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0);
        // English titles get tighter character and line spacing.
        if (GameConfig.Language == LanguageType.EN)
        {
            mTitleText.characterSpacing = 0.9f;
            mTitleText.lineSpacing = 0.9f;
        }
        if (leftAct != null)
        {
            //左按钮
            mLeftBtn = ComUICtrl.CreateTexButton(mTitleText.gameObject, new Vector3(-50.3135f, -0.3141f), leftAct, leftText, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle_Middle, FontSize.None, 30, false, 1.3f, -1.5f);
            // The left button reuses the half_button texture mirrored about Y, so it faces the
            // opposite way from the right button.
            mLeftBtn.Btn.texture.transform.Rotate(0, 180, 0);
            if (GameConfig.Language == LanguageType.TH)
            {
                // The label offset depends on the language; Thai sits closer to center than other
                // languages.
                mLeftBtn.spriteText.transform.localPosition = new Vector3(-2.8771f, 0.52888f, -1);
            }
            else
            {
                mLeftBtn.spriteText.transform.localPosition = new Vector3(-3.4832f, 0.52888f, -1);
            }
            if (fontSize == FontSize.ENMIDTOONE && GameConfig.Language == LanguageType.EN)
            {
                // This branch sets position but not scale, so the button stays at full size.
                mLeftBtn.transform.localPosition = new Vector3(-58f, 0.0f, 0f);
            }
            else
            {
                mLeftBtn.transform.localScale = new Vector3(0.91f, 0.91f, 1);
            }
        }

        if (rightAct != null)
        {
            mRightBtn = ComUICtrl.CreateTexButton(mTitleText.gameObject, new Vector3(50.3135f, -0.3141f), rightAct, rightText, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle_Middle, FontSize.None, 30, false, 1.3f, -1.5f);
            // The right label uses a single offset for every language, unlike the left one.
            mRightBtn.spriteText.transform.localPosition = new Vector3(1.91152f, 0.52888f, -1);
            if (fontSize == FontSize.ENMIDTOONE && GameConfig.Language == LanguageType.EN)
            {
                mRightBtn.transform.localPosition = new Vector3(58f, 0.0f, 0f);
            }
            else
            {
                mRightBtn.transform.localScale = new Vector3(0.91f, 0.91f, 1);
            }
        }
    }

    public TexButton LeftBtn
    {
        get { return mLeftBtn; }
    }

    public TexButton RightBtn
    {
        get { return mRightBtn; }
    }
}
