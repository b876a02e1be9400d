/*
 * Shows a union's notices as a two-line horizontal marquee, over a clickable area that switches
 * the union page to its notice panel. Start fetches the notices for the player's union, sorts them
 * by Time and keeps the newest Time. Update then sends a request about every 500 frames, passing
 * that Time, and merges or replaces the list with the reply before restarting scrolling. The base
 * marquee asks GetNextMes for each line, and GetNextNotice walks the list by a 1-based index,
 * dropping shown notices three at a time.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


class UnionNotice
{
    /// <summary>
    /// JSON reply shape: notices keyed by an integer.
    /// </summary>
    public Dictionary<int, UnionGongGaoItem> Notice;
}
class UnionGongGaoMarqueeEffect : MarqueeEffect<UnionGongGaoMarqueeItem>
{
    int NoticesCount;
    /// <summary>
    /// Time of the newest notice held; sent with each later request.
    /// </summary>
    int time;
    /// <summary>
    /// Frame counter for the request interval.
    /// </summary>
    int datle;
    /// <summary>
    /// Last message built, returned again for index 0.
    /// </summary>
    string lastStr;
    string color = "[#ffffff]";
    List<UnionGongGaoItem> Notices = new List<UnionGongGaoItem>();
    int union_id = GameDataMng.UserInfo.Union.ID;
    bool isRemove = true;

    protected override int MesShowLineNum
    {
        get
        {
            return 2;
        }
    }

    protected override int ShowRate
    {
        get
        {
            return 40;
        }
    }

    protected override void Start()
    {
        base.Start();
        UIButton btn = ComUICtrl.CreateBGButton(gameObject, new Rect(-65f, 10f, 130f, 25f), () =>
        {
            UnionPage.Inst.SwitchPanel(UnionPanel.Notice);
        }, 0f);
        btn.transform.localPosition += Vector3.back;

        WebRequestHelper.GetUnionNotice((msg) =>
        {
            UnionNotice notice = GameDataMng.JsonToObject<UnionNotice>(msg);
            // Sorted ascending by Time, so the last entry is always the newest.
            Notices = new List<UnionGongGaoItem>(notice.Notice.Values);
            Notices.Sort((UnionGongGaoItem x, UnionGongGaoItem y) =>
            {
                return Comparer<int>.Default.Compare(x.Time, y.Time);
            });
            NoticesCount = Notices.Count;
            // With no notices, time keeps its previous value.
            if(NoticesCount > 0)
            {
                time = Notices[Notices.Count - 1].Time;
            }
        }, union_id, 0);
    }

    protected override SpriteText GetTextListItem()
    {
        return ComUICtrl.CreatText(gameObject, new Vector3(0, 0, 20f), "ProcessText", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Middle, 110, 0);
    }

    public override void Update()
    {
        base.Update();
        // datle reaches 500, a request goes out, and the counter restarts at 0 and then becomes 1,
        // so requests are about 500 Update calls apart.
        if (datle >= 500)
        {
            WebRequestHelper.GetUnionNotice((msg) =>
            {
                UnionNotice notice = GameDataMng.JsonToObject<UnionNotice>(msg);
                if (notice.Notice.Count > 0)
                {
                    // Holding exactly three notices, the reply replaces the list; otherwise it is
                    // appended and the whole list is re-sorted by Time.
                    if (Notices.Count == 3)
                    {
                        Notices = new List<UnionGongGaoItem>(notice.Notice.Values);
                    }
                    else
                    {
                        this.Notices.AddRange(new List<UnionGongGaoItem>(notice.Notice.Values));
                        this.Notices.Sort((UnionGongGaoItem x, UnionGongGaoItem y) =>
                        {
                            return Comparer<int>.Default.Compare(x.Time, y.Time);
                        });
                    }
                    NoticesCount = this.Notices.Count;
                    // The newest Time is carried into the next request, and scrolling resumes only
                    // when the reply had notices.
                    time = Notices[Notices.Count - 1].Time;
                    this.AutoScrolling = true;
                }
            }, union_id, time);
            datle = 0;
        }
        datle = datle + 1;

    }

    protected override string GetNextMes(int index)
    {
        // Index 0 repeats the previous message without advancing.
        if (index == 0)
        {
            return this.lastStr;
        }
        return this.lastStr = GetNextNotice(index);
    }

    private string GetNextNotice(int index)
    {
        string str = string.Empty;
        if (Notices != null && Notices.Count > 0)
        {
            color = "[#ffffff]";
            // Index n shows Notices[n-1]; an index past the end yields an empty string and stops
            // scrolling.
            if (index <= Notices.Count)
            {
                str = "《动态》" + Notices[index - 1].Content + "          " + MyTime.getHappenTime(Notices[index - 1].Time);
                // With five notices, index 3 shows Notices[2] and then the first three are
                // removed, leaving two for the next cycle; with exactly three left, scrolling
                // stops instead.
                if (index == 3 && Notices.Count > 3)
                {
                    this.Notices.RemoveRange(0, 3);
                }
                else if (index == 3 && Notices.Count == 3)
                {
                    this.AutoScrolling = false;
                }
            }
            else
            {
                this.AutoScrolling = false;
            }
        }
        return str;
    }

    protected override UIScrollList GetTextScroll()
    {
        return ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 0, 0), "list", new Vector2(135f, 17f), false, UIScrollList.ORIENTATION.HORIZONTA);
    }

    protected override string ProcessStr(string str)
    {
        // Each message gets the white color tag held in color as a prefix.
        return color + str;
    }
}
