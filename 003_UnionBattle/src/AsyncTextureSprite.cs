/*
 * Shows a texture loaded at run time by path on a SpriteRoot mesh. setDynamicTexture gets a
 * texture id from GoblinRes, and SetTextureAndRect releases the previous id, binds the new texture
 * and turns a pixel source rectangle into UVs and a size. OnDestroy releases the last id. Start2
 * switches to a transparent shader and fades the material alpha from 0 to 1 over half a second,
 * which Update advances each frame.
 */
using System;
using UnityEngine;

public class AsyncTextureSprite : SpriteRoot
{
	// 异步纹理的ID
	private int m_texId;
	/// <summary>
	/// Pixel rectangle with y measured from the top of the texture, as the V flip in SetRect shows.
	/// </summary>
	private Rect srcTexRect;		// 源纹理区域
	
	/// <summary>
	/// Target color of a fade in progress; it is only read while fadeColorTime is above zero.
	/// </summary>
	private Color fadeColor;
	/// <summary>
	/// Seconds left in the current fade; Update moves the material color toward fadeColor and
	/// counts this down to 0.
	/// </summary>
	public float fadeColorTime = 0;
	
	public AsyncTextureSprite(){
		
	}
	
	public Rect SrcTexRect{
		get{
			return srcTexRect;
		}
	}

	
	public int TexId{
		get{
			return m_texId;
		}
	}
	
	protected override void Awake() {
		base.Awake();
		Init();
	}
	
	public override Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader) {
		return Vector2.one; //不能返回 0
	}
	
	/// <summary>
	/// The sprite has no named states, so every lookup gives -1 and SetState does nothing.
	/// </summary>
	public override int GetStateIndex(string stateName) {
		return -1;
	}
	
	public override void SetState(int index) {
		
	}
	
	public override void Start2()
	{
		base.Start2();
		
		// Shader first, then alpha is set to 0 at once, then a 0.5 s fade to full alpha is queued,
		// so the sprite fades in once Update runs.
		setShader(null);
		setColor(new Color(1.0f, 1.0f, 1.0f, 0f), 0);
		setColor(new Color(1.0f, 1.0f, 1.0f, 1f), 0.5f);
		
		pixelPerfect = false;
		autoResize = false; // 异步精灵不调整大小
	}
	
	public void setShader(string shader) {
		// These setters can run before Start, so they start the base first when m_started is
		// false, which lets the MeshRenderer material be used.
		if (!m_started)
			base.Start();
		if (shader == null)
			shader = "Custom/Transparent";
		gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find(shader);
	}
	
	public void setColor(Color col, float fadeTime = 0)
	{
		if (!m_started)
			base.Start();
		// A zero fadeTime applies the color at once; otherwise only the target is stored and
		// Update does the fade.
		if (fadeTime == 0)
			gameObject.GetComponent<MeshRenderer>().material.color = col;
		else {
			fadeColor = col;
		}
		fadeColorTime = fadeTime;
	}
	
	public void SetRect(Rect srcRect)
	{
		// UVs are scaled against the full texture size; e.g. a 64x32 source at (32,0) in a 128x128
		// texture gives u=0.25, v=1-0.25-0=0.75, w=0.5, h=0.25.
		Rect uvRect = GoblinRes.Inst.GetTextureRectById(TexId);
		srcTexRect = srcRect;
		SetUVs(new Rect(	srcTexRect.x / uvRect.width,
							1.0f - srcTexRect.height / uvRect.height - srcTexRect.y / uvRect.height,
							srcTexRect.width / uvRect.width,
							srcTexRect.height / uvRect.height));
		
		SetSize(srcTexRect.width / UIManager.ScreenPos2LocalPos, srcTexRect.height / UIManager.ScreenPos2LocalPos);
	}
	
	private void SetTextureAndRect(int texId, Rect? srcRect = null)
	{
		if (renderer == null)
		{
			Debug.LogError("SetTextureAndRect error!!");
			return;
		}
		
		// Setting the same id again without an explicit rect is skipped; an explicit rect always
		// reloads.
		if (!srcRect.HasValue && TexId == texId)
			return;
		
		// The old id is released before the new one is taken.
		if (TexId > 0)
		{
			GoblinRes.Inst.ReleaseTexture(TexId);
			m_texId = 0;
		}
		Clear();
		m_texId = texId;
		Texture2D tex = GoblinRes.Inst.GetTextureById(TexId);
		Rect texRect = GoblinRes.Inst.GetTextureRectById(TexId);
		
		renderer.material.mainTexture = tex;
		if (srcRect.HasValue)
			srcTexRect = srcRect.Value;
		else
			srcTexRect = texRect;
		
		// Same UV and size math as SetRect, with srcRect defaulting to the texture's full rect.
		SetPixelToUV((int)texRect.width, (int)texRect.height);
		SetUVs(new Rect(	srcTexRect.x / texRect.width,
							1.0f - srcTexRect.height / texRect.height - srcTexRect.y / texRect.height,
							srcTexRect.width / texRect.width,
							srcTexRect.height / texRect.height));
		SetSize(srcTexRect.width / UIManager.ScreenPos2LocalPos, srcTexRect.height / UIManager.ScreenPos2LocalPos);
		SetCamera();
	}
	
	// srcRect为null时使用整张纹理区域
	public void setDynamicTexture(string texPath, Rect? srcRect = null) {
		// A null texPath leaves texId at 0, so the current texture is released and no texture is
		// bound.
		if (!srcRect.HasValue && TexId > 0 && GoblinRes.Inst.GetTextureNameById(TexId).Equals(texPath))
			return;
		
		int texId = 0;
		if (texPath != null) {
			texId = GoblinRes.Inst.CreateTexture(texPath, true);
			gameObject.name = texPath;
		}
		SetTextureAndRect(texId, srcRect);
	}
	
	public override void Update() {
		base.Update();
		
		if (fadeColorTime > 0) {
			float t = Mathf.Min(Time.deltaTime, fadeColorTime);
			Material mat = GetComponent<MeshRenderer>().material;
			// Each frame closes the share t/fadeColorTime of the remaining gap, and Min makes the
			// last step land exactly on fadeColor: with 0.5 s left and a 0.1 s frame, alpha 0
			// moves to 0.2.
			mat.color += (fadeColor - mat.color) * (t / fadeColorTime);
			fadeColorTime -= t;
		}
	}
	
	public override void OnDestroy() {
		// The texture reference is cleared before its id is released.
		GetComponent<MeshRenderer>().material.mainTexture = null;
		if (TexId > 0)
		{
			GoblinRes.Inst.ReleaseTexture(TexId);
		}
		base.OnDestroy();
	}
}
