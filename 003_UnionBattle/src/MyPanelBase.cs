/*
 * Base panel that runs queued init actions one per frame and fires timed actions once their
 * countdown ends. A subclass that returns a rect from mInitShieldRect gets an invisible button
 * covering that screen area, and its collider blocks input while init actions are still pending.
 * The static helpers create panels or pop-up tips on fresh GameObjects with identity rotation and
 * unit scale.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MyPanelBase : UIPanel
{
    public const int MAIN_WIDTH = 640;
    public const int MAIN_HEIGHT = 960;
    public const int PAGE_BG_Z = 20;

    private UIButton mInitShieldButton;

    /// <summary>
    /// Screen-space rect to shield during init; null means no shield is built.
    /// </summary>
    protected virtual Rect? mInitShieldRect
    {
        get { return null; }
    }

    public override void Start()
    {
        base.Start();
        if (mInitShieldRect != null)
        {
            mInitShieldButton = UIButton.Create("InitDisableInput", Vector3.zero);
            mInitShieldButton.GetComponent<MeshRenderer>().enabled = false;
            mInitShieldButton.transform.parent = this.transform;
            Rect rect = mInitShieldRect.Value;
            // The center is x + w/2 and y - h/2; for example, rect (0, 100, 200, 50) centers at
            // (100, 75) before division. This sets world position, not local position.
            mInitShieldButton.transform.position = new Vector3((rect.x + rect.width / 2) / UIManager.ScreenPos2LocalPos, (rect.y - rect.height / 2) / UIManager.ScreenPos2LocalPos, 0);
            mInitShieldButton.SetSize(rect.width / UIManager.ScreenPos2LocalPos, rect.height / UIManager.ScreenPos2LocalPos);
            mInitShieldButton.Start();
            // The collider starts off, and Update turns it on only while init actions remain.
            mInitShieldButton.GetComponent<BoxCollider>().enabled = false;
        }
    }

    public virtual void DestroySelf()
    {
        GameObject.Destroy(gameObject);
    }

    public static T CreatePanel<T>(Transform parent, Vector3 localWorldPos = default(Vector3)) where T : UIPanel
    {
        GameObject newPanel = new GameObject();
        newPanel.name = typeof(T).Name;
        newPanel.transform.parent = parent;
        newPanel.transform.localPosition = localWorldPos;
        newPanel.transform.localRotation = Quaternion.identity;
        newPanel.transform.localScale = Vector3.one;
        // The GameObject is named after the panel type, for example "MyPanelBase".
        T panel = newPanel.AddComponent<T>();
        return panel;
    }

    public static T CreatePopTip<T>(Vector3 localWorldPos,Transform parent = null) where T : Component
    {
        GameObject cGO = new GameObject();
        cGO.name = typeof(T).Name;
        // With no parent given, the tip goes under TipManager. The z offset of -2 puts it in front
        // of the given position.
        cGO.transform.parent = parent != null ? parent : TipManager.instance.transform;
        cGO.transform.localPosition = localWorldPos + new Vector3(0, 0, -2);
        cGO.transform.localRotation = Quaternion.identity;
        cGO.transform.localScale = Vector3.one;
        return cGO.AddComponent<T>();
    }

    protected virtual void Update()
    {
        // Only one init action runs per frame, so heavy setup is spread over several frames.
        if (mInitActions.Count > 0)
        {
            mInitActions.First.Value();
            mInitActions.RemoveFirst();
        }
        if (mInitShieldButton != null)
        {
            mInitShieldButton.GetComponent<BoxCollider>().enabled = (mInitActions.Count != 0);
        }
        updateTimerAction(Time.deltaTime);
    }

    #region Init Actions
    private LinkedList<Action> mInitActions = new LinkedList<Action>();

    protected void addInitAction(Action x)
    {
        mInitActions.AddLast(x);
    }

    protected void clearInitAction()
    {
        mInitActions.Clear();
    }
    #endregion

    #region Timer Actions
    public class TimerAction
    {
        public Action action;
        public float timer;
    }

    private List<TimerAction> TimerActions = new List<TimerAction>();
    /// <summary>
    /// Every timer is counted down each frame. A timer at or below zero fires and is removed, and i
    /// steps back so the next entry is not skipped.
    /// </summary>
    private void updateTimerAction(float dTime)
    {
        for (int i = 0; i < TimerActions.Count; i++)
        {
            TimerAction ta = TimerActions[i];
            ta.timer -= dTime;
            if (ta.timer <= 0)
            {
                ta.action();
                TimerActions.RemoveAt(i);
                i--;
            }
        }
    }

    public void addTimerAction(float t, Action a)
    {
        TimerActions.Add(new TimerAction() { timer = t, action = a });
        // The list is kept ordered by remaining time, so timers that fall due in the same frame
        // fire shortest first. List.Sort is not stable, so equal timers have no fixed order.
        TimerActions.Sort(delegate(TimerAction x, TimerAction y)
        {
            return Comparer<float>.Default.Compare(x.timer, y.timer);
        });
    }
    #endregion
}
