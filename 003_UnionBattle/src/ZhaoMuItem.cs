/*
 * Builds one row of the recruitment list: a background, two buttons with a price text on the right
 * one, a title image, a description, a free-timer text and an optional first-recruit badge. Awake
 * creates the fixed widgets and a hidden discount marker under the price text. SetData fills in
 * the callbacks, title, description and discount amount. Start2 adds the badge and timer.
 * getRecruitDiscount maps a recruit tier to its discount amount from the activity config, and the
 * recruit panels use it as well.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZhaoMuItem : UIListItemContainer
{
    Goblin ItemBg;
    bool isFirstRecurit;
    TexButton leftBtn;
    TexButton rightBtn;
    SpriteText rightText;
    SpriteText freeTime;
    Goblin title;
    SpriteText desc;
 
    GameObject mDiscountObj = null;
    Goblin mDiscountLine = null;
    SpriteText mDiscountValue = null;
    RecruitType mRecruitType = RecruitType.NULL;
    


    /// <summary>
    /// Holds recruit results, with keyed counts for cards, HuFu and items plus Gold and YuanBao
    /// totals.
    /// </summary>
    public class RecuritRet
    {
        public Dictionary<int, int> Card;
        public Dictionary<int, int> HuFu;
        public Dictionary<int, int> Item;
        public int Gold;
        public int YuanBao;
    }

    /// <summary>
    /// Base, Middle and Upper read cost_1, cost_2 and cost_3 from the current activity config; any
    /// other type, including NULL, gives 0.
    /// </summary>
    public static int getRecruitDiscount(RecruitType type)
    {
        int val = 0;
        
        Activity.WanLiDiscount wanliDisCnt = GameDataMng.UserInfo.Activity.Config.WanLiDiscount;
        switch (type)
        {
            case RecruitType.Base:
                val = wanliDisCnt.cost_1;
                break;
            case RecruitType.Middle:
                val = wanliDisCnt.cost_2;
                break;
            case RecruitType.Upper:
                val = wanliDisCnt.cost_3;
                break;
        }
        return val;
    }
    public TexButton LeftBtn
    {
        get
        {
            return leftBtn;
        }
    }

    public TexButton RightBtn
    {
        get
        {
            return rightBtn;
        }
    }

    public SpriteText RightText
    {
        get
        {
            return rightText;
        }
    }
    /// <summary>
    /// freeTime is only created in Start2, so this setter needs Start2 to have run.
    /// </summary>
    public string FreeTime
    {
        set
        {
            freeTime.Text = value;
        }
    }
    public int firstGet;

    public void SetBGData(string bgTexture)
    {
        ItemBg.SetCellTexture("ZhaoMuUI/" + bgTexture);
    }

    /// <summary>
    /// Must be called after Awake, because it writes into desc and mDiscountValue. Each call adds
    /// another title sprite instead of replacing the existing one.
    /// </summary>
    public void SetData(System.Action left, System.Action right, string title,string desc, bool isFirstRecurit = false, RecruitType type = RecruitType.NULL)
    {
        rightBtn.ButtonCallBack = right;
        leftBtn.ButtonCallBack = left;
        this.title = Goblin.CreateSimple(ItemBg.transform, new Vector3(-43.73993f, 3.147755f, -5), "ZhaoMuUI/" + title, anchor: GBE_Anchor.MiddleCenter);
        this.desc.Text = desc;
        this.isFirstRecurit = isFirstRecurit;
        this.mRecruitType = type;

        // The discount text is set here, but the marker stays hidden until setDiscountActive shows
        // it.
        mDiscountValue.Text = string.Format(MLString.DisCountTextFormat, getRecruitDiscount(mRecruitType));
    }
    protected override void Awake()
    {
        
        base.Awake();

        ItemBg = Goblin.CreateSimple(transform, Vector3.zero, "ZhaoMuUI/shili_bg");
        rightBtn = ComUICtrl.CreateTexButton(ItemBg.gameObject, new Vector3(42f, -11.42211f, -5), null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);		
		rightText = ComUICtrl.CreatText(rightBtn.gameObject, new Vector3(-0.7474899f, 0.2046413f, -6f), "yuanbao");
		// For Vietnamese, the button caption moves up and the price text moves below and to the
		// right.
		if (GameConfig.Language == LanguageType.VN)
		{
		    rightBtn.spriteText.transform.localPosition = new Vector3(0f, 1.2591f, -1);
            rightText.transform.localPosition = new Vector3(28.842f, -14.2694f, -6);		
		}
        if (GameConfig.Language == LanguageType.TH)
        {
            rightText.characterSpacing = .8f;
        }
        else
        {
            rightText.characterSpacing = 1f;
        }

        leftBtn = ComUICtrl.CreateTexButton(ItemBg.gameObject, new Vector3(-1.129684f, -11.42211f, -5), null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        if (GameConfig.Language == LanguageType.TH)
        {
            leftBtn.spriteText.transform.localPosition = new Vector3(0f, -0.6796f, -1);
        }
        desc = ComUICtrl.CreatText(ItemBg.gameObject, new Vector3(-20.5f, 9.950443f, -5), "desc", "", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 85, 0, true);
        Goblin.Create(ItemBg.transform, "textbg", new Vector3(17.20441f, 9.654835f, -3), gbd_ZhaoMu.TextBg);

        // Runs last, because the discount marker is parented to rightText, which must already
        // exist.
        createDiscountObj();
    }
   
    public override void Start2()
    {
        base.Start2();
        
        if (isFirstRecurit)
        {
            // The badge texture name ends in firstGet, so firstGet must be set before Start2.
            var firstTex = Goblin.CreateSimple(transform, new Vector3(-42.88182f, -11.42211f, -5), "ZhaoMuUI/shoushua_" + firstGet);
            firstTex.transform.localScale = new Vector3(1.183006f, 1.183006f, 1);
        }
		float posy = 22.97857f;
		if (GameConfig.Language == LanguageType.TH)
		{
			posy = 21.6342f;
		}
        // The timer starts from CardPumpTimer, truncated to whole units and formatted by
        // ChangeTimeForm.
        freeTime = ComUICtrl.CreatText(ItemBg.gameObject, new Vector3(-20.5f, posy, -5), "Time", ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.CardPumpTimer), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, -1);
    }
    private void createDiscountObj()
    {
        // Parented to rightText so the marker moves with the price text.
        mDiscountObj = ComUICtrl.CreateObj(rightText.gameObject, Vector3.zero, "Discount");		
		mDiscountLine = Goblin.CreateSimple(mDiscountObj.transform, Vector3.zero, "comm/bg_Fang4", anchor: GBE_Anchor.MiddleCenter);
		mDiscountLine.SetCellColor(Color.yellow);
		mDiscountValue = ComUICtrl.CreatText(mDiscountObj.gameObject, new Vector3(.747f,  9f, -1), "DiscountValue", string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        mDiscountObj.SetActive(false);
    }

    public void setDiscountActive(bool state)
    {
        // While no recruit discount is running, the marker is hidden whatever state asks for.
        if (UserInfoUtils.isRecruitDiscount() == false)
        {
            mDiscountObj.SetActive(false);
            return;
        }


        // The strip is sized only the first time it is shown, detected by its position still being
        // zero. Text width 20 gives x = 10, and later text changes do not resize it.
        if (state == true && Vector3.zero == mDiscountLine.transform.localPosition)
        {
            mDiscountLine.transform.localPosition = new Vector3(RightText.boundary.x / 2f, 0, -1f);
            mDiscountLine.transform.localScale = new Vector3(RightText.boundary.x *UIManager.ScreenPos2LocalPos/5f, 0.3f);
        }

        mDiscountObj.SetActive(state);
    }
}
/// <summary>
/// Scrolls recruitment messages through a two-line vertical area with touch scrolling off, cycling
/// through MessageList.
/// </summary>
class ZhaoMuMarqueeEffect : MarqueeEffect<ZhaoMuMarqueeItem>
{
    /// <summary>
    /// 可以显示的行数
    /// </summary>
    protected override int MesShowLineNum
    {
        get
        {
            return 2;
        }
    }
    public List<string> MessageList = new List<string>();

    protected override UIScrollList GetTextScroll()
    {
        UIScrollList scroolList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 0, -30), "textScroll", new Vector2(120, 18.5f), false, UIScrollList.ORIENTATION.VERTICAL);
        scroolList.touchScroll = false;
        return scroolList;
    }

    protected override SpriteText GetTextListItem()
    {
        var st = ComUICtrl.CreatText(gameObject, new Vector3(0, 0, 20), "ProcessText", "", Color.white,
           FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 120, 0f, true);
        st.Hide(true);
        return st;
    }

    #region Message的内容

    /// <summary>
    /// An empty list yields a single space. Otherwise the offset from CurMessageIndex wraps around
    /// the list, which also keeps GetIndex from looping forever on a count of 0.
    /// </summary>
    protected override string GetNextMes(int index)
    {
        if (MessageList.Count == 0)
        {
            return " ";
        }
        return MessageList[GetIndex(index + CurMessageIndex)];
    }

    /// <summary>
    /// Wraps any index into range in either direction: with 3 messages, 7 becomes 1 and -1 becomes
    /// 2.
    /// </summary>
    private int GetIndex(int index)
    {
        while (index >= MessageList.Count)
        {
            index -= MessageList.Count;
        }
        while (index < 0)
        {
            index += MessageList.Count;
        }
        return index;
    }

    #endregion
}
class ZhaoMuMarqueeItem : MarqueeItem
{
    public override SpriteText GetText(GameObject parent)
    {
        // Parented to this item's own GameObject and anchored on its left at x -59.18, about half
        // of the 120-wide text area, so lines start at its left edge.
        return ComUICtrl.CreatText(gameObject, new Vector3(-59.17979f, 0, 0), "MarqueeItem", " ", Color.white,
         FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 120, 0f, true);
    }
}
