/*
 * Blinks the GameObject's Renderer by turning it on and off in equal blinkTime periods, measured
 * in real time, so time scale does not affect it.
 */
using UnityEngine;

public class BlinkSprite : MonoBehaviour
{
	private Renderer	 mRenderer;

	public void setBlinkTime(float blinkTime)
	{
		this.blinkTime = blinkTime;
	}
	
	private void Start ()
	{
	 	mRenderer = gameObject.GetComponent<Renderer>();
		MyDebug.Assert(mRenderer != null, "Assert error!");
	}
	
	// Update is called once per frame
	private void Update ()
	{
		if (mRenderer != null)
		{
		    // With 0.5 s the renderer is visible for [0,0.5), hidden for [0.5,1), and so on.
		    mRenderer.enabled = (int)(Time.realtimeSinceStartup/blinkTime) % 2 == 0;
		}
	}
	
	private float blinkTime = 0.5f;
}
