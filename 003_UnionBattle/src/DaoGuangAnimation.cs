/*
 * Plays a pair of slash sprites as a chain of passes. Each pass waits for its delay, shows the
 * right slash at once and the left one 0.25 s later, and after 0.5 s removes both. It then hands
 * over to a fresh copy of this component with one fewer repeat and mirrored orientation. The copy
 * that starts with no repeats left runs endAction, so repeat 2 gives two passes, the second one
 * mirrored, and then endAction.
 */
using UnityEngine;
using System;

public class DaoGuangAnimation : MonoBehaviour {

    float time = 0.5f;

    private float delayTime;

    private Goblin guangToLeft;
    private Goblin guangToRight;

    private int repeat;

    private float orientation;

    private Action endAction;

    /// <summary>
    /// orientation multiplies the sprites' x scale, so -1 mirrors them horizontally.
    /// </summary>
    public void SetData(int repeat, Action action, float delayTime, float orientation = 1) {
        this.repeat = repeat;
        this.orientation = orientation;
        this.endAction = action;
        this.delayTime = delayTime;
    }

    // Use this for initialization
    void Start () {

        if (repeat <= 0) {
            if (endAction != null) {
                endAction();
            }
            Destroy(this);
            return;
        }
    }
    
    // Update is called once per frame
    void Update () {

        delayTime -= Time.deltaTime;
        if (delayTime > 0) {
            return;
        }

        if (guangToLeft == null && delayTime < -0.25f) {
            guangToLeft = Goblin.CreateSimple(transform, new Vector3(2.981286f, -2.741757f, -15f), "TiaoZhan/daoguang");
            guangToLeft.transform.localScale = new Vector3(1.079446f * orientation, 1.079446f, 1f);
            guangToLeft.transform.Rotate(0f, 0f, -180 + 258.9730f);

        }
        if (guangToRight == null) {
            guangToRight = Goblin.CreateSimple(transform, new Vector3(-0.766497f, 0.01867676f, -15f), "TiaoZhan/daoguang");
            guangToRight.transform.Rotate(0f, 0f, -15f + 30f);
            guangToRight.transform.localScale = new Vector3(0.6418318f * orientation, 0.6418318f, 1f);
        }

        time -= Time.deltaTime;
        // time counts down only after the delay has run out, because earlier frames return above.
        if (time < 0) {
            repeat -= 1;
            gameObject.AddComponent<DaoGuangAnimation>().SetData(repeat, endAction, 0, orientation * -1);
            Destroy(guangToLeft.gameObject);
            Destroy(guangToRight.gameObject);
            Destroy(this);
        }
    }
}
