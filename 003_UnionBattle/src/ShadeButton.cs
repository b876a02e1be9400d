/*
 * Fades an ImageButton and its text between opaque and transparent by moving alpha 0.04 per frame
 * and reversing at each end, so the speed depends on frame rate.
 */
using UnityEngine;
public class ShadeButton : MonoBehaviour
{
	public ShadeButton()
    {
	}

	private ImageButton shadeBtn;
	
	private float fAlpha = 1.0f;	//用Alpha值来炫光   0 ~ 1	

	private float fStep = -0.04f;

	private void Start ()
	{
		shadeBtn = gameObject.GetComponent<ImageButton>();
		MyDebug.Assert(shadeBtn != null, "Assert error!");
	}

	private void Update ()
	{
        shadeBtn.setColor(new Color(1.0f, 1.0f, 1.0f, fAlpha));
        shadeBtn.spriteText.SetColor(new Color(1.0f, 1.0f, 1.0f, fAlpha));
        fAlpha += fStep;
        // Alpha can pass 0 or 1 by up to one step before the step flips.
        if (fAlpha <= 0f || fAlpha >= 1f)
        {
            fStep = -fStep;
        }
	}
	
}
