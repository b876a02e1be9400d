/*
 * Counts a SpriteText number from its current value to a target over autoTime seconds, following
 * an EZAnimation easing curve. Awake must run first to fetch the interpolator and the SpriteText
 * on this object. Init shows a value at once. SetEndNum restarts from whatever value is currently
 * displayed, so retargeting mid-count continues from the shown number.
 */
using UnityEngine;

public class NumSkip : MonoBehaviour
{
    public string Format = "{0}";
    int startNum;
    int curNum;
    int endNum;
    public float autoTime = 1f;    //自动完成的时间
    public EZAnimation.EASING_TYPE type = EZAnimation.EASING_TYPE.QuadEaseOut;
    EZAnimation.Interpolator interpolator;
    SpriteText numSprite;
    int autoNum;
    bool m_skip;
    float skipTime;
    public void Init(int start)
    {
        setText(curNum = startNum = start);
        skipTime = 0;
        m_skip = false;
    }
    void Awake()
    {
        interpolator = EZAnimation.GetInterpolator(type);
        numSprite = gameObject.GetComponent<SpriteText>();
    }
    public void SetEndNum(int num)
    {
        // Makes the currently shown number the new start and resets the elapsed time.
        Init(curNum);
        endNum = num;
        autoNum = endNum - startNum;
        m_skip = true;
    }
	// Update is called once per frame
    void Update()
    {
        if (m_skip)
        {
            skipTime += Time.deltaTime;
            if (skipTime >= autoTime)
            {
                // Clamping makes the last interpolation call use exactly autoTime.
                skipTime = autoTime;
                m_skip = false;
            }
            // Called with elapsed time, start value, total change and duration. The float result
            // is truncated to an int.
            int num = (int)interpolator(skipTime, startNum, autoNum, autoTime);
            setText(curNum = num);
        }
    }
    void setText(int num)
    {
        numSprite.Text = string.Format(Format, num);
    }
}
