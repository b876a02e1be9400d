/*
 * Adds expanding, fading echoes of the Goblin sprite on the same object. Start makes mipNum copies
 * that share its texture and mesh and stacks them at growing z offsets in the direction of ort.
 * Each copy scales to endScale and fades to transparent over time, and each starts 0.4 × time
 * after the one before it. Copies are destroyed as their fades end, and the last one, which
 * finishes latest, calls EndAct and removes this component.
 */
using UnityEngine;
using System;

public class MipBigToNone : MonoBehaviour {
    public System.Action EndAct;

    public int mipNum = 2;
    public float endScale = 1.3f;
    public float time = 0.5f;
    public float ort = 1f;

    private string path;

    private Goblin orgGobin;

    private Goblin[] mipGoblin;

    private Mesh mesh;

    private Mesh Mesh {
        get {
            if (mesh == null) {
                mesh = orgGobin.GetComponent<MeshFilter>().mesh;
            }
            return mesh;
        }
    }

    private float delay {
        get {
            return time * 0.4f;
        }
    }

    void Start() {
        orgGobin = GetComponent<Goblin>();
        if (orgGobin == null) {
            Destroy(this);
            return;
        }

        path = orgGobin.M_GBInfo.Cells[0].AnimFrames[0].TexName;

        mipGoblin = new Goblin[mipNum];
        for (int i = 0; i < mipNum; i++) {
            mipGoblin[i] = Goblin.CreateSimple(transform, new Vector3(0f, 0f, 0.1f * (i + 1) * ort), path);
            ResetMesh(mipGoblin[i]);
            mipGoblin[i].SetFadeInTime(0f);
            mipGoblin[i].SetCellColor(Color.clear, 0, 0);
            Goblin gb = mipGoblin[i];
            int index = i;
            // Each scale tween starts 0.05 s before its fade, so MipStart has set the copy to
            // half-transparent white before it fades. With time 0.5, copy 0 scales at −0.05 and
            // fades at 0, and copy 1 scales at 0.15 and fades at 0.2.
            iTween.ScaleTo(gb.gameObject, iTween.Hash("x", endScale, "y", endScale, "onStart", "MipStart", "onStartTarget", gameObject, "onStartparams", mipGoblin[i], "time", time, "delay", delay * index - 0.05f));
            if (index == mipNum - 1) {
                iTween.ColorTo(gb.gameObject, iTween.Hash("a", 0, "onComplete", "DestroyThis", "onCompleteTarget", gameObject, "oncompleteparams", mipGoblin[i].gameObject, "time", time, "delay", delay * index));
            } else {
                iTween.ColorTo(gb.gameObject, iTween.Hash("a", 0, "onComplete", "DestroyObj", "onCompleteTarget", gameObject, "oncompleteparams", mipGoblin[i].gameObject, "time", time, "delay", delay * index));
            }
        }
    }

    void DestroyObj(GameObject obj) {
        Destroy(obj);
    }

    void DestroyThis(GameObject obj) {
        if (EndAct != null) {
            EndAct();
        }
        Destroy(obj);
        Destroy(this);
    }

    void MipStart(Goblin gb) {
        gb.SetCellColor(new Color(1.0f, 1.0f, 1.0f, 0.5f), 0, 0);
    }

    void ResetMesh(Goblin gb) {
        Mesh mesh = gb.GetComponent<MeshFilter>().mesh;
        mesh.vertices = Mesh.vertices;
        mesh.uv = Mesh.uv;
    }

}
