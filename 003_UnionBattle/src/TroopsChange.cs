/*
 * Animates an ImageProgressBar and its SpriteText child from the shown value to a new one over one
 * second, writing the fill as value / maxValue and the text as the whole value over maxValue.
 */
using UnityEngine;

public class TroopsChange : MonoBehaviour {
    private float pTime;
    private float pTimeOrg = 1f;

    private float speed;

    private float lastValue;

    public int NextValue {
        set {
            // These branches clamp the incoming value to the range from zero to maxValue.
            if (value > maxValue) {
                nextValue = maxValue;
            } else if (value < 0) {
                nextValue = 0;
            } else {
                nextValue = value;
            }
            // Each new value restarts the one-second run and sets a linear rate: going from 20 to
            // 80 gives 60 per second.
            pTime = pTimeOrg;
            speed = (nextValue - lastValue) / pTime;
            hasChanged = true;
        }
    }

    private float nextValue;

    private bool hasChanged = false;

    private int maxValue = 0;

    private ImageProgressBar pBar;
    private SpriteText percent;

    /// <summary>
    /// This form keeps the current lastValue, so the animation starts from whatever is already
    /// shown.
    /// </summary>
    public void SetData(int maxValue, int nextValue) {
        MyDebug.Assert(maxValue != 0, "Assert error!");
        this.maxValue = maxValue;
        NextValue = nextValue;
    }

    public void SetData(int maxValue, int nextValue, int lastValue) {
        MyDebug.Assert(maxValue != 0, "Assert error!");
        // maxValue and lastValue are stored before NextValue runs, so the speed is worked out from
        // the new values.
        this.maxValue = maxValue;
        this.lastValue = lastValue;
        NextValue = nextValue;
    }

    void Start() {
        pBar = gameObject.GetComponent<ImageProgressBar>();
        percent = gameObject.GetComponentInChildren<SpriteText>();
    }

    void Update () {
	    if (hasChanged) {
            pTime -= Time.deltaTime;
            lastValue += speed * Time.deltaTime;
            // When the second is up, the value snaps to the target so that it ends exactly there
            // rather than on the sum of the frame steps.
            if (pTime < 0) {
                lastValue = nextValue;
                hasChanged = false;
            }
            pBar.ProgressValue = lastValue / (float)maxValue;
            percent.Text = ((int)lastValue).ToString() + "/" + maxValue.ToString();
        }
	}
}
