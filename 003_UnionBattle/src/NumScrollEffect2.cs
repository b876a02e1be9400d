/*
 * Plays a frame-counted slot-machine roll that stops on numEnd. Start builds one vertical scroll
 * list of eleven digit images for each digit of numStart, with the units digit first and the rest
 * placed leftward, all parked at 9. While start is true, Update starts digit i once i × 10 frames
 * have passed, steps it one image per frame for totalFrame frames, then snaps it to the matching
 * digit of numEnd. When every counter reaches zero and enough frames have elapsed, it resets and
 * calls finishCallBack.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class NumScrollEffect2 : MonoBehaviour {

    public int numStart = 666667;
    public int numEnd = 8765;
    public bool start = false;
    int delta {
        get {
            return numEnd - numStart;
        }
    }
    public float MaxLength = 31.249998f;
    public float NumDistance;
    public float x_Start = 0;
    float x_Dis = 17.708332f;
    List<UIScrollList> lists = new List<UIScrollList>();
    private readonly int MAXCOUNT=10;

    /// <summary>
    /// 动画滚动总时间
    /// </summary>
    float time = 5;

    //单个数字滚动时间
    public float timeOnce = 0.08f;

    /// <summary>
    /// Remaining step count per digit index. Entries are added by Update the first time each index
    /// is visited.
    /// </summary>
    Dictionary<int, int> frames = new Dictionary<int, int>();
    int totalFrame = 150;
    /// <summary>
    /// Frames elapsed since start was set. It staggers when each digit begins and gates when the
    /// roll finishes.
    /// </summary>
    int skipFrame = 0;
    /// <summary>
    /// 动画结束后的回调函数
    /// </summary>
    public System.Action finishCallBack;

    void Start()
    {
        int tempNum = numStart;
        do
        {
            lists.Add(BuildOneList(tempNum));
            // The number of digit lists follows numStart's digit count, not numEnd's.
            tempNum = tempNum / MAXCOUNT;
        } while (tempNum > 0);
    }

    private UIScrollList BuildOneList(int tempNum)
    {
        UIScrollList list = ComUICtrl.CreateScrollList(this.gameObject, new Vector3(x_Start - (x_Dis + NumDistance) * lists.Count, 0, -1), "Post_" + lists.Count, new Vector3(12.395832f, 18.375f), b_ListBG: false, orientation: UIScrollList.ORIENTATION.VERTICAL, itemSpacing: 0f);
        list.touchScroll = false;
        list.snap = true;
        list.snapEasing = EZAnimation.EASING_TYPE.None;
        for (int i = 0; i <= MAXCOUNT; i++)
        {
            UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin.CreateSimple(container.transform, new Vector3(0, 0, 0), "ZhangJie/" + (i%MAXCOUNT), null).SetFadeInTime(0);
            list.AddItem(container);
        }
        // Every digit starts showing 9.
        list.ScrollToItem(MAXCOUNT - 1, 0f);
        return list;
    }
    void Update()
    {
        if (start)
        {
            for (int i = 0; i < lists.Count; i++)
            {
                if (!frames.ContainsKey(i))
                {
                    frames.Add(i, totalFrame);
                }
                // Digit i begins only after skipFrame exceeds i × 10, so higher digits start later
                // and stop later.
                if (skipFrame > i * MAXCOUNT && frames[i] > 0)
                {
                    UIScrollList curList = lists[i];
                    frames[i]--;
                    if (!curList.IsMoved)      //数字未滚动
                    {
                        if (curList.SnappedItem.Index < MAXCOUNT - 1)       //未到最后一位
                        {
                            curList.ScrollToItem(curList.SnappedItem.Index + 1, timeOnce);
                        }
                        else
                        {
                            // From 9 the list jumps straight back to 0 with zero duration instead
                            // of scrolling onto index 10.
                            curList.ScrollToItem(0, 0);
                        }
                    }
                    if (frames[i] == 0)     //此位该停止了
                    {
                        // Extracts digit i of numEnd. For 8765 with i = 1: 8765 mod 100 = 65, 65 /
                        // 10 = 6.5, and the floor gives 6.
                        double num = Math.Floor(numEnd % (Math.Pow(MAXCOUNT, i + 1)) / Math.Pow(MAXCOUNT, i));
                        Debug.Log("第" + i + "位：" + num);
                        curList.ScrollToItem((int)num, 0);
                    }
                }
            }
            // Stays -1 if no counters exist yet, so an empty dictionary cannot trigger the finish.
            // Otherwise it becomes the sum of the remaining steps.
            int result = -1;
            foreach (int num in frames.Values)
            {
                if (result == -1)
                {
                    result = 0;
                }
                result += num;
            }
            // Also requires skipFrame ≥ (150 / 5) × 8 = 240 with the default totalFrame (integer
            // division), after which the state resets so the roll can be started again.
            if (result == 0 && skipFrame >=(totalFrame/5)*8)
            {
                skipFrame = 0;
                frames.Clear();
                start = false;
                if (finishCallBack != null)
                {
                    finishCallBack();
                }
            }
            skipFrame++;
        }
    }
}
