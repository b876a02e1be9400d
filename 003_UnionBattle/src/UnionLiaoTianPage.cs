/*
 * Runs a union chat panel that shows recent messages and polls the server for new ones. SetData
 * must supply the initial ChatUnionContext before Start, which copies its entries into
 * conUnionList sorted by Time and renders them. SetUnionChatList rebuilds the whole scroll list
 * and returns the newest Time, which is kept in timeUnion. Update polls with that value every 201
 * frames. Both polls and posted messages return through SpeakBtnWeb, which merges, re-sorts, trims
 * to MAX_INFO_NUM and renders again. ChatUnionContext is the JSON shape of a batch of messages
 * keyed by an int.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using LitJson;

// 军团聊天
public class ChatUnionContext
{
    public Dictionary<int, UnionChatContext> ChatUnion;

    public class UnionChatContext
    {
        public string NickName;

        public int Vip;

        public string Content;

        public int Time;

        public int UserID;

        public int UnionID;

        public int Position;
    }
}

// 军团的聊天UI
class UnionLiaoTianPage : UnionPageBase
{
    /// <summary>
    /// Upper bound on held messages; SpeakBtnWeb drops the oldest beyond 20.
    /// </summary>
    const int MAX_INFO_NUM = 20;

    UIScrollList chatList;
    /// <summary>
    /// Set in Awake to the most recently awakened instance.
    /// </summary>
    public static UnionLiaoTianPage Inst;

    TexButton quanFuBtn;
    SpriteText quanFuNote;

    int interval;
    ChatUnionContext chatContext;
    int timeUnion;

    int bigHornNum = 0;

    string[] type = { "", string.Concat(MLString.COMMON_YELLOW_3, MLString.SHUO), string.Concat(MLString.COMMON_RED, MLString.HOU) };

    List<ChatUnionContext.UnionChatContext> conUnionList = null;

    public void SetData(ChatUnionContext chatContext, string from)
    {
        this.chatContext = chatContext;
        this.from = from;
    }

    Goblin bg;
    string from;
    TexButton fayan;

    void Awake()
    {
        Inst = this;
    }

    public override void Start()
    {
        base.Start();

        UnionPage.Inst.DestroyLeftBtn();

        float y = -2.287735f;
        transform.localPosition = new Vector3(0, 12.5f, 0);

        string bgName = "CommonBg/gonggongkuang_2";

        bg = Goblin.CreateSimple(transform, new Vector3(0, y, -1), bgName);

        // 挖洞显示
        Vector2 holeMin = new Vector2(-100, y + 59.08F);
        Vector2 holeMax = new Vector2(100, y - 47.0208F);
        ComUICtrl.DigSizeHole(gameObject, bgName, new Vector3(0, y, -11), new Rect(0, 0, 624, 679), holeMin, holeMax, true, false, false);
        ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, y - 8, -10), new Rect(0, 0, 640, 960), holeMin, holeMax, true, false, false, true, 0.5F, true);

        // 标题
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 66.15131f, -15), "Title", MLString.COMMON_TIP_COLOR + MLString.UnionLiaoTian_Title, Color.white, 
            FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);

        // 聊天信息列表
        chatList = ComUICtrl.CreateScrollList(bg.gameObject, new Vector3(0, 5.716966f, -1), "ChatList", new Vector3(135, 107), false, UIScrollList.ORIENTATION.VERTICAL);
        chatList.snap = true;
        ComUICtrl.CreatBlackBg(bg.gameObject, new Vector3(0, 5.885109f, -0.1f), 
            18.875f, 15.96875f, 0.5f,true);

        // 发言按钮
        float btnY = -58.71395f;
        fayan = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(-27.82389f, btnY, -15), 
            SpeakBtnCallback, MLString.FA_YAN, "CommonBtnUI/button_H");

        // The shout button gets no handler and is created disabled.
        TexButton quanFuBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(27.82389f, btnY, -15),  
            null, MLString.QUAN_FU_HOU, "CommonBtnUI/button_H");
        quanFuBtn.controlIsEnabled = false;

        unionChat();
    }

    public override void BackCallback()
    {
        UnionPage.Inst.SwitchPanel(UnionPanel.Home);
    }

    void unionChat()
    {
        UnionInfo union = GameDataMng.UserInfo.Union;

        // Builds from chatContext only when no messages are held yet. Ascending Time puts the
        // newest message last.
        if (conUnionList == null || conUnionList.Count == 0)
        {
            conUnionList = new List<ChatUnionContext.UnionChatContext>(chatContext.ChatUnion.Values);
            conUnionList.Sort(delegate(ChatUnionContext.UnionChatContext x, ChatUnionContext.UnionChatContext y)
            {
                return Comparer<int>.Default.Compare(x.Time, y.Time);
            });
        }
        timeUnion = SetUnionChatList();
    }

    // 重置请求时间
    public void Reset()
    {
        // One below int.MaxValue, so the next Update's increment reaches int.MaxValue. That
        // exceeds 200 and triggers a poll at once without overflowing.
        interval = int.MaxValue-1;
    }

    protected override void Update()
    {
        base.Update();

        // interval counts frames. On the 201st increment it asks for messages newer than timeUnion
        // and restarts the count.
        if (++interval > 200)
        {
            WebRequest wr = null;

            UnionInfo union = GameDataMng.UserInfo.Union;

            wr = WebRequestHelper.UpdateUnionLiaoTian(union.ID, timeUnion, SpeakBtnWeb);
            wr.bForceWait = false;

            interval = 0;
        }
    }

    // 设置联盟聊天列表
    int SetUnionChatList()
    {
        // Starting at 0 means an empty list returns 0 as the newest time.
        int newTime = 0;
        chatList.ClearList(true);

        foreach (ChatUnionContext.UnionChatContext item in conUnionList)
        {
            // Copy captured by the click delegate, so each name opens its own sender's player
            // info.
            ChatUnionContext.UnionChatContext temp = item;
            //创建聊天UI
            UIListItemContainer listItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);

            if(newTime < item.Time)
            {
                newTime = item.Time;
            }

            float x = -60;

            string s1 = string.Format(MLString.UnionLiaoTian_Sign, MLString.COMMON_GREEN, MLString.COMMON_WHITE),
                s2 = MLString.COMMON_BlUE + item.NickName;
            SpriteText text = ComUICtrl.CreateButtonText(listItem.gameObject, new Vector3(x, 0, -1), delegate
            {
                WebRequestHelper.GetPlayerInfo(temp.UserID, MainMenuMeths.Inst.LookPlayerInfo);
            }, s1 + s2, Color.white,
                FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, s1.Length - 18, s2.Length - 9,
                120, true, ComUICtrl.ColorTransform(MLString.COMMON_BlUE));

            // Without a VIP marker two spaces separate name and text. With one, a wider gap leaves
            // room for the marker placed 7 units right of the name's boundary.
            string hasVipBlank = "  ";
            if (item.Vip > 0)
            {
                GameObject go = ComUICtrl.createVipMarker(item.Vip,
                    new Vector3(text.boundary.x + 7, -3.17627f), text.transform);
                go.transform.localScale = new Vector3(0.6843398f, 0.6843398f, 1);
                hasVipBlank = "           ";
            }

            text.Text += hasVipBlank + MLString.COMMON_YELLOW_3 + MLString.SHUO + MLString.quanJiao_maoHao + MLString.COMMON_GREEN + item.Content;

            chatList.AddItem(listItem.gameObject);
        }
        // Scrolls to position 1, the end of the list, where the newest message sits after the
        // ascending sort.
        chatList.ScrollListTo(1);

        return newTime;
    }

    // 添加联盟聊天发言
    void SpeakBtnCallback()
    {
        //显示发言窗口
        LeaveMessageUI obj = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0, 0, -220));
        // Caps the message at 50 letters. timeUnion and SpeakBtnWeb are handed over, so the reply
        // to a send is handled like a poll reply.
        obj.LeftLetterNum = 50;
        obj.SetOrgInfo_UnionLiaoTian(timeUnion, SpeakBtnWeb);
    }

    // 发言服务器返回
    void SpeakBtnWeb(JsonData msg)
    {
        // Resetting interval delays the next poll by a full cycle even when nothing new arrived.
        // An empty batch leaves the list untouched.
        interval = 0;
        ChatUnionContext chatUnionContext = GameDataMng.JsonToObject<ChatUnionContext>(msg);

        if (chatUnionContext.ChatUnion.Count > 0)
        {
            conUnionList.AddRange(new List<ChatUnionContext.UnionChatContext>(chatUnionContext.ChatUnion.Values));
            conUnionList.Sort(delegate(ChatUnionContext.UnionChatContext x, ChatUnionContext.UnionChatContext y)
            {
                return Comparer<int>.Default.Compare(x.Time, y.Time);
            });

            // After sorting, index 0 is the oldest entry. For example, 18 held plus 5 new gives
            // 23, and the three oldest are removed.
            while (conUnionList.Count > MAX_INFO_NUM)
            {
                conUnionList.Remove(conUnionList[0]);
            }
            timeUnion = SetUnionChatList();
        }
    }
}
