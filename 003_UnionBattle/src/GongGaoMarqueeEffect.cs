/*
 * Drives a one-line notice ticker. GetNextMes supplies text to the MarqueeEffect base, taking
 * queued notices from UserInfo.SysNoticeList first and otherwise rotating through
 * GameInfo.NoticeTips with empty slots between tips. Each chosen message sets _color and
 * _showRate, which ProcessStr and ShowRate then apply. Update animates up to three dots beside a
 * talk icon, and clicking the background opens union chat or general chat.
 */
using System.Collections.Generic;
using UnityEngine;

class GongGaoMarqueeEffect : MarqueeEffect<GongGaoMarqueeItem>
{
    #region 变量
    Goblin _talk;
    /// <summary>
    /// Number of dots currently shown.
    /// </summary>
    int _dianCount;
    /// <summary>
    /// Reported through ShowRate: 130 after a queued notice, 80 after a default tip.
    /// </summary>
    int _showRate = 80;
    string _color = "[#ffffff]";
    /// <summary>
    /// Returned again whenever GetNextMes gets index 0.
    /// </summary>
    string _lastStr;
    /// <summary>
    /// The keys are copied once at creation, so tips added later are not in the rotation.
    /// </summary>
    List<int> _defaultMsgCntList = new List<int>(GameDataMng.GameInfo.NoticeTips.Keys);
    int _curFrame = 1;

    /// <summary>
    /// Starting at int.MaxValue makes the first call with nothing queued show a tip at once instead
    /// of waiting out the empty slots.
    /// </summary>
    int _emptyStrNum = int.MaxValue;

    protected override int MesShowLineNum { get { return 1; } }
    protected override int ShowRate { get { return _showRate; } }

    #region 工具
    List<Goblin> _dianList = new List<Goblin>();
    #endregion
    #endregion

    protected override void Start()
    {
        base.Start();

        _talk = Goblin.CreateSimple(transform, new Vector3(-58.46545f, -0.06f), "MainPageInfo/talk", null, GBE_Anchor.MiddleLeft);
        _talk.transform.localScale = new UnityEngine.Vector3(0.8375736f, 0.8375736f);

        // With a UnionPage found two levels up and a union with a non-zero ID, opens union chat,
        // passing "War" when a SignUpPage sits under that page; otherwise opens general chat only
        // while it is clickable.
        var bg = ComUICtrl.CreateBGButton(gameObject, new UnityEngine.Rect(-65, 5.5f, 130f, 11f), () =>
            {
                var unionPage = transform.parent.parent.gameObject.GetComponentInChildren<UnionPage>();
                if ((unionPage != null) && GameDataMng.UserInfo.Union != null && GameDataMng.UserInfo.Union.ID != 0)
                {
                    var preState = string.Empty;
                    if (unionPage.GetComponentInChildren<UnionBattle.SignUpPage>() != null)
                    {
                        preState = "War";
                    }
                    MainMenuMeths.Inst.CreateUnionLiaoTianPage(preState);
                }
                else
                    if (LiaoTianPage.IsLiaotianClickable)
                        MainMenuMeths.Inst.CreateLiaoTianPage();
            });
        bg.transform.localPosition += UnityEngine.Vector3.back;
    }
    public override void Update()
    {
        base.Update();
        // At 30 frames per dot, 1, 2 and 3 dots appear at frames 30, 60 and 90; at 120 the count
        // would be 4, so the counter restarts and the cycle repeats.
        var newDianCount = _curFrame / 30;
        if (newDianCount != _dianCount)
        {
            if (newDianCount > 3)
            {
                _curFrame = 1;
                _dianCount = 1;
            }
            else
            {
                _dianCount = newDianCount;
            }

            // Dots are rebuilt only when the count changes, by destroying all of them and creating
            // new ones 1.7 units apart.
            _dianList.ForEach((item) => { UnityEngine.GameObject.Destroy(item.gameObject); });
            _dianList.Clear();
            for (int i = 0; i < _dianCount; i++)
            {
                var dian = Goblin.CreateSimple(transform, new UnityEngine.Vector3(-59.39186f + 1.7f * i, 1, -5), "MainPageInfo/talk_dian", null, GBE_Anchor.MiddleLeft);
                dian.SetFadeInTime(0);
                _dianList.Add(dian);
            }
        }

        _curFrame++;
    }
    protected override SpriteText GetTextListItem()
    {
        return ComUICtrl.CreatText(gameObject, new UnityEngine.Vector3(0, 0, 20), "ProcessText", string.Empty, UnityEngine.Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 115);
    }

    /// <summary>
    /// Index 0 repeats the last message; any other index fetches a new one and remembers it.
    /// </summary>
    protected override string GetNextMes(int index)
    {
        if (index == 0)
            return _lastStr;
        return _lastStr = GetNextNotice();
    }

    private string GetNextNotice()
    {
        string res = string.Empty;
        // Only the head of the queue is looked at per call, so a notice removed unshown leaves
        // this call with an empty result.
        if (GameDataMng.UserInfo.SysNoticeList != null && GameDataMng.UserInfo.SysNoticeList.Count > 0)
        {
            var msgInfo = GameDataMng.UserInfo.SysNoticeList[0];
            // Type 1 and type 2 notices, and notices for the player's union, are taken off the
            // queue as they are shown. Other notices are taken off the queue without being
            // shown.
            if (msgInfo.Type == 1)
            {
                _color = "[#ffb910]";
                GameDataMng.UserInfo.RemoveOneMsg(0);
                res = msgInfo.Text;
                _showRate = 130;
            }
            else if (msgInfo.Type == 2)
            {
                _color = MLString.TIAOZHAN_BLUE;
                GameDataMng.UserInfo.RemoveOneMsg(0);
                res = msgInfo.Text;
                _showRate = 130;
            }
            else if (GameDataMng.UserInfo.Union != null && msgInfo.Obj == GameDataMng.UserInfo.Union.ID)
            {
                _color = MLString.COMMON_GREEN;
                GameDataMng.UserInfo.RemoveOneMsg(0);
                res = msgInfo.Text;
                _showRate = 130;
            }
            else
            {
                GameDataMng.UserInfo.RemoveOneMsg(0);
            }
        }
        // After a tip the counter is 0, so the next three empty calls return empty (counter 1, 2,
        // 3) and the fourth shows a tip; empty results keep the previous color and rate.
        if (string.IsNullOrEmpty(res) && GameDataMng.GameInfo.NoticeTips != null)
        {
            if (_emptyStrNum < 3)
            {
                _emptyStrNum++;
                res = string.Empty;
            }
            else
            {
                _emptyStrNum = 0;
                _color = "[#ffffff]";
                _showRate = 80;
                // The key is picked by position, e.g. CurMessageIndex 7 with 3 keys takes the key
                // at position 1.
                res = GameDataMng.GameInfo.NoticeTips[_defaultMsgCntList[CurMessageIndex % _defaultMsgCntList.Count]];
            }
        }
        else
        {
            // CurMessageIndex is lowered by one whenever a queued notice was shown or no tips
            // exist.
            CurMessageIndex--;
        }

        return res;
    }

    protected override UIScrollList GetTextScroll()
    {
        return ComUICtrl.CreateScrollList(gameObject, new UnityEngine.Vector3(0, 0, 0), "list", new UnityEngine.Vector2(135, 5), false, UIScrollList.ORIENTATION.VERTICAL, 0);
    }

    protected override string ProcessStr(string str)
    {
        // Players below level 3 get empty text; otherwise the current color tag is put in front.
        if (GameDataMng.UserInfo.Level < 3)
            return string.Empty;

        return _color + str;
    }
}
