/*
 * Animates an ImageProgressBar toward a target value. PerEnd runs a one-way move that stops at the
 * target and calls EndAct once. PerAdd runs a cycling move in which the bar wraps past 1 back to
 * 0, with perCycle tracking the total progress. Each frame moves by (perEnd − perStart) × speed ×
 * deltaTime, so at speed 1 a move takes about one second whatever its length. A bar must be given
 * through Init before PerEnd or addRightEdgeEffect is used, since both read it.
 */
using UnityEngine;
using System;

public class ProChanged : MonoBehaviour {
	
	private ImageProgressBar bar;
	
	public ImageProgressBar Bar {
		get {
			return bar;
		}
	}
	
	private float perStart = 0.0f;
	private float perEnd;
	
	private float speed = 1.0f;
	
	private float PerStart { 
		set {
            perStart = Mathf.Clamp(value, 0.0f, 1.0f);
			if (bar != null) {
				BarProgressValue = value;
			}
		} 
	}
	
	public float PerEnd { 
		set {
			m_End = false;
			isCycle = false;
			PerStart = bar.ProgressValue;
            perEnd = Mathf.Clamp(value, 0, 1);
		} 
	}
	
	public float PerAdd {
		set {
			m_End = false;
			isCycle = true;
			perStart = perCycle;
			perEnd = Mathf.Max(0.0f, perEnd + value);
		}
	}

    public System.Action EndAct = null;

    private float BarProgressValue {
        get {
            return bar.ProgressValue;
        }
        set {
            bar.ProgressValue = value;
            // The optional edge effect is shown on the first change and kept at the right edge of
            // the bar's filled texture.
            if (null != mRightEdgeEffect) {
                mRightEdgeEffect.gameObject.SetActive(true);
                mRightEdgeEffect.transform.localPosition = new Vector3(bar.TextureFull.SizeRect.xMax / UIManager.ScreenPos2LocalPos, 0.0f, -10.0f);
            }
        }
    }

    public void addRightEdgeEffect(GameObject obj) {
        mRightEdgeEffect = obj;
        mRightEdgeEffect.transform.parent = bar.TextureFull.transform;
        mRightEdgeEffect.gameObject.SetActive (false);
    }

    private GameObject mRightEdgeEffect = null;

    private bool m_End = false;

    public void Init(ImageProgressBar bar, float perStart = 0, float perEnd = 1, float speed = 1) {
        this.bar = bar;
        Init(perStart, perEnd, speed);
    }

    public void Init(float perStart = 0, float perEnd = 1, float speed = 1) {
        this.speed = speed;
        PerStart = perStart;
        PerEnd = perEnd;
    }
    
    private bool isCycle = false;

    private float perCycle = 0;
    
    private float getPer(float per) {
        // Strips whole units so a cumulative target lands on the bar: 2.3 becomes 0.3, while
        // exactly 2 becomes 1.
        for(; per > 1; per--) {}
        return per;
    }
    
    void Update () {
        // For example, a start of 0.2, an end of 0.8 and speed 1 move the bar 0.6 per second.
        float _speed = Time.deltaTime * (perEnd - perStart) * speed;
        if (isCycle) {
            if ((_speed >= 0 && perCycle + _speed >= perEnd) || (_speed < 0 && perCycle + _speed < perEnd)) {
                BarProgressValue = getPer(perEnd);
            } else {
                perCycle += _speed;
                if (_speed >= 0 && bar.ProgressValue + _speed > 1) {
                    BarProgressValue = bar.ProgressValue + _speed - 1;
                } else if (_speed < 0 && bar.ProgressValue + _speed < 0) {
                    BarProgressValue = 1 + bar.ProgressValue + _speed;
                } else {
                    BarProgressValue += _speed;
                }
            }
        } else {
            if ((_speed >= 0 && bar.ProgressValue + _speed >= perEnd) || (_speed < 0 && bar.ProgressValue + _speed < perEnd)) {
                // Once the frame that reached the target has called EndAct, later frames clear
                // EndAct and do nothing more.
                if (m_End) {
                    EndAct = null;
                    return;
                }
                m_End = true;
                BarProgressValue = perEnd;
                if (EndAct != null) {
                    EndAct();
                }
            } else {
                BarProgressValue += _speed;
            }
        }
    }
}
