/*
 * Create makes an empty GameObject under the given parent, adds this component to it and runs Init
 * with a house id and card grade. Init walks every Renderer in the object and its children, then
 * picks an action by material name. Door materials get textures chosen by houseId, the card
 * background gets one chosen by cardGrade, other known materials get fixed textures, and lei2 has
 * its renderer turned off. All textures come from LPK_Manager.TryLoadExtTex.
 */
using UnityEngine;

public class zhaomuanim : MonoBehaviour {

    Animation m_MainAnim = null;
    AnimationState m_MainAnimState = null;

    int m_LeftCardNum = 0;
    float m_CardLoopStartPos = 0f;

    void Init(int houseId, int cardGrade)
    {
        // With houseId 3, the three paths are fbx/door_3_1, fbx/door_3_2 and fbx/door_3_3.
        string texDoor1 = string.Format("fbx/door_{0}_1", houseId);
        string texDoor2 = string.Format("fbx/door_{0}_2", houseId);
        string texDoor3 = string.Format("fbx/door_{0}_3", houseId);

        // The same index and pageIndex go by ref into every TryLoadExtTex call in the loop, so
        // whatever one call leaves in them is what the next call receives.
        short index = 0;
        short pageIndex = 0;
        Renderer[] rend = base.GetComponentsInChildren<Renderer>();
        foreach (Renderer mater in rend)
        {
            // Renderer.material returns a per-renderer instance whose name ends in " (Instance)".
            // That is why every comparison below includes the suffix.
            Material curMat = mater.material;
            if (curMat.name == "doom_2 (Instance)")
            {
                curMat.mainTexture = LPK_Manager.TryLoadExtTex(texDoor1, ref index, ref pageIndex);
            }
            else if (curMat.name == "menbin (Instance)")
            {
                curMat.mainTexture = LPK_Manager.TryLoadExtTex(texDoor2, ref index, ref pageIndex);
            }
            else if (curMat.name == "menhuan (Instance)")
            {
                curMat.mainTexture = LPK_Manager.TryLoadExtTex(texDoor3, ref index, ref pageIndex);
            }
            else if (curMat.name == "lei2 (Instance)")
            {
                mater.enabled = false;
            }
            else if (curMat.name == "light_y (Instance)")
            {
                curMat.mainTexture = LPK_Manager.TryLoadExtTex("fbx/light_y", ref index, ref pageIndex);
            }
            else if (curMat.name == "cardbg (Instance)")
            {
                // For cardGrade 2 the path is fbx/cardbg_2.
                curMat.mainTexture = LPK_Manager.TryLoadExtTex("fbx/cardbg_" + cardGrade, ref index, ref pageIndex);
            }
            else if (curMat.name == "beijing (Instance)")
            {
                curMat.mainTexture = LPK_Manager.TryLoadExtTex("fbx/beijing", ref index, ref pageIndex); ;
            }
        }
    }

    // Use this for initialization
    void Start()
    {
    }

    public bool IsAnimPlaying
    {
        get
        {
            // Always reports false, whatever the object's state.
            return false;
        }
    }

    public static zhaomuanim Create(Transform parent, int houseId, int cardGrade)
    {
        GameObject goObject = new GameObject("empty zhaomu anim");
        goObject.transform.parent = parent;
        zhaomuanim zhaomuScriptObj = goObject.AddComponent<zhaomuanim>();
        zhaomuScriptObj.Start();
        zhaomuScriptObj.Init(houseId, cardGrade);
        return zhaomuScriptObj;
    }
}
