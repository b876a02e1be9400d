/*
 * While the supplied state function returns 1, pulses the StateButton's scale and its text's alpha
 * between 0.8 and 1 in steps of 0.01 per frame, so one sweep takes about 20 frames; without the
 * function, nothing happens.
 */
using UnityEngine;
using System;

public class ShadeButtonAction : MonoBehaviour {
    private float fAlpha = 1.0f;
    private float fStep = -0.01f;

    private StateButton shadeBtn;
    private Func<int> funcUpdateState;

    void Start() {
        shadeBtn = gameObject.GetComponent<StateButton>();
        MyDebug.Assert(shadeBtn != null, "Assert error!");
    }

    void Update() {
        if (funcUpdateState != null && funcUpdateState() == 1) {
            shadeBtn.transform.localScale = new Vector3(fAlpha, fAlpha, 1.0f);
            if (shadeBtn.spriteText != null) {
                shadeBtn.spriteText.SetColor(new Color(1.0f, 1.0f, 1.0f, fAlpha));
            }

            fAlpha += fStep;
            if (fAlpha <= 0.8f || fAlpha >= 1f) {
                fStep = -fStep;
            }
        }
    }

    public void SetUpdateStateFunc(Func<int> funcUpdateState) {
        this.funcUpdateState = funcUpdateState;
    }

}
