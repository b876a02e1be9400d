/*
 * Plays a staircase of up to four copies of one image. Start creates the first copy, but nothing
 * animates until StartUp is true. Each copy is tweened downward while fading out, and DestroyObj
 * removes it when its move completes. Every 0.5 seconds the next copy is made, and after the
 * fourth interval the component and any remaining copies are destroyed.
 */
using UnityEngine;
using System;

public class Upstairs : MonoBehaviour {
    const int GB_NUM = 4;		//每个Upstairs里有4个
    float time = 0.5f; //楼梯逐渐降下的时间
    int curPic;//当前试用的图片哪一张
    Goblin[] pics = new Goblin[GB_NUM];
    bool m_First = true;
    public bool StartUp { get; set; }
    void Awake() {
    }


    void Start() {
        Progress(ref pics[0]);
    }
    private void Progress(ref Goblin gb) {
        if (gb == null) {
            gb = Goblin.CreateSimple(transform, new Vector3(0, 0, -10), "JingYingFuben/louti");
            // Rotation of 180 × curPic turns odd-numbered copies 180° about Y.
            gb.transform.Rotate(0, 180 * curPic, 0);
        }
        // Without StartUp the copy is created but left still. Update calls Progress again later to
        // start it.
        if (!StartUp) {
            return;
        }
        gb.SetFadeInTime(0);
        iTween.MoveTo(gb.gameObject, iTween.Hash("y", -35.34504f, "time", 1, "easeType", iTween.EaseType.linear, "onComplete", "DestroyObj", "onCompleteTarget", this.gameObject, "onCompleteParams", gb.gameObject));
        iTween.ColorTo(gb.gameObject, iTween.Hash("a", 0, "time", 1.1));

    }
    void Update() {
        if(!StartUp) {
            return;
        }
        if (m_First) {
            // The first copy already exists from Start, so this call only starts its tween.
            Progress(ref pics[0]);
            m_First = false;
        }
        time -= Time.deltaTime;
        if (time < 0) {
            time = 0.5f;
            curPic++;
            // Copies 0–3 have each had their interval, so the sequence ends.
            if (curPic > 3) {
                Destroy(this);
                for (int i = 0; i < GB_NUM; i++) {
                    if (pics[i]) {
                        Destroy(pics[i].gameObject);
                    }
                }
                return;
            }
            // curPic stays between 1 and 3 here, so the modulo leaves it unchanged. An existing
            // copy in the slot is destroyed before reuse.
            if (pics[curPic % GB_NUM]) {
                Destroy(pics[curPic % GB_NUM].gameObject);
            }
            Progress(ref pics[curPic % GB_NUM]);
        }
    }
    void DestroyObj(GameObject obj) {
        if (obj) {
            Destroy(obj);
        }
    }
}
