// Stand-in for the sprite-text UI plug-in (EZ GUI style): sprites, sprite text, fonts, the UI manager and clipping rects. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public delegate string PathFromGUIDDelegate(string guid);
public delegate UnityEngine.Object AssetLoaderDelegate(string path, Type type);

// A rectangle in 3D given by three corners (top-left, top-right, bottom-left).
public struct Rect3D
{
	public Vector3 topLeft, topRight, bottomLeft;

	public Rect3D(Vector3 tl, Vector3 tr, Vector3 bl)
	{
		topLeft = tl;
		topRight = tr;
		bottomLeft = bl;
	}

	// The rect with its corners multiplied by an affine matrix.
	public static Rect3D MultFast(Rect3D rect, Matrix4x4 m)
	{
		return new Rect3D(Mult(m, rect.topLeft), Mult(m, rect.topRight), Mult(m, rect.bottomLeft));
	}

	static Vector3 Mult(Matrix4x4 m, Vector3 p)
	{
		return new Vector3(m.m00 * p.x + m.m01 * p.y + m.m02 * p.z + m.m03,
			m.m10 * p.x + m.m11 * p.y + m.m12 * p.z + m.m13,
			m.m20 * p.x + m.m21 * p.y + m.m22 * p.z + m.m23);
	}

	public Rect GetRect()
	{
		float xMin = Math.Min(topLeft.x, topRight.x), xMax = Math.Max(topLeft.x, topRight.x);
		float yMin = Math.Min(topLeft.y, bottomLeft.y), yMax = Math.Max(topLeft.y, bottomLeft.y);
		return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
	}
}

// Screen and focus settings of the UI.
public class UIManager
{
	// Screen pixels (640 x 960 design screen) per local UI unit: 4.8, the inverse of the 0.2083333 that PagesRoot and Goblin scale pixels by.
	public static float ScreenPos2LocalPos = 4.8f;
	public static float ScreenWidth = 640f;
	public static string SystemUIGroundPic = "ZhaoMuUI/";

	public static readonly UIManager instance = new UIManager();

	IKeyFocusable m_focusObj;
	// The control that has keyboard focus; setting it tells the old and the new one.
	public IKeyFocusable FocusObject
	{
		get { return m_focusObj; }
		set
		{
			if (m_focusObj == value) return;
			IKeyFocusable old = m_focusObj;
			m_focusObj = value;
			if (old != null) old.LostFocus();
			if (value != null) value.GotFocus();
		}
	}

	// Lets go of the focus without telling the control (it is going away).
	internal void DropFocus(IKeyFocusable control)
	{
		if (m_focusObj == control) m_focusObj = null;
	}
}

public struct SPRITE_FRAME
{
	public Rect uvs;
}

public class CSpriteFrame
{
	public Rect uvs;

	public CSpriteFrame() { }
	public CSpriteFrame(SPRITE_FRAME frame) { uvs = frame.uvs; }
}

// The frames a control shows in one of its states.
public class TextureAnim
{
	public CSpriteFrame[] spriteFrames = new CSpriteFrame[0];
}

// Base of every sprite: its size, colour, UVs and hidden flag. Start runs once and then Start2.
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class SpriteRoot : MonoBehaviour
{
	public enum ANCHOR_METHOD { UPPER_LEFT, LOWER_LEFT }

	public float width;
	public float height;
	public bool pixelPerfect;
	public bool autoResize;
	public Color color = Color.white;
	protected bool m_started;
	protected bool m_hidden;
	protected Rect uvRect = new Rect(0f, 0f, 1f, 1f);
	protected Vector2 pixelsPerUV;

	protected virtual void Awake() { }

	// Sets the sprite up: its renderer takes the sprite's colour.
	protected void Init()
	{
		Renderer r = GetComponent<Renderer>();
		if (r != null) r.material.color = color;
	}

	public virtual void Start()
	{
		if (m_started) return;
		m_started = true;
		Start2();
	}

	public virtual void Start2() { }

	public virtual void Update() { }

	public virtual void OnDestroy() { }

	public virtual void SetSize(float w, float h)
	{
		width = w;
		height = h;
	}

	public void SetUVs(Rect uv) { uvRect = uv; }

	public void SetPixelToUV(int texWidth, int texHeight) { pixelsPerUV = new Vector2(texWidth, texHeight); }

	public void SetCamera() { }

	public void Clear()
	{
		uvRect = new Rect(0f, 0f, 1f, 1f);
		pixelsPerUV = Vector2.zero;
	}

	public virtual void SetColor(Color c)
	{
		color = c;
		Renderer r = GetComponent<Renderer>();
		if (r != null && r.material != null) r.material.color = c;
	}

	public virtual void Hide(bool tf)
	{
		m_hidden = tf;
		Renderer r = GetComponent<Renderer>();
		if (r != null) r.enabled = !tf;
	}

	public bool IsHidden() { return m_hidden; }

	public virtual Vector2 GetDefaultPixelSize(PathFromGUIDDelegate guid2Path, AssetLoaderDelegate loader) { return Vector2.zero; }

	public virtual int GetStateIndex(string stateName) { return -1; }

	public virtual void SetState(int index) { }
}

// A sprite with state frames.
public class AutoSprite : SpriteRoot
{
}

// A bitmap font: glyph table and metrics. chars holds the game's glyph objects. The font made
// last is the one sprite texts use.
public class SpriteFont
{
	public SpriteFont()
	{
		SpriteText.DefaultFont = this;
	}

	public TextAsset fontDef;
	public int pxSize;
	public float charSpacing = 1f;
	public float closing;
	public int lineHeight;
	public int baseHeight;
	public int texWidth;
	public int texHeight;
	public Vector2 bleedCompUV;
	public Vector2 bleedCompUVMax;
	public dynamic chars;
	public Dictionary<int, int> charMap = new Dictionary<int, int>();

	public int m_fontSize { get { return pxSize; } }

	public dynamic GetSpriteChar(char ch)
	{
		int index;
		if (!charMap.TryGetValue(ch, out index) || chars == null) return null;
		return chars[index];
	}
}

// Text of a label: keeps its text, colour, size, anchor and alignment and measures its lines;
// nothing is drawn.
[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class SpriteText : MonoBehaviour
{
	public enum Anchor_Pos
	{
		Upper_Left, Upper_Center, Upper_Right, Middle_Left, Middle_Center, Middle_Right, Lower_Left, Lower_Center, Lower_Right,
		// other spellings the game uses
		Up_Left = Upper_Left, UpLeft = Upper_Left, Left_Upper = Upper_Left, Left_Top = Upper_Left,
		Upper = Upper_Center, Up = Upper_Center, Up_Center = Upper_Center, Upper_Centre = Upper_Center, Middle_Top = Upper_Center,
		Left = Middle_Left, Left_Center = Middle_Left, Left_Middle = Middle_Left, Middle_Lef = Middle_Left, MidLeft = Middle_Left, MiddleLeft = Middle_Left,
		Middle = Middle_Center, Middle_Centre = Middle_Center, Middle_Middle = Middle_Center, MiddleCenter = Middle_Center, Center = Middle_Center,
		Right = Middle_Right, Right_Middle = Middle_Right, MiddleRight = Middle_Right,
		Bottom_Left = Lower_Left, Left_Bottom = Lower_Left,
		Low_Center = Lower_Center, Down_Center = Lower_Center, Bottom_Middle = Lower_Center, Bottom_Center = Lower_Center,
		Right_Bottom = Lower_Right
	}

	public enum Alignment_Type
	{
		Left, Center, Right,
		// other spellings the game uses
		LEFT = Left, left = Left, MiddleLeft = Left, Middle_Left = Left, Upper_Left = Left, UpperLeft = Left,
		CENTER = Center, center = Center, Middle = Center, CenterJustified = Center, CenterCenter = Center, CenterText = Center,
		CenterAndLine = Center, Middle_Middle = Center, MiddleCenter = Center, Middle_Center = Center, CenterFixed = Center
	}

	public static SpriteFont DefaultFont;

	string m_text = string.Empty;
	string m_displayString = string.Empty;
	Color m_color = Color.white;
	Anchor_Pos m_anchor = Anchor_Pos.Upper_Left;
	Alignment_Type m_alignment = Alignment_Type.Left;
	float m_maxWidth;
	float m_lineClosing;
	bool m_hidden;
	Rect3D m_clippingRect;
	Vector2 m_boundary;

	public float characterSize = 1f;
	public float characterSpacing = 1f;
	public float lineSpacing = 1.1f;
	public bool parseImageTags;
	public bool multiline = true;
	// The letters [startLetter, startLetter + suchLength) are measured into SuchStartPos (upper
	// left of each run, local) and SuchLettersSizeX (width of each run).
	public int startLetter;
	public int suchLength;
	public List<Vector3> SuchStartPos = new List<Vector3>();
	public List<float> SuchLettersSizeX = new List<float>();

	public string Text
	{
		get { return m_text; }
		set
		{
			m_text = value ?? string.Empty;
			Layout();
		}
	}

	public string text
	{
		get { return Text; }
		set { Text = value; }
	}

	// The text as shown: colour tags taken out and lines broken at MaxWidth.
	public string DisplayString { get { return m_displayString; } }

	public Color Color
	{
		get { return m_color; }
		set { m_color = value; }
	}

	public void SetColor(Color c) { m_color = c; }

	public void SetBlack() { m_color = Color.black; }

	public Color outlineColor;
	public void SetOutline(Color c) { outlineColor = c; }

	public Anchor_Pos Anchor
	{
		get { return m_anchor; }
		set { m_anchor = value; Layout(); }
	}

	public Alignment_Type alignment
	{
		get { return m_alignment; }
		set { m_alignment = value; Layout(); }
	}

	public float MaxWidth
	{
		get { return m_maxWidth; }
		set { m_maxWidth = value; Layout(); }
	}

	public float maxWidth
	{
		get { return MaxWidth; }
		set { MaxWidth = value; }
	}

	public float LineClosing
	{
		get { return m_lineClosing; }
		set { m_lineClosing = value; Layout(); }
	}

	public void SetLineSpacing(float spacing)
	{
		lineSpacing = spacing;
		Layout();
	}

	// Width and height of the shown text in local units.
	public Vector2 boundary { get { return m_boundary; } }

	public float TotalWidth { get { return m_boundary.x; } }

	public SpriteFont Etfont { get { return DefaultFont ?? new SpriteFont(); } }

	public Vector3 LocalScale
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	public Vector3 LocalPosition
	{
		get { return transform.localPosition; }
		set { transform.localPosition = value; }
	}

	public Vector3 Scale
	{
		get { return transform.localScale; }
		set { transform.localScale = value; }
	}

	public Rect3D ClippingRect
	{
		get { return m_clippingRect; }
		set { m_clippingRect = value; }
	}

	public void Hide(bool tf)
	{
		m_hidden = tf;
		Renderer r = GetComponent<Renderer>();
		if (r != null) r.enabled = !tf;
	}

	public bool IsHidden() { return m_hidden; }

	public void Delete()
	{
		Destroy(gameObject);
	}

	// Width of one letter: CJK and other wide letters a full characterSize, the rest half.
	float LetterWidth(char c)
	{
		float w = c < 0x2E80 ? characterSize * 0.5f : characterSize;
		return w * characterSpacing + m_lineClosing * 0.1f;
	}

	static string StripTags(string s)
	{
		StringBuilder sb = new StringBuilder(s.Length);
		for (int i = 0; i < s.Length; i++)
		{
			if (s[i] == '[' && i + 1 < s.Length && s[i + 1] == '#')
			{
				int end = s.IndexOf(']', i);
				if (end > 0) { i = end; continue; }
			}
			sb.Append(s[i]);
		}
		return sb.ToString();
	}

	// Breaks the text into lines and measures it, the clickable runs with it.
	void Layout()
	{
		string plain = StripTags(m_text).Replace("\\n", "\n");
		List<string> lines = new List<string>();
		List<float> widths = new List<float>();
		List<int> starts = new List<int>();
		SuchStartPos.Clear();
		SuchLettersSizeX.Clear();

		StringBuilder line = new StringBuilder();
		float w = 0f;
		int lineStart = 0;
		for (int i = 0; i <= plain.Length; i++)
		{
			bool end = i == plain.Length;
			char c = end ? '\n' : plain[i];
			if (c == '\r') continue;
			float cw = c == '\n' ? 0f : LetterWidth(c);
			if (c == '\n' || (multiline && m_maxWidth > 0f && w + cw > m_maxWidth && line.Length > 0))
			{
				lines.Add(line.ToString());
				widths.Add(w);
				starts.Add(lineStart);
				line.Length = 0;
				w = 0f;
				lineStart = c == '\n' ? i + 1 : i;
				if (c == '\n') continue;
			}
			line.Append(c);
			w += cw;
		}

		float lineHeight = characterSize * lineSpacing;
		float maxW = 0f;
		foreach (float lw in widths) maxW = Math.Max(maxW, lw);
		m_boundary = new Vector2(maxW, lines.Count * lineHeight);
		m_displayString = string.Join("\n", lines.ToArray());

		// Upper-left corner of the text block relative to the anchor point.
		float left = 0f, top = 0f;
		switch (m_anchor)
		{
			case Anchor_Pos.Upper_Center: case Anchor_Pos.Middle_Center: case Anchor_Pos.Lower_Center: left = -maxW / 2f; break;
			case Anchor_Pos.Upper_Right: case Anchor_Pos.Middle_Right: case Anchor_Pos.Lower_Right: left = -maxW; break;
		}
		switch (m_anchor)
		{
			case Anchor_Pos.Middle_Left: case Anchor_Pos.Middle_Center: case Anchor_Pos.Middle_Right: top = m_boundary.y / 2f; break;
			case Anchor_Pos.Lower_Left: case Anchor_Pos.Lower_Center: case Anchor_Pos.Lower_Right: top = m_boundary.y; break;
		}

		int runEnd = startLetter + suchLength;
		if (suchLength <= 0) return;
		for (int l = 0; l < lines.Count; l++)
		{
			float lineLeft = left;
			if (m_alignment == Alignment_Type.Center) lineLeft += (maxW - widths[l]) / 2f;
			else if (m_alignment == Alignment_Type.Right) lineLeft += maxW - widths[l];
			float x = 0f, runX = 0f, runW = 0f;
			bool inRun = false;
			for (int k = 0; k < lines[l].Length; k++)
			{
				int index = starts[l] + k;
				float cw = LetterWidth(lines[l][k]);
				if (index >= startLetter && index < runEnd)
				{
					if (!inRun) { inRun = true; runX = x; runW = 0f; }
					runW += cw;
				}
				x += cw;
			}
			if (inRun)
			{
				SuchStartPos.Add(new Vector3(lineLeft + runX, top - l * lineHeight, 0f));
				SuchLettersSizeX.Add(runW);
			}
		}
	}
}
