/* Stand-in for the native font renderer etFontPlugin that etFont calls through DllImport.
   Nothing is drawn: it keeps the font size it is given and measures each glyph as a box of
   that size (half as wide below the CJK range), so the game's text layout runs. */
#include <stdint.h>

typedef struct {
    int32_t charId;
    int16_t x, y, w, h, xoffset, yoffset, xadvance;
} etGlyphInfoWrapper;

static int fontSize = 22;

void ET_FontInit(const char *fontFileName, const char *fileKR) { (void)fontFileName; (void)fileKR; }

void ET_FontRelease(void) { }

int32_t ET_FontCreate(int32_t fontId, int32_t style, int32_t size, int32_t glTexName, int32_t texW, int32_t texH, int32_t extPixY)
{
    (void)fontId; (void)style; (void)glTexName; (void)texW; (void)texH; (void)extPixY;
    fontSize = size;
    return 0;
}

int32_t ET_FontGetiParam(int32_t fontId, int32_t paramId)
{
    (void)fontId;
    return paramId == 0 ? fontSize + 2 : fontSize; /* 0: line height, 1: base height */
}

int32_t ET_FontDrawChar(int32_t fontId, etGlyphInfoWrapper *glyph)
{
    (void)fontId;
    glyph->w = (int16_t)(glyph->charId < 0x2E80 ? fontSize / 2 : fontSize);
    glyph->h = (int16_t)fontSize;
    glyph->xoffset = 0;
    glyph->yoffset = 0;
    glyph->xadvance = glyph->w;
    return 0;
}
