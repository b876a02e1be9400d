/*
 * Reveals a rectangular sprite as a pie-slice sweep around its centre. The sprite's first cell is
 * turned into a fan mesh of up to five triangles sharing the centre vertex 0, starting from the
 * corner with UV (0,1). The angle is measured from the centre toward the middle of that starting
 * edge. angleStandard is the angle to each corner, so each range of the angle moves one vertex
 * along one edge, and vertices behind it stay pinned at corners. Nothing moves until BeStart is
 * set. Start needs a Goblin component and a MeshFilter on this object.
 */
using UnityEngine;
using System;

public class SectorEffect : MonoBehaviour
{
    public float speed = 10;
    private const float PI = 3.1415927f;
    public const float kPixelToWorld = 0.20833333f;

    private Goblin circle;
    Vector2[] uvs = new Vector2[6];
    Vector3[] verts = new Vector3[6];
    public System.Action EndAct;
    private float angle;
    float srcWidth;
    float srcHeight;
    /// <summary>
    /// atan(width / height), the angle from the edge-midpoint direction to a corner. A square gives
    /// π/4.
    /// </summary>
    float angleStandard;
    private Mesh m_Mesh;
    private float delay = 0;
    private bool oneRound = false;
    public bool BeStart { get; set; }
    bool m_UpdateStart = false; 
    private bool m_SetTriangle = false;
    Rect uvRect;
    Rect texSize;
    Rect sizeRect;
    float x_Min;
    float x_Max;
    float y_Min;
    float y_Max;
    float x_Mid, y_Mid;
    float height;
    float width;
    void Start()
    {
        circle = gameObject.GetComponent<Goblin>();
        PreSetUVs();
        PreSetVerts();
        angleStandard = (float)Math.Atan(width / height);
        // Starts at the first corner, so the slice is empty.
        angle = -angleStandard;
    }

    // Update is called once per frame
    void Update()
    {
        if (!BeStart)
        {
            return;
        }
        // One full turn ends at 2π − angleStandard, the starting corner again.
        if ((angle = angle + speed * Time.deltaTime) >= 2 * PI - angleStandard)
        {
            if (oneRound)
            {
                if (EndAct != null)
                {
                    // Fired on the frame after the clamped final frame, and only once, because the
                    // action is cleared.
                    EndAct();
                    EndAct = null;
                }
                return;
            }
            else
            {
                oneRound = true;
                // Clamps to the final corner so one more frame draws the complete shape before
                // finishing.
                angle = 2 * PI - angleStandard;
            }
        }
        SetVerts(angle);
        SetUVs(angle);
        m_Mesh.subMeshCount = 1;
        if (!m_SetTriangle)
        {
            m_SetTriangle = true;
            // Indices never change, so they are set once. The fan is 0-1-2, 0-2-3, 0-3-4, 0-4-5.
            m_Mesh.SetTriangles(new int[]
            {
                0,1,2,
                0,2,3,
                0,3,4,
                0,4,5,

            }, 0);
        }
        GetComponent<MeshFilter>().mesh = m_Mesh;
    }
    private void PreSetUVs()
    {
        GB_CELL_INFO cell = circle.M_GBInfo.Cells[0];
        uvRect = cell.UVRect;
        texSize = GoblinRes.Inst.GetTextureRectById(cell.AnimFrames[0].texId);
        uvs[0] = new Vector2(0.5f, 0.5f);
        uvs[1] = new Vector2(0, 1);

    }
    private void SetUVs(float angle)
    {
        if (angle <= angleStandard)
        {
            // UV mirrors SetVerts: an x offset of (height / 2) tan(angle) divided by width, plus
            // 0.5. At angle 0 it gives u = 0.5.
            uvs[2] = new Vector2(0.5f+0.5f* (height / width) * (float)Math.Tan(angle), 1);
        }
        else if (angle <= PI - angleStandard)
        {
            uvs[2] = new Vector2(1, 1);
            // Beyond the first corner the sweeping vertex moves down the right edge, and the
            // previous vertex is pinned at (1,1).
            uvs[3] = new Vector2(1, 0.5f + 0.5f * (width / height) * (float)Math.Tan(PI / 2 - angle));
        }
        else if (angle <= PI + angleStandard)
        {
            uvs[3] = new Vector2(1, 0);
            uvs[4] = new Vector2(0.5f + 0.5f * (height / width) * (float)Math.Tan(PI - angle), 0);
        }
        else if (angle <= 2 * PI - angleStandard)
        {
            uvs[4] = new Vector2(0, 0);
            uvs[5] = new Vector2(0, 0.5f - 0.5f * (width / height) * (float)Math.Tan(3 * PI / 2 - angle));
        }
        else
        {
            uvs[5] = new Vector2(0, 1);
        }
        // The mesh is fetched from the MeshFilter on each call, and the UVs are written into it.
        m_Mesh = GetComponent<MeshFilter>().mesh;
        m_Mesh.uv = uvs;
    }
    private void PreSetVerts()
    {
        GB_CELL_INFO cell = circle.M_GBInfo.Cells[0];
        sizeRect = cell.SizeRect;
        sizeRect.xMin *= kPixelToWorld;
        sizeRect.xMax *= kPixelToWorld;
        // The y bounds are swapped into sizeRect, and y_Min, y_Max and height then read them back
        // swapped again. The net values are the cell's own yMin, yMax and height times
        // kPixelToWorld.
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
        verts[0] = new Vector3(x_Mid, y_Mid);
        verts[1] = new Vector3(x_Min, y_Max);
    }
    private void SetVerts(float angle)
    {
        if (angle <= angleStandard)
        {
            // Sweeping vertex on the starting edge. Its x is offset from the middle by (height /
            // 2) tan(angle), reaching x_Max at angleStandard.
            verts[2] = new Vector3(x_Mid + (height / 2) * (float)Math.Tan(angle), y_Max);
        }
        else if (angle <= PI - angleStandard)
        {
            verts[2] = new Vector3(x_Max, y_Max);
            verts[3] = new Vector3(x_Max, y_Mid + (width / 2) * (float)Math.Tan(PI / 2 - angle));

        }
        else if (angle <= PI + angleStandard)
        {
            verts[3] = new Vector3(x_Max, y_Min);
            verts[4] = new Vector3(x_Mid + (height / 2) * (float)Math.Tan(PI - angle), y_Min);
        }
        else if (angle <= 2 * PI - angleStandard)
        {
            verts[4] = new Vector3(x_Min, y_Min);
            // Final edge. The vertex climbs the x_Min side back toward the starting corner.
            verts[5] = new Vector3(x_Min, y_Mid - (width / 2) * (float)Math.Tan(3 * PI / 2 - angle));
        }
        else
        {
            verts[5] = new Vector3(x_Min, y_Max);
        }
        m_Mesh = GetComponent<MeshFilter>().mesh;
        m_Mesh.vertices = verts;
    }
}
