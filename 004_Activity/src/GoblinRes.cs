using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using UnityEngine;

/// <summary>
/// The sprite engine's texture store: one id per loaded texture (0 is none), shared by name and
/// counted, so a texture stays loaded while any Goblin or sprite still holds its id. Also holds the
/// zlib functions the request layer uses through AppActions.
/// </summary>
public class GoblinRes
{
    public struct OneTexInfo
    {
        public string texName;
        public int refCnt;
        public Texture2D tex;
    }

    public delegate void CheckGameObjectsFunc(GameObject gameObject, ref OneTexInfo[] texInfos, StringBuilder sb);

    private static GoblinRes s_Inst = null;

    public static GoblinRes Inst
    {
        get
        {
            if (s_Inst == null)
                s_Inst = new GoblinRes();
            return s_Inst;
        }
    }

    // Slot 0 stays empty so that 0 means "no texture".
    private OneTexInfo[] texInfoArray = new OneTexInfo[64];

    public OneTexInfo[] TexInfoArray
    {
        get { return texInfoArray; }
    }

    private CheckGameObjectsFunc checkGameObjects;

    public void SetCheckGameObjects(CheckGameObjectsFunc func)
    {
        checkGameObjects = func;
    }

    /// <summary>
    /// Gives the id of the texture, loading it on first use; each call adds one reference, which
    /// ReleaseTexture takes back. 0 when the texture cannot be loaded.
    /// </summary>
    public int CreateTexture(string texName, bool logError = true)
    {
        if (string.IsNullOrEmpty(texName))
            return 0;

        int freeId = 0;
        for (int id = 1; id < texInfoArray.Length; id++)
        {
            if (texInfoArray[id].texName == texName)
            {
                texInfoArray[id].refCnt++;
                return id;
            }
            if (freeId == 0 && string.IsNullOrEmpty(texInfoArray[id].texName))
                freeId = id;
        }

        Texture2D tex = Resources.Load(texName, typeof(Texture2D)) as Texture2D;
        if (tex == null)
        {
            if (logError)
                MyDebug.LogError("GoblinRes: texture not found: " + texName);
            return 0;
        }

        if (freeId == 0)
        {
            freeId = texInfoArray.Length;
            Array.Resize(ref texInfoArray, texInfoArray.Length * 2);
        }
        texInfoArray[freeId].texName = texName;
        texInfoArray[freeId].refCnt = 1;
        texInfoArray[freeId].tex = tex;
        return freeId;
    }

    /// <summary>
    /// Takes back one reference; the slot is freed when none is left. Ids of 0 or below are none.
    /// </summary>
    public void ReleaseTexture(int texId)
    {
        if (!isValid(texId))
            return;

        texInfoArray[texId].refCnt--;
        if (texInfoArray[texId].refCnt <= 0)
        {
            texInfoArray[texId] = new OneTexInfo();
        }
    }

    public Texture2D GetTextureById(int texId)
    {
        if (!isValid(texId))
            return null;
        return texInfoArray[texId].tex;
    }

    /// <summary>
    /// The texture's size in pixels, at (0,0); an empty rect for no texture.
    /// </summary>
    public Rect GetTextureRectById(int texId)
    {
        Texture2D tex = GetTextureById(texId);
        if (tex == null)
            return new Rect();
        return new Rect(0, 0, tex.width, tex.height);
    }

    public string GetTextureNameById(int texId)
    {
        if (!isValid(texId))
            return string.Empty;
        return texInfoArray[texId].texName;
    }

    private bool isValid(int texId)
    {
        return texId > 0 && texId < texInfoArray.Length && !string.IsNullOrEmpty(texInfoArray[texId].texName);
    }

    // zlib, as AppActions.ZlibCompress / ZlibUncompress: 0 on success, else not 0.
    public static int myZlibCompress(out byte[] otbytes, out int otSize, byte[] inbytes, int inSize)
    {
        otbytes = null;
        otSize = 0;
        try
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (ZLibStream zs = new ZLibStream(ms, CompressionLevel.Optimal, true))
                {
                    zs.Write(inbytes, 0, inSize);
                }
                otbytes = ms.ToArray();
                otSize = otbytes.Length;
            }
            return 0;
        }
        catch (Exception e)
        {
            MyDebug.LogError("zlib compress: " + e.Message);
            return -1;
        }
    }

    public static int myZlibUncompress(out byte[] otbytes, out int otSize, byte[] inbytes, int inSize)
    {
        otbytes = null;
        otSize = 0;
        try
        {
            using (MemoryStream input = new MemoryStream(inbytes, 0, inSize))
            using (ZLibStream zs = new ZLibStream(input, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zs.CopyTo(output);
                otbytes = output.ToArray();
                otSize = otbytes.Length;
            }
            return 0;
        }
        catch (Exception e)
        {
            MyDebug.LogError("zlib uncompress: " + e.Message);
            return -1;
        }
    }
}
