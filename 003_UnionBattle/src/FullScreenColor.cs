/*
 * Covers the screen with a white panel from ComUICtrl.CreatWhiteBg, starts it transparent and
 * tweens it to Color over Time seconds. When that tween ends, IsRestore tweens the panel back to
 * transparent over the same time. IsFixed keeps the panel afterwards instead of removing it and
 * this component. Color and Time are read in Start, while IsRestore and IsFixed are read only when
 * the tweens finish.
 */
using UnityEngine;

public class FullScreenColor : MonoBehaviour {

    private float time = 5f;

    private Color color;

    private bool isFixed = false;
    public bool IsFixed {
        set {
            isFixed = value;
        }
    }

    private bool isRestore  =false;
    public bool IsRestore {
        set {
            isRestore = value;
        }
    }

    public float Time {
        set {
            time = value;
        }
    }

    public Color Color {
        set {
            color = value;
        }
    }

    private ImageButton fullscreenBtn;

    void Start () {
        fullscreenBtn = ComUICtrl.CreatWhiteBg(gameObject, Vector3.zero, 20f, 30f, 1, true);
        fullscreenBtn.setColor(new Color(1, 1, 1, 0));
        iTween.ColorTo(fullscreenBtn.gameObject, iTween.Hash("r", color.r, "g", color.g, "b", color.b, "a", color.a, "onComplete", "ColorToFull", "onCompleteTarget", gameObject, "time", time));
    }

    void ColorToFull() {
        if (isRestore) {
            iTween.ColorTo(fullscreenBtn.gameObject, iTween.Hash("r", 1, "g", 1, "b", 1, "a", 0, "onComplete", "DestroyThis", "onCompleteTarget", gameObject, "time", time));
        } else {
            DestroyThis();
        }
    }

    void DestroyThis() {
        if (!isFixed) {
            Destroy(fullscreenBtn.gameObject);
            Destroy(this);
        }
    }
}
