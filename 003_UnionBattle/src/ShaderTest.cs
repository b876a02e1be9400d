/*
 * Creates a Cards/zhouyu sprite at z -100 and switches its material to the myShader/test shader.
 */
using UnityEngine;


public class ShaderTest : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        Goblin gb = Goblin.CreateSimple(transform, new Vector3(0,0,-100f), "Cards/zhouyu");
        Material mm = gb.GetComponent<MeshRenderer>().material;
        mm.shader = Shader.Find("myShader/test");
    }
}
