/*
 * Loads or frees a set of textures named base name plus each suffix. Their ids are kept in TexIds
 * in the same order as endNames, and an id above zero counts as loaded. load skips slots that are
 * already loaded, so calling it again does not reload them. release frees loaded slots and zeroes
 * them. With a null base name, both load and release do nothing.
 */
using System;

public class MultiTextureSpriteHelper
{
    private string baseTexName;
    private string[] endNames;
    private Int32[] texIds;

    public Int32[] TexIds
    {
        get { return texIds; }
        set { texIds = value; }
    }

    public void load()
    {
        loadReleaseTexture(true);
    }

    public void release()
    {
        loadReleaseTexture(false);
    }

    public bool HasTexture(int id)
    {
        // Takes a slot index, not a suffix. An index outside endNames throws
        // IndexOutOfRangeException.
        return TexIds[id] > 0;
    }

    public MultiTextureSpriteHelper(string baseTexName, string[] endNames)
    {
        this.baseTexName = baseTexName;
        this.endNames = endNames;
        this.TexIds = new Int32[endNames.Length];
    }

    private void loadReleaseTexture(bool isLoad)
    {
        if (baseTexName != null)
        {
            int i = 0;
            foreach (String endNames in this.endNames)
            {
                String textureName = baseTexName + endNames;
                if (isLoad)
				{
                    if (TexIds[i] <= 0)
					{
                        TexIds[i] = GoblinRes.Inst.CreateTexture(textureName, false);
					}
				}
				else if (TexIds[i] > 0)
				{
					GoblinRes.Inst.ReleaseTexture(TexIds[i]);
					TexIds[i] = 0;
				}
				
                i++;
            }
        }
    }
}
