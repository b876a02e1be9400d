/*
 * A UIButton whose look comes from up to six textures named base, base_0 … base_4. TexIds slot i
 * holds the suffix at index i, so HasTexture(s + 1) asks whether "_s" exists. Start2 needs
 * baseTexName to be set first, through setTexture or TextPath. Each frame, Update turns the
 * control state into a ButtonState, and SetButtonState swaps the texture only when that state
 * changes. A missing state image falls back to _1 and then to the plain base name. When no Down
 * image exists, a pressed button is shifted in position; when no Disable image exists, a disabled
 * button is drawn with the gray shader.
 */
using System;
using UnityEngine;

public class ImageButton : UIButton
{
    public enum ButtonState
    {
        None = 0,
        Normal = 1,
        Over = 2,
        Down = 3,
        Disable = 4
    }

    private string baseTexName;
    public AsyncTextureSprite texture;
    public int textMaxLength;
    private MultiTextureSpriteHelper multiTextureSpriteHelper;
    private int oldState;
	private bool m_UseDefaultEffect = true;

    //按钮的范围 相对于texture的扩张
    private float mBtnAreaOfTexScale = 1;

    public bool UseDefaultEffect
    {
        get { return m_UseDefaultEffect; }
        set { m_UseDefaultEffect = value; }
    }

    public string TextPath
    {
        get { return baseTexName; }
        set { baseTexName = value;  }
    }

	public float BtnAreaOfTexScale
    {
        set { mBtnAreaOfTexScale = value; }
    }

    public MultiTextureSpriteHelper MultiTextureSpriteHelper
    {
        get { return multiTextureSpriteHelper;  }
        set { multiTextureSpriteHelper = value; }
    }

    protected override void Awake()
    {
        base.Awake();
    }

    public void setColor(Color col)
    {
        MyDebug.Assert(texture != null);
        texture.setColor(col);
    }

    public override void Start2() 
    {
        base.Start2();
        // The button's own renderer is removed, and its look comes from the texture sprite created
        // on this object below.
        DestroyImmediate(GetComponent<MeshRenderer>());

        multiTextureSpriteHelper = new MultiTextureSpriteHelper(baseTexName,
            new string[]{string.Empty, "_0", "_1", "_2", "_3", "_4"});
        multiTextureSpriteHelper.load();

        MyDebug.Assert(baseTexName != null, "Button texture name is null!");
        gameObject.name = baseTexName;
        string controlInitImage = baseTexName;
		// Slot 2 is the "_1" image, so the first image shown is base_1 when it exists and the
		// plain base name otherwise.
		if(multiTextureSpriteHelper.HasTexture(2))
		{
			controlInitImage += "_1";
		}
		
        texture = ComUICtrl.CreateAsyncTextureSprite_ScreenPos(gameObject, Vector3.zero, controlInitImage, null);
        // For example, a 100x40 texture with scale 1.3 gives a 130x52 hit area.
        SetSize(texture.width * mBtnAreaOfTexScale, texture.height * mBtnAreaOfTexScale);
        SetButtonState(ImageButton.ButtonState.Normal);
    }

    private void SetButtonState(ImageButton.ButtonState state)
    {
        SetButtonState((int)state);
    }

    private void SetButtonState(int state, bool iForce = false)
    {
        if (iForce || state != oldState)
        {
			// Example for Over (2): it tries base_2, and HasTexture(3) checks that slot. Without
			// it, base_1 is used. Without "_1", the plain base name is used for every state.
			string textureName = baseTexName + "_" + state;
			if(!multiTextureSpriteHelper.HasTexture(state + 1))
			{
				textureName = baseTexName + "_1";
			}
			if(!multiTextureSpriteHelper.HasTexture(2))
			{
				textureName = baseTexName;
			}	
			texture.setDynamicTexture(textureName, null);
			
			if(UseDefaultEffect)
			{
				#region 缩放效果
				// The nudge happens only for buttons with a callback and no Down image. It is
				// added on entering Down and subtracted on leaving Down, so oldState has to track
				// each state change to keep the pair balanced.
				if(ButtonCallBack != null && !multiTextureSpriteHelper.HasTexture((int)ImageButton.ButtonState.Down + 1))
				{
               
					Vector3 scale = new Vector3(0.20833333f,-0.41666666f);
					if(state == (int)ImageButton.ButtonState.Down)
					{
						//改变成按下状态		    
						transform.localPosition += scale;
					}
					else if(oldState == (int)ImageButton.ButtonState.Down)
					{
						//改变成非按下状态
						transform.localPosition -= scale;
					}
				}
				#endregion
				
				#region Disable灰化效果
				// The gray shader stands in for a missing Disable image. It is cleared only on
				// leaving Disable, so other shader changes are left alone.
				if(!multiTextureSpriteHelper.HasTexture((int)ImageButton.ButtonState.Disable + 1))
				{
					if(state == (int)ImageButton.ButtonState.Disable)
					{
						texture.setShader("myShader/Gray");
					}
					else if(oldState == (int)ImageButton.ButtonState.Disable)
					{
						texture.setShader(null);
					}
				}
				#endregion
			}
            //记录旧状态
            oldState = state;
        }
    }

    public void setTexture(String texPath)
    {
        // Must be called once, before the button has started. It then runs Start immediately so
        // the textures are set up.
        MyDebug.Assert(!m_started && baseTexName == null);
        baseTexName = texPath;
        if (!m_started)
        {
            Start();
        }
    }

    //动态改变纹理
    public void SetTextureDynamic(string strTexPath)
    {
        baseTexName = strTexPath;
        // The old textures are released before the new set is loaded. The Normal state is then
        // forced, because oldState may already equal 1 and would otherwise skip the redraw.
        multiTextureSpriteHelper.release();
        multiTextureSpriteHelper = new MultiTextureSpriteHelper(baseTexName,
            new string[] { string.Empty, "_0", "_1", "_2", "_3", "_4" });
        multiTextureSpriteHelper.load();
        SetButtonState(1, true);
    }
    
    public AsyncTextureSprite GetTexture()
    {
        return this.texture;
    }

    public void SetGray()
    {
        texture.setShader("myShader/Gray");
    }

    public void SetCommon()
    {
        texture.setShader(null);
    }

    public void setText(string btnText)
    {
        if (spriteText == null)
        {
            // The label is created once, at z -1 so it sits in front of the texture. Later calls
            // only change its text.
            SpriteText spriteText = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, -1), "Text", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, textMaxLength, 0);
            spriteText.Anchor = SpriteText.Anchor_Pos.Middle_Center;
            spriteText.alignment = SpriteText.Alignment_Type.Middle_Middle;
            this.spriteText = spriteText;
        }
        this.spriteText.Text = btnText;
        if (!m_started)
        {
            Start();
        }
    }
    public override void Update()
    {
        base.Update();
        // The control state is shifted by one into ButtonState numbering. This runs every frame,
        // but SetButtonState returns early when nothing changed.
        SetButtonState((int)m_ctrlState + 1);
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Frees the texture ids held by the helper so they are not left loaded after the button is
        // gone.
        multiTextureSpriteHelper.release();
    }

    public override void Hide(bool tf)
    {
        base.Hide(tf);
        if (texture != null)
        {
            texture.Hide(tf);
        }
    }

    public void setBtnAreaOfTexScale(float xScale, float yScale) 
    {
		// Per-axis version of BtnAreaOfTexScale that can be used after start. It needs the texture
		// sprite, which Start2 creates.
		SetSize(texture.width * xScale, texture.height * yScale);
    }
 
}
