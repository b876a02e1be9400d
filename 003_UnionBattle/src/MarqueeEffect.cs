/*
 * Scrolls message lines through a list, one row per tick. Start builds a hidden SpriteText pool
 * that wraps each message, and Update advances the list every ShowRate+1 frames. When the end of
 * the current block is reached, ResetTextList pulls the next messages from GetNextMes and
 * ChangListItem copies their wrapped lines into list rows. Subclasses supply the pool sprite, the
 * message source and the scroll list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

abstract class MarqueeEffect<T> : MonoBehaviour where T : MarqueeItem {
    // 每次滚动一条消息
    protected virtual int MesShowLineNum { get { return 2; } }
    // 频率
    protected virtual int ShowRate { get { return 40; } }
    // 当前信息索引
    private int _curMessageIndex = 0;
    protected virtual int CurMessageIndex {
        get { return _curMessageIndex; }
        set { _curMessageIndex = value; }
    }

    private int _curItemIndex = 0;//当前item 索引
    private int _maxLength = 0;//总item数目
    private UIScrollList _textScroll;//滚动列表
    private int _frame = 0; //帧数
    public bool AutoScrolling = true;
    private List<SpriteText> _textList = new List<SpriteText>();//获取的文本列表

    /// <summary>
    /// Pool size minus one; with the default MesShowLineNum of 2 this is 3, so Start makes 4 text
    /// sprites.
    /// </summary>
    private int MesShowNum {
        get {
            return MesShowLineNum * 2 - 1;
        }
    }

    protected virtual void Start() {
        for(int i=0; i < MesShowNum+1; i++)
        {
            SpriteText st = GetTextListItem();
            st.Hide(true);
            _textList.Add(st);
        }
        _textScroll = GetTextScroll();
        // With _maxLength still 0, the first Update that passes the frame check sees 2 >= 0 + 2
        // and loads messages at once.
        _curItemIndex = MesShowLineNum;
    }
    

    public virtual void Update() {
        // 到达终点的时候列表停住
        if (_frame > ShowRate) {
            _frame = 0;
            // The block ends once the index reaches the first message's line count plus
            // MesShowLineNum; e.g. 3 lines give a limit of 5, so rows 2, 3 and 4 are scrolled to
            // before the next reload. With AutoScrolling off the list stays where it is and only
            // the frame counter keeps cycling.
            if (_curItemIndex >= _maxLength + MesShowLineNum) {
                if(!AutoScrolling)
                {
                    return;
                }
                _curItemIndex = ChangListItem(ResetTextList());
                
            }
            _textScroll.ScrollToItem(_curItemIndex, 1f);
            ++_curItemIndex;
        }
        ++_frame;
    }

    /// <summary>
    /// 重设文本列表 获取下组需要展现的文本列表
    /// </summary>
    private List<string[]> ResetTextList()
    {
        List<string[]> lines  = new List<string[]>();
        for (int i = 0; i < (MesShowNum + 1); i++)
        {
            _textList[i].Text = GetNextMes(i);
            lines.Add(_textList[i].DisplayString.Split('\n'));
        }
        ++CurMessageIndex;
        return lines;
    }

    /// <summary>
    /// 变换列表内容 （使用当前行 删除上一行） 返回需要减掉的行数
    /// </summary>
    private int ChangListItem(List<string[]> lines)
    {
        int count = 0;
        _maxLength = 0;
        for (int j = 0; j < lines.Count; j++)
        {
            for (int k = 0; k < lines[j].Length; k++)
            {
                if (count >= _textScroll.Count)
                {
                    _textScroll.AddItem(ComUICtrl.CreateComponent<T>());
                }
                T itm = _textScroll.GetItem(count) as T;
                if (itm != null)
                {
                    itm.TextMsg = ProcessStr(lines[j][k]);
                }
                ++count;
            }

            if (j == 0)
            {
                // Only the first message's lines set the block length; later messages fill the
                // rows after it.
                _maxLength += lines[j].Length;
            }
        }
        _textScroll.ScrollListTo(0);
        return MesShowLineNum;
    }

    /// <summary>
    /// 对数据进行加工处理
    /// </summary>
    protected virtual string ProcessStr(string str)
    {
        return str;
    }

    protected abstract SpriteText GetTextListItem();
    // 获得下一个文本
    protected abstract string GetNextMes(int index);
    protected abstract UIScrollList GetTextScroll();
}
