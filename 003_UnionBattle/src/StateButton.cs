using System;
using UnityEngine;

/// <summary>
/// Button that shows one of several numbered images: state n shows the texture base + "_" + n. The
/// state is set by the game (a tab that is selected, a switch that is on or off, a frame of a sprite
/// sheet); a tap only runs ButtonCallBack.
/// </summary>
public class StateButton : UIButton
{
    public enum EBtnState
    {
        normal = 1,
        click = 2,
        round_up = 3,
    }

    public FontSize fontSize = FontSize.None;
    public int maxTextLength = 100;
    public float BtnScaleX = 1f;
    public float BtnScaleY = 1f;

    /// <summary>The state shown now.</summary>
    public int curState = (int)EBtnState.normal;
    /// <summary>
    /// Further sets of the same state still to come before the state counts as taken again; see
    /// SetButtonState.
    /// </summary>
    public int iStateCount = 0;

    private string baseTexName;
    private Goblin texture;

    public override void Start2()
    {
        base.Start2();
        DestroyImmediate(GetComponent<MeshRenderer>());

        MyDebug.Assert(baseTexName != null, "Button texture name is null!");
        texture = Goblin.CreateSimple(transform, Vector3.zero, GetStateTexName(curState));
        Rect size = texture.SizeRect;
        SetSize(size.width / UIManager.ScreenPos2LocalPos * BtnScaleX, size.height / UIManager.ScreenPos2LocalPos * BtnScaleY);
    }

    private string GetStateTexName(int state)
    {
        return baseTexName + "_" + state;
    }

    /// <summary>
    /// Must be called once, before Start, to give the base name of the state images.
    /// </summary>
    public void setTexture(string texPath)
    {
        MyDebug.Assert(!m_started && baseTexName == null);
        baseTexName = texPath;
        if (!m_started)
        {
            Start();
        }
    }

    public void setText(string btnText)
    {
        if (spriteText == null)
        {
            SpriteText text = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -1), "Text", string.Empty, Color.white, fontSize, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, maxTextLength, 0);
            text.Anchor = SpriteText.Anchor_Pos.Middle_Center;
            text.alignment = SpriteText.Alignment_Type.Middle_Middle;
            spriteText = text;
        }
        spriteText.Text = btnText;
        if (!m_started)
        {
            Start();
        }
    }

    public int getState()
    {
        return curState;
    }

    /// <summary>
    /// Shows the state. stateCount gives a state that is set again while shown that many further
    /// sets: each one counts iStateCount up, and the one after the last starts over from 0, so
    /// iStateCount is 0 whenever the state is newly taken.
    /// </summary>
    public void SetButtonState(int state, int stateCount = 0)
    {
        if (state == curState && iStateCount < stateCount)
        {
            iStateCount++;
        }
        else
        {
            iStateCount = 0;
        }
        if (state != curState)
        {
            curState = state;
            ShowState();
        }
    }

    /// <summary>
    /// Shows the state and reloads its image even when it is already shown.
    /// </summary>
    public void SetButtonStateForce(int state)
    {
        curState = state;
        iStateCount = 0;
        ShowState();
    }

    private void ShowState()
    {
        if (texture != null)
        {
            texture.SetCellTexture(GetStateTexName(curState), 0, 0, 0f);
        }
    }

    public void SetFadeInTime(float fadeTime)
    {
        texture.SetFadeInTime(fadeTime);
    }

    public void SetColor(Color col, float fadeTime = 0f)
    {
        texture.SetCellColor(col);
        texture.SetFadeInTime(fadeTime);
    }

    public void SetGray()
    {
        texture.SetGray();
    }
}
