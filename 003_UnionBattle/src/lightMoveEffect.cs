/*
 * Sweeps a bright band across a sprite. Start builds a twelve-vertex mesh over the sprite's first
 * cell as three quads side by side: left of the band, the band, and right of the band. Vertex
 * colors are white only on the band quad and clear elsewhere. After a two-second wait, distance
 * grows at speed units per second, and the band spans distance − width_L to distance, clipped to
 * the sprite. Once the band has passed the right edge, the effect pauses two seconds and repeats.
 */
using UnityEngine;
using System;
using System.Linq;

public class LightMoveEffect : MonoBehaviour
{
    public float speed = 30;
    private const float PI = 3.1415927f;
    public const float kPixelToWorld = 0.20833333f;

    private Goblin jiantou;
    Vector2[] uvs = new Vector2[12];
    Vector3[] verts = new Vector3[12];
    Color32[] cols = new Color32[12];
    /// <summary>
    /// Band width in world units. The band enters from the left and exits on the right over width +
    /// width_L of travel.
    /// </summary>
    float width_L = 10;		//闪光的宽度
    private float distance;
    private Mesh m_Mesh;
    float delay = 2; //延迟
    private bool m_SetMesh = false;
    bool m_ChangeRound = false;
    /// <summary>
    /// Marks that the next overrun should clamp and draw a final frame, rather than reset.
    /// </summary>
    private bool m_OneRound = true;
    void Start()
    {
        jiantou = Goblin.CreateSimple(transform, Vector3.zero, "comm/firebg");
        PreSetVerts();
        PreSetUVs();
    }
    // Update is called once per frame
    void Update()
    {
		
        delay -= Time.deltaTime;
        if (delay >= 0)
        {
            // Waiting, either for the initial delay or for the pause between sweeps.
            return;
        }
        if (!m_ChangeRound && (distance = distance + Time.deltaTime*speed) >= width + width_L)
        {
            if (m_OneRound) {
                // First overrun: clamps so the next frame draws the band collapsed at the right
                // edge. The overrun after that starts the pause and resets to 0.
                distance = width + width_L;
                m_ChangeRound = true;
                m_OneRound = false;
            }else{
                delay = 2;		//闪光结束后停顿2秒
                m_OneRound = true;
                distance = 0;
            }
        }
        else
        {
            // SetVerts runs first because it assigns m_Mesh, which the following calls use.
            SetVerts(distance);
            SetColor();
            SetUVs(distance);
            m_Mesh.subMeshCount = 1;
            if (!m_SetMesh)
            {
                m_SetMesh = true;
                // Triangles 0-1-6/1-7-6 form the left quad, 2-3-8/3-9-8 the band, and
                // 4-5-10/5-11-10 the right quad. Indices never change, so they are set once.
                m_Mesh.SetTriangles(new int[]
            {
                0,1,6,
                1,7,6,
                2,3,8,
                3,9,8,
                4,5,10,
                5,11,10
            }, 0);
            }
            jiantou.GetComponent<MeshFilter>().mesh = m_Mesh;
            m_ChangeRound = false;
        }
    }
    private void PreSetUVs()
    {
        GB_CELL_INFO cell = jiantou.M_GBInfo.Cells[0];
        uvs[0] = new Vector2(0, 1);
        uvs[5] = new Vector2(1, 1);
        uvs[6] = new Vector2(0, 0);
        uvs[11] = new Vector2(1, 0);
    }
    private void SetUVs(float distance)
    {
        // UVs use the same clipped band edges as SetVerts, as fractions of the width.
        float tempX = Math.Max(distance - width_L, 0) / width;
        float tempX2 = Math.Min(distance, width) / width;
        uvs[1] = uvs[2] = new Vector2(tempX, 1);
        uvs[3] = uvs[4] = new Vector2(tempX2, 1);
        uvs[7] = uvs[8] = new Vector2(tempX, 0);
        uvs[9] = uvs[10] = new Vector2(tempX2, 0);
        m_Mesh = jiantou.GetComponent<MeshFilter>().mesh;
        m_Mesh.uv = uvs;
    }
    float x_Min;
    float x_Max;
    float y_Min;
    float y_Max;
    Rect sizeRect;
    float x_Mid;
    float y_Mid;
    float height;
    float width;
    private void PreSetVerts()
    {
        GB_CELL_INFO cell = jiantou.M_GBInfo.Cells[0];
        sizeRect = cell.SizeRect;
        sizeRect.xMin *= kPixelToWorld;
        sizeRect.xMax *= kPixelToWorld;
        sizeRect.yMin = cell.SizeRect.yMax * kPixelToWorld;
        sizeRect.yMax = cell.SizeRect.yMin * kPixelToWorld;
        x_Min = sizeRect.xMin;
        x_Max = sizeRect.xMax;
        y_Min = sizeRect.yMax;
        y_Max = sizeRect.yMin;
        height = -sizeRect.height;
        width = sizeRect.width;
        x_Mid = x_Min + width / 2;
        y_Mid = y_Min + height / 2;
        verts[0] = new Vector3(x_Min, y_Max);
        verts[5] = new Vector3(x_Max, y_Max);
        verts[6] = new Vector3(x_Min, y_Min);
        verts[11] = new Vector3(x_Max, y_Min);
    }
    private void SetVerts(float distance)
    {
        // Band edges clipped to the sprite. With width 50 and width_L 10: distance 5 gives 0 to 5,
        // distance 30 gives 20 to 30, and distance 55 gives 45 to 50.
        float tempX = x_Min + Math.Max(distance - width_L, 0);
        float tempX2 = x_Min + Math.Min(distance, width);
        // Vertices 1/2, 3/4, 7/8 and 9/10 share positions, so the three quads meet without gaps
        // while keeping separate colors.
        verts[1] = verts[2] = new Vector3(tempX, y_Max);
        verts[3] = verts[4] = new Vector3(tempX2, y_Max);
        verts[7] = verts[8] = new Vector3(tempX, y_Min);
        verts[9] = verts[10] = new Vector3(tempX2, y_Min);
        m_Mesh = jiantou.GetComponent<MeshFilter>().mesh;
        m_Mesh.vertices = verts;
    }
    bool m_SetColor = false;
    private void SetColor()
    {
        // Colors never change, so they are written only on the first call.
        if (m_SetColor)
        {
            return;
        } 
        m_SetColor = true;
        cols[2] = cols[3] = cols[8] = cols[9] = Color.white;
        cols[0] = cols[1] = cols[4] = cols[5] = cols[6] = cols[7] = cols[10] = cols[11] = Color.clear;
        m_Mesh = jiantou.GetComponent<MeshFilter>().mesh;
        m_Mesh.colors32 = cols;
    }

}
