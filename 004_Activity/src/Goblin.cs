/*
 * Builds and drives a flat, multi-material mesh from a GB_Goblin_Info description. Each cell
 * becomes its own submesh and material, drawn either as a 4-vertex quad or as a 16-vertex
 * nine-grid whose borders keep their pixel size while the middle stretches. Create counts
 * vertices, loads textures through GoblinRes, then fills vertices, UVs and triangles in that
 * order. Later edits only set the uvReset and verReset flags, and Update rebuilds the flagged
 * arrays on the next frame while also running the material fade-in. The ClippingRect setter and
 * Unclip rewrite each cell's current size and UV rects from its source rects and rebuild at once.
 */
using UnityEngine;
using System;
using System.IO;

[RequireComponent(typeof(MeshFilter))]
[RequireComponent(typeof(MeshRenderer))]
public class Goblin : MonoBehaviour
{
    /// <summary>
    /// Cell rects are in pixels and vertices are the pixel values times this factor, so a 100-pixel
    /// cell edge becomes about 20.83 local units; the clip setter divides by it to get back to
    /// pixels.
    /// </summary>
    public const float kPixelToWorld = 0.20833333f;     // 3200 * 0.20833333f => 667
    /// <summary>
    /// Cell descriptions the mesh is built from. Clipping overwrites each cell's current size and
    /// UV rects, while SrcSizeRect and SrcUVRect stay as the unclipped reference.
    /// </summary>
    private GB_Goblin_Info m_gbInfo;
    public GB_Goblin_Info M_GBInfo { get { return m_gbInfo; } }
    /// <summary>
    /// Reports only the first cell's current rect, which after clipping may be smaller than its
    /// source or empty.
    /// </summary>
    public Rect SizeRect { get { return m_gbInfo.Cells[0].SizeRect; } }
    /// <summary>
    /// Set once any cell has been cut by the clip setter and cleared only by Unclip. While it is
    /// set, the nine-grid guide lines in SetMeshVertices and SetMeshUV are placed from the source
    /// rects instead of the current ones.
    /// </summary>
    private bool clipped;
    /// <summary>
    /// Defaults to true, which turns both the ClippingRect setter and Unclip into no-ops, so
    /// clipping must be switched on per instance.
    /// </summary>
    public bool IgnoreClipping = true;

    /// <summary>
    /// ba holds the last clip rect the setter accepted, before conversion into local space.
    /// localClipRect is the same area in the cells' pixel units.
    /// </summary>
    protected Rect3D ba;
    protected Rect localClipRect;
    /// <summary>
    /// Clips every cell against the given rect. Cells wholly outside get empty size and UV rects.
    /// Cells partly inside have each cut edge moved in the size rect, and the matching UV edge
    /// moved by the same fraction or through the nine-grid band mapping. Any cell whose rects
    /// change forces an immediate Update, so the mesh is rebuilt inside the setter rather than on
    /// the next frame.
    /// </summary>
    public Rect3D ClippingRect
    {
        get { return ba; }
        set
        {
            if (IgnoreClipping)
            { return; }

            ba = value;
            // The rect is carried into the object's local space with worldToLocalMatrix and
            // flattened to a Rect. The divisions below turn local units back into pixels, the unit
            // SrcSizeRect uses.
            localClipRect = Rect3D.MultFast(ba, transform.worldToLocalMatrix).GetRect();

            localClipRect.xMin /= kPixelToWorld;
            localClipRect.xMax /= kPixelToWorld;

            localClipRect.yMin /= kPixelToWorld;
            localClipRect.yMax /= kPixelToWorld;

            // Each cell is tested against its source rects, not its current ones, so repeated
            // clips do not compound, and a cell cut earlier grows back when the clip widens.
            for (int index = 0; index < m_gbInfo.Cells.Length; index++)
            {
                Rect tgtRect = m_gbInfo.Cells[index].SrcSizeRect;
                Rect uvRect = m_gbInfo.Cells[index].SrcUVRect;

                //1.全部在可视区域外，则隐藏
                if (tgtRect.xMin >= localClipRect.xMax ||
                    tgtRect.xMax <= localClipRect.xMin ||
                    tgtRect.yMin >= localClipRect.yMax ||
                    tgtRect.yMax <= localClipRect.yMin)
                {
                    // Acts only when the cell is not already empty, so an off-screen cell that
                    // stays off-screen does not trigger another rebuild.
                    if (m_gbInfo.Cells[index].SizeRect != new Rect())
                    {
                        m_gbInfo.Cells[index].setSizeRect(new Rect());
                        m_gbInfo.Cells[index].setUVRect(new Rect());
                        clipped = true;
                        uvReset = true;
                        verReset = true;
                        // Update rebuilds UVs and vertices right away, and it also advances any
                        // running fade by Time.deltaTime.
                        Update();
                    }
                }
                else
                {
                    //2.部分显示
                    Rect newSizeRect = tgtRect;
                    Rect newUVRect = uvRect;

                    Vector2 NG_TL = m_gbInfo.Cells[index].NG_TL;
                    Vector2 NG_BR = m_gbInfo.Cells[index].NG_BR;

                    // Offset into the source UV rect for the edge being cut. Each nine-grid branch
                    // rewrites it before it is used.
                    float newCood = 0;
                    #region X
                    // Left edge cut: delta is the pixel distance from the cell's left edge to the
                    // clip's left edge.
                    if (localClipRect.xMin > tgtRect.xMin)
                    {
                        newSizeRect.xMin = localClipRect.xMin;
                        float delta = Math.Abs(localClipRect.xMin - tgtRect.xMin);
                        if (m_gbInfo.Cells[index].DrawType != GBE_DrawType.NineGrid)
                        {
                            // Plain cells map the clipped distance linearly. Example: 25 of a
                            // 100-pixel-wide cell with uv width 40 gives 10 past the uv left edge.
                            newUVRect.xMin = uvRect.xMin + delta / tgtRect.width * uvRect.width;
                        }
                        else
                        {
                            // Nine-grid mapping in three bands. Inside the left border, pixels map
                            // one to one. Inside the right border, the distance from the right
                            // edge is kept. In the stretched middle, the offset is scaled from the
                            // middle's drawn width to its source width. Example: size width 200,
                            // uv width 60, NG_TL.x 10, NG_BR.x 50 give a 10-pixel right border and
                            // a 180-to-40 middle, so delta 100 maps to (100 - 10) / 180 * 40 + 10
                            // = 30.
                            if (delta <= NG_TL.x)
                            {
                                newCood = delta;
                            }
                            else if (delta >= tgtRect.width - (uvRect.width - NG_BR.x))
                            {
                                newCood = uvRect.width - (tgtRect.width - delta);
                            }
                            else
                            {
                                float deltaOld = NG_BR.x - NG_TL.x;
                                float deltaNew = (delta - NG_TL.x) / (tgtRect.width - NG_TL.x - (uvRect.width - NG_BR.x)) * deltaOld;
                                newCood = deltaNew + NG_TL.x;
                            }
                            newUVRect.xMin = uvRect.xMin + newCood;
                        }
                    }

                    // Right edge cut: delta is still measured from the cell's left edge, so the
                    // same band mapping yields the new right UV edge as an offset from
                    // uvRect.xMin.
                    if (localClipRect.xMax < tgtRect.xMax)
                    {
                        newSizeRect.xMax = localClipRect.xMax;
                        float delta = Math.Abs(localClipRect.xMax - tgtRect.xMin);
                        if (m_gbInfo.Cells[index].DrawType != GBE_DrawType.NineGrid)
                        {
                            newUVRect.xMax = uvRect.xMin + delta / tgtRect.width * uvRect.width;
                        }
                        else
                        {
                            if (delta <= NG_TL.x)
                            {
                                newCood = delta;
                            }
                            else if (delta >= tgtRect.width - (uvRect.width - NG_BR.x))
                            {
                                newCood = uvRect.width - (tgtRect.width - delta);
                            }
                            else
                            {
                                float deltaOld = NG_BR.x - NG_TL.x;
                                float deltaNew = (delta - NG_TL.x) / (tgtRect.width - NG_TL.x - (uvRect.width - NG_BR.x)) * deltaOld;
                                newCood = deltaNew + NG_TL.x;
                            }

                            newUVRect.xMax = uvRect.xMin + newCood;
                        }
                    }
                    #endregion

                    #region Y
                    // Y is flipped between the two rects: size rects grow upward, while UV rects
                    // are measured from the texture's top. Cutting the size rect's bottom (yMin)
                    // therefore moves the UV rect's yMax, and delta is the distance from the
                    // cell's top down to the clip's bottom. Example for a plain cell 100 high with
                    // uv rows 0 to 50: a clip bottom 40 below the top gives uv yMax 0 + 40 / 100 *
                    // 50 = 20.
                    if (localClipRect.yMin > tgtRect.yMin)
                    {
                        newSizeRect.yMin = localClipRect.yMin;
                        float delta = Math.Abs(localClipRect.yMin - tgtRect.yMax);
                        if (m_gbInfo.Cells[index].DrawType != GBE_DrawType.NineGrid)
                        {
                            newUVRect.yMax = uvRect.yMin + delta / tgtRect.height * uvRect.height;
                        }
                        else
                        {
                            if (delta < NG_TL.y)
                            {
                                newCood = delta;
                            }
                            else if (delta >= tgtRect.height - (uvRect.height - NG_BR.y))
                            {
                                newCood = uvRect.height - (tgtRect.height - delta);
                            }
                            else
                            {
                                float deltaOld = NG_BR.y - NG_TL.y;
                                float deltaNew = (delta - NG_TL.y) / (tgtRect.height - NG_TL.y - (uvRect.height - NG_BR.y)) * deltaOld;
                                newCood = deltaNew + NG_TL.y;
                            }

                            newUVRect.yMax = uvRect.yMin + newCood;
                        }
                    }
                    // Top edge cut: delta is the number of pixels removed from the cell's top, and
                    // it sets the UV rect's yMin, the first texture row still visible.
                    if (localClipRect.yMax < tgtRect.yMax)
                    {
                        newSizeRect.yMax = localClipRect.yMax;
                        float delta = Math.Abs(localClipRect.yMax - tgtRect.yMax);
                        if (m_gbInfo.Cells[index].DrawType != GBE_DrawType.NineGrid)
                        {
                            newUVRect.yMin = uvRect.yMin + delta / tgtRect.height * uvRect.height;
                        }
                        else
                        {
                            if (delta < NG_TL.y)
                            {
                                newCood = delta;
                            }
                            else if (delta >= tgtRect.height - (uvRect.height - NG_BR.y))
                            {
                                newCood = uvRect.height - (tgtRect.height - delta);
                            }
                            else
                            {
                                float deltaOld = NG_BR.y - NG_TL.y;
                                float deltaNew = (delta - NG_TL.y) / (tgtRect.height - NG_TL.y - (uvRect.height - NG_BR.y)) * deltaOld;
                                newCood = deltaNew + NG_TL.y;
                            }

                            newUVRect.yMin = uvRect.yMin + newCood;
                        }
                    }
                    #endregion


                    // Rebuilds when the cell is cut now, or when it was cut or emptied before and
                    // the new clip leaves it whole, which restores its source rects.
                    if (newSizeRect != tgtRect || m_gbInfo.Cells[index].SizeRect != tgtRect)
                    {
                        if (newSizeRect != tgtRect)
                        {
                            // Width and height are taken as absolute edge distances, so both rects
                            // are stored with non-negative extents.
                            newSizeRect.width = Math.Abs(newSizeRect.xMax - newSizeRect.xMin);
                            newSizeRect.height = Math.Abs(newSizeRect.yMax - newSizeRect.yMin);

                            newUVRect.width = Math.Abs(newUVRect.xMax - newUVRect.xMin);
                            newUVRect.height = Math.Abs(newUVRect.yMax - newUVRect.yMin);
                        }
                        m_gbInfo.Cells[index].setSizeRect(newSizeRect);
                        m_gbInfo.Cells[index].setUVRect(newUVRect);
                        clipped = true;
                        uvReset = true;
                        verReset = true;
                        Update();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Restores every cell's source size and UV rects and clears clipped, so nine-grid guides come
    /// from the current rects again, then rebuilds immediately.
    /// </summary>
    public void Unclip()
    {
        if (IgnoreClipping)
        { return; }

        clipped = false;
        uvReset = true;
        verReset = true;
        for (int index = 0; index < m_gbInfo.Cells.Length; index++)
        {
            m_gbInfo.Cells[index].setSizeRect(m_gbInfo.Cells[index].SrcSizeRect);
            m_gbInfo.Cells[index].setUVRect(m_gbInfo.Cells[index].SrcUVRect);
        }
        Update();
    }

    /// <summary>
    /// Frees the mesh instance only in play mode. In the editor, m_mesh keeps its reference.
    /// </summary>
    public void Delete()
    {
        if (Application.isPlaying)
        {
            Destroy(m_mesh);
            m_mesh = null;
        }
    }

    /// <summary>
    /// Bounding corners of all cells in local units, widened in SetMeshVertices.
    /// </summary>
    protected Vector3 topLeft;
    public Vector3 TopLeftEdge { get { return topLeft; } }

    protected Vector3 bottomRight;
    public Vector3 BottomRightEdge { get { return bottomRight; } }

    /// <summary>
    /// Restarts the fade with a new duration and applies its first colour at once. A duration of
    /// zero or less snaps every material to its end colour, so the division only runs with a
    /// positive total.
    /// </summary>
    public void SetFadeInTime(float fadeTime)
    {
        fadeInTime = fadeTime;
        fadeInTimeTotal = fadeTime;

        Material[] materials = m_MeshRender.materials;
        for (int index = 0; index < materials.Length; index++)
        {
            if (fadeInTime <= 0)
            {
                materials[index].color = fadeEndColor[index];
            }
            else
            {
                materials[index].color = Color.Lerp(fadeEndColor[index], fadeStartColor[index], fadeInTime / fadeInTimeTotal);
            }
        }
    }

    /// <summary>
    /// Remaining and total fade time in seconds. The 0.5 defaults make every new instance fade in
    /// over half a second from the alpha-zero colours that SetMetrials stores.
    /// </summary>
    float fadeInTime = 0.5f;
    float fadeInTimeTotal = 0.5f;

    /// <summary>
    /// Runs each frame and is also called directly after clipping. The fade interpolates from the
    /// end colour toward the start colour by remaining / total, so the ratio falls from 1 to 0.
    /// Example: total 0.5 with 0.125 remaining gives 0.25, a colour one quarter of the way to
    /// transparent. Each dirty flag is cleared only after its rebuild.
    /// </summary>
    protected void Update()
    {
        // The renderer is assigned in SetMetrials, so before Create runs this returns early and
        // leaves the flags set.
        if (m_MeshRender == null)
        {
            return;
        }
        if (fadeInTime > 0.0f)
        {
            Material[] materials = m_MeshRender.materials;
            fadeInTime -= Time.deltaTime;
            for (int index = 0; index < materials.Length; index++)
            {
                if (fadeInTime <= 0)
                {
                    materials[index].color = fadeEndColor[index];
                }
                else
                {
                    materials[index].color = Color.Lerp(fadeEndColor[index], fadeStartColor[index], fadeInTime / fadeInTimeTotal);
                }
            }
        }
        
        if(uvReset)
        {
            SetMeshUV();
            uvReset = false;
        }

        if(verReset)
        {
            SetMeshVertices();
            verReset = false;
        }
    }

    /// <summary>
    /// Creates one Custom/Transparent material per cell, in cell order, so material, submesh and
    /// cell indices all match. It acquires a texture for every animation frame of every cell, each
    /// released again in OnDestroy, but binds only frame 0's texture. Each start colour is the
    /// frame-0 colour with alpha 0, and the material begins with it.
    /// </summary>
    private void SetMetrials()
    {
        Material[] materials = new Material[m_gbInfo.Cells.Length];
        fadeStartColor = new Color[materials.Length];
        fadeEndColor = new Color[materials.Length];

        int index = 0;
        foreach (var ci in m_gbInfo.Cells)
        {
            for (int i = 0; i < ci.AnimFrames.Length; i++)
            {
                // texId is written into the frame held by the cell's array, so later lookups and
                // releases find it.
                ci.AnimFrames[i].texId = GoblinRes.Inst.CreateTexture(ci.AnimFrames[i].TexName, true);
            }

            //create the material
            materials[index] = new Material(Shader.Find("Custom/Transparent"));
            materials[index].mainTexture = GoblinRes.Inst.GetTextureById(ci.AnimFrames[0].texId);
            Color color = ci.AnimFrames[0].Col;
            fadeEndColor[index] = color;
            color.a = 0;
            fadeStartColor[index] = materials[index].color = color;

            ++index;
        }
        m_MeshRender = GetComponent<MeshRenderer>();
        m_MeshRender.castShadows = false;
        m_MeshRender.receiveShadows = false;
        m_MeshRender.materials = materials;
    }
    private Mesh m_mesh;
    MeshRenderer m_MeshRender;

    Color m_color;
    private float m_curFrame;

    /// <summary>
    /// Per-material fade colours, indexed like the materials: start is the cell's frame-0 colour
    /// with alpha 0, end is the colour the fade settles on.
    /// </summary>
    private Color[] fadeStartColor;
    private Color[] fadeEndColor;

    /// <summary>
    /// Rebuilds every vertex from the cells' current size rects. The array is sized from vCnt,
    /// which must already hold the total vertex count. vCnt is then reused as the running write
    /// offset and ends back at that total. Pixels are scaled by kPixelToWorld, and Y is swapped so
    /// each cell's vertex rows run from its top edge down.
    /// </summary>
    private void SetMeshVertices()
    {
        Vector3[] vertices = new Vector3[vCnt];

        vCnt = 0;
        foreach (var ci in m_gbInfo.Cells)
        {
            Rect sizeRect = ci.SizeRect;
            Rect uvRect = ci.UVRect;

            // Nine-grid guides: NG_TL gives the left and top border sizes, and NG_BR the inner
            // area's far corner, both in pixels of the UV rect. The right border is uvRect.width -
            // NG_BR.x and the bottom border uvRect.height - NG_BR.y, and each guide line sits that
            // far in from the matching edge.
            if (ci.DrawType == GBE_DrawType.NineGrid)
            {
                Vector2 NG_TL = ci.NG_TL;
                Vector2 NG_BR = ci.NG_BR;

                // When clipped, guides are placed from the unclipped source rect so the borders
                // stay where they were. Any guide outside the cut size rect is pulled onto its
                // edge, so a cut-away border collapses to zero width instead of reappearing inside
                // the visible part.
                if (clipped)
                {
                    Rect srcRect = ci.SrcSizeRect;

                    uvRect = ci.srcUVRect;

                    NG_TL.x = srcRect.xMin + NG_TL.x;
                    NG_TL.y = srcRect.yMax - NG_TL.y;

                    NG_BR.x = srcRect.xMax - (uvRect.width - NG_BR.x);
                    NG_BR.y = srcRect.yMin + (uvRect.height - NG_BR.y);

                    if (!(sizeRect.xMin < NG_TL.x && NG_TL.x < sizeRect.xMax))
                    {
                        NG_TL.x = sizeRect.xMin;
                    }

                    if (!(sizeRect.xMin < NG_BR.x && NG_BR.x < sizeRect.xMax))
                    {
                        NG_BR.x = sizeRect.xMax;
                    }

                    if (!(sizeRect.yMin < NG_TL.y && NG_TL.y < sizeRect.yMax))
                    {
                        NG_TL.y = sizeRect.yMax;
                    }

                    if (!(sizeRect.yMin < NG_BR.y && NG_BR.y < sizeRect.yMax))
                    {
                        NG_BR.y = sizeRect.yMin;
                    }

                    NG_TL.x *= kPixelToWorld;
                    NG_TL.y *= kPixelToWorld;

                    NG_BR.x *= kPixelToWorld;
                    NG_BR.y *= kPixelToWorld;
                }
                else
                {
                    // Example: size x from 0 to 200, UV width 60, NG_TL.x 10, NG_BR.x 50 put the
                    // guides at pixels 10 and 190, about 2.08 and 39.58 units.
                    NG_TL.x = (sizeRect.xMin + NG_TL.x) * kPixelToWorld;
                    NG_TL.y = (sizeRect.yMax - NG_TL.y) * kPixelToWorld;

                    NG_BR.x = (sizeRect.xMax - (uvRect.width - NG_BR.x)) * kPixelToWorld;
                    NG_BR.y = (sizeRect.yMin + (uvRect.height - NG_BR.y)) * kPixelToWorld;
                }
                
                sizeRect.xMin *= kPixelToWorld;
                sizeRect.xMax *= kPixelToWorld;
                // yMin is taken from the top edge and yMax from the bottom, so the rect is upside
                // down with negative height and vertex row 0 is the cell's top.
                sizeRect.yMin = ci.SizeRect.yMax * kPixelToWorld;
                sizeRect.yMax = ci.SizeRect.yMin * kPixelToWorld;

                // Sixteen vertices in four rows of four, row-major from top-left: index = row * 4
                // + column, matching the UV layout in SetMeshUV and the triangle list in Create.
                vertices[vCnt] = new Vector3(sizeRect.xMin, sizeRect.yMin, 0);
                vertices[vCnt + 1] = new Vector3(NG_TL.x, sizeRect.yMin, 0);
                vertices[vCnt + 2] = new Vector3(NG_BR.x, sizeRect.yMin, 0);
                vertices[vCnt + 3] = new Vector3(sizeRect.xMax, sizeRect.yMin, 0);
                vertices[vCnt + 4] = new Vector3(sizeRect.xMin, NG_TL.y, 0);
                vertices[vCnt + 5] = new Vector3(NG_TL.x, NG_TL.y, 0);
                vertices[vCnt + 6] = new Vector3(NG_BR.x, NG_TL.y, 0);
                vertices[vCnt + 7] = new Vector3(sizeRect.xMax, NG_TL.y, 0);
                vertices[vCnt + 8] = new Vector3(sizeRect.xMin, NG_BR.y, 0);
                vertices[vCnt + 9] = new Vector3(NG_TL.x, NG_BR.y, 0);
                vertices[vCnt + 10] = new Vector3(NG_BR.x, NG_BR.y, 0);
                vertices[vCnt + 11] = new Vector3(sizeRect.xMax, NG_BR.y, 0);
                vertices[vCnt + 12] = new Vector3(sizeRect.xMin, sizeRect.yMax, 0);
                vertices[vCnt + 13] = new Vector3(NG_TL.x, sizeRect.yMax, 0);
                vertices[vCnt + 14] = new Vector3(NG_BR.x, sizeRect.yMax, 0);
                vertices[vCnt + 15] = new Vector3(sizeRect.xMax, sizeRect.yMax, 0);

                vCnt += 16;
            }
            else
            {
                sizeRect.xMin *= kPixelToWorld;
                sizeRect.xMax *= kPixelToWorld;
                sizeRect.yMin = ci.SizeRect.yMax * kPixelToWorld;
                sizeRect.yMax = ci.SizeRect.yMin * kPixelToWorld;

                // Quad corners: 0 top-left, 1 bottom-left, 2 top-right, 3 bottom-right. The UVs
                // and the two triangles in Create use the same order.
                vertices[vCnt] = new Vector3(sizeRect.xMin, sizeRect.yMin, 0);
                vertices[vCnt + 2] = new Vector3(sizeRect.xMax, sizeRect.yMin, 0);
                vertices[vCnt + 1] = new Vector3(sizeRect.xMin, sizeRect.yMax, 0);
                vertices[vCnt + 3] = new Vector3(sizeRect.xMax, sizeRect.yMax, 0);

                vCnt += 4;
            }

            //get max min
            if (sizeRect.width>0)
            {
                // The flipped Y makes height negative and an emptied cell has zero size, so each
                // branch picks whichever edge is really the smaller or larger. topLeft and
                // bottomRight start at zero and are only ever widened, so the bounds include the
                // local origin and keep earlier extents.
                topLeft.x = Mathf.Min(topLeft.x, sizeRect.xMin);
                bottomRight.x = Mathf.Max(bottomRight.x, sizeRect.xMax);
            }
            else
            {
                topLeft.x = Mathf.Min(topLeft.x, sizeRect.xMax);
                bottomRight.x = Mathf.Max(bottomRight.x, sizeRect.xMin);
            }

          
            if (sizeRect.height>0)
            {
                topLeft.y = Mathf.Max(topLeft.y, sizeRect.yMax);
                bottomRight.y = Mathf.Min(bottomRight.y, sizeRect.yMin);
            }
            else
            {
                topLeft.y = Mathf.Max(topLeft.y, sizeRect.yMin);
                bottomRight.y = Mathf.Min(bottomRight.y, sizeRect.yMax);
            }
        }
        // MeshFilter.mesh returns this filter's own mesh instance. m_mesh keeps it for the UV and
        // triangle steps and for Delete and OnDestroy.
        m_mesh = GetComponent<MeshFilter>().mesh;
        m_mesh.vertices = vertices;
    }

    /// <summary>
    /// Rebuilds every UV from the cells' current UV rects, which are in texture pixels counted from
    /// the texture's top. It uses the same vertex order and vCnt handling as SetMeshVertices, and
    /// takes the texture size from each cell's frame-0 texture.
    /// </summary>
    private void SetMeshUV()
    {
        Vector2[] uv = new Vector2[vCnt];

        vCnt = 0;

        foreach (var ci in m_gbInfo.Cells)
        {
            Rect uvRect = ci.UVRect;

            Rect tex = GoblinRes.Inst.GetTextureRectById(ci.AnimFrames[0].texId);
            // Nine-grid UVs are divided by the texture size and flipped with 1 - y / height, so
            // row 0 holds the texture's top. Example: a texture 128 high with NG_TL.y 16 in a UV
            // rect starting at row 0 puts a guide at 1 - 16 / 128 = 0.875.
            if (ci.DrawType == GBE_DrawType.NineGrid)
            {
                //NG_Top_Left
                Vector2 TL;
                Vector2 BR;
                // As with the vertices, guides come from the source UV rect while clipped, so they
                // stay on the same texture pixels however far the cell is cut.
                if (clipped)
                {
                    Rect srcRect = ci.SrcUVRect;
                    TL = new Vector2((srcRect.xMin + ci.NG_TL.x) / tex.width, 1 - (srcRect.yMin + ci.NG_TL.y) / tex.height);
                    BR = new Vector2((srcRect.xMin + ci.NG_BR.x) / tex.width, 1 - (srcRect.yMin + ci.NG_BR.y) / tex.height);
                }
                else
                {
                    TL = new Vector2((uvRect.xMin + ci.NG_TL.x) / tex.width, 1 - (uvRect.yMin + ci.NG_TL.y) / tex.height);
                    BR = new Vector2((uvRect.xMin + ci.NG_BR.x) / tex.width, 1 - (uvRect.yMin + ci.NG_BR.y) / tex.height);
                }

                uvRect.xMin = uvRect.xMin / tex.width;
                uvRect.xMax = uvRect.xMax / tex.width;
                uvRect.yMin = 1 - ci.UVRect.yMin / tex.height;
                uvRect.yMax = 1 - ci.UVRect.yMax / tex.height;

                // Pulls guides lying outside the cut UV rect onto its edges. After the flip, yMax
                // is below yMin, so the Y range test runs from yMax to yMin.
                if(clipped)
                {
                    if (!(uvRect.xMin < TL.x && TL.x < uvRect.xMax))
                    {
                        TL.x = uvRect.xMin;
                    }

                    if (!(uvRect.xMin < BR.x && BR.x < uvRect.xMax))
                    {
                        BR.x = uvRect.xMax;
                    }

                    if (!(uvRect.yMax < TL.y && TL.y < uvRect.yMin))
                    {
                        TL.y = uvRect.yMin;
                    }

                    if (!(uvRect.yMax < BR.y && BR.y < uvRect.yMin))
                    {
                        BR.y = uvRect.yMax;
                    }
                }

                uv[vCnt] = new Vector2(uvRect.xMin, uvRect.yMin);
                uv[vCnt + 1] = new Vector2(TL.x, uvRect.yMin);
                uv[vCnt + 2] = new Vector2(BR.x, uvRect.yMin);
                uv[vCnt + 3] = new Vector2(uvRect.xMax, uvRect.yMin);
                uv[vCnt + 4] = new Vector2(uvRect.xMin, TL.y);
                uv[vCnt + 5] = new Vector2(TL.x, TL.y);
                uv[vCnt + 6] = new Vector2(BR.x, TL.y);
                uv[vCnt + 7] = new Vector2(uvRect.xMax, TL.y);
                uv[vCnt + 8] = new Vector2(uvRect.xMin, BR.y);
                uv[vCnt + 9] = new Vector2(TL.x, BR.y);
                uv[vCnt + 10] = new Vector2(BR.x, BR.y);
                uv[vCnt + 11] = new Vector2(uvRect.xMax, BR.y);
                uv[vCnt + 12] = new Vector2(uvRect.xMin, uvRect.yMax);
                uv[vCnt + 13] = new Vector2(TL.x, uvRect.yMax);
                uv[vCnt + 14] = new Vector2(BR.x, uvRect.yMax);
                uv[vCnt + 15] = new Vector2(uvRect.xMax, uvRect.yMax);

                vCnt += 16;
            }
            else
            {
                // Plain cells map pixel p of a texture n wide to (p + 0.5) / (n + 1), so neither
                // edge reaches 0 or 1. Example: n 64 maps 0 to about 0.0077 and 64 to about
                // 0.9923. Y uses the height minus the pixel row, turning top-down rows into UV
                // space.
                uvRect.xMin = (uvRect.xMin + 0.5f) / (tex.width + 1);
                uvRect.xMax = (uvRect.xMax + 0.5f) / (tex.width + 1);
                uvRect.yMin = (tex.height - ci.UVRect.yMin + 0.5f) / (tex.height + 1);
                uvRect.yMax = (tex.height - ci.UVRect.yMax + 0.5f) / (tex.height + 1);

                uv[vCnt] = new Vector2(uvRect.xMin, uvRect.yMin);
                uv[vCnt + 2] = new Vector2(uvRect.xMax, uvRect.yMin);
                uv[vCnt + 1] = new Vector2(uvRect.xMin, uvRect.yMax);
                uv[vCnt + 3] = new Vector2(uvRect.xMax, uvRect.yMax);

                vCnt += 4;
            }
        }
        m_mesh = GetComponent<MeshFilter>().mesh;
        m_mesh.uv = uv;
    }

    /// <summary>
    /// Builds the mesh for info. It first totals the vertex count into vCnt, which must therefore
    /// be zero on entry, as on a fresh component. It then creates materials, vertices and UVs in
    /// that order, because Unity requires the UV array to match the vertex count already set. Last,
    /// it gives each cell its own submesh of triangles.
    /// </summary>
    public void Create(GB_Goblin_Info info)
    {
        m_gbInfo = info;

        foreach (var ci in info.Cells)
        {
            if (ci.DrawType == GBE_DrawType.NineGrid)
            {
                vCnt += 16;
            }
            else
            {
                vCnt += 4;
            }

        }

        SetMetrials();
        SetMeshVertices();
        SetMeshUV();
        {
            int[] triangles;
            int meshCnt = 0;
            vCnt = 0;
            // One submesh per cell, matching the one material per cell from SetMetrials.
            m_mesh.subMeshCount = info.Cells.Length;
            foreach (var ci in info.Cells)
            {
                if (ci.DrawType == GBE_DrawType.NineGrid)
                {
                    // Nine quads of two triangles over the 4x4 grid: quad (r, c) uses vertices
                    // r*4+c, r*4+c+1, (r+1)*4+c and (r+1)*4+c+1.
                    triangles = new int[]{
                    vCnt,vCnt+1,vCnt+4,vCnt+4,vCnt+1,vCnt+5,
                    vCnt+1,vCnt+2,vCnt+5,vCnt+5,vCnt+2,vCnt+6,
                    vCnt+2,vCnt+3,vCnt+6,vCnt+6,vCnt+3,vCnt+7,
                    vCnt+4,vCnt+5,vCnt+8,vCnt+8,vCnt+5,vCnt+9,
                    vCnt+5,vCnt+6,vCnt+9,vCnt+9,vCnt+6,vCnt+10,
                    vCnt+6,vCnt+7,vCnt+10,vCnt+10,vCnt+7,vCnt+11,
                    vCnt+8,vCnt+9,vCnt+12,vCnt+12,vCnt+9,vCnt+13,
                    vCnt+9,vCnt+10,vCnt+13,vCnt+13,vCnt+10,vCnt+14,
                    vCnt+10,vCnt+11,vCnt+14,vCnt+14,vCnt+11,vCnt+15,
                    };
                    m_mesh.SetTriangles(triangles, meshCnt);
                    vCnt += 16;
                }
                else
                {
                    // Triangles top-left, top-right, bottom-left and top-right, bottom-right,
                    // bottom-left, using SetMeshVertices' corner order.
                    triangles = new int[]{
                vCnt,vCnt+2,vCnt+1,vCnt+2,vCnt+3,vCnt+1
                    };
                    vCnt += 4;
                    m_mesh.SetTriangles(triangles, meshCnt);
                }
                ++meshCnt;
            }
            GetComponent<MeshFilter>().mesh = m_mesh;
        }
    }

    /// <summary>
    /// Releases each animation frame's current texId, balancing the acquisitions in SetMetrials and
    /// SetCellTexture, then destroys the mesh instance. Returns early for a component that never
    /// received cell data.
    /// </summary>
    private void OnDestroy()
    {
        if (m_gbInfo == null || m_gbInfo.Cells == null)
        { return; }

        foreach (var ci in m_gbInfo.Cells)
        {
            for (int i = 0; i < ci.AnimFrames.Length; i++)
            {
                GoblinRes.Inst.ReleaseTexture(ci.AnimFrames[i].texId);
            }
        }
        Destroy(m_mesh, 0);
    }

    /// <summary>
    /// Replaces the cell data without rebuilding anything. vCnt, the materials and the mesh stay
    /// those built from the previous data.
    /// </summary>
    public void SetGB_Goblin_Info(GB_Goblin_Info info)
    {
        m_gbInfo = info;
    }

    /// <summary>
    /// Stores the colour in the frame data and as the fade's end colour, so a fade still running
    /// finishes on it. The material is set directly only when no fade is running.
    /// </summary>
    public void SetCellColor(Color col, int cellId = 0, int frameId = 0)
    {
        m_gbInfo.Cells[cellId].AnimFrames[frameId].Col = fadeEndColor[cellId] = col;
        if (fadeInTime <= 0)
        {
            m_MeshRender.materials[cellId].color = col;
        }
    }

    /// <summary>
    /// With an anchor, only dstRect's size is kept, and CalculateRect places it around the origin.
    /// Vertices are rebuilt on the next Update. The UV rect is untouched, so a size different from
    /// it stretches the image.
    /// </summary>
    public void SetCellSizeRect(Rect dstRect, int cellId = 0, GBE_Anchor? anchor = null)
    {
        if (anchor != null)
        {
            dstRect = CalculateRect((GBE_Anchor)anchor, dstRect);
        }
        m_gbInfo.Cells[cellId].SizeRect = dstRect;
        verReset = true;
    }

    public Rect GetCellSrcRect(int cellId = 0)
    {
        return m_gbInfo.Cells[cellId].SrcRect;
    }

    /// <summary>
    /// vCnt is both the total vertex count set by Create and the running offset inside each
    /// rebuild, and every rebuild leaves it back at the total. The two flags mark UVs and vertices
    /// for rebuild on the next Update.
    /// </summary>
    private int vCnt = 0;
    private bool verReset = false;
    private bool uvReset = false;
    /// <summary>
    /// Sets a cell's texture region in pixels. The verReset parameter shadows the field: when true,
    /// the size rect keeps its position but takes the region's width and height, so the region
    /// draws one size pixel per texture pixel.
    /// </summary>
    public void SetCellUVRect(Rect srcRect, int cellId = 0, bool verReset = false)
    {
        m_gbInfo.Cells[cellId].UVRect = srcRect;
        uvReset = true;
        
        if (verReset)
        {
            Rect dstRect = m_gbInfo.Cells[cellId].SizeRect;
            dstRect.width = srcRect.width;
            dstRect.height = srcRect.height;
            m_gbInfo.Cells[cellId].SizeRect = dstRect;
            this.verReset = true;
        }
    }


    /// <summary>
    /// Changes one animation frame's texture and rebinds the cell's material to it. A null name
    /// unbinds and releases the current texture and leaves texId 0, which the code treats as no
    /// texture. A new name releases the old texture, acquires the new one and restarts the fade,
    /// while the same name only rebinds. af is written back into the frame array after each change.
    /// </summary>
    public void SetCellTexture(string texName, int cellId = 0, int frameId = 0, float fadeTime = 0.5f)
    {
        GB_CELL_ANIM_FRAME af = m_gbInfo.Cells[cellId].AnimFrames[frameId];
        if (texName == null)
        {
            m_MeshRender.materials[cellId].mainTexture = null;
            af.TexName = null;
            if (af.texId > 0)
            {
                GoblinRes.Inst.ReleaseTexture(af.texId);
            }
            af.texId = 0;
            m_gbInfo.Cells[cellId].AnimFrames[frameId] = af;
        }
        else
        {
            if (!texName.Equals(af.TexName))
            {
                if (af.texId > 0)
                {
                    GoblinRes.Inst.ReleaseTexture(af.texId);
                }
                af.texId = GoblinRes.Inst.CreateTexture(texName,true);
                af.TexName = texName;
                m_gbInfo.Cells[cellId].AnimFrames[frameId] = af;
                SetFadeInTime(fadeTime);
            }
            m_MeshRender.materials[cellId].mainTexture = GoblinRes.Inst.GetTextureById(af.texId);
        }
    }

    // statics
    public static Goblin Create(Transform parent, string name, Vector3 pos, GB_Goblin_Info info)
    {
        // Creates a child at pos with identity rotation and unit scale. The mesh is built from a
        // new GB_Goblin_Info constructed from info rather than from info itself.
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = pos;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        Goblin goblin = go.AddComponent<Goblin>();
        GB_Goblin_Info newInfo = new GB_Goblin_Info(info);
        goblin.Create(newInfo);
        return goblin;
    }

    /// <summary>
    /// Creates a one-cell goblin showing a whole texture at dstRect. The texture is acquired here
    /// only to read its size. Create takes its own reference through SetMetrials, so this one is
    /// released afterwards, and a texId of 0 means there is nothing to release.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, Vector3 pos, Rect dstRect, string texName)
    {
        int texId = GoblinRes.Inst.CreateTexture(texName, true);
        Rect tex = GoblinRes.Inst.GetTextureRectById(texId);
        GB_Goblin_Info info = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0, 0), new Vector2(0, 0), dstRect, new Rect(0, 0, tex.width, tex.height), new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME(0, texName, new Color(1, 1, 1, 1)) }) });
        GameObject go = new GameObject(texName);
        go.transform.parent = parent;
        go.transform.localPosition = pos;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        Goblin goblin = go.AddComponent<Goblin>();
        goblin.Create(info);
        if (texId > 0)
        {
            GoblinRes.Inst.ReleaseTexture(texId);
        }
        return goblin;
    }
    /// <summary>
    /// Places the goblin at the parent's origin and overrides the first cell's size rect. With an
    /// anchor, only sizeRect's width and height are used: MiddleCenter with 100x40 gives (-50, -20,
    /// 100, 40).
    /// </summary>
    public static Goblin CreateSimple(Transform parent, GB_Goblin_Info info, Rect sizeRect, string dbgName, GBE_Anchor? anchor=null)
    {
        GameObject go = new GameObject(dbgName);
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        Goblin goblin = go.AddComponent<Goblin>();
        GB_Goblin_Info newInfo = new GB_Goblin_Info(info);
        if (anchor!=null)
        {
            newInfo.Cells[0].SizeRect = CalculateRect((GBE_Anchor)anchor, sizeRect);
        }
        else
        {
            newInfo.Cells[0].SizeRect = sizeRect;
        }

        goblin.Create(newInfo);
        return goblin;
    }

    /// <summary>
    /// Creates only the GameObject and component at the parent's origin. The returned goblin has no
    /// cell data, materials or mesh content until Create(info) is called on it.
    /// </summary>
    public static Goblin Create(Transform parent, Vector3 localWordPos, GB_Goblin_Info info, string name, Rect? srcRect=null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        Goblin goblin = go.AddComponent<Goblin>();

        return goblin;
    }

    /// <summary>
    /// Returns an overlap of srcRect with dstRect when dstRect contains srcRect's (x, y), (x, yMax)
    /// or (xMax, y) corner, tested in that order; otherwise it returns null. Example: src (10, 10,
    /// 50, 50) and dst (0, 0, 40, 40) match at (x, y) and give (10, 10, 30, 30).
    /// </summary>
    public static Rect? HasUnion(Rect srcRect, Rect dstRect)
    {
        if (dstRect.Contains(new Vector2(srcRect.x, srcRect.y)))//包含左上角
        {
            return new Rect(srcRect.x, srcRect.y,
                Mathf.Min(dstRect.xMax - srcRect.x, srcRect.width),
                Mathf.Min(dstRect.yMax - srcRect.y, srcRect.height));
        }
        if (dstRect.Contains(new Vector2(srcRect.x, srcRect.yMax))) //包含左下角
        {
            // For the (x, yMax) corner the result starts at the larger y. Example: src (10, 10,
            // 50, 50) and dst (0, 30, 100, 100) give newY 30 and the rect (10, 30, 50, 30).
            float newY = Mathf.Max(srcRect.y, dstRect.y);
            return new Rect(srcRect.x, newY,
                Mathf.Min(dstRect.xMax - srcRect.x, srcRect.width),
                Mathf.Min(srcRect.yMax - newY, srcRect.height));
        }
        if (dstRect.Contains(new Vector2(srcRect.xMax, srcRect.y))) //包含右上角
        {
            float newX = Mathf.Max(srcRect.x, dstRect.x);
            return new Rect(newX, srcRect.y, srcRect.xMax - newX, Mathf.Min(dstRect.yMax - srcRect.y, srcRect.height));
        }
        return null;
    }
    public static void ClipInGoblinNormal(GB_CELL_INFO cellInfo, Rect srcRect)
    {
        int texId = GoblinRes.Inst.CreateTexture(cellInfo.AnimFrames[0].TexName, true);
        Rect tex = GoblinRes.Inst.GetTextureRectById(texId);

    }

    /// <summary>
    /// Creates a one-cell goblin from a region of a texture, or the whole texture when srcRect is
    /// null. The region is clamped into the texture: with a 128x64 texture, (-10, 20, 200, 60)
    /// becomes (0, 20, 128, 44). The drawn size equals the region, placed around the origin by
    /// anchor. The temporary texture reference is released after Create takes its own.
    /// </summary>
    public static Goblin CreateSimple(Transform parent, Vector3 localWordPos, string texName, Rect? srcRect = null, GBE_Anchor anchor = GBE_Anchor.MiddleCenter)
    {
        GameObject go = new GameObject(texName);
        go.transform.parent = parent;
        go.transform.localPosition = localWordPos;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        //get image size
        Goblin goblin = go.AddComponent<Goblin>();

        int texId = GoblinRes.Inst.CreateTexture(texName, true);
        Rect tex = GoblinRes.Inst.GetTextureRectById(texId);
        Rect result = tex;
        if (srcRect != null)
        {
            result = (Rect)srcRect;
        }
        if (result.x < 0)
        {
            result.x = 0;
        }
        if (result.y < 0)
        {
            result.y = 0;
        }
        if (result.width + result.x > tex.width)
        {
            result.width = tex.width - result.x;
        }
        if (result.height + result.y > tex.height)
        {
            result.height = tex.height - result.y;
        }

        GB_Goblin_Info info = new GB_Goblin_Info(0.0f, new GB_CELL_INFO[] { new GB_CELL_INFO(GBE_DrawType.Normal, new Vector2(0, 0), new Vector2(0, 0), CalculateRect(anchor, result), result, new GB_CELL_ANIM_FRAME[] { new GB_CELL_ANIM_FRAME(0, texName, new Color(1, 1, 1, 1)) }) });
        goblin.Create(info);
        if (texId > 0)
        {
            GoblinRes.Inst.ReleaseTexture(texId);
        }
        return goblin;
    }

    /// <summary>
    /// Returns a rect with sizeRect's width and height, positioned so the named anchor point sits
    /// at the origin with y growing upward; sizeRect's own position is ignored. An unlisted anchor
    /// returns sizeRect unchanged. Example: TopLeft with 100x40 gives (0, -40, 100, 40).
    /// </summary>
    private static Rect CalculateRect(GBE_Anchor anchor, Rect sizeRect)
    {
        switch (anchor)
        {
            case GBE_Anchor.MiddleCenter:
                return new Rect(-sizeRect.width / 2, -sizeRect.height / 2, sizeRect.width, sizeRect.height);
            case GBE_Anchor.MiddleLeft:
                return new Rect(0, -sizeRect.height / 2, sizeRect.width, sizeRect.height);
            case GBE_Anchor.MiddleRight:
                return new Rect(-sizeRect.width, -sizeRect.height / 2, sizeRect.width, sizeRect.height);
            case GBE_Anchor.TopCenter:
                return new Rect(-sizeRect.width / 2, -sizeRect.height, sizeRect.width, sizeRect.height);
            case GBE_Anchor.TopLeft:
                return new Rect(0, -sizeRect.height, sizeRect.width, sizeRect.height);
            case GBE_Anchor.TopRight:
                return new Rect(-sizeRect.width, -sizeRect.height, sizeRect.width, sizeRect.height);
            case GBE_Anchor.BottomCenter:
                return new Rect(-sizeRect.width / 2, 0, sizeRect.width, sizeRect.height);
            case GBE_Anchor.BottomLeft:
                return new Rect(0, 0, sizeRect.width, sizeRect.height);
            case GBE_Anchor.BottomRight:
                return new Rect(-sizeRect.width, 0, sizeRect.width, sizeRect.height);
            default:
                return sizeRect;
        }
    }
    //1 gray
    public void SetGray()
    {
        setShader("myShader/Gray");
    }

    public void SetBlack()
    {
        setShader("myShader/Black");
    }

    public void SetCommon()
    {
        setShader(null);
    }

    /// <summary>
    /// Applies the named shader to every material of the renderer. A null name falls back to
    /// Custom/Transparent, the shader SetMetrials uses.
    /// </summary>
    public void setShader(string shader)
    {
        if(shader==null)
        {
            shader = "Custom/Transparent";
        }
        Material[] list = GetComponent<MeshRenderer>().materials;
        if(list!=null)
        {
            for (int i = 0; i < list.Length; i++)
            {
                list[i].shader = Shader.Find(shader);
            }
        }
    }

    /// <summary>
    /// Sets frame 0's colour of every cell through SetCellColor, so each cell's fade end colour
    /// changes too.
    /// </summary>
    public void SetTotalColor(Color color)
    {
        for (int i = 0; i < m_gbInfo.Cells.Length; i++)
        {
            SetCellColor(color, i, 0);
        }
    }
}
