/*
 * Moves its object along a parabola from its current local position by the offset given to EndPos,
 * then runs EndAction and removes this component. EndPos captures the start position, so set it
 * after the object is placed.
 */
using UnityEngine;
using System;

class MoveAloneParabola : MonoBehaviour
{
	Vector3 startPos;
	Vector2 endPos;						// x 是抛物线的水平长度，y 是抛物线的垂直高度
	float endY;

	bool fixedEnd;

	Action endAction;
	float totalTime = 1;
	float orientation = 1;
	float k;							// 曲线方程
	float a;							// 抛物线的对称轴（取水平坐标值）

	public float TotalTime
	{
		set { totalTime = value; }
	}

	public Vector2 EndPos
	{
		set {
			if (value.x < 0)
				orientation = -1;
			startPos = transform.localPosition;
			endPos = value;
			k = Calculate_K();
			// The axis sits halfway across, and k = -4h/w² puts the peak h above the start; for
			// example, w = 10 and h = 5 give k = -0.2.
			a = startPos.x + endPos.x / 2;
		}
	}

	public float FixedEnd
	{
		set
		{
			endY = value;
			fixedEnd = true;
		}
	}

	public Action EndAction
	{
		set { endAction = value; }
	}

	void Update()
	{
		float x = endPos.x / totalTime * Time.deltaTime;
		// The vertical step is the slope 2k(x - a) times the horizontal step.
		float y = 2 * k * (transform.localPosition.x - a) * x;
		transform.localPosition += new Vector3(x, y);

		// currentPos.x -(startPos.x + endPos.x) > 0 表明已到达终点
		if ((transform.localPosition.x - (startPos.x + endPos.x)) * orientation > 0)
		{
			if (fixedEnd)
				transform.localPosition = new Vector3(startPos.x + endPos.x, endY);
			if (endAction != null)
				endAction();
			Destroy(this);
		}
	}
	
	float Calculate_K()
	{
		return -endPos.y * 4 / Mathf.Pow(endPos.x, 2);
	}
}
