/*
 * Pulses a Renderer's scale with a sine around 1, using real time plus a random phase picked in
 * Start. When the scale passes close to zero, the object moves to a random integer x in [-60,60)
 * and y in [40,85).
 */
using UnityEngine;

public class LocalScalePositionChange : MonoBehaviour
{
	private Renderer mRenderer;
	private float  scaleTime = 10.0f;
	private float scale = 0.1f;
	private	float randNum = 0;

	public LocalScalePositionChange()
    {
	}

	public void setBlinkTime(float scaleTime = 10.0f, float scale = 0.1f)
	{
		this.scaleTime = scaleTime;
		this.scale = scale;
	}
	
	private void Start ()
	{
		mRenderer = gameObject.GetComponent<Renderer>();
		MyDebug.Assert(mRenderer != null, "Error");
		randNum = Random.Range(0,90);
	}
	
	// Update is called once per frame
	private void Update ()
	{
		if (mRenderer != null)
		{
		    var a = Mathf.Sin((Time.realtimeSinceStartup/Mathf.PI) * scaleTime+randNum) * scale+1;
			mRenderer.transform.localScale = new Vector3(a,a);
			// a only comes within 0.001 of zero when scale is about 1 or more; with the 0.1
			// default it stays in [0.9, 1.1].
			if (System.Math.Abs(a) < 0.001)
			{
				int x = Random.Range(-60,60);
				int y = Random.Range(40,85);
				mRenderer.transform.position = new Vector3(x,y,mRenderer.transform.position.z);
			}
		}
	}
}
