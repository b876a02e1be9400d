/*
 * Rolls a displayed integer upward from numStart to numEnd, like an odometer. Each decimal digit
 * is a vertical scroll list holding eleven digit images: 0–9, then 0 again. List 0 is the units
 * digit, and each higher digit sits one column further left. Update steps the units list one image
 * at a time. When any list settles on the extra 0 at index 10, it jumps back to index 0 and
 * carries one step into the next list. A carry out of the top digit adds a new list and tweens the
 * scale and position so the row stays within MaxLength.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class NumScrollEffect : MonoBehaviour
{
    public int numStart = 7;
    public int numEnd = 8765;
    bool m_Create;
    int delta
    {
        get
        {
            return numEnd - numStart;
        }
    }
    /// <summary>
    /// Widest the digit row may become before the whole object is scaled down to fit.
    /// </summary>
    public float MaxLength = 31.249998f;
    public float NumDistance;  //间距
    float x_Start = 0;
    float x_Dis = 20.625f;
    List<UIScrollList> lists = new List<UIScrollList>();
    public float time = 0.5f; 	//滚动时间
    /// <summary>
    /// Time accumulated since the first Update, compared against delayTime.
    /// </summary>
    float timeAlready=0;		//已经滚动的时间
    public EZAnimation.EASING_TYPE eastType;   //减速时的运动方式

    public float delayTime = 0;	   //延迟滚动的时间
    /// <summary>
    /// Step duration for the units digit. Higher digits use timeOnce × 0.95^(i+1).
    /// </summary>
    private float timeOnce; //最后一位的滚动速度

    void Start()
    {
        CreateOrgLists();
    }
    private void CreateOrgLists()
    {
        int tempNum = numStart;
        do
        {
            lists.Add(BuildOneList(tempNum));
            // Integer division drops the digit just built, so 8765 yields four lists. The do-while
            // still builds one list when the value is 0.
            tempNum = tempNum / 10;
        } while (tempNum > 0);
        timeOnce = 0.06f;
        float curLength = CurLength(lists.Count);
        if (curLength > MaxLength)
        {
            float maxScale = MaxLength / curLength;
            transform.localScale = new Vector3(maxScale, maxScale, 1);
        }
        // Shifts right by half of the fitted width beyond one digit. For example, with two digits
        // and NumDistance 0, the row width is 41.25, which is capped at MaxLength, so the shift is
        // (31.25 − 20.625) / 2 ≈ 5.31.
        transform.localPosition += new Vector3((Mathf.Min(curLength,MaxLength) - CurLength(1)) / 2, 0);
    }
    private UIScrollList BuildOneList(int tempNum)
    {
        // Each new list is placed one column further left (x decreases by x_Dis + NumDistance) and
        // one unit further along z, and is named by its index.
        UIScrollList list = ComUICtrl.CreateScrollList(this.gameObject, new Vector3(x_Start - (x_Dis + NumDistance) * lists.Count, 0, -1-lists.Count), "Post_" + lists.Count, new Vector3(21f / 16 * 11, 27.958332f), b_ListBG: false, orientation: UIScrollList.ORIENTATION.VERTICAL, itemSpacing: 0f);
        list.touchScroll = false;
        list.snap = true;
        list.snapEasing = eastType;
        
        // Eleven items, so a roll from 9 to 0 scrolls forward onto index 10. Update then snaps it
        // back to index 0 with zero duration.
        for (int i = 0; i <= 10; i++)
        {
            UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            Goblin.CreateSimple(container.transform, new Vector3(0, 0, 0), "ImageNum/PVP/" + (i % 10), null).SetFadeInTime(0);
            list.AddItem(container);
        }

        // Starts on this position's digit: tempNum mod 10.
        list.ScrollToItem(tempNum - (tempNum / 10) * 10, 0);
        return list;
    }
    void Update()
    {
        if ((timeAlready += Time.deltaTime) < delayTime)
        {
            return;
        }

        int value = 0;
        for (int i = 0; i < lists.Count; i++)
        {
            UIScrollList curList = lists[i];
            // A list resting on index 10 has just wrapped, so reset it and carry one step into the
            // next higher list.
            if (!curList.IsMoved && curList.SnappedItem.Index == 10)
            {
                curList.ScrollToItem(0, 0);
                // Carrying out of the top digit first appends a new list starting at 0, so that
                // lists[i + 1] below exists.
                if (i == lists.Count - 1)
                {
                    lists.Add(BuildOneList(0));
                    float newLength = CurLength(lists.Count);
                    if (newLength > MaxLength)
                    {
                        float maxScale = MaxLength / newLength;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", maxScale, "y", maxScale, "time", 1));
                    }
                    iTween.MoveTo(gameObject, iTween.Hash("x", transform.localPosition.x + (Mathf.Min(newLength, MaxLength) - Mathf.Min(CurLength(lists.Count - 1), MaxLength)) / 2, "islocal", true, "time", 1));
                }
                UIScrollList nextList = lists[i + 1];
                int index = nextList.SnappedItem.Index;

                // The carry scroll is shorter for higher digits, by a factor of 0.95 per position.
                lists[i + 1].ScrollToItem(lists[i + 1].SnappedItem.Index + 1, (float)(timeOnce * Math.Pow(0.95, i + 1)));

            }
            // Rebuilds the shown number from the snapped positions. Index 10 counts as 0 through
            // the % 10.
            value += (lists[i].SnappedItem.Index % 10) * (int)Math.Pow(10, i);
        }

        // New units steps wait until the previous one has finished moving.
        if (lists[0].IsMoved)
        {
            return;
        }
        if (numEnd > value)		//从1滚到中间值
        {
            // While the shown value is below numEnd, keep stepping the units digit. Its wraps
            // drive the carries.
            lists[0].ScrollToItem(lists[0].SnappedItem.Index + 1, timeOnce);
        }
        else if (numEnd != value)		//从中间值滚到结束值
        {
            int tempNum = (numEnd - (numEnd / 10) * 10);
            // Once the value exceeds numEnd, the units list scrolls to numEnd's last digit, with a
            // duration of timeOnce × digit / 10.
            lists[0].ScrollToItem(tempNum, timeOnce * tempNum/10.0f);
        }

    }
    private float CurLength(int lineNum)
    {
        // The first digit takes x_Dis, and each further digit adds x_Dis + NumDistance. With
        // NumDistance 0, three digits give 61.875.
        return (lineNum - 1) * (x_Dis + NumDistance) + x_Dis;
    }
}
