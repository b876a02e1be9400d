/*
 * Pulses the alpha of every MeshRenderer material under this object, inactive ones included,
 * between 0 and 1 at speed units per second. At the default speed of 3, one sweep takes a third of
 * a second. Start gathers the materials once, and Update writes the same alpha to all of them.
 */
using UnityEngine;

public class FadeInAndOut : MonoBehaviour {

    private Material[] mats;

    private float a_cur = 0f;

    public float a {
        get {
            if (mats == null) {
                return 0;
            }
            return mats [0].color.a;
        }
        set {
            if (mats == null) {
                return;
            }
            for(int i = 0; i < mats.Length; i++) {
                Material mat = mats[i];
                Color col = mat.color;
                col.a = value;
                mat.color = col;
            }
        }
    }

    public float speed = 3;

    private bool _isExecute = true;
    public bool IsExecute {
        set {
            _isExecute = value;
            // Either value resets the internal alpha to 1, so a resumed pulse starts from opaque;
            // while disabled, the materials keep the alpha they last had.
            a_cur = 1.0f;
        }
    }

    public float ort = -1;

    void Start () {
        MeshRenderer[] meshs = GetComponentsInChildren<MeshRenderer>(true);
        if (meshs != null) {
            mats = new Material[meshs.Length];
            for (int i = 0; i < meshs.Length; i ++) {
                mats[i] = meshs[i].material;
            }
        } else {
            MyDebug.LogError("Null Exception");
            Destroy(this);
            return;
        }
    }

    void Update () {
        if (!_isExecute) {
            return;
        }
        // ort is the direction sign: starting at -1 from alpha 0, the first frame clamps to 0 and
        // turns the pulse upward.
        float dA = speed * Time.deltaTime * ort;

        a_cur += dA;
        if (a_cur >= 1) {
            a_cur = 1;
            ort *= -1;
        } else if (a_cur <= 0) {
            a_cur = 0;
            ort *= -1;
        }

        for(int i = 0; i < mats.Length; i++) {
            Material mat = mats[i];
            Color col = mat.color;
            col.a = a_cur;
            mat.color = col;
        }
    }
}
