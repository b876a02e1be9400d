/*
 * Reveals the Goblin sprite on this GameObject by rewriting its mesh every frame. The visible
 * height grows at 300 units per second until it equals the first cell's source height. At that
 * point a MipBigToNone pulse is added, EndAct is invoked and the component removes itself.
 */
using UnityEngine;

/// <summary>
/// 按照位置特性闪光
/// </summary>
public class FlashToAccur : MonoBehaviour
{
    private Goblin gb;
    private Vector2[] uvs = new Vector2[4];
    private Vector3[] verts = new Vector3[4];
    private Vector3 orgPos;
    private Rect srcRect;
    private float deltaTime;

    private bool m_End;

    public System.Action EndAct;

    void Start()
    {
        gb = GetComponent<Goblin>();
        if (gb == null)
        {
            Destroy(this);
            return;
        }
        orgPos = gb.transform.localPosition;
        srcRect = gb.M_GBInfo.Cells[0].SrcRect;
        uvs[0] = new Vector2(0f,1.0f);
        uvs[2] = new Vector2(1f, 1f);
    }

    void Update()
    {
        if (gb == null)
        {
            return;
        }
        deltaTime += Time.deltaTime;

        // With a source height of 150, the full height is reached after 0.5 seconds; m_End makes
        // that final frame run only once.
        float height = 300f * deltaTime;
        if (height >= srcRect.height)
        {
            if (!m_End)
            {
                m_End = true;
                height = srcRect.height;
                SetFlash(height, delegate()
                {
                    MipBigToNone mipBto = gb.gameObject.AddComponent<MipBigToNone>();
                    mipBto.mipNum = 2;
                    mipBto.endScale = 1.2f;
                    mipBto.time = 0.5f;
                    if (EndAct != null)
                    {
                        EndAct();
                    }
                    Destroy(this);
                });
            }
            return;
        }

        SetFlash(height, null);

    }

    private void SetFlash(float height, System.Action act)
    {
        Mesh mesh = gb.GetComponent<MeshFilter>().mesh;

        // V runs from 1 down to 1 - height/srcRect.height, so only the top fraction of the texture
        // is mapped until the full height is reached.
        uvs[1] = new Vector2(0, 1 - (height / srcRect.height));
        uvs[3] = new Vector2(1, uvs[1].y);
        mesh.uv = uvs;

        float width = srcRect.width / 2.0f * 0.20833333f;
        height = height / 2.0f * 0.20833333f;

        verts[0] = new Vector3(-width, height);
        verts[1] = new Vector3(verts[0].x, -height);
        verts[2] = new Vector3(width, verts[0].y);
        verts[3] = new Vector3(verts[2].x, verts[1].y);
        mesh.vertices = verts;
        // Raising the centre by the half-height keeps the quad's lower edge at its original place
        // while the quad grows upward.
        gb.transform.localPosition = orgPos + new Vector3(0, height * gb.transform.localScale.y);

        if (act != null)
        {
            act();
        }
    }
}
