/*
 * Shows a panel of recent chat messages and keeps it current by polling. Start builds the panel
 * and its buttons. NormalChat then sorts the messages from SetData's context by time and renders
 * them. Update sends UpdateLiaoTian with the newest message time. Replies to polls and to posts
 * from either button go to SpeakBtnWeb, which merges the messages, trims the list, redraws it and
 * refreshes the horn count.
 */
using System.Collections.Generic;
using UnityEngine;

internal class LiaoTianPage : PageBase
{
    /// <summary>
    /// Cap on kept messages; SpeakBtnWeb drops the oldest until at most this many remain.
    /// </summary>
    private const int MaxInfoNum = 20;

    private UIScrollList _chatList;

    public static LiaoTianPage Inst;

    private TexButton _quanFuBtn;

    private SpriteText _quanFuNote;

    private int _interval;

    private ChatNormalContext _chatContext;

    /// <summary>
    /// Largest Time among rendered messages, returned by SetNormalChatList and passed to poll and
    /// post requests; 0 when no messages are held.
    /// </summary>
    private int _timeNormal;

    /// <summary>
    /// Indexed by a message's Type: 0 adds nothing, 1 adds yellow SHUO text, 2 adds red HOU text; a
    /// Type outside 0..2 throws IndexOutOfRangeException in SetNormalChatList.
    /// </summary>
    private string[] _type = { string.Empty, MLString.COMMON_YELLOW_3 + MLString.SHUO, MLString.COMMON_RED + MLString.HOU };

    /// <summary>
    /// Horn item count last read by ChangeQuanFuHouBtnState; while it is above 0, WholeBtnCallback
    /// skips the yuanbao check.
    /// </summary>
    private int _bigHornNum;



    /// <summary>
    /// Displayed messages, kept in ascending Time order, so index 0 is the oldest.
    /// </summary>
    private List<ChatNormalContext.SingleChatContext> _conNormalList;

    private Goblin _bg;


    public static bool IsLiaotianClickable = true;

    private string QuanFuHouNoteStr
    {
        // Sets the note text and shows the note only for non-empty text, so an empty string hides
        // it.
        set
        {
            this._quanFuNote.gameObject.SetActive(!string.IsNullOrEmpty(this._quanFuNote.Text = value));
        }
    }

    /// <summary>
    /// Must run before Start, because NormalChat reads this context's messages while the list is
    /// still empty.
    /// </summary>
    public void SetData(ChatNormalContext chatContext)
    {
        this._chatContext = chatContext;
    }

    private void Awake()
    {
        Inst = this;
    }

    public override void Start()
    {
        base.Start();

        float offset_Y = -2.287735F;

        this.transform.localPosition = new Vector3(0f, 5.153015F, 0f);

        string bgAssetName = "CommonBg/gonggongkuang_2";
        this._bg = Goblin.CreateSimple(this.transform, new Vector3(0f, offset_Y, -1), bgAssetName);
        Vector2 grayPoint = new Vector2(-100, offset_Y + 59.08F);
        Vector2 grayPoint1 = new Vector2(100, offset_Y - 47.0208F);
        ComUICtrl.DigSizeHole(base.gameObject, bgAssetName, new Vector3(0f, offset_Y, -11f), new Rect(0, 0, 624, 679), grayPoint, grayPoint1, true);
        ComUICtrl.DigSizeHole(base.gameObject, this.BG_Name, new Vector3(0f, offset_Y, -10f), new Rect(0, 0, 640, 960), grayPoint, grayPoint1, true);

        ComUICtrl.CreatText(this._bg.gameObject, new Vector3(0, 66.15131F, -15f), "Title", MLString.COMMON_TIP_COLOR + MLString.LIAO_TIAN_SHI, Color.white);

        this._chatList = ComUICtrl.CreateScrollList(this._bg.gameObject, new Vector3(0f, 5.716966F, -1f), "ChatList", new Vector3(135f, 107f));
        this._chatList.snap = true;

        ComUICtrl.CreatBlackBg(this._bg.gameObject, new Vector3(0f, 5.885109F, -0.1f), 18.875f, 15.96875f);

        // The close button calls DestroySelf; the speak button runs SpeakBtnCallback only if
        // speakLevelLimit passes.
        ComUICtrl.CreateImageButton(this._bg.gameObject, new Vector3(61.1F, 63f, -15f), UIManager.SystemUIGroundPic + "botton_guanbi", new System.Action(this.DestroySelf));

        ComUICtrl.CreateTexButton(this._bg.gameObject, new Vector3(-27.82389F, -55.70611F, -15f),
            new System.Action(() => this.speakLevelLimit(this.SpeakBtnCallback)), MLString.FA_YAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1, -1.5f);

        this.NormalChat();
    }

    private void NormalChat()
    {
        this._quanFuBtn = ComUICtrl.CreateTexButton(this._bg.gameObject, new Vector3(27.82389F, -55.70611F, -15f), null, MLString.QUAN_FU_HOU,
           "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Middle, FontSize.None, 30, false, 1, -1.5f);
        this._quanFuBtn.ButtonCallBack = new System.Action(this.WholeBtnCallback);

        this._quanFuNote = ComUICtrl.CreatText(this._quanFuBtn.gameObject, new Vector3(0F, -8.779385F, 2), "QuanFuNote", string.Empty, Color.white);
        this.ChangeQuanFuHouBtnState();

        Goblin.Create(this._quanFuNote.transform, "NoteBianXian", new Vector3(0, 1.789734F, -1), gbd_comm.BtnNote);

        // The list is seeded from the context only when it is empty; messages already held are
        // kept.
        if (null == _conNormalList || _conNormalList.Count == 0)
        {
            this._conNormalList = new List<ChatNormalContext.SingleChatContext>(this._chatContext.ChatNormal.Values);
            this._conNormalList.Sort(delegate(ChatNormalContext.SingleChatContext x, ChatNormalContext.SingleChatContext y) { return Comparer<int>.Default.Compare(x.Time, y.Time); });
        }

        this._timeNormal = this.SetNormalChatList();
    }

    public void Reset()
    {
        // int.MaxValue - 1 makes the next Update increment the counter to int.MaxValue, which is
        // over 200, so a poll goes out at once without overflow.
        this._interval = int.MaxValue - 1;
    }

    protected override void Update()
    {
        base.Update();
        // Counting from 0, the 201st call sends the request; the counter is zeroed here and again
        // when a reply reaches SpeakBtnWeb.
        if (++this._interval > 200)
        {
            WebRequest wr = WebRequestHelper.UpdateLiaoTian(this._timeNormal, this.SpeakBtnWeb);
            wr.bForceWait = false;
            this._interval = 0;
        }
    }

    private int SetNormalChatList()
    {
        // Tracks the largest Time seen; stays 0 for an empty list.
        int num = 0;
        this._chatList.ClearList(true);
        foreach (ChatNormalContext.SingleChatContext single in _conNormalList)
        {
            // A copy made on each pass, so each nickname button's closure captures its own message
            // rather than a shared loop variable.
            ChatNormalContext.SingleChatContext target = single;

            var scrollItem = ComUICtrl.CreateComponent<UIListItemContainer>(null);

            if (num < single.Time)
            {
                num = single.Time;
            }

            float RANKMARKER_OFFSET = -61f;
            Goblin gobGuildRank = ComUICtrl.createUnionRankMarker(scrollItem.gameObject, new Vector3(RANKMARKER_OFFSET, 0, -1), single.UnionChatRank);

            // The nickname starts right after the rank marker, whose pixel width is converted to
            // local units; with no marker it sits at the offset itself.
            float width1 = 0.0f;
            if (null != gobGuildRank)
            {
                var rc = gobGuildRank.SizeRect;
                width1 = rc.width / UIManager.ScreenPos2LocalPos;
            }
            var nickName = MLString.COMMON_BlUE + single.NickName;
            SpriteText nick = ComUICtrl.CreateButtonText(scrollItem.gameObject, new Vector3(RANKMARKER_OFFSET + width1, 0f, -1f),
                new System.Action(() => WebRequestHelper.GetPlayerInfo(target.UserID, MainMenuMeths.Inst.LookPlayerInfo)), nickName, Color.white,
                FontSize.BETWEEN, SpriteText.Anchor_Pos.Left_Top, SpriteText.Alignment_Type.Left,
                textMaxLength: 115);

            // Spacer before the Type text; a VIP marker placed just right of the nickname gets a
            // wider spacer to leave room for it.
            var 间隔 = "  ";
            //创建VIPMarker
            if(target.Vip>0)
            {
                GameObject vipMarker = ComUICtrl.createVipMarker(target.Vip, new Vector3(nick.boundary.x + 7, -3.17627f), nick.transform, null);
                vipMarker.transform.localScale = new Vector3(0.6843398f, 0.6843398f, 1);
                间隔 = "            ";
            }

            nick.Text = nick.Text + 间隔 + _type[target.Type] + MLString.quanJiao_maoHao + MLString.COMMON_WHITE + target.Content;

            this._chatList.AddItem(scrollItem.gameObject);
        }
        // After the ascending sort the newest message is last, so scrolling to position 1 brings
        // it into view.
        this._chatList.ScrollListTo(1F);
        return num;
    }

    private void speakLevelLimit(System.Action callback)
    {
        // Below the configured talk level, a pop-up names the required level and the callback is
        // skipped.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.TalkLevelLimit)
        {
            ComUICtrl.CreatePopTip(string.Format(MLString.LiaoTian_levelLimit, GameDataMng.GameInfo.TalkLevelLimit));
        }
        else
        {
            if (null != callback)
            {
                callback();
            }
        }
    }

    private void SpeakBtnCallback()
    {
        LeaveMessageUI leaveMessageUI = MyPanelBase.CreatePanel<LeaveMessageUI>(this.transform, new Vector3(0, 0, -220));
        // The reply to the post goes to SpeakBtnWeb along with the current newest time, just like
        // a poll reply.
        leaveMessageUI.LeftLetterNum = 50;
        leaveMessageUI.SetOrgInfo_NormalLiaoTian(this._timeNormal, this.SpeakBtnWeb);
    }

    private void WholeBtnCallback()
    {
        var vipInfo = GameDataMng.UserInfo.getVipInfo();
        // Whole-server posting is allowed when config disables VIP or the user's VIP info has
        // EnableDalaba set to 1.
        if (GameConfig.DisableVIP() || vipInfo.EnableDalaba == 1)
        {
            int yuanbao = GameDataMng.GameInfo.Item[ItemConfigParser.DaLaBa].Price;
            // A held horn, or yuanbao of at least one horn's price, opens the panel, with plain
            // confirm text when a horn is held and priced text otherwise; if neither holds, a
            // recharge dialog opens.
            if (_bigHornNum > 0 || GameDataMng.UserInfo.YuanBao >= yuanbao)
            {
                LeaveMessageUI leaveMessageUI = MyPanelBase.CreatePanel<LeaveMessageUI>(this.transform, new Vector3(0, 0, -220));
                leaveMessageUI.LeftLetterNum = 50;
                leaveMessageUI.SetOrgInfo_LiaoTian_W(this._timeNormal, _bigHornNum > 0 ? MLString.QUE_DING : MLString.LiaoTian_QuanFuHouQueDing, this.SpeakBtnWeb);
            }
            else
            {
                ComUICtrl.CreateDialog(this.gameObject, string.Format(MLString.LianTiao_YuanBaoBuZu, yuanbao), MLString.CHONG_ZHI, delegate()
                {
                    MainMenuMeths.CreateRechargePanel(true);
                }, MLString.QU_XIAO, null, -501, false, string.Empty, false);
            }
        }
        else
        {
            ComUICtrl.CreatePopTip(MLString.LiaoTian_VIPBuZu); //您的VIP等级不够哦
        }
    }

    private void SpeakBtnWeb(LitJson.JsonData msg)
    {
        // Zeroing here makes the next poll wait another 201 Update calls after any reply.
        this._interval = 0;
        ChatNormalContext chat = GameDataMng.JsonToObject<ChatNormalContext>(msg);

        if (chat.ChatNormal.Count > 0)
        {
            this._conNormalList.AddRange(new List<ChatNormalContext.SingleChatContext>(chat.ChatNormal.Values));
            this._conNormalList.Sort(delegate(ChatNormalContext.SingleChatContext x, ChatNormalContext.SingleChatContext y) { return Comparer<int>.Default.Compare(x.Time, y.Time); });

            // Oldest entries are at the front: 18 held plus 5 new makes 23, and three removals
            // leave the 20 newest.
            while (this._conNormalList.Count > LiaoTianPage.MaxInfoNum)
            {
                this._conNormalList.Remove(this._conNormalList[0]);
            }

            this._timeNormal = this.SetNormalChatList();
        }

        // Runs even for an empty reply, so the horn count is refreshed on every reply.
        ChangeQuanFuHouBtnState();
    }

    /// <summary>
    /// 改变全服喊按钮状态
    /// </summary>
    private void ChangeQuanFuHouBtnState()
    {
        VipInfo temp = GameDataMng.UserInfo.getVipInfo();
        if (temp.EnableDalaba == 1 || GameConfig.DisableVIP())
        {
            // When whole-server posting is not allowed, this read is skipped and _bigHornNum keeps
            // its previous value.
            GameDataMng.UserInfo.userItem.TryGetValue(ItemConfigParser.DaLaBa, out _bigHornNum);
            if (this._bigHornNum > 0)
            {
                this.QuanFuHouNoteStr = string.Format(MLString.DA_LA_BA_N_GE, MLString.COMMON_GREEN + this._bigHornNum + MLString.COMMON_WHITE);
            }
            else
            {
                QuanFuHouNoteStr = string.Empty;
            }
        }
        else
        {
            QuanFuHouNoteStr = string.Empty;
        }
    }
}
