/*
 * Rasterizes glyphs on demand through the native etFontPlugin into one shared 1024x512 texture and
 * exposes them as a SpriteFont singleton. initFontInfo sets static language settings. CreateInst
 * reads them once to pick a font file and hard config by platform, start the plugin, build the
 * texture and material, and preload common punctuation and digits. EnsureChar places each new
 * character in the next free atlas cell. Once cells or slots run out, it reuses a cell whose
 * refCnt is zero or below, recounting from the SpriteText components under the root when none
 * qualifies. Per-character offset fixes adjust plugin metrics before UVs are stored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class etFont : SpriteFont {

    /// <summary>
    /// Values are powers of two, but initFontInfo compares with ==, so only an exact single value
    /// selects the TH or VN settings.
    /// </summary>
    public enum LanguageType
    {
        All   =   0x1,
        ZH   =   0x2,
        KR =    0x4,
        TW =   0x8,
        EN  =   0x10,      
        TH  =   0x20,
        VN  =   0x40
    }

    /// <summary>
    /// Fractions applied to one glyph's metrics in EnsureChar. The left scale times xadvance sets
    /// or shifts xoffset, the right scale times xadvance is trimmed from w, and the y scale times
    /// the font size is added to yoffset.
    /// </summary>
    private class OffsetFix
    {
        public OffsetFix(float x_Left, float x_Right, float y)
        {
            x_Scale_Left = x_Left;
            x_Scalse_Right = x_Right;
            y_Scale = y;
        }

        public OffsetFix(float x, float y) : this(x,x,y){ }

        public OffsetFix(Vector2 vec) : this(vec.x, vec.y){ }

        public OffsetFix() : this(0,0){ }

        public float x_Scale_Left = 0;

        public float x_Scalse_Right = 0;

        public float y_Scale = 0;
    }

    /// <summary>
    /// Per-font-file settings: pixel size, a spacing value copied to the font's closing, and a
    /// table of offset fixes keyed by character code.
    /// </summary>
    private class etHardConfig
    {
        public string fontFileName;
        public int fontSize;
        public ushort fixChar;
        public short yoffset;
        public float closing;

        public etHardConfig(string fileName, int size, float closing = 0)
        {
            this.fontFileName = fileName;
            this.fontSize = size;
            // EnsureChar subtracts yoffset from every glyph; at 0 there is no shift.
            this.yoffset = 0;
            this.closing = closing;

            // dic is created by its field initializer, which runs before this constructor body, so
            // Add_Offset can fill it here.
            Add_Offset();
        }

        /// <summary>
        /// Only the two known file names get entries; any other name leaves dic empty and no glyph
        /// metrics are adjusted. Keys must stay distinct, since Dictionary.Add throws on a
        /// duplicate.
        /// </summary>
        private void Add_Offset()
        {
            if (fontFileName.Equals("DroidSansFallback.ttf"))
            {
                fixChar = 0xBC0F;
                this.dic.Add(0xD7, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x2032, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x2018, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x2019, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x201C, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x201D, new OffsetFix(0.15f, 0, 0));
                this.dic.Add(0x2026, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3001, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3002, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300A, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300B, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300E, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300F, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3010, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3011, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF01, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF08, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF09, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF0C, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF1A, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF1B, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF1F, new OffsetFix(0.1f, 0, 0));
            }
            else if (fontFileName.Equals("STHeiti-Medium.ttc"))
            {
                fixChar = 'F';
                this.dic.Add(0x2018, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x2019, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x201C, new OffsetFix(0.1f, 0.03f, 0));
                this.dic.Add(0x201D, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x2026, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3001, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3002, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300A, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300B, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300E, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x300F, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3010, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0x3011, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF01, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF08, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF09, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF0C, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF1A, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF1B, new OffsetFix(0.1f, 0, 0));
                this.dic.Add(0xFF1F, new OffsetFix(0.1f, 0, 0));
            }
        }

        public Dictionary<ushort, OffsetFix> dic = new Dictionary<ushort, OffsetFix>();

    }
    
    /// <summary>
    /// Native entry points; every call in this class passes font id 0.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("etFontPlugin")]
    private static extern void ET_FontInit(System.String fontFileName , System.String fileKR);

    [System.Runtime.InteropServices.DllImport("etFontPlugin")]
    private static extern void ET_FontRelease();


    [System.Runtime.InteropServices.DllImport("etFontPlugin")]
    private static extern System.Int32 ET_FontCreate(Int32 FontId, Int32 style, Int32 fontSize, Int32 glTexName, Int32 texW, Int32 texH, Int32 extPixY);

    [System.Runtime.InteropServices.DllImport("etFontPlugin")]
    private static extern System.Int32 ET_FontGetiParam(Int32 FontId, Int32 paramId);

    /// <summary>
    /// EnsureChar sets x and y to the target cell, treats a return of 0 as success, and then reads
    /// w, h, xoffset, yoffset and xadvance back from the struct.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("etFontPlugin")]
    private static extern System.Int32 ET_FontDrawChar(Int32 FontId, ref etGlyphInfoWrapper etGlyph);


    /// <summary>
    /// Preloaded by CreateInst and always counted as in use by ReRefCountCharMap. The doubled quote
    /// in this verbatim string is a single quote character.
    /// </summary>
    private static string etCommChars = @"!""#$%&'()*+,-./0123456789:;?";

    /// <summary>
    /// Read only when the singleton is first built; initFontInfo raises it to 25 for TH.
    /// </summary>
    public static int m_fontSize = 22;
    private Texture2D m_fontTex = null;
    private Material m_fontMat = null;
    /// <summary>
    /// Atlas cursor: the top-left pixel of the next fresh cell.
    /// </summary>
    private int m_curX = 0;
    private int m_curY = 0;

    private int etCellSize = 0;
    private int etCellPad = 0;

    /// <summary>
    /// Extra vertical pixels added to each row step and to pxSize; 14 for TH.
    /// </summary>
    private static int etCellPadExtY = 0;		
    /// <summary>
    /// Root whose SpriteText children, inactive ones included, are scanned when recounting.
    /// </summary>
    private Component m_rootCompoent = null;
	
    public static etFont s_Inst = null;

    public Texture2D FontTexture
    {
        get { return m_fontTex; }
    }

    public Material FontMaterial
    {
        get { return m_fontMat; }
    }

    public static etFont Inst
    {
        get { return s_Inst; }
    }
    private etHardConfig m_HardConfig;

    public static string mFontFileName="";

    public static LanguageType mLanguageType = LanguageType.All;

    public static bool mExoticFont=false;
    
    /// <summary>
    /// Must run before the first CreateInst, because the settings are read only when the instance
    /// is built. Languages other than TH and VN only update mLanguageType, and VN keeps the current
    /// font size.
    /// </summary>
    public static void initFontInfo(int languageType)
    {
        mLanguageType = (LanguageType)languageType;
        if (mLanguageType == LanguageType.TH)
        {               
            m_fontSize = 25;
            mFontFileName = "SukhumvitSet-Text.ttf";
            etCellPadExtY = 14;
            mExoticFont = true;
        }
        else if (mLanguageType == LanguageType.VN)
        {
            mFontFileName = "Times-New-Roman.ttf";
            etCellPadExtY = 0;
            mExoticFont = true;
        }
    }

    /// <summary>
    /// After the first success the existing instance is returned unchanged. On platforms other than
    /// the editors, Windows player, iOS and Android it returns null without building anything, so
    /// later calls try again.
    /// </summary>
    public static etFont CreateInst(Component root) {

        int fontSize = m_fontSize;
       

        if (s_Inst == null)
        {
            etHardConfig EN_config = new etHardConfig("DroidSansFallback.ttf", fontSize, 0);
            etHardConfig ZH_config = new etHardConfig("STHeiti-Medium.ttc", fontSize, -1.3f);

            etHardConfig m_fontCfg;
            String fontPath;
            String fileKR = null;
            // On editors and the Windows player the STHeiti config and its offset table are used
            // even when an exotic font file is loaded. AppleGothic from ExtResource is passed as
            // the second file.
            if ((Application.platform == RuntimePlatform.OSXEditor) || (Application.platform == RuntimePlatform.WindowsEditor) || (Application.platform == RuntimePlatform.WindowsPlayer))
            {
                m_fontCfg = ZH_config;
                if (mExoticFont)
                {
                    fontPath = Application.dataPath + "/../ExtResource/" + mFontFileName;
                }
                else
                {
                    fontPath = Application.dataPath + "/../ExtResource/STHeiti-Medium.ttc";
                }
                fileKR = Application.dataPath + "/../ExtResource/AppleGothic.ttf";
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                m_fontCfg = ZH_config;
                // iOS passes no second file.
                fontPath = "/System/Library/Fonts/Cache/" + m_fontCfg.fontFileName;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                m_fontCfg = EN_config;
                // Example: Android with KR loads DroidSansFallback.ttf from persistentDataPath
                // instead of /system/fonts. NanumGothic is passed as the second file in every
                // Android case.
                if (mLanguageType == LanguageType.KR)
                {
                    fontPath = Application.persistentDataPath + "/" + m_fontCfg.fontFileName;
                }
                else if (mExoticFont)
                {
                    fontPath = Application.persistentDataPath + "/" + mFontFileName;
                }
                else
                {
                    fontPath = "/system/fonts/" + m_fontCfg.fontFileName;
                }
                fileKR = "/system/fonts/NanumGothic.ttf";
            }
            else
            {
                return null;
            }
            ET_FontInit(fontPath, fileKR);           
    
            Texture2D fontText = new Texture2D(1024, 512, TextureFormat.RGB565, false);
            fontText.filterMode = FilterMode.Bilinear;
            fontText.wrapMode = TextureWrapMode.Clamp;

            // The native texture handle is passed as an int so the plugin can address this
            // texture.
            int glTexName = (int)fontText.GetNativeTexturePtr();

            ET_FontCreate(0, 0, m_fontCfg.fontSize, glTexName, fontText.width, fontText.height, etCellPadExtY);

            GL.IssuePluginEvent(123);

            s_Inst = new etFont();
            s_Inst.fontDef = null;
            // Example: default 22 with no extra gives pxSize 22 and a 24-pixel cell; TH gives 25 +
            // 14 = 39 and a 41-pixel cell. cellW is a byte, so the cell size must stay below 256.
            s_Inst.pxSize = m_fontCfg.fontSize + etCellPadExtY;
            s_Inst.charSpacing = 1.0f;
            s_Inst.closing = m_fontCfg.closing;

            s_Inst.lineHeight = (int)ET_FontGetiParam(0, 0);
            s_Inst.baseHeight = (int)ET_FontGetiParam(0, 1);

            s_Inst.texWidth = fontText.width;
            s_Inst.texHeight = fontText.height;
            // 900 slots cap the number of cached glyphs, whatever atlas space remains.
            s_Inst.chars = new SpriteChar[900];
            s_Inst.m_HardConfig = m_fontCfg;
            s_Inst.etCellSize = s_Inst.pxSize + 2;
            s_Inst.etCellPad = 1;

            // Both bleed values are zero vectors, so UVs are exact pixel fractions.
            s_Inst.bleedCompUV = new Vector2(((float)0) / fontText.width, ((float)0) / fontText.height);
            s_Inst.bleedCompUVMax = s_Inst.bleedCompUV * -2;

            s_Inst.m_fontTex = fontText;
            s_Inst.m_rootCompoent = root;

            s_Inst.m_fontMat = new Material(Shader.Find("Custom/etFont"));
            s_Inst.m_fontMat.mainTexture = fontText;

            // s_Inst is assigned above because EnsureChar reads the hard config through s_Inst.
            foreach (char charId in etCommChars)
                s_Inst.EnsureChar(charId);
        }

        return s_Inst;
    }

    /// <summary>
    /// A later CreateInst builds a new instance from the current static settings.
    /// </summary>
    public static void ReleaseInst()
    {		
        ET_FontRelease();
		s_Inst = null;
    }

    public static void OnDeviceLost()
    {
    }

    public static void OnDeviceReset()
    {
    }

    /// <summary>
    /// Recounts usage across all SpriteText components under the root. A used char's refCnt becomes
    /// 1 if negative, else rises to at most 100. An unused one drops to 0 if positive, else falls
    /// to at least -100. The sign shows use at the latest recount, and the size shows how many
    /// recounts in a row. Slots at zero or below become reusable by EnsureChar.
    /// </summary>
    protected bool ReRefCountCharMap()
    {        
        HashSet<char> useCharSet = new HashSet<char>();
        foreach (char charId in etCommChars)
            useCharSet.Add(charId);

        foreach (SpriteText spriteText in m_rootCompoent.GetComponentsInChildren<SpriteText>(true))
        {
            foreach (char charId in spriteText.DisplayString)
                useCharSet.Add(charId);
        }

        foreach (SpriteChar charFace in chars)
        {
            // Slots are filled in index order, so the first null ends the scan.
            if (charFace == null) break;

            if (useCharSet.Contains((char)charFace.id))
            {
                if (charFace.refCnt < 0)
                    charFace.refCnt = 1;
                else if (charFace.refCnt < 100)
                    charFace.refCnt++;
            }
            else
            {
                if (charFace.refCnt > 0)
                    charFace.refCnt = 0;
                else if (charFace.refCnt > -100)
                    charFace.refCnt--;
            }
        }

        return true;
    }

    /// <summary>
    /// Returns true when charId is already cached or newly drawn. Returns false when no cell can be
    /// found or the plugin draw fails.
    /// </summary>
    public bool EnsureChar(char charId)
    {
        // Slot 0 is a placeholder mapped from id 0. Its cellW of 0 keeps it out of eviction, and
        // fresh slots start at index 1.
        char spaceId = (char)0;
        SpriteChar spaceChar = GetSpriteChar(spaceId);
        if (spaceChar == null)
        {
            chars[(int)spaceId] = new SpriteChar();
            charMap.Add((int)spaceId, 0);
        }

        SpriteChar curChar = GetSpriteChar(charId);
        if (curChar != null)
        {
            // A cache hit marks the char in use, shielding it from eviction until the next
            // recount.
            curChar.refCnt = 1;
            return true;
        }

        etGlyphInfoWrapper bitmapGlyph = new etGlyphInfoWrapper();
        bitmapGlyph.charId = charId;

        SpriteChar orgChar = null;

        // charMap.Count is the next fresh slot: slot 0 plus one per drawn char. Eviction removes
        // and re-adds an entry, so the count is kept.
        int orgIndex = charMap.Count;
        // Example at default size: with a 24-pixel cell and pad 1 the row wraps once m_curX + 25
        // reaches 1024. Rows step by 25 and fresh cells fit while m_curY + 25 < 512, giving 20
        // rows.
        if (m_curX + etCellSize + etCellPad >= texWidth)
        {
            m_curY += etCellSize + etCellPad + etCellPadExtY;
            m_curX = 0;
        }
        if ((orgIndex < chars.Length) && (m_curY + etCellSize + etCellPad + etCellPadExtY < texHeight))
        {
            orgChar = chars[orgIndex];
            if (orgChar == null)
            {
                orgChar = new SpriteChar();
                chars[orgIndex] = orgChar;
            }

            orgChar.cellW = (byte)etCellSize;
            orgChar.pixX = bitmapGlyph.x = (short)m_curX;
            orgChar.pixY = bitmapGlyph.y = (short)m_curY;
        }
        else
        {
            // Fresh space is gone, so take the first char in array order with refCnt at or below 0
            // and a cell at least etCellSize wide. ASCII cells usually fail the width test because
            // their cellW shrinks to the glyph width. On a miss, recount once and retry; a second
            // miss leaves orgChar null.
            bool reRefCnt = false;            
            for (; ; )
            {
                foreach (SpriteChar charFace in chars)
                {
                    if ((charFace != null) && (charFace.refCnt <= 0) && (charFace.cellW >= etCellSize))
                    {
                        orgChar = charFace;
                        break;
                    }
                }
                if (orgChar == null)
                {
                    if (!reRefCnt) { ReRefCountCharMap(); reRefCnt = true; } else break;
                }
                else
                {
                    // Unmaps the evicted char; the new glyph is drawn into its old cell.
                    if (orgChar.id > 0) charMap.Remove(orgChar.id);
                    orgIndex = Array.IndexOf(chars, orgChar);
                    orgChar.id = 0;
                    bitmapGlyph.x = orgChar.pixX;
                    bitmapGlyph.y = orgChar.pixY;
                    break;
                }
            }
        }

        if (orgChar == null)
        {
            Debug.LogError("No space for Char" + charId);
            return false;
        }

        // On failure the slot stays unmapped and the method returns false.
        if (ET_FontDrawChar(0, ref bitmapGlyph)==0)
        {
            // The space character and code 3000 get zero height, so their UV rect is empty
            // vertically.
            if (bitmapGlyph.charId == (int)' ' || bitmapGlyph.charId == 3000)
            {
                bitmapGlyph.h = 0;
            }

            OffsetFix offsetScale = null;
            if (m_HardConfig.dic.TryGetValue((ushort)bitmapGlyph.charId, out offsetScale))
            {
                // y_Scale times the config's font size is added; every table entry uses 0 here.
                bitmapGlyph.yoffset = (short)(bitmapGlyph.yoffset + s_Inst.m_HardConfig.fontSize * offsetScale.y_Scale);
                // Example with xadvance 22, xoffset 3, w 10, left 0.1, right 0: xoffset is
                // positive, so it becomes (short)2.2 = 2. The slack 22 - 2 - 10 is positive, so w
                // stays 10 and xadvance becomes 12, trimming the advance to the glyph's right
                // edge. With right 0.03, w becomes (short)9.34 = 9 and xadvance 11.
                if (offsetScale.x_Scale_Left > 0 || offsetScale.x_Scalse_Right > 0)
                {
                    if (bitmapGlyph.xoffset > 0)
                    {
                        bitmapGlyph.xoffset = (short)(bitmapGlyph.xadvance * offsetScale.x_Scale_Left);
                    }
                    else
                    {
                        bitmapGlyph.xoffset = (short)(bitmapGlyph.xoffset + bitmapGlyph.xadvance * offsetScale.x_Scale_Left);
                    }

                    if (bitmapGlyph.xadvance - bitmapGlyph.xoffset - bitmapGlyph.w > 0)
                    {
                        bitmapGlyph.w = (short)(bitmapGlyph.w - bitmapGlyph.xadvance * offsetScale.x_Scalse_Right);
                        bitmapGlyph.xadvance = (short)(bitmapGlyph.xoffset + bitmapGlyph.w);
                    }
                }
            }

            bitmapGlyph.yoffset -= (short)s_Inst.m_HardConfig.yoffset;

            orgChar.refCnt = 1;
            orgChar.id = charId;            
            
            // UVs are the glyph's pixel rectangle divided by the atlas size.
            float left = ((float)bitmapGlyph.x) / texWidth;
            float top = ((float)bitmapGlyph.y) / texHeight;
            float width = ((float)bitmapGlyph.w) / texWidth;
            float height = ((float)bitmapGlyph.h) / texHeight;

            orgChar.UVs.x = left + bleedCompUV.x;
            orgChar.UVs.y = top + bleedCompUV.y;
            orgChar.UVs.xMax = left + width + bleedCompUV.x;
            orgChar.UVs.yMax = top + height + bleedCompUV.y;

            orgChar.xOffset = bitmapGlyph.xoffset;

            // The plugin's yoffset is stored with its sign flipped.
            orgChar.yOffset = -bitmapGlyph.yoffset;
            orgChar.xAdvance = bitmapGlyph.xadvance;

            GL.IssuePluginEvent(124);

            // Chars below 128 keep a cell only as wide as the glyph. This packs ASCII tightly and
            // usually keeps those cells out of eviction.
            if (orgChar.id < 128)
            {
                orgChar.cellW = (byte)bitmapGlyph.w;
            }

            m_curX += orgChar.cellW + 1;
            // A fresh slot raises charMap.Count, which the next call uses as its slot index.
            charMap.Add(charId, orgIndex);
            return true;
        }

        return false;
    }
}

/// <summary>
/// Cache entry for one glyph: UVs and metrics for drawing, the pixel position and cellW of its
/// atlas cell, and refCnt for eviction.
/// </summary>
public class SpriteChar
{
    public int id = 0;
    public Rect UVs;
    public float xOffset = 0.0f;
    public float yOffset = 0.0f;
    public float xAdvance = 0.0f;
    public short pixX = 0;
    public short pixY = 0;
    public byte charW = 0;
    public byte cellW = 0;
    /// <summary>
    /// Set to 1 by a draw or cache hit, and held within -100..100 by ReRefCountCharMap.
    /// </summary>
    public short refCnt = 0;

    public SpriteChar()
    {
    }
}
