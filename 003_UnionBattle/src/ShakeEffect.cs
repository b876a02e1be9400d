/*
 * Shakes the object's rotation around z in a loop: 2 s of waiting, 0.2 s more, a 10 s iTween
 * shake, then a 0.2 s pause before Reset restarts the wait.
 */
using UnityEngine;

public class ShakeEffect : MonoBehaviour {

    private Vector3 orgPos;

    private int cnt = 0;
    private float delta = 2f;
    private bool isShake = true;
    

	// Use this for initialization
	void Start () {
        orgPos = transform.localPosition;
    }
	
	// Update is called once per frame
	void Update () {
        if (delta > 0) {
            delta -= Time.deltaTime;
        } else {
            // isShake stays false from scheduling until Reset, so only one shake is queued per
            // round.
            if (isShake) {
                isShake = false;
                Invoke("ShakeAction", 0.2f);
            }
        }
	}

    void ShakeAction() {
        cnt++;
        iTween.ShakeRotation(gameObject, iTween.Hash("z", 10, "time", 10f, "onComplete", "Replace", "onCompleteTarget", gameObject));
    }

    void Replace() {
        Invoke("Reset", 0.2f);
    }

    void Reset() {
        isShake = true;
        delta = 2f;
        cnt = 0;
    }

}
