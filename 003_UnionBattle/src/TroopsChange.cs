using UnityEngine;

/// <summary>
/// Animates a progress bar and "current/max" label from lastValue to NextValue over one second.
/// </summary>
public class TroopsChange : MonoBehaviour {
    private float pTime;
    private float pTimeOrg = 1f;

    private float speed;

    private float lastValue;

    public int NextValue {
        set {
            // These branches compare the old stored value, not the incoming one, so clamping does
            // not apply to value.
            if (nextValue > maxValue) {
                nextValue = maxValue;
            } else if (nextValue < 0) {
                nextValue = 0;
            } else {
                nextValue = value;
            }
            pTime = pTimeOrg;
            // For example going from 20 to 80 gives 60 units per second over the one-second
            // window.
            speed = (nextValue - lastValue) / pTime;
            hasChanged = true;
        }
    }

    private float nextValue;

    private bool hasChanged = false;

    private int maxValue = 0;

    private ImageProgressBar pBar;
    private SpriteText percent;

    public void SetData(int maxValue, int nextValue) {
        MyDebug.Assert(maxValue != 0, "Assert error!");
        NextValue = nextValue;
        this.maxValue = maxValue;
    }

    public void SetData(int maxValue, int nextValue, int lastValue) {
        MyDebug.Assert(maxValue != 0, "Assert error!");
        // NextValue runs before maxValue and lastValue are stored, so the speed is worked out from
        // their previous values.
        NextValue = nextValue;
        this.maxValue = maxValue;
        this.lastValue = lastValue;
    }

    void Start() {
        pBar = gameObject.GetComponent<ImageProgressBar>();
        percent = gameObject.GetComponentInChildren<SpriteText>();
    }

    void Update () {
	    if (hasChanged) {
            pTime -= Time.deltaTime;
            lastValue += speed * Time.deltaTime;
            if (pTime < 0) {
                // Snaps to the target to remove drift from the per-frame steps.
                lastValue = nextValue;
                hasChanged = false;
            }
            pBar.ProgressValue = lastValue / (float)maxValue;
            percent.Text = ((int)lastValue).ToString() + "/" + maxValue.ToString();
        }
	}
}
