/*
 * Slides list rows sideways as an entrance or exit effect. IUIListEffectItem and UIEffectListItem
 * move one row's inner object with iTween and flag themselves stopped when the tween ends. Their
 * owning list, UIScrollEffectList or UIEffectList, starts rows with staggered delays, turns touch
 * scrolling off while they move, and turns it back on once every tracked row reports stopped.
 * UIEffectList animates only rows inside its clipped viewport, found by resetVisibleItemIndices,
 * and blocks input for the effect's length.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Row for UIScrollEffectList; subclasses supply MoveObj, the child that slides, and may override
/// the per-direction reset hooks, which run once the whole list has stopped.
/// </summary>
public abstract class IUIListEffectItem : UIListItemContainer, IUIListEffect
{
    /// <summary>
    /// Off-screen x for left moves: -650 divided by UIManager.ScreenPos2LocalPos, e.g. a factor of
    /// 2 gives -325.
    /// </summary>
    protected virtual float LeftRange
    {
        get { return -650f / UIManager.ScreenPos2LocalPos; }
    }

    protected virtual float RightRange
    {
        get { return 650f / UIManager.ScreenPos2LocalPos; }
    }

    private bool _isStop;
    public bool IsStop
    {
        get { return _isStop; }
        set
        {
            // Assigns and tests in one step; setting false only records it. Setting true asks the
            // list whether every row is stopped, and CheckStop also re-enables touch scrolling.
            // Only then is the hook for the current MoveType run on this row, so it runs on the
            // row whose stop completes the set, not on rows that stopped earlier.
            if (_isStop = value)
            {
                UIScrollEffectList scroll = GetScrollEffectList();
                if (scroll != null && scroll.CheckStop())
                {
                    if (scroll.MoveType == UIScrollEffectList.MOVE_TYPE.ToLeft)
                    {
                        ToLeftReset(scroll);
                    }
                    else if (scroll.MoveType == UIScrollEffectList.MOVE_TYPE.ToRight)
                    {
                        ToRightReset(scroll);
                    }
                    else if (scroll.MoveType == UIScrollEffectList.MOVE_TYPE.FromLeft)
                    {
                        FromLeftReset(scroll);
                    }
                    else if (scroll.MoveType == UIScrollEffectList.MOVE_TYPE.FromRight)
                    {
                        FromRightReset(scroll);
                    }
                }
            }
        }
    }

    protected virtual void ToLeftReset(UIScrollEffectList list)
    {
        Reset(list);
    }

    protected virtual void ToRightReset(UIScrollEffectList list)
    {
        Reset(list);
    }

    protected virtual void FromRightReset(UIScrollEffectList list)
    {
        Reset(list);
    }

    protected virtual void FromLeftReset(UIScrollEffectList list)
    {
        Reset(list);
    }

    /// <summary>
    /// Empty default that all four direction hooks fall back to.
    /// </summary>
    protected virtual void Reset(UIScrollEffectList list)
    {

    }

    /// <summary>
    /// Called by name through iTween's oncomplete when a slide ends.
    /// </summary>
    private void ChangeState()
    {
        IsStop = true;
    }

    public void MoveToLeft(float delay)
    {
        // Removes any running tween on the moving object so a new move does not compete with an
        // earlier one.
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = MoveObj.transform.localPosition;
        // An inactive row cannot run a tween, so it jumps straight to the end point off to the
        // left. It is marked stopped through the field alone, without the list check that the
        // IsStop setter does. An active row is marked not stopped until ChangeState fires.
        if (_isStop = !gameObject.activeSelf)
        {
            tmp.x = LeftRange;
            MoveObj.transform.localPosition = tmp;
        }
        else
        {
            tmp.x = 0;
            MoveObj.transform.localPosition = tmp;
            // Starts at x 0 and moves by LeftRange, ending off-screen at LeftRange after the delay
            // plus 0.2 seconds.
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", LeftRange,
                                                                    "easetype", iTween.EaseType.easeInSine,
                                                                    "time", 0.2f, "delay", delay,
                                                                    "oncomplete", "ChangeState",
                                                                    "oncompletetarget", gameObject));
        }
    }

    public void MoveToRight(float delay)
    {
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = MoveObj.transform.localPosition;
        // Mirror of MoveToLeft: an inactive row snaps to RightRange, while an active one slides
        // from 0 to RightRange.
        if (_isStop = !gameObject.activeSelf)
        {
            tmp.x = RightRange;
            MoveObj.transform.localPosition = tmp;
        }
        else
        {
            tmp.x = 0;
            MoveObj.transform.localPosition = tmp;
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", RightRange,
                                                                             "easetype", iTween.EaseType.easeInSine,
                                                                             "time", 0.2f, "delay", delay,
                                                                             "oncomplete", "ChangeState",
                                                                             "oncompletetarget", gameObject));
        }
    }

    public void MoveFromRight(float delay)
    {
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = MoveObj.transform.localPosition;
        // Entry move: inactive rows snap to x 0, while active rows start at RightRange and move by
        // its negative, ending at 0; easeOutSine slows them as they arrive.
        if (_isStop = !gameObject.activeSelf)
        {
            tmp.x = 0;
            MoveObj.transform.localPosition = tmp;
        }
        else 
        {
            tmp.x = RightRange;
            MoveObj.transform.localPosition = tmp;
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", -tmp.x,
                                                                        "easetype", iTween.EaseType.easeOutSine,
                                                                        "time", 0.2f, "delay", delay,
                                                                        "oncomplete", "ChangeState",
                                                                        "oncompletetarget", gameObject));
        }
    }

    public void MoveFromLeft(float delay)
    {
        Destroy(MoveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = MoveObj.transform.localPosition;
        // Same as MoveFromRight but from the left: starting at LeftRange and moving by -LeftRange
        // lands at 0, e.g. -325 then +325.
        if (_isStop = !gameObject.activeSelf)
        {
            tmp.x = 0;
            MoveObj.transform.localPosition = tmp;
        }
        else
        {
            tmp.x = LeftRange;
            MoveObj.transform.localPosition = tmp;
            iTween.MoveBy(MoveObj.gameObject, iTween.Hash("x", -tmp.x,
                                                                         "easetype", iTween.EaseType.easeOutSine,
                                                                         "time", 0.2f, "delay", delay,
                                                                         "oncomplete", "ChangeState",
                                                                         "oncompletetarget", gameObject));
        }
    }

    /// <summary>
    /// Returns null when the row has no parent list or the parent is not a UIScrollEffectList, so
    /// IsStop then skips the reset hooks.
    /// </summary>
    public UIScrollEffectList GetScrollEffectList()
    {
        UIScrollList parentList = GetScrollList();
        if (parentList is UIScrollEffectList)
        {
            return parentList as UIScrollEffectList;
        }
        return null;
    }

    protected abstract GameObject MoveObj { get; }
    protected abstract void CreateUIs(GameObject parent);
    public abstract bool FillUIs(object obj);
}

/// <summary>
/// Scroll list that animates only its visible rows. showEffect stores MoveType, and rows are found
/// by index through m_visibleEffectItemIndices.
/// </summary>
public class UIEffectList : UIScrollList
{
    public enum MOVE_TYPE
    {
        None = 0,
        ToLeft = 1,
        ToRight = 2,
        FromLeft = 3,
        FromRight = 4
    };
    private MOVE_TYPE m_moveType = MOVE_TYPE.None;
    /// <summary>
    /// Indices of rows in view, rebuilt by resetVisibleItemIndices and read by showEffect and
    /// checkEffectStop.
    /// </summary>
    public List<int> m_visibleEffectItemIndices = new List<int>();

    public MOVE_TYPE MoveType
    {
        get { return m_moveType; }
        set { m_moveType = value; }
    }

    /// <summary>
    /// Rebuilds m_visibleEffectItemIndices from the list's position. It stays empty for horizontal
    /// lists, for an inactive or unclipped list, with no mover, or with no items. Rows found are
    /// also activated, shown and clipped as they would be on screen.
    /// </summary>
    public virtual void resetVisibleItemIndices()
    {
        m_visibleEffectItemIndices.Clear();

        if (mover == null || items.Count < 1 || ! clipContents || ! this.gameObject.activeSelf)
            return;

        IUIListObject firstItem = null;
        IUIListObject lastItem = null;
        if (orientation == ORIENTATION.HORIZONTAL)
            return;

        float offset = mover.transform.localPosition.y;
        // Viewport edges in mover space, shifted by the mover's offset: newY is the top and newY2
        // the bottom. E.g. a 400-high view with offset 100 gives newY 100 and newY2 -300.
        float edge, newY = viewableAreaActual.y * .5f - offset, newY2 = viewableAreaActual.y * -.5f - offset;

        // Starting guess from the scroll position; e.g. 11 rows at scrollPos 0.5 give index 5.
        int idx = (int)((items.Count - 1) * Mathf.Clamp01(scrollPos));
        if (direction == DIRECTION.TtoB_LtoR)
        {
            edge = items[idx].localPosition.y;
            // A row's bottom is BottomRightEdge.y plus its y. If the guessed row already reaches
            // below the top edge, walk up to the last row still wholly above it. The first visible
            // row is the next one, which is row 0 when the loop runs off the start.
            if (items[idx].BottomRightEdge.y + edge <= newY)
            {
                for (--idx; idx > -1; --idx)
                {
                    edge = items[idx].localPosition.y;
                    if (items[idx].BottomRightEdge.y + edge > newY)
                    {
                        break;
                    }
                }
                firstItem = items[idx + 1];
            }
            else
            {
                // Otherwise walk down to the first row whose bottom reaches the top edge; if none
                // does, firstItem stays null.
                for (; idx < items.Count; ++idx)
                {
                    edge = items[idx].localPosition.y;
                    if (items[idx].BottomRightEdge.y + edge <= newY)
                    {
                        firstItem = items[idx];
                        break;
                    }
                }
            }
            
            if (firstItem != null)
            {
                tempVisItems.Add(firstItem);
                if (!firstItem.gameObject.activeSelf)
                {
                    firstItem.gameObject.SetActive(true);
                }
                firstItem.Hide(false);
                firstItem.ClippingRect = clientClippingRect;
                // Get them all
                edge = firstItem.localPosition.y;
                // If the first row ends above the bottom edge, more rows follow. Rows ending above
                // that edge are fully visible and unclipped, and the first row reaching the bottom
                // edge is clipped, added last and ends the loop.
                if (firstItem.BottomRightEdge.y + edge > newY2)
                {
                    for (idx = firstItem.Index + 1; idx < items.Count; ++idx)
                    {
                        edge = items[idx].localPosition.y;
                        if (items[idx].BottomRightEdge.y + edge <= newY2)
                        {
                            if (!items[idx].gameObject.activeSelf)
                            {
                                items[idx].gameObject.SetActive(true);
                            }
                            items[idx].Hide(false);
                            items[idx].ClippingRect = clientClippingRect;
                            tempVisItems.Add(items[idx]);
                            break;
                        }
                        else
                        {
                            if (!items[idx].gameObject.activeSelf)
                            {
                                items[idx].gameObject.SetActive(true);
                            }
                            items[idx].Hide(false);
                            items[idx].Clipped = false;
                            tempVisItems.Add(items[idx]);
                        }
                    }
                }
            }
        }
        else
        {
            // Bottom-to-top lists mirror the search: top edges, TopLeftEdge.y plus y, are tested
            // against the bottom edge newY2 to find the first row, and later rows are tested
            // against the top edge newY.
            edge = items[idx].localPosition.y;
            if (items[idx].TopLeftEdge.y + edge >= newY2)
            {
                for (--idx; idx > -1; --idx)
                {
                    edge = items[idx].localPosition.y;
                    if (items[idx].TopLeftEdge.y + edge < newY2)
                    {
                        break;
                    }
                }
                firstItem = items[idx + 1];
            }
            else
            {
                for (; idx < items.Count; ++idx)
                {
                    edge = items[idx].localPosition.y;
                    if (items[idx].TopLeftEdge.y + edge >= newY2)
                    {
                        firstItem = items[idx];
                        break;
                    }
                }
            }
            if (firstItem != null)
            {
                tempVisItems.Add(firstItem);
                if (!firstItem.gameObject.activeSelf)
                {
                    firstItem.gameObject.SetActive(true);
                }
                firstItem.Hide(false);
                firstItem.ClippingRect = clientClippingRect;
                // Get them all
                edge = firstItem.localPosition.y;
                if (firstItem.TopLeftEdge.y + edge < newY)
                {
                    for (idx = firstItem.Index + 1; idx < items.Count; ++idx)
                    {
                        edge = items[idx].localPosition.y;
                        if (items[idx].TopLeftEdge.y + edge >= newY)
                        {
                            if (!items[idx].gameObject.activeSelf)
                            {
                                items[idx].gameObject.SetActive(true);
                            }
                            items[idx].Hide(false);
                            items[idx].ClippingRect = clientClippingRect;
                            tempVisItems.Add(items[idx]);
                            break;
                        }
                        else
                        {
                            if (!items[idx].gameObject.activeSelf)
                            {
                                items[idx].gameObject.SetActive(true);
                            }
                            items[idx].Hide(false);
                            items[idx].Clipped = false;
                            tempVisItems.Add(items[idx]);
                        }
                    }
                }
            }
        }

        // Nothing in view: the scratch list is cleared and the index list stays empty.
        if (firstItem == null)
        {
            tempVisItems.Clear();
            return;
        }

        lastItem = tempVisItems[tempVisItems.Count - 1];
        for (int i = 0; i < tempVisItems.Count; i++)
        {
            m_visibleEffectItemIndices.Add(tempVisItems[i].Index);
        }
        // tempVisItems is only borrowed here, so it is emptied after its indices are copied.
        tempVisItems.Clear();

    }

    protected override void Awake()
    {
        base.Awake();
    }

    /// <summary>
    /// Returns false while any visible row implementing IUIEffectList is still moving. Otherwise,
    /// including when no rows are tracked, it re-enables touch scrolling and returns true.
    /// </summary>
    public bool checkEffectStop()
    {
        for (int i = 0; i < m_visibleEffectItemIndices.Count; i++)
        {
            IUIEffectList effectItem = GetItem(m_visibleEffectItemIndices[i]) as IUIEffectList;
            if (effectItem != null && !effectItem.IsStop)
            {
                return false;
            }
        }

        return (touchScroll = true);
    }

    public void showEffect(MOVE_TYPE type = MOVE_TYPE.FromLeft, float delta = 0.1f, float delay = 0.5f)
    {
        // Does nothing during the guide. The input lock that follows uses the visible-row count
        // stored by the previous rebuild, since resetVisibleItemIndices runs after it; e.g. 5
        // stored rows, delta 0.1 and delay 0.5 lock input for 1.0 second.
        if (GuidePage.isGuiding) return;

        //初始化防误点击
        MainMenuMeths.Inst.CreateTempDisableInputBtn(delay + m_visibleEffectItemIndices.Count * delta);

        int cnt = 0;
        m_moveType = type;

        // The visible set is recomputed before any row moves.
        resetVisibleItemIndices();
        // Rows get delays of delay, delay+delta and so on in visible order; rows that are not
        // IUIEffectList are skipped and do not advance cnt.
        for (int i = 0; i < m_visibleEffectItemIndices.Count; i++)
        {
            IUIEffectList effectItem = GetItem(m_visibleEffectItemIndices[i]) as IUIEffectList;
            if (effectItem != null)
            {
                switch (type)
                {
                    case MOVE_TYPE.ToLeft:
                        {
                            effectItem.MoveToLeft(cnt * delta + delay);
                            break;
                        }
                    case MOVE_TYPE.ToRight:
                        {
                            effectItem.MoveToRight(cnt * delta + delay);
                            break;
                        }
                    case MOVE_TYPE.FromLeft:
                        {
                            effectItem.MoveFromLeft(cnt * delta + delay);
                            break;
                        }
                    case MOVE_TYPE.FromRight:
                        {
                            effectItem.MoveFromRight(cnt * delta + delay);
                            break;
                        }
                }
                ++cnt;
            }
        }
        // Touch scrolling is turned off when any row was handled, and checkEffectStop turns it
        // back on once every visible row reports stopped.
        touchScroll = (0 == cnt);
    }
}

/// <summary>
/// Row for UIEffectList; it slides the GameObject of GB_Bg, which must be assigned before any move
/// call.
/// </summary>
public class UIEffectListItem : UIListItemContainer, IUIEffectList
{
    private Goblin m_gb_Bg;
    private bool m_bStop = false;

    /// <summary>
    /// Set by a row before it starts (RankBaseListItem sets 0.5); no row reads it back.
    /// </summary>
    public float Progress;

    public Goblin GB_Bg
    {
        get { return m_gb_Bg; }
        set { m_gb_Bg = value; }
    }

    /// <summary>
    /// Same off-screen distances as IUIListEffectItem: ±650 divided by
    /// UIManager.ScreenPos2LocalPos.
    /// </summary>
    protected virtual float leftRange
    {
        get { return -650f / UIManager.ScreenPos2LocalPos; }
    }
    protected virtual float rightRange
    {
        get { return 650f / UIManager.ScreenPos2LocalPos; }
    }

    protected GameObject moveObj
    {
        get { return GB_Bg.gameObject; }
    }

    public bool IsStop
    {
        get { return m_bStop; }
        set
        {
            // Setting true makes the parent UIEffectList check whether all visible rows have
            // stopped, which re-enables touch scrolling when they have; setting false only stores
            // the flag.
            if (m_bStop = value)
            {
                UIEffectList list = GetEffectList();
                if (list != null)
                {
                    list.checkEffectStop();
                }
            }
        }
    }

    //由于isstop变会false 移动结束时 又会 自动变回true
    private void changeState()
    {
        IsStop = true;
    }

    public void MoveToLeft(float delay)
    {
        // Cancels a tween still running on the background before starting a new one.
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = moveObj.transform.localPosition;
        // Inactive rows are placed at the end point and marked stopped directly, without notifying
        // the list; active rows stay not stopped until changeState runs from iTween.
        if (m_bStop = !gameObject.activeSelf)
        {
            tmp.x = leftRange;
            moveObj.transform.localPosition = tmp;
        }
        else
        {
            tmp.x = 0;
            moveObj.transform.localPosition = tmp;
            // The callback names changeState as a string; iTween calls it on this GameObject after
            // the delay plus 0.2 seconds.
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", leftRange,
                                                                    "easetype", iTween.EaseType.easeInSine,
                                                                    "time", 0.2f, "delay", delay,
                                                                    "oncomplete", "changeState",
                                                                    "oncompletetarget", gameObject));
        }
    }

    public void MoveToRight(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = moveObj.transform.localPosition;
        if (m_bStop = !gameObject.activeSelf)
        {
            tmp.x = rightRange;
            moveObj.transform.localPosition = tmp;
        }
        else
        {
            tmp.x = 0;
            moveObj.transform.localPosition = tmp;
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", rightRange,
                                                                             "easetype", iTween.EaseType.easeInSine,
                                                                             "time", 0.2f, "delay", delay,
                                                                             "oncomplete", "changeState",
                                                                             "oncompletetarget", gameObject));
        }
    }

    public void MoveFromRight(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = moveObj.transform.localPosition;
        if (m_bStop = !gameObject.activeSelf)
        {
            tmp.x = 0;
            moveObj.transform.localPosition = tmp;
        }
        else 
        {
            // Entry from the right: start at rightRange and move by -rightRange to land at 0.
            tmp.x = rightRange;
            moveObj.transform.localPosition = tmp;
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", -tmp.x,
                                                                        "easetype", iTween.EaseType.easeOutSine,
                                                                        "time", 0.2f, "delay", delay,
                                                                        "oncomplete", "changeState",
                                                                        "oncompletetarget", gameObject));
        }
    }

    public void MoveFromLeft(float delay)
    {
        Destroy(moveObj.gameObject.GetComponent<iTween>());
        Vector3 tmp = moveObj.transform.localPosition;
        if (m_bStop = !gameObject.activeSelf)
        {
            tmp.x = 0;
            moveObj.transform.localPosition = tmp;
        }
        else
        {
            // Starting at leftRange and moving by -leftRange lands at x 0.
            tmp.x = leftRange;
            moveObj.transform.localPosition = tmp;
            iTween.MoveBy(moveObj.gameObject, iTween.Hash("x", -tmp.x,
                                                                         "easetype", iTween.EaseType.easeOutSine,
                                                                         "time", 0.2f, "delay", delay,
                                                                         "oncomplete", "changeState",
                                                                         "oncompletetarget", gameObject));
        }
    }

    /// <summary>
    /// Null when the parent list is not a UIEffectList, in which case IsStop only stores the flag.
    /// </summary>
    public UIEffectList GetEffectList()
    {
        UIScrollList parentList = GetScrollList();
        if (parentList is UIEffectList)
        {
            return parentList as UIEffectList;
        }
        return null;
    }
}
