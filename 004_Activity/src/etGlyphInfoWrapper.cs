using System.Runtime.InteropServices;

/// <summary>
/// One glyph as etFontPlugin's ET_FontDrawChar reads and fills it: the character, where it is
/// drawn in the font texture (x, y), its size and its offsets and advance in pixels.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public struct etGlyphInfoWrapper
{
    public int charId;
    public short x;
    public short y;
    public short w;
    public short h;
    public short xoffset;
    public short yoffset;
    public short xadvance;
}
