/*
 * Animates a progress bar toward a target that may exceed 1, with each whole unit shown as one
 * full bar. _percentStart is where the current animation began, _percentEnd is the target, and
 * _percentVirtual is the value currently shown. The bar displays only its fractional part. Update
 * advances _percentVirtual by a step proportional to the whole span, capped at 0.3. It calls
 * ExtraAction when an integer boundary is crossed and EndAction on arrival. Setting PercentEnd or
 * PercentAdd restarts from the shown value.
 */
using UnityEngine;
using Random = System.Random;
using System;
using System.Linq;

public class ProChanged2 : MonoBehaviour {
    public System.Action ExtraAction;
    public System.Action EndAction;
    ImageProgressBar _bar;
    const float MaxChangedPerFrame = 0.3f;
    public float Speed = 1;
    bool _isEnd = true;
    float _percentStart;
    float _percentEnd;
    float _percentVirtual;
    float _lastPercent;

    public ImageProgressBar Bar {
        get {
            return _bar;
        }
    }

    float PercentStart {
        set {
            _percentStart = Mathf.Max(0, value);
            // Also resets the shown and last-seen values, so a restart detects no boundary
            // crossing.
            PercentVirtual = _percentStart;
            if (_bar != null) {
                updateBarProgressValue(GetPercent(_percentStart));
            }
        }
    }

    public float PercentEnd {
        set {
            PercentStart = _percentVirtual;
            // Snaps values within float tolerance of an integer to that integer. For example,
            // 2.0000001 becomes 2 here and 1.9999999 becomes 2 in the next branch.
            if (Mathf.Approximately(value, (int)value)) {
                _percentEnd = (int)value;
            } else if (Mathf.Approximately(value, (int)Math.Ceiling(value))) {
                _percentEnd = (int)Math.Ceiling(value);
            } else {
                _percentEnd = Mathf.Max(0, value);
            }
            // A target equal to the start leaves the bar idle.
            _isEnd = Mathf.Approximately(_percentEnd, _percentStart);
        }
    }

    public float PercentAdd {
        set {
            // Adds to the previous target, not to the currently shown value.
            PercentEnd = _percentEnd + value;
        }
    }

    public void Init(ImageProgressBar bar, float perStart = 0f, float perEnd = 1) {
        _bar = bar;
        Init(perStart, perEnd);
    }

    public void Init(float perStart = 0f, float perEnd = 1) {
        PercentStart = perStart;
        PercentEnd = perEnd;
    }

    float PercentVirtual {
        set {
            _lastPercent = _percentVirtual = value;
        }
    }

    float GetPercent(float per) {
        // Keeps the fractional part of a non-negative value. For example, 2.25 gives 0.25, and an
        // exact 1 gives 0, an empty bar.
        while (per >= 1) {
            per -= 1;
        }
        return per;
    }

    public float GetPercent() {
        return GetPercent(_percentVirtual);
    }

    GameObject mRightEdgeEffect;
    public void addRightEdgeEffect(GameObject obj) {
        mRightEdgeEffect = obj;
        mRightEdgeEffect.transform.parent = _bar.TextureFull.transform;
        mRightEdgeEffect.gameObject.SetActive(false);

    }

    void updateBarProgressValue(float value) {
        _bar.ProgressValue = value;
        if(null != mRightEdgeEffect) {
            mRightEdgeEffect.gameObject.SetActive(true);
            // Places the effect at the right edge of the full texture, converted to local units,
            // in front of the bar on z.
            mRightEdgeEffect.transform.localPosition = new Vector3(_bar.TextureFull.SizeRect.xMax / UIManager.ScreenPos2LocalPos, 0f, -10f);
        }
    }

    void Update() {
        if (_isEnd) {
            return;
        }
        // The step scales with the whole start-to-end span, so with Speed 1 the span takes about
        // one second. For example, going from 0 to 3 at 60 fps gives 0.05 per frame.
        float toChanged = Time.deltaTime * (_percentEnd - _percentStart) * Speed;
        float lastPercent = _lastPercent;
        // Capped at ±0.3 per frame. Since that is below 1, at most one integer boundary can be
        // crossed per frame.
        if (Math.Abs(toChanged) > MaxChangedPerFrame) {
            toChanged = toChanged < 0 ? -MaxChangedPerFrame : MaxChangedPerFrame;
        }
        // The target is reached or overshot in the direction of travel, so the value lands exactly
        // on _percentEnd.
        if ((toChanged >= 0 && _percentVirtual + toChanged >= _percentEnd)
            || (toChanged < 0 && _percentVirtual + toChanged < _percentEnd)) {
            _isEnd = true;
            _percentVirtual = _percentEnd;
            if (EndAction != null) {
                EndAction();
            }
        } else {
            _percentVirtual += toChanged;
        }
        
        updateBarProgressValue(GetPercent(_percentVirtual));
        if (ExtraAction != null) {
            // Going up, compares the truncated values: 0.98 → 1.03 gives 0 < 1. Going down,
            // compares ceilings: 2.02 → 1.97 gives 3 > 2.
            if ((toChanged >= 0 && (int)lastPercent < (int)_percentVirtual)
                || (toChanged < 0 && Math.Ceiling(lastPercent) > Math.Ceiling(_percentVirtual))) {
                ExtraAction();
            }
        }
        _lastPercent = _percentVirtual;
    }
}
