/*
 * A floating text that shows a signed amount, rises, grows, then removes itself and runs an
 * optional callback. SetText must be called before Start, which uses the text object it creates.
 * An empty colorStr picks yellow for zero or more and red for negatives. Start moves the text up
 * 10 over 0.3 seconds after delay. It scales the text from 0.35 to 1.5 starting at 0.4 plus delay.
 * The scale's completion calls CreatText, which destroys the text, runs act and destroys this
 * object.
 */
using System;
using UnityEngine;

public class TongQianAnimation : MonoBehaviour
{
    private int tongQianNum;
    private GameObject tongQianObj;
	private Action act;
	private float delay;
	private string colorStr;
	private Vector3 objScale;
    public void SetText(string text, int exp, Action act = null, float delay = 0, string colorStr = "")
	{
		tongQianNum = exp;

        if (string.IsNullOrEmpty(colorStr))
        {
            if (tongQianNum >= 0)
            {
                this.colorStr = MLString.COMMON_YELLOW;
            }
            else
            {
                this.colorStr = MLString.COMMON_RED;
            }
        }
        else
        {
            this.colorStr = colorStr;
        }

		// A plus sign is added only when the amount is above zero. For example, 5 gives "+5", -3
		// gives "-3" and 0 gives "0".
		tongQianObj = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, 0), "ExpAdd", this.colorStr + text + this.colorStr + (tongQianNum > 0 ? "+" : string.Empty) + tongQianNum, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100).gameObject;

		this.act = act;
		this.delay = delay;
		objScale = new Vector3(1.5f, 1.5f, 1.0f);
	}


    void Start()
    {
        tongQianObj.transform.localScale = new Vector3(0.35f, 0.35f, 1f);
        iTween.MoveTo(tongQianObj, iTween.Hash("y", transform.position.y + 10, "time", 0.3f, "EaseType", iTween.EaseType.easeInOutBack, "delay", delay));
        iTween.ScaleTo(tongQianObj, iTween.Hash("x", objScale.x, "y", objScale.y, "time", 0.4f, "onComplete", "CreatText", "onCompleteTarget", gameObject, "EaseType", iTween.EaseType.easeInSine, "delay", 0.4f + delay));

        SEManager.playSE("yuanbao");
    }

    void CreatText()
    {
        if (tongQianObj != null)
            Destroy(tongQianObj);

        DestroySelf();
    }

    void DestroySelf()
    {
        if (null != act)
        {
            act.Invoke();
        }

        Destroy(gameObject);
    }

}
