/*
 * Fades the material on this object's own MeshRenderer up and down between alpha 0 and 1 for the
 * first 100 Update calls, then leaves it fully transparent.
 */
using UnityEngine;

public class FadeInAndOutOnce : MonoBehaviour {

    private Material mat;

    public float times = 0.0f;
    public float a {
        get {
            if (mat == null) {
                return 0;
            }
            return mat.color.a;
        }
        set {
            if (mat == null) {
                return;
            }
            Color col = mat.color;
            col.a = value;
            mat.color = col;
        }
    }

    public float speed = 3;

    public float ort = -1;

	void Start () {
	    MeshRenderer mr = GetComponent<MeshRenderer>();
        if (mr != null) {
            mat = mr.material;
            if (mat != null) {
                return;
            }
        }
        MyDebug.LogError("Null Exception");
        Destroy(this);
    }
	
	void Update () {
        float dA = speed * Time.deltaTime * ort;

        // times counts frames, not seconds, so the length depends on frame rate: about 1.7 s at 60
        // frames per second.
        times++;
        if (times <= 100.0f) {
            Color col = mat.color;
            col.a += dA;
            if (col.a >= 1.0f) {
                col.a = 1.0f;
                ort *= -1;
            } else if (col.a <= 0) {
                col.a = 0f;
                ort *= -1;
            }

            // On the hundredth frame, alpha is forced to 0 whatever the pulse had reached.
            if (times == 100) {
                col.a = 0;
            }

            mat.color = col;
        }
    }
}
