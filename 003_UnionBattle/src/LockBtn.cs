/*
 * Locks a UIButton: Start adds a lock icon and swaps the button's callback for LockAction, and
 * once UnlockCon returns true the original callback comes back and the icon and this component are
 * removed.
 */
using System;
using UnityEngine;

public class LockBtn : MonoBehaviour {

    public Func<bool> UnlockCon;

    private UIButton btn;

    private Goblin pic;

    private Action orgAction;

    public Action LockAction;

    void Start () {
        btn = GetComponent<UIButton> ();
        pic = Goblin.CreateSimple (transform, new Vector3(0, 0, -1f), "CommonBtnUI/lock_icon");
        pic.transform.localScale = new Vector3 (0.7166077f, 0.7166077f, 1f);
        orgAction = btn.ButtonCallBack;
        btn.ButtonCallBack = LockAction;
    }

    void Update () {
        if(UnlockCon()) {
            btn.SetColor (Color.white);
            btn.ButtonCallBack = orgAction;
            Destroy (pic.gameObject);
            Destroy (this);
        }
    }
}
