/*
 * Builds recruitment pop-up panels that show a looping, automatically scrolling carousel of card
 * portraits above one or two action buttons. The abstract base class creates the shared frame and
 * scroll list in Awake. Start fills the list from Cards and then hands off to OtherUI in the
 * subclass. Update then moves the carousel one card at a time. ZhaoMuYuanBaoPanel takes its title,
 * button texts and callbacks from SetData, shows the player's YuanBao balance and toggles discount
 * markers every frame. ZhaoMuItemPanel spends an item and sends a web request, then shows the
 * gained cards on a GainCardPage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

abstract class ZhaoMuBasePanel : MyPanelBase
{
    protected UIScrollList scrollList;
    /// <summary>
    /// Static, so it is shared by all panel instances; each Awake overwrites it, and the subclasses
    /// parent their titles and rows to whichever panel woke last.
    /// </summary>
    public static Goblin bg;
    protected TexButton leftBtn;
    protected TexButton rightBtn;
    public List<int> Cards;
    private string _zhaomutip;
    protected GameObject mBtnObj;
    /// <summary>
    /// Index of the next item the carousel scrolls to; it starts at 1 because item 0 is shown
    /// first.
    /// </summary>
    private int curindex = 1;

    public TexButton RightBtn
    {
        get
        {
            return rightBtn;
        }
    }

    protected virtual void Awake()
    {
        ComUICtrl.CreatBlackBgFullScreen(gameObject, new Vector3(0, 0, 1));
        bg = Goblin.CreateSimple(transform, new Vector3(0, 11f, -1), "CommonBg/MsgBoxBg_Big");
        var closeBtn = ComUICtrl.CreateImageButton(bg.gameObject, new Vector3(59.3425f, 61.4476f, -1), "ZhaoMuUI/botton_guanbi", DestroySelf,
            string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100);

        var Wujiangbg = Goblin.CreateSimple(bg.transform, new Vector3(0, 6.7803f, -1), "MainPageInfo/wujiangbg", anchor: GBE_Anchor.MiddleCenter);
        Wujiangbg.SetCellColor(Color.black);
        Wujiangbg.transform.localScale = new Vector3(0.8f, 0.8f, 1);
        // Spins the background a full turn clockwise every 10 seconds, forever, at constant speed.
        iTween.RotateAdd(Wujiangbg.gameObject, iTween.Hash("z", -360, "time", 10, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        scrollList = ComUICtrl.CreateScrollList(bg.gameObject, new Vector3(0, 8.877167f, -1), "ScrollList", new Vector2(110f, 120f), false, UIScrollList.ORIENTATION.HORIZONTAL, 16.6f);
        scrollList.snapEasing = EZAnimation.EASING_TYPE.Linear;
        scrollList.snap = true;
        // With touch scrolling off, only Update moves the list.
        scrollList.touchScroll = false;
    }

    public override void Start()
    {
        base.Start();

        // Cards must be assigned and non-empty before Start, because Cards[0] is read with no
        // check.
        for (int i = 0; i < Cards.Count; i++)
        {
            AddItem(Cards[i]);
        }
        // Appending a copy of the first card lets the loop wrap without a visible jump: with Cards
        // = [5, 7, 9] the list holds 5, 7, 9, 5.
        AddItem(Cards[0]);
        // A scroll time of 0 shows the first item at once.
        scrollList.ScrollToItem(0, 0f);

        // OtherUI runs after the list is filled, so subclasses can rely on bg and the list already
        // existing.
        OtherUI();
    }

    protected abstract void OtherUI();

    protected override void Update()
    {
        base.Update();
        if (scrollList == null || scrollList.Count == 0)
        {
            return;
        }

        // Waits until the previous scroll has settled before starting the next one.
        if (scrollList.IsMoved)
        {
            return;
        }

        // Once the snapped item is the last one (the copy of card 0), the list jumps back to index
        // 0, which looks the same. With four items, curindex goes 1, 2, 3, then resets to 1.
        if (scrollList.SnappedItem.Index == scrollList.Count - 1)
        {
            scrollList.ScrollListTo(0);
            curindex = 1;
        }

        // Each step scrolls to the next item over 3 seconds.
        scrollList.ScrollToItem(curindex, 3);

        curindex++;
    }
    /// <summary>
    /// Builds one carousel entry for a card: the portrait, a name plate, and one star per grade
    /// point.
    /// </summary>
    void AddItem(int cardId)
    {
        CardOrgAttr cardInfo = null;
        // Card ids missing from CardAllInfo add no item, so the list can be shorter than
        // Cards.Count + 1.
        if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(cardId, out cardInfo))
        {
            var listItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            var cardTex = ComUICtrl.CreateAsyncTextureSprite(listItem.gameObject, new Vector3(), "Cards/" + cardInfo.Image);
            cardTex.transform.localScale = new Vector3(1.15f, 1.15f, 1);
            float bgPosY = -29.18237f;		
            var nameBg = ComUICtrl.CreateAsyncTextureSprite(cardTex.gameObject, new Vector3(0, bgPosY, -1), "CommonBg/bg");
            nameBg.transform.localScale = new Vector3(0.6866118f, 0.6866118f, 1);
            ComUICtrl.CreateTextDJ(nameBg.gameObject, new Vector3(0, 0, -1), "Name", cardInfo.Name, Color.white, FontSize.BIG);
            // Centres the star row: for Grade 3 the first star sits at x = -8 and each next star
            // moves 8 right, giving -8, 0 and 8. Grade 0 draws no star.
            var initX = new Vector3(-(cardInfo.Grade - 1) * 4, -23.57793f, -1);
            for (int m = 0; m < cardInfo.Grade; m++)
            {
                var star = ComUICtrl.CreateAsyncTextureSprite(cardTex.gameObject, initX, "comm/Star2");
                star.transform.localScale = new Vector3(0.7582573f, 0.7582573f, 1);
                initX.x += 8;
            }
            scrollList.AddItem(listItem);
        }
    }

    /// <summary>
    /// Creates the two-button row 25 units either side of the centre. Subclasses call it before
    /// they set button texts or callbacks.
    /// </summary>
    protected void Btns()
    {
        mBtnObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, -41.5f, -1f), "BtnObj");
        int fontSize = 30;
        // Thai text uses a larger font on the left button and tighter line spacing on both text
        // layers of each button.
        if (GameConfig.Language == LanguageType.TH)
        {
            fontSize = 35;
        }
        leftBtn = ComUICtrl.CreateTexButton(mBtnObj.gameObject, new Vector3(-25, 0), null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, fontSize);
        rightBtn = ComUICtrl.CreateTexButton(mBtnObj.gameObject, new Vector3(25, 0), null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
        if (GameConfig.Language == LanguageType.TH)
        {
            leftBtn.spriteText.st.SetLineSpacing(0.8f);
            leftBtn.spriteText.st1.SetLineSpacing(0.8f);
            rightBtn.spriteText.st.SetLineSpacing(0.8f);
            rightBtn.spriteText.st1.SetLineSpacing(0.8f);
        }
    }
}

class ZhaoMuYuanBaoPanel : ZhaoMuBasePanel
{
    GameObject mDiscountObj = null;

    protected RecruitType mRecruitType = RecruitType.NULL;


    /// <summary>
    /// bg must already exist, so this has to be called after Awake. When single is true, only
    /// rightBtn is created and leftBtn stays null, so leftAct and leftStr are ignored.
    /// </summary>
    public void SetData(string title, System.Action leftAct, string leftStr, System.Action rightAct, string rightStr, bool single, int leftRecruitNum = 10, RecruitType type = RecruitType.NULL)
    {
        ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 60.85f, -1), "Title", title, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);		
        if (single)
        {
            OneBtn();
        }
        else
        {
            Btns();
        }
        if (leftBtn != null)
        {
            leftBtn.ButtonCallBack = leftAct;
            leftBtn.Text = leftStr;
        }
        rightBtn.ButtonCallBack = rightAct;
        rightBtn.Text = rightStr;

        mRecruitType = type;

      
        if (single == false)
        {
            // Discount markers sit in front of the buttons and start hidden; Update shows them
            // while a recruit discount is running.
            mDiscountObj = ComUICtrl.CreateObj(mBtnObj.gameObject, new Vector3(0f, 0f, -5), "DiscountObj");
            // Yellow strip across each button's text, lowered by a quarter of the text height.
            var leftLine = Goblin.CreateSimple(mDiscountObj.transform, new Vector3(leftBtn.transform.localPosition.x, -leftBtn.spriteText.boundary.y / 4f), "comm/bg_Fang4", anchor: GBE_Anchor.MiddleCenter);
            leftLine.SetCellColor(Color.yellow);
            // Converts the text width to local units; the strip is its width divided by 5 across
            // and 0.3 high.
            leftLine.transform.localScale = new Vector3(leftBtn.spriteText.boundary.x *UIManager.ScreenPos2LocalPos/5f , 0.3f);

            // The left value is the per-recruit discount times leftRecruitNum (default 10), and
            // the right value is the single discount. RecruitType.NULL gives 0.
            ComUICtrl.CreatText(mDiscountObj.gameObject, new Vector3(-25f,9f), "LDiscountValue", string.Format(MLString.DisCountTextFormat, ZhaoMuItem.getRecruitDiscount(mRecruitType) * leftRecruitNum), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

            var rightLine = Goblin.CreateSimple(mDiscountObj.transform, new Vector3(rightBtn.transform.localPosition.x, -rightBtn.spriteText.boundary.y / 4f), "comm/bg_Fang4", anchor: GBE_Anchor.MiddleCenter);
            rightLine.SetCellColor(Color.yellow);
            rightLine.transform.localScale = new Vector3(rightBtn.spriteText.boundary.x *UIManager.ScreenPos2LocalPos/5f , 0.3f);
          
            ComUICtrl.CreatText(mDiscountObj.gameObject, new Vector3(25,  9f), "RDiscountValue", string.Format(MLString.DisCountTextFormat, ZhaoMuItem.getRecruitDiscount(mRecruitType)), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
            mDiscountObj.SetActive(false);
        }
    }

    /// <summary>
    /// Single-button layout: rightBtn goes on bg, lower than the two-button row.
    /// </summary>
    private void OneBtn()
    {
        rightBtn = ComUICtrl.CreateTexButton(bg.gameObject, new Vector3(0, -52.5f, -1f), null, string.Empty, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30);
    }

    /// <summary>
    /// Lays out the owned-YuanBao label, icon and amount left to right. Each piece starts where the
    /// last one ends, and the group is then shifted left by half its total width so it is centred
    /// on x = 0.
    /// </summary>
    protected override void OtherUI()
    {
        var YongYouObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(0, -32.0393f, -1f), "YuanBaoObj");
        var YongYou = ComUICtrl.CreatText(YongYouObj, new Vector3(0f, 0, -1), "YongYou", MLString.Yong_You, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);		
        float posX = YongYou.boundary.x + 2.3f;
        Goblin YuanBao = Goblin.CreateSimple(YongYouObj.transform, new Vector3(posX, 0, -1), "DaoJu/YuanBao", anchor: GBE_Anchor.MiddleLeft);
        YuanBao.transform.localScale = new Vector3(0.4049496f, 0.4049496f, 1);
        // The icon's size rectangle is converted to local units and multiplied by the same 0.405
        // scale applied to the icon.
        posX += YuanBao.SizeRect.width / UIManager.ScreenPos2LocalPos * 0.4049496f;
        var yuanbaoNum = ComUICtrl.CreatText(YongYouObj, new Vector3(posX, 0, -1), "YuanBaoNum", ":" + GameDataMng.UserInfo.YuanBao, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);		
        posX += yuanbaoNum.boundary.x;
        YongYouObj.transform.localPosition -= new Vector3(posX / 2f, 0);
    }

    protected override void Update()
    {
        base.Update();
        if (null != mDiscountObj)
        {
            // Checked every frame, so the markers appear or disappear as soon as the discount
            // state changes.
            mDiscountObj.SetActive(UserInfoUtils.isRecruitDiscount());
        }
    }
}

class ZhaoMuItemPanel : ZhaoMuBasePanel
{
    public int daoJuID;
    public int itemNum;
    OneItemInfo itemInfo;
    const int maxNum = 10;

    protected override void Awake()
    {
        // Buttons are created here so they exist before Start assigns their texts and callbacks.
        base.Awake();
        Btns();
    }
    public override void Start()
    {
        // base.Start calls OtherUI before SetBtnAction caps itemNum, so the "x" label shows the
        // count as it was set, not the capped one.
        base.Start();
        SetBtnAction();
    }
    protected override void OtherUI()
    {
        // When daoJuID is not found in the item table, neither the title nor the item row is
        // drawn.
        if (GameDataMng.GameInfo.Item.TryGetValue(daoJuID, out itemInfo))
        {
            ComUICtrl.CreatText(bg.gameObject, new Vector3(0, 60.85f, -1), "Title", itemInfo.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0, true);			
            var YuanBaoObj = ComUICtrl.CreateObj(bg.gameObject, new Vector3(0, -31.86574f, -1f), "YuanBaoObj");
            Goblin YuanBao = Goblin.CreateSimple(YuanBaoObj.transform, new Vector3(0, 0, -1), "DaoJu/" + itemInfo.Image, anchor: GBE_Anchor.MiddleLeft);			
            YuanBao.transform.localScale = new Vector3(0.6544366f, 0.6544366f, 1);
            float posX = YuanBao.SizeRect.width / UIManager.ScreenPos2LocalPos * 0.6544366f;
            var yuanbaoNum = ComUICtrl.CreatText(YuanBaoObj, new Vector3(posX, 0, -1), "YuanBaoNum", "x" + itemNum, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);			
            posX += yuanbaoNum.boundary.x;
            YuanBaoObj.transform.localPosition -= new Vector3(posX / 2f, 0);
        }
    }

    private void SetBtnAction()
    {
        // Caps the batch at maxNum: with 25 items the left button offers 10.
        itemNum = CalculateItemNum(itemNum);
        leftBtn.Text = string.Format(MLString.ZhaoMuLing_ShiYong_1, itemNum);
        // The lambda reads itemNum when clicked, not when assigned.
        leftBtn.ButtonCallBack = () => { BtnCallbackWrapper(itemNum); };
        rightBtn.Text = MLString.ZhaoMuLing_ShiYong_2;
        rightBtn.ButtonCallBack = () => { BtnCallbackWrapper(1); };
    }

    private void BtnCallbackWrapper(int recruitNum)
    {
        // Zero or negative counts show the not-enough tip and close the panel.
        if (recruitNum <= 0)
        {
            NotEnoughItem();
            return;
        }

        // Blocks recruits that would overflow the card roster: with 98 owned, a maximum of 100 and
        // 10 to recruit, 108 > 100 opens the full-roster prompt.
        if (GameDataMng.UserInfo.ownCards.Count + recruitNum > GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(gameObject);
            return;
        }

        WebRequestHelper.ItemShiyongBtn(daoJuID, recruitNum, WebRequest);
    }

    /// <summary>
    /// Reads msg["ID"] as a dictionary and adds each of its values as a card to a new GainCardPage.
    /// The order follows the dictionary's value order.
    /// </summary>
    private void WebRequest(LitJson.JsonData msg)
    {
        var out2 = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["ID"]);
        var getPage = PagesRoot.CreatePageAtRoot<GainCardPage>();
        var cardList = new List<int>(out2.Values);

        for (int i = 0; i < cardList.Count; i++)
        {
            getPage.AddOneCard(cardList[i]);
        }
        // Leaving the gain page goes back to the main bazaar screen.
        getPage.ReturnAct = MainMenuMeths.Inst.SetBtnMainBazaar;
    }

    private int SwitchHouse(int ID)
    {
        switch (ID)
        {
            case 112:
                return 3;
            case 111:
                return 2;
            default:
                return 1;
        }
    }

    private void NotEnoughItem()
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData("没有足够的道具", invokeTime: 2.5f);
        DestroySelf();
    }

    /// <summary>
    /// Only the upper bound is applied; zero or negative values pass through and are caught by
    /// BtnCallbackWrapper.
    /// </summary>
    private int CalculateItemNum(int input)
    {
        if (input > maxNum)
        {
            return maxNum;
        }
        return input;
    }
}
