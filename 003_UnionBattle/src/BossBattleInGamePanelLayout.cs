/*
 * DeactivateWithDelay hides one assigned object once its frame time passes a set delay.
 * PrologueWujiang makes its own object transparent in Awake and queues two iTween fades: one in,
 * then one out.
 */
using UnityEngine;

public class DeactivateWithDelay : MonoBehaviour{
	
	public GameObject activeThis;
	private float delayTime = 0f;
	private bool isFire = false;
	public float delay = 2.0f;
	// Update is called once per frame
	void Update () {
		if(delayTime > delay)
		{
			// isFire makes SetActive(false) run only once, even though Update keeps returning here
			// every later frame.
			if(isFire == false)
			{
				activeThis.SetActive(false);
				isFire = true;		
			}
			return;
		}
		delayTime += Time.deltaTime;
		
	}
}




public class PrologueWujiang : MonoBehaviour
{
		
	private GameObject go;
	private bool isFadeIn = false;
	private bool isFadeOut = false;
	private float fadeDelay = 0f;
	
	public float fadeIn =1;
	public float fadeOut = 1;
	public float fadeInDelay = 2.0f;
	public float fadeOutDelay = 4.0f;

	void Awake(){		//在触发事件之间就要执行的程序用Awake，在初始化时执行的程序用Start
		go = gameObject;
		iTween.FadeTo (go, 0.0f,0f);
		
		// Both tweens are queued at the same moment, so each delay counts from Awake. With the
		// defaults, the object fades in over seconds 2 to 3 and out over seconds 4 to 5. The field
		// values are read only here.
		iTween.FadeTo (go, iTween.Hash ("alpha", 1, "time", fadeIn, "delay", fadeInDelay));
		iTween.FadeTo (go, iTween.Hash ("alpha", 0, "time", fadeOut, "delay", fadeOutDelay));
	}
}
