// Stand-in for the sprite-text UI plug-in (EZ GUI style): its animation easing curves.
using UnityEngine;

public class EZAnimation
{
	public enum EASING_TYPE { None, Linear, QuadEaseOut, BackInOut }

	// Value at time t of a change from start by delta over duration.
	public delegate float Interpolator(float time, float start, float delta, float duration);

	public static Interpolator GetInterpolator(EASING_TYPE type)
	{
		switch (type)
		{
			case EASING_TYPE.Linear: return Linear;
			case EASING_TYPE.QuadEaseOut: return QuadEaseOut;
			case EASING_TYPE.BackInOut: return BackInOut;
			default: return NoEasing;
		}
	}

	static float NoEasing(float t, float b, float c, float d) { return b + c; }

	static float Linear(float t, float b, float c, float d) { return d <= 0f ? b + c : c * t / d + b; }

	static float QuadEaseOut(float t, float b, float c, float d)
	{
		if (d <= 0f) return b + c;
		t /= d;
		return -c * t * (t - 2f) + b;
	}

	static float BackInOut(float t, float b, float c, float d)
	{
		if (d <= 0f) return b + c;
		float s = 1.70158f * 1.525f;
		t /= d / 2f;
		if (t < 1f) return c / 2f * (t * t * ((s + 1f) * t - s)) + b;
		t -= 2f;
		return c / 2f * (t * t * ((s + 1f) * t + s) + 2f) + b;
	}
}
