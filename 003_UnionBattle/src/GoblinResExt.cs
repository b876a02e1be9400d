/*
 * Walks every Goblin, AsyncTextureSprite and ImageButton under a GameObject, inactive ones
 * included, and tallies which texture name occupies each texture id and how many references point
 * to it. Results build up in the caller's texInfos array, indexed directly by texture id, so it
 * must be long enough for every id found. The first name seen claims a slot, and later matching
 * uses raise refCnt. A differing name is only reported to sb and leaves the slot unchanged. Goblin
 * frames carry their own name, while sprites and buttons look theirs up in
 * GoblinRes.Inst.TexInfoArray.
 */
using UnityEngine;
using System.Text;

public class GoblinResExt
{
    /// <summary>
    /// The three scans share one texInfos array in this order, so an id claimed by a goblin frame
    /// sets the name that later sprites and buttons are compared against.
    /// </summary>
    public static void CheckGameObjects(GameObject gameObject, ref GoblinRes.OneTexInfo[] texInfos, StringBuilder sb)
    {
        checkGoblins(gameObject, ref texInfos, sb);
        checkAsyncTexture(gameObject, ref texInfos, sb);
        checkImageButton(gameObject, ref texInfos, sb);
    }
    private static void checkImageButton(GameObject gameObject, ref GoblinRes.OneTexInfo[] texInfos, StringBuilder sb)
    {
        // Passing true includes inactive children in the scan.
        var buttons = gameObject.GetComponentsInChildren<ImageButton>(true);
        foreach (var button in buttons)
        {
            foreach (var texId in button.MultiTextureSpriteHelper.TexIds)
            {
                var texInfoInSlot = texInfos[texId];
                var texInfoInArray = GoblinRes.Inst.TexInfoArray[texId];
                // Example: slot 3 is empty and the array holds "a" at 3, so the slot becomes "a"
                // with refCnt 1, and a second button using id 3 raises it to 2.
                if (string.IsNullOrEmpty(texInfoInSlot.texName))
                {
                    texInfos[texId].texName = texInfoInArray.texName;
                    texInfos[texId].refCnt++;
                }
                else if (texInfos[texId].texName == texInfoInArray.texName)
                {
                    texInfos[texId].refCnt++;
                }
                else
                {
                    // A mismatch adds two report lines and does not touch the slot's name or
                    // count.
                    sb.AppendFormat("button: {0}\n", button);
                    sb.AppendFormat("Error: tex name not match, tex id: {0}, tex name: {1}, tex name in slot: {2}\n", texId, texInfoInSlot.texName, texInfoInArray.texName);
                }
            }
        }
    }

    private static void checkAsyncTexture(GameObject gameObject, ref GoblinRes.OneTexInfo[] texInfos, StringBuilder sb)
    {
        var sprites = gameObject.GetComponentsInChildren<AsyncTextureSprite>(true);
        foreach (var sprite in sprites)
        {
            var texInfoInSlot = texInfos[sprite.TexId];
            var texInfoInArray = GoblinRes.Inst.TexInfoArray[sprite.TexId];
            if (string.IsNullOrEmpty(texInfoInSlot.texName))
            {
                texInfos[sprite.TexId].texName = texInfoInArray.texName;
                texInfos[sprite.TexId].refCnt++;
            }
            else if (texInfos[sprite.TexId].texName == texInfoInArray.texName)
            {
                texInfos[sprite.TexId].refCnt++;
            }
            else
            {
                sb.AppendFormat("sprite: {0}\n", sprite);
                sb.AppendFormat("Error: tex name not match, tex id: {0}, tex name: {1}, tex name in slot: {2}\n", sprite.TexId, texInfoInSlot.texName, texInfoInArray.texName);
            }
        }
    }
    private static void checkGoblins(GameObject gameObject, ref GoblinRes.OneTexInfo[] texInfos, StringBuilder sb)
    {
        var goblins = gameObject.GetComponentsInChildren<Goblin>(true);
        foreach (var goblin in goblins)
        {
            foreach (var cell in goblin.M_GBInfo.Cells)
            {
                // Each frame counts on its own, so one cell with two frames on the same texture
                // adds 2 to refCnt.
                foreach (var frame in cell.AnimFrames)
                {
                    var texInfoInSlot = texInfos[frame.texId];
                    if (string.IsNullOrEmpty(texInfoInSlot.texName))
                    {
                        // The name comes from the frame itself rather than from a GoblinRes
                        // lookup.
                        texInfos[frame.texId].texName = frame.TexName;
                        texInfos[frame.texId].refCnt++;
                    }
                    else if (texInfos[frame.texId].texName == frame.TexName)
                    {
                        texInfos[frame.texId].refCnt++;
                    }
                    else
                    {
                        sb.AppendFormat("goblin: {0}\n", goblin);
                        sb.AppendFormat("Error: tex name not match, tex id: {0}, tex name: {1}, name in frame: {2}\n", frame.texId, texInfoInSlot.texName, frame.TexName);
                    }
                }
            }
        }
    }
}
