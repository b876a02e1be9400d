/*
 * Slides every row of a list in one direction with staggered starts. Each Move method records
 * MoveType, calls the matching move on every row that implements IUIListEffect, and turns touch
 * scrolling off if any row was started. CheckStop, called by rows as they stop, turns it back on
 * once no row is still moving.
 */
using UnityEngine;

public class UIScrollEffectList : UIScrollList
{
    public enum MOVE_TYPE
    {
        None = 0,
        ToLeft = 1,
        ToRight = 2,
        FromLeft = 3,
        FromRight = 4,
    };
    public MOVE_TYPE MoveType = MOVE_TYPE.None;

    #region delta是每个列表项出现的间隔时间
    public void MoveToLeft(float delta, float delay = 0)
    {
        MoveType = MOVE_TYPE.ToLeft;
        // cnt counts only effect rows, so with delta 0.1 and delay 0 the rows start at 0, 0.1 and
        // 0.2 seconds, and non-effect rows take no slot.
        int cnt = 0;
        for (int i = 0; i < Count; i++)
        {
            IUIListEffect line = GetItem(i) as IUIListEffect;
            if (line != null)
            {
                line.MoveToLeft(cnt * delta + delay);
                ++cnt;
            }
        }
        touchScroll = (0 == cnt);
    }

    public void MoveToRight(float delta, float delay = 0)
    {
        MoveType = MOVE_TYPE.ToRight;
        int cnt = 0;
        for (int i = 0; i < Count; i++)
        {
            IUIListEffect line = GetItem(i) as IUIListEffect;
            if (line != null)
            {
                line.MoveToRight(cnt * delta + delay);
                ++cnt;
            }
        }
        touchScroll = (0 == cnt);
    }

    public void MoveFromLeft(float delta = 0.1f, float delay = 0)
    {
        MoveType = MOVE_TYPE.FromLeft;
        int cnt = 0;
        for (int i = 0; i < Count; i++)
        {
            IUIListEffect line = GetItem(i) as IUIListEffect;
            if (line != null)
            {
                line.MoveFromLeft(cnt * delta + delay);
                ++cnt;
            }
        }
        touchScroll = (0 == cnt);
    }

    public void MoveFromRight(float delta = 0.1f, float delay = 0)
    {
        MoveType = MOVE_TYPE.FromRight;
        int cnt = 0;
        for (int i = 0; i < Count; i++)
        {
            IUIListEffect line = GetItem(i) as IUIListEffect;
            if (line != null)
            {
                line.MoveFromRight(cnt * delta + delay);
                ++cnt;
            }
        }
        touchScroll = (0 == cnt);
    }
    #endregion

    /// <summary>
    /// Returns false while any effect row is moving. Otherwise, including for an empty list, it
    /// enables touch scrolling and returns true.
    /// </summary>
    public bool CheckStop()
    {
        for (int i = 0; i < Count; i++)
        {
            IUIListEffect line = GetItem(i) as IUIListEffect;
            if (line != null && !line.IsStop)
            {
                return false;
            }
        }

        return (touchScroll = true);
    }
}
