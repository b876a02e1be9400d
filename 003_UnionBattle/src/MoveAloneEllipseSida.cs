/*
 * Moves its object each frame along an ellipse with semi-axes a and b, advancing the angle by one
 * radian per second and translating along the curve's tangent scaled by ACpluseBS.
 */
using UnityEngine;

class MoveAloneEllipseSida : MonoBehaviour
{
	private float sida = 0f;
	private float a = 100f;
	private float b = 100f;

	void Update()
	{
		float deltaLen = Time.deltaTime * 1;
		sida += deltaLen;
		deltaLen *= ACpluseBS(sida);
		transform.Translate(new Vector3(-deltaLen * a * Mathf.Sin(sida), deltaLen * b * Mathf.Cos(sida)));
	}

	private float ACpluseBS(float sida)
	{
		if (a == b)
		{
			return 1;
		}
		return Mathf.Sqrt(Mathf.Pow(a * Mathf.Cos(sida) , 2) + Mathf.Pow(b * Mathf.Sin(sida) , 2))
		/ Mathf.Sqrt(Mathf.Pow(a * Mathf.Sin(sida) , 2) + Mathf.Pow(b * Mathf.Cos(sida) , 2));
	}
}
