/*
 * Moves the object back and forth along x or y around a center point at speed units per second,
 * turning round whenever it gets maxRange away. The center is the position at Start unless
 * CenterPos was set before then. Nothing moves until BeStart is true and the delay has run out. A
 * repeat count ends the motion after that many turns, and isStop ends it at the next crossing of
 * the center.
 */
using UnityEngine;

public class MoveUpDown : MonoBehaviour {

    public enum ORIENTATION {
        HORIZONTAL = 0,
        VERTICAL,
    }

    public float speed = 7;
    private float maxRange = 1f;

    public ORIENTATION orientation = ORIENTATION.VERTICAL;

    private float delayTime = 0f;

    private Vector3 centerPos;
    public Vector3 CenterPos {
        get {
            return centerPos;
        }
        set {
            m_SetCenter = true;
            centerPos = value;
        }
    }
    public bool needSound = false;

    private bool m_SetCenter = false;

    private int repeatTime = 0;
    private bool isRepeat = false;

    private bool hasComeBack = false;
    
    private float lastDis = 0;
    public bool isStop = false;

    private bool beStart = false;
    public bool BeStart {
        get {
            return beStart;
        }
        set {
            // This assigns beStart and, only when the new value is true, also clears isStop.
            if (beStart = value) {
                isStop = false; 
            }
        }
    }

    public void SetData(float delayTime) {
        BeStart = true;
        orientation = ORIENTATION.HORIZONTAL;
        // Stores the given delay in the field so movement waits before it begins.
        this.delayTime = delayTime;
    }

    public void SetData (float maxRange, float speed, float delayTime, int repeatTime) {
        SetData(maxRange, speed, delayTime);
        if(repeatTime <= 0) {
            return;
        }
        this.repeatTime = repeatTime;
        isRepeat = true;
    }

    public void SetData(float maxRange, float speed, float delayTime) {
        BeStart = true;
        this.maxRange = maxRange;
        this.speed = speed;
        this.delayTime = delayTime;
    }

	void Start () {
        if (!m_SetCenter) {
            centerPos = transform.localPosition;
        }
	}
	
	void Update () {

        delayTime -= Time.deltaTime;
        if (delayTime > 0) {
            return;
        }

        if (!BeStart) {
            return;
        }

        float dis = 0;
        if (orientation == ORIENTATION.VERTICAL) {
            transform.localPosition += new Vector3(0, speed * Time.deltaTime);
            dis = transform.localPosition.y - centerPos.y;
        } else {
            transform.localPosition += new Vector3(speed * Time.deltaTime, 0);
            dis = transform.localPosition.x - centerPos.x;
        }

        // A sign change between this offset and the last one means the center was just crossed.
        if (isStop && dis * lastDis < 0) {
            BeStart = false;
            return;
        }

        // The dis * speed > 0 test stops it turning again on the next frame while it is still
        // outside the range. With maxRange 1 and speed 7, the first turn comes after 1/7 s and
        // later turns roughly every 2/7 s.
        if (Mathf.Abs(dis) >= maxRange && dis * speed > 0) {
            speed *= -1;
            if (needSound && speed < 0) {
                SEManager.playSE("zhanyi_qianjin", false, false, null);
            }
            repeatTime -= 1;
        }
        if (isRepeat && repeatTime == 0) {
            BeStart = false;
        }
        lastDis = dis;
	}
}
