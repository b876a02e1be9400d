/*
 * Pulses the Renderer's x and y scale around OrgScale by up to ±scale, using a sine of the time
 * summed from frame deltas; setBlinkTime changes the speed and the amplitude.
 */
using UnityEngine;

public class LocalScaleChange : MonoBehaviour
{
	private Renderer mRenderer;
	private float  scaleTime = 10.0f;
	private float scale = 0.1f;
	public float OrgScale = 1.0f;
	private float time = 0;
	
	public LocalScaleChange()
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
	}

	private void Update ()
	{
		if (mRenderer != null)
		{
			// The angle is time/π·scaleTime, so with the defaults one cycle takes 2π²/10 ≈ 1.97 s.
			var a = Mathf.Sin(((time+=Time.deltaTime) / Mathf.PI) * scaleTime) * scale + OrgScale;
			mRenderer.transform.localScale = new Vector3(a,a,mRenderer.transform.localScale.z);
		}
	}
}
