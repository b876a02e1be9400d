/*
 * A progress bar made of an optional base_Empty background and a foreground, placed one unit
 * toward the camera. The foreground is base_Full_<type> when that texture exists, otherwise the
 * plain base texture. ProgressValue clamps to [0, 1] and crops the foreground's UV rect to that
 * fraction of its original width. A value set before start is stored and then applied in Start2.
 */
using UnityEngine;

public class ImageProgressBar : UIListItemContainer
{
    private string baseTexName;
    private Goblin textureEmpty;
    private Goblin textureFull;
    private ProgressBarType progreassBaType;

    private Rect orgSize;
    private float progressValue = 0;
    public Goblin TextureFull
    {
        get { return textureFull; }
    }

    public float ProgressValue
    {
        set 
        {
            if (value < 0) value = 0;
            if (value > 1) value = 1;
            progressValue = value;
            if (textureFull == null)
                return;
            // Only the width shrinks, from the left edge: an original width of 200 at 0.25 shows
            // 50.
            Rect theRect = new Rect(orgSize.x, orgSize.y, orgSize.width * value, orgSize.height);
            textureFull.SetCellUVRect(theRect);
        }

        get { return progressValue;  }
    }

    public void setColor(Color col)
    {
		if (textureEmpty != null) 
		{
			textureEmpty.SetCellColor(col, 0, 0);
		}
        textureFull.SetCellColor(col, 0, 0);
    }

    public override void Start2() 
    {
        base.Start2();
        DestroyImmediate(GetComponent<MeshRenderer>());

        MyDebug.Assert(baseTexName != null, "texture name is null!");
        gameObject.name = baseTexName;

       
        // A nonzero id from CreateTexture is taken to mean the texture exists.
        if (GoblinRes.Inst.CreateTexture(baseTexName + "_Empty", false) != 0)
        {
            textureEmpty = Goblin.CreateSimple(transform, Vector3.zero, baseTexName + "_Empty", null);
        }

        if (GoblinRes.Inst.CreateTexture(baseTexName + "_Full_" + progreassBaType, false) != 0)
        {
            textureFull = Goblin.CreateSimple(transform, Vector3.back, baseTexName + "_Full_" + progreassBaType, null);
        }
        else 
        {
            textureFull = Goblin.CreateSimple(transform, Vector3.back, baseTexName, null);
        }

		// The full-size source rect must be captured before any cropping. Reassigning the stored
		// value then applies progress set before start.
		orgSize = textureFull.GetCellSrcRect(0);
		this.ProgressValue = progressValue;
    }

    public void setTexture(string texPath, ProgressBarType progreassBaType)
    {
         // Call once, before start. The type chooses which _Full_ texture to look for.
         MyDebug.Assert(!m_started && baseTexName == null);
        this.progreassBaType = progreassBaType;
        baseTexName = texPath;
        if (!m_started)
        {
            Start();
        }
    }
} 
