using System;
using UnityEngine;

/// <summary>
/// Makes a Goblin image clickable: an invisible button over the image's rect. A tap runs
/// buttonCallBack; holding it down runs LongPressCallback instead.
/// </summary>
public class GoblinButton : UIButton
{
    private const float LONG_PRESS_TIME = 1f;

    public Action LongPressCallback;

    private float pressTime;
    private bool longPressed;

    public Action buttonCallBack
    {
        get { return ButtonCallBack; }
        set { ButtonCallBack = value; }
    }

    /// <summary>
    /// The button is a child of the goblin covering its rect, widened by extend pixels on each side.
    /// </summary>
    public static GoblinButton Create(Goblin goblin, Action callback = null, int extend = 0)
    {
        Rect rect = goblin.SizeRect;
        GameObject go = new GameObject("GoblinButton");
        go.transform.parent = goblin.transform;
        go.transform.localPosition = new Vector3(rect.center.x * Goblin.kPixelToWorld, rect.center.y * Goblin.kPixelToWorld, -0.1f);
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        GoblinButton btn = go.AddComponent<GoblinButton>();
        btn.ButtonCallBack = callback;
        btn.Start();
        DestroyImmediate(btn.GetComponent<MeshRenderer>());
        btn.SetSize((rect.width + extend * 2) * Goblin.kPixelToWorld, (rect.height + extend * 2) * Goblin.kPixelToWorld);
        return btn;
    }

    public override void OnInput(POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS)
        {
            pressTime = Time.realtimeSinceStartup;
            longPressed = false;
        }
        else if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && longPressed)
        {
            // The long press has already run in place of the tap.
            ptr.evt = POINTER_INFO.INPUT_EVENT.RELEASE;
        }
        base.OnInput(ptr);
    }

    public override void Update()
    {
        base.Update();
        if (m_ctrlState == CONTROL_STATE.ACTIVE && !longPressed && LongPressCallback != null
            && Time.realtimeSinceStartup - pressTime >= LONG_PRESS_TIME)
        {
            longPressed = true;
            LongPressCallback();
        }
    }
}
