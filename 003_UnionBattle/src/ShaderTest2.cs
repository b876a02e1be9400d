/*
 * Creates the comm/jiantou sprite centred on this transform; SetColor writes the vertex colors of
 * its mesh and sets the first two to black.
 */
using UnityEngine;


public class ShaderTest2 : MonoBehaviour
{
    private const float PI = 3.1415927f;
    private Goblin jiantou;
    private Mesh m_Mesh;
    // Use this for initialization
    void Start()
    {
        jiantou = Goblin.CreateSimple(transform, Vector3.zero, "comm/jiantou", null, GBE_Anchor.MiddleCenter);
    }

    Color32[] cols = new Color32[4];
    void SetColor()
    {
        cols[0] = cols[1] = (Color32)Color.black;
        m_Mesh = jiantou.GetComponent<MeshFilter>().mesh;
        m_Mesh.colors32 = cols;
    }


}
