/*
 * Swaps a Goblin sprite through a zoom. The original fades out while growing to 2.6, and a
 * replacement with the same or a new texture fades in while growing from 1.6 to 2. At the end, the
 * original is set back to scale 2 and the replacement is removed. Each pass hands over to a new
 * component until repeatTimes runs out; then changeTex is applied and action is called.
 */
using UnityEngine;
using System;

public class MoveToward : MonoBehaviour {

    private float delayTime = 0.9f;

    public float rate = 1.0f;
    private float time = 1.0f;

    private Goblin orgGoblin;

    private Goblin replaceGoblin;

    private int repeatTimes = 0;

    private Action action;

    private string changeTex = "";

    public void SetData(int repeatTimes, Action action, string changeTex = "") {
        this.repeatTimes = repeatTimes;
        this.action = action;
        this.changeTex = changeTex;
    }

	void Start () {
        orgGoblin = GetComponent<Goblin>();

        // rate shortens every timing: with rate 2 the fade lasts 0.5 s, and the replacement
        // appears after 0.05 s, when time drops to the delayTime of 0.45.
        time /= rate;
        delayTime /= rate;

        iTween.ColorTo(orgGoblin.gameObject, iTween.Hash("a", 0, "time", time, "onComplete", "EndColor", "onCompleteTarget", gameObject));
        iTween.ScaleTo(orgGoblin.gameObject, iTween.Hash("x", 2.6f, "y", 2.6f, "time", time - 0.1f / rate, "easeType", iTween.EaseType.linear));
	}
	
	void Update () {
        if (replaceGoblin == null && time <= delayTime) {
            replaceGoblin = Goblin.CreateSimple(orgGoblin.transform.parent, orgGoblin.transform.localPosition + Vector3.back, !string.IsNullOrEmpty(changeTex) && repeatTimes <= 1? changeTex : orgGoblin.M_GBInfo.Cells[0].AnimFrames[0].TexName, null);
            replaceGoblin.transform.localScale = new Vector3(2.0f, 2.0f, 1.0f);
            replaceGoblin.SetFadeInTime(0.5f / rate);
            iTween.ScaleFrom(replaceGoblin.gameObject, iTween.Hash("x", 1.6f, "y", 1.6f, "time", delayTime, "easeType", iTween.EaseType.linear));
        } else {
            time -= Time.deltaTime;
        }
	}

    private void EndColor() {
        if(orgGoblin == null) {
            return;
        }
        orgGoblin.SetFadeInTime(0);
        orgGoblin.transform.localScale = new Vector3(2.0f, 2.0f, 1.0f);
        Destroy(replaceGoblin.gameObject);
        Destroy(this);

        repeatTimes -= 1;
        if (repeatTimes > 0) {
            // The new component receives only repeatTimes, action and changeTex; its rate starts
            // from the field default.
            gameObject.AddComponent<MoveToward>().SetData(repeatTimes, action, changeTex);
        } else {
            if (!string.IsNullOrEmpty (changeTex)) {
                orgGoblin.SetCellTexture (changeTex, 0, 0, 0.5f);
            }
            action ();
        }
    }
}
