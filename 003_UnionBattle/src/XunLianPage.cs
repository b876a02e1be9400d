/*
 * Lets the player choose one main card and up to ten fodder cards, previews the resulting level,
 * exp and skill-upgrade chance, and sends the choice to the server. Start builds the widgets, then
 * GetListCard splits the user's cards into pages of ten IDs and UpdateCardList turns each page
 * into one scroll-list item. Picking a main card, through the picker or the ID saved under
 * kPrevXunLianCardId, runs UpdateUI, which rebuilds the list and clears the selection. Each fodder
 * toggle goes through CardImageBtnCallback, which keeps selectdCardIDs, skillCnt and expOfCard in
 * step before SetListItemInfo_vice redraws the preview. Confirming runs checkYinLiang, xunLian,
 * XunLianWuJiang and then xunLianCallback.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class XunLianPage : StrengthPage
{
    /// <summary>
    /// Only stores the card. When this is called before Start, Start skips the saved-ID fallback
    /// and builds the page around this card.
    /// </summary>
    public void MainCard(OneCardInfo maincard)
    { mainCardInfo = maincard; }

    private const float y_1 =  13.43095f;
    /// <summary>
    /// Row heights for ViceCardPos: indexes 0-4 form the top row at y_1 and indexes 5-9 the bottom
    /// row at y_2, with x running from -47 to 47 in steps of 23.5, so one page of ten cards fills
    /// both rows.
    /// </summary>
    private const float y_2 = -13.20982f;

    //副卡两行的位置
    private static Vector3[] ViceCardPos = new Vector3[] {
        new Vector3(-47.0f,   y_1  , -5.0f),
        new Vector3(-23.5f,   y_1  , -5.0f),
        new Vector3(  0.0f,   y_1  , -5.0f),
        new Vector3( 23.5f,   y_1  , -5.0f),
        new Vector3( 47.0f,   y_1  , -5.0f),

        new Vector3(-47.0f,   y_2  , -5.0f),
        new Vector3(-23.5f,   y_2  , -5.0f),
        new Vector3(  0.0f,   y_2  , -5.0f),
        new Vector3( 23.5f,   y_2  , -5.0f),
        new Vector3( 47.0f,   y_2  , -5.0f)
    };

    //武将选择相关
    UIScrollList cardList;
    /// <summary>
    /// Cached count of item kTuFeiDanItemId. It is refreshed by TryGetValue in TextInfo, in bulk
    /// selection and after a purchase, and it is 0 when the user has none.
    /// </summary>
    int iItemNum;
    /// <summary>
    /// True only while QuanxuanCallback is firing button callbacks. This makes CardImageBtnCallback
    /// follow the select-all button's state instead of toggling each card.
    /// </summary>
    bool quanXuan = false;
    StateButton quanxuanBtn;

    /// <summary>
    /// Copy of mainCardInfo.ID set by InitMainCard. It stays 0 until a main card is chosen, so
    /// getNeedGold returns 0 unless a card with ID 0 is owned.
    /// </summary>
    int mainCardID = 0;
    OneCardInfo mainCardInfo;
    int mainCardSkillID = 0;

    CardCommon mainCardImg;

    GameObject mItemUseObj;
    StateButton DaoJuShiYongBtn;

    /// <summary>
    /// Whether the double option is on. It goes to the server with the request and raises the exp
    /// multiplier in SetListItemInfo_vice from 1 to 2.
    /// </summary>
    bool bIsDouble = false;

    SpriteText tufeidan;

    /// <summary>
    /// CardoldAtt through CardOldExp are copied from the main card just before the request, so
    /// XunlianEffect can show values from before and after.
    /// </summary>
    int CardoldAtt;
    int CardoldDef;
    int CardoldHp;
    int CardoldSkillLv;
    int CardOldLev;
    int CardOldExp;
    SpriteText cardUpgradeInfo1;
    SpriteText cardUpgradeInfo2;
    SpriteText cardUpgradeInfo3;

    SpriteText starCardWarn;

    ImageButton mainCardBtn;

    /// <summary>
    /// Plus icon over the empty main-card frame. The first UpdateUI destroys it once a card image
    /// takes its place.
    /// </summary>
    Goblin add;

    SpriteText _cardName;

    /// <summary>
    /// Eligible fodder IDs split into pages of at most ten. Page n becomes scroll-list item n.
    /// </summary>
    List<List<int>> wuJiangList = new List<List<int>>();
    /// <summary>
    /// Fodder picked for the next request. The callbacks refuse to add an eleventh card.
    /// </summary>
    List<OneCardInfo> selectdCardIDs = new List<OneCardInfo>();
    /// <summary>
    /// Buttons in creation order. Pages are built in order, so page p's buttons sit at indexes p*10
    /// to p*10+9, which QuanxuanCallback relies on.
    /// </summary>
    List<StateButton> cardButtonList = new List<StateButton>();
    List<GameObject> QiangHuaCardList = new List<GameObject>();
    /// <summary>
    /// Number of selected cards whose OrgSkill1 matches the main card's skill by IsSameSkill.
    /// SetListItemInfo_vice multiplies the per-card chance by this count.
    /// </summary>
    int skillCnt = 0;
	
    /// <summary>
    /// UserSetting key that remembers the last main card, so the page reopens with it.
    /// </summary>
    public const string kPrevXunLianCardId = "PrevXunLianCardId";
    private const int kTuFeiDanItemId = 9;
    /// <summary>
    /// The build order matters: AllButton creates quanxuanBtn and mItemUseObj before TextInfo
    /// attaches text to them.
    /// </summary>
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -10f, MLString.XUN_LIAN, MLString.QIU_ZHU, ShowHelp, MLString.FAN_HUI, OpenXunLianSelect, FontSize.TITLE); 
        
        InitUpgradeText();
        AllButton();
        TextInfo();
        CardScrolList();
        GetListCard();
        // Only the first two pages are built up front. MoveItem builds later pages as the player
        // scrolls toward them.
        if (wuJiangList.Count > 0)
        {
            UpdateCardList(0);
            if (wuJiangList.Count > 1)
            {
                UpdateCardList(1);
            }
        }
        
        if (mainCardInfo == null)
        {
            // The saved ID is used only if the user still owns that card. Otherwise the page opens
            // with no main card.
            int cardId = UserSetting.getCurUserSetting().GetInt(kPrevXunLianCardId);
            if (GameDataMng.UserInfo.cards.ContainsKey(cardId))
            {
                mainCardInfo = GameDataMng.UserInfo.cards[cardId];
            }
        }       

        if (mainCardInfo != null)
        {
            UpdateUI();
        }

        // The guide steps are nested, so each later check starts only from the callback of the one
        // before it.
        GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_SelectMainCard, null,
            () =>
            {
                GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_SelectViceCard, null,
                    () =>
                    {
                        GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_UseDouble, null,
        () =>
        {
        }
        );
                    }
                    );                
            }
            );
    }

    /// <summary>
    /// Rebuilds everything that depends on the main card. The fodder filter, the same-skill marks
    /// and the cost all change with it, so the list is rebuilt and the selection is dropped.
    /// </summary>
    private void UpdateUI()
    {
        if (add != null)
        {
            Destroy(add.gameObject);
        }

        InitMainCard();
        // GetListCard appends to wuJiangList, so the old pages must go first or they would be
        // listed twice.
        if (wuJiangList.Count > 0)
        {
            wuJiangList.Clear();
        }
        GetListCard();
        cardList.ClearList(true);
        selectdCardIDs.Clear();
        cardButtonList.Clear();

        // selectdCardIDs was just cleared, so this shows a count of 0.
        xuanZeWuJiang.Text = string.Format(MLString.Select_WuJiang_Num, selectdCardIDs.Count);

        if (wuJiangList.Count > 0)
        {
            UpdateCardList(0);
            if (wuJiangList.Count > 1)
            {
                UpdateCardList(1);
            }
        }
        // Returns select-all to its first state, so the next press selects instead of deselecting.
        quanxuanBtn.SetButtonState((int)StateButton.EBtnState.normal, 0);
        ResetImageInfo(mainCardInfo);
    }

    //武将升级相关信息
    private void InitUpgradeText()
    {      
        // The two backgrounds are anchored right and left at the same origin, so they meet at the
        // centre of okObj.
        var okObj = ComUICtrl.CreateObj(gameObject, new Vector3(22.4905f, 64.96214f, -1f), "textBg", false);

        Goblin goblin1 = Goblin.CreateSimple(okObj.transform, gbd_comm.TextBackRight, new Rect(0, 0, 213, 198), "leftTextBg", GBE_Anchor.MiddleRight);
        goblin1.transform.localPosition = new Vector3(0, 0, 0);

        Goblin goblin2 = Goblin.CreateSimple(okObj.transform, gbd_comm.TextBackLeft, new Rect(0, 0, 213, 198), "rightTextBg", GBE_Anchor.MiddleLeft);
        goblin2.transform.localPosition = new Vector3(0, 0, 0);

        cardUpgradeInfo1 = ComUICtrl.CreatText(okObj.gameObject, new Vector3(-30f, 11.5f, -1f), "xunlianinfo", MLString.KAPAI_XUNLIAN_INIT1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        cardUpgradeInfo2 = ComUICtrl.CreatText(okObj.gameObject, new Vector3(-30f,    0f, -1f), "xunlianinfo", MLString.KAPAI_XUNLIAN_INIT2, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        cardUpgradeInfo3 = ComUICtrl.CreatText(okObj.gameObject, new Vector3(-30f, -11.5f, -1f), "xunlianinfo", MLString.KAPAI_XUNLIAN_INIT3, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    /// <summary>
    /// Creates the main-card image on the first call and re-initialises it on later calls, then
    /// shows the zero-gain preview through WuJiangUpgradeTextInfo.
    /// </summary>
    private void ResetImageInfo(OneCardInfo mainCard)
    {
        // expOfCard and skillCnt must restart at 0 because UpdateUI clears the fodder selection.
        expOfCard = 0;
        skillCnt = 0;
         if (mainCardImg == null)
         {
             mainCardImg = ComUICtrl.CreateComponent<CardCommon>(mainCardBtn.transform, new Vector3(0f, 0f, -1f));
             mainCardImg.Init(mainCardInfo, true);
             mainCardImg.transform.localScale = new Vector3(1.415307f, 1.432999f, 1f); ;

             Vector3 scale = new Vector3(0.86483f, 0.86483f, 1f);
             if (GameConfig.Language == LanguageType.EN)
             {
                 scale = new Vector3(0.8f, 0.8f, 1f);
             }
             _cardName = ComUICtrl.CreatText(mainCardImg.gameObject, new Vector3(0, -17.0241966f, -10), "CardName", mainCardInfo.Name, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
             // The name is a child of the scaled card image. Inverting the parent scale
             // (1/1.415307 ≈ 0.707) keeps the text at its own size.
             _cardName.transform.localScale = new Vector3(1 / mainCardImg.transform.localScale.x, 1 / mainCardImg.transform.localScale.y,1);
         }
         else
         {
             mainCardImg.Init(mainCardInfo, true);
             _cardName.Text = mainCardInfo.Name;
         }
         WuJiangUpgradeTextInfo();
    }

    //创建副卡界面
    private void CreateViceCardPart()
    {
        GameObject viceCardObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 28.6625f, -1f), "VicecardObj", false);

        Goblin goblin = Goblin.Create(viceCardObj.transform, "Note", new Vector3(0.5011539f, 6.584288f, 2), gbd_comm.note);
        goblin.transform.localScale = new Vector3(1.036875f, 1f, 1f);

        float width = 55;
        if (GameConfig.Language == LanguageType.KR || GameConfig.Language == LanguageType.TH)
        {
            width = 60;
        }
        // Counter of selected fodder. UpdateUI and each card callback rewrite it.
        xuanZeWuJiang = ComUICtrl.CreatText(viceCardObj, new Vector3(0, 6.756224f, 0), "XuanWuJiang", string.Format(MLString.Select_WuJiang_Num, 0), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, width, 0, true);
    }

    /// <summary>
    /// Builds the cost and gold row, the hint beside quanxuanBtn, the fodder counter and the item
    /// counter. It needs AllButton to have run first.
    /// </summary>
    private void TextInfo()
    {
        GameObject yinliangObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, -42.57324f, 0), "YinLiangObj", false);
        var bgInfo = Goblin.CreateSimple(yinliangObj.transform, new Vector3(0f, 0f, 1f), "ListSource/ListBgCyan", default(Rect), GBE_Anchor.MiddleCenter);
        bgInfo.transform.localScale = new Vector3(1, 0.65f, 1);

        // The required-gold text sits at x and the current-gold text at -x, so the two mirror each
        // other around the row's centre.
        float x = -43.48634f;
        if(GameConfig.Language == LanguageType.EN)
        {
            x = -56.64241f;
        }

        if (GameConfig.Language == LanguageType.VN)
        {
            x = -58.437f;
        }

        xuYaoYinLiang = ComUICtrl.CreatText(yinliangObj, new Vector3(x, 0f, -1), "suoxuyinliang", MLString.SUOXU_TONGQIAN + MLString.TIAOZHAN_ORANGE + "0", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        float w = 67;
        float yy = 0f;
        if (GameConfig.Language == LanguageType.VN)
        {
            yy = -3.1414f;
        }
        if (GameConfig.Language == LanguageType.EN)
        {
            w = 80;
        }
        if(GameConfig.Language == LanguageType.TH)
        {
            w = 77;
        }

        var spt = ComUICtrl.CreatText(quanxuanBtn.gameObject, new Vector3(-87.83233f, yy, 0f), "ChangAnTiShi", ComUICtrl.ColorTransform(251, 208, 78) + MLString.ChangAnTiShi, Color.white, FontSize.SML , SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, w, 0, true);
        if (GameConfig.Language == LanguageType.EN)
        {
            spt.transform.localScale = new Vector3(1/1.3f, 1 / 1.3f, 1);
        }
        else
        {
            spt.transform.localScale = new Vector3(1/1.3f, 1/ 1.3f, 1);
        }

        dangQianYinLiang = ComUICtrl.CreatText(yinliangObj, new Vector3(-x, 0f, -1), "dangqianyinlian", MLString.DANGQIAN_TONGQIAN + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.Gold, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);

        CreateViceCardPart();

        // Leaves iItemNum at 0 when the user has none of this item.
        GameDataMng.UserInfo.userItem.TryGetValue(kTuFeiDanItemId, out iItemNum);
        tufeidan = ComUICtrl.CreatText(mItemUseObj, new Vector3(7.02098f , 0f, 1f), "ItemUseTip", string.Format(MLString.TuFeiDan_Num, 0, iItemNum), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 62, 0, true);
        if (GameConfig.Language == LanguageType.EN)
        {
            tufeidan.transform.localScale = new Vector3(0.9f, 0.9f, 1);
        }
        else if(GameConfig.Language == LanguageType.TH)
        {
            tufeidan.SetLineSpacing(0.6f);
        }
    }

    //武将选择界面
    private void AllButton()
    {
        // Creates the double-item toggle, the confirm button, select-all and the main-card picker
        // button.
        mItemUseObj = ComUICtrl.CreateObj(gameObject, new Vector3(-52.40263f, -57.08234f, -20f), "ItemUseObj", true);

        DaoJuShiYongBtn = ComUICtrl.CreateStateButton(mItemUseObj, Vector3.zero, "CardGroupItem/ListSelect", SetTabState, string.Empty, FontSize.None, 100, 1f, 1.0f);
        DaoJuShiYongBtn.transform.localScale = new Vector3(1.3f, 1.3f);

        var queren = ComUICtrl.CreateTexButton(gameObject, new Vector3(38, -57.08234f, 0f),
            delegate
            {
                // The request goes out only with a main card and at least one fodder card.
                // Otherwise a tip names whichever is missing, and the main card is checked first.
                if (mainCardInfo != null && selectdCardIDs.Count > 0)
                {
                    checkYinLiang();
                }
                else if (mainCardInfo == null)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.XUNLIAN_WUJIANG_SELECT, 2.5f);
                }
                else if (selectdCardIDs.Count <= 0)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0.0f, 50.0f, 0.0f), null).SetData(MLString.QIANG_HUA_BIAO_TI_TIP, 2.5f);
                }
            }
            , MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);


        quanxuanBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(55.6f, 26.53644f, -1f), "CardGroupItem/ListSelect", QuanxuanCallback, string.Empty, FontSize.None, 100, 1f, 1.0f);
        quanxuanBtn.transform.localScale = new Vector3(1.3f, 1.3f);

        GuidePage.CheckGuide(this, GuidePage.GuideType.QiangHua_FuKa_XuanZe, quanxuanBtn, () =>
        {
            GuidePage.CheckGuide(this, GuidePage.GuideType.QiangHua_FuKa_QiangHua, queren.Btn);
        });

        float x = -5f;
        if (GameConfig.Language == LanguageType.EN)
        {
            x = -6.417096f;
        }
        var spt = ComUICtrl.CreatText(quanxuanBtn.gameObject, new Vector3(x, 0.0f, 0.0f), "quanxuan", MLString.QUAN_XUAN, Color.white, FontSize.ENBIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100, 0, true);
        if (GameConfig.Language != LanguageType.EN)
        {
            spt.transform.localScale = new Vector3(1.0f / 1.3f, 1.0f / 1.3f);
        }
        else
        {
            spt.transform.localScale = new Vector3(1.2f / 1.3f, 1.2f / 1.3f);
        }

        int height = 38;
        if (GameConfig.Language == LanguageType.TH)
        {
            height = 26;
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            height = 28;
        }

        // Opens WuJiangSelectList with the cards from GetMainCardSelectList, with the current main
        // card preselected.
        mainCardBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(-41.08184f, 64.96214f), "ZhuangBei/kuang",
            delegate
            {
                WuJiangSelectList wujiangChoosePage = CreatePage<WuJiangSelectList>(false);
                wujiangChoosePage.CardList = GetMainCardSelectList();
                wujiangChoosePage.TitleText = MLString.XUAN_ZE_XUN_LIAN_WU_JIANG;

                wujiangChoosePage.SelectCard = mainCardInfo;
                // The picker calls back with the chosen card. UpdateUI then rebuilds the page and
                // the picker object is destroyed.
                wujiangChoosePage.Init(delegate(OneCardInfo mainCard)
                {
                    mainCardInfo = mainCard;
                    UpdateUI();
                    Destroy(wujiangChoosePage.gameObject);
                });
            }, MLString.Select_WuJiang, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, height);

        mainCardBtn.spriteText.transform.localPosition = new Vector3(0f, -10f, 0f);
        mainCardBtn.spriteText.gameObject.AddComponent<BlinkSprite>();
        add = Goblin.CreateSimple(
            mainCardBtn.transform, new Vector3(0f, 0f, -5f), "MainPageInfo/icon_Add", default(Rect), GBE_Anchor.MiddleCenter);
        Vector3 pos = add.transform.position;
        pos.z = -50;
    }

    #region add arrows to force guide

    /// <summary>
    /// Rotates a new panel by 90*dir degrees and puts the arrow sprite along its local down axis,
    /// 32.5 units for even dir and 30 for odd. For example, dir 1 turns it 90° with a 30-unit
    /// offset.
    /// </summary>
    public static Goblin addArrowToPos(Transform parent, Vector3 pos, int dir)
    {
        MyPanelBase tmp = MyPanelBase.CreatePanel<MyPanelBase>(parent, pos);
        tmp.gameObject.name = "arrows";
        tmp.transform.Rotate(new Vector3(0f, 0f, 90 * dir));
        Goblin jiantou = Goblin.CreateSimple(
            tmp.transform, Vector3.down * (dir % 2 == 0 ? 32.5f : 30f), "Help/jiantou", default(Rect), GBE_Anchor.MiddleCenter);

        jiantou.gameObject.AddComponent<ArrowAutoMove>();

        return jiantou;
    }

    #endregion
 
    

    /// <summary>
    /// Main-card candidates. Cards with OrgCardID 5001 to 5020 are left out. A card whose skill is
    /// in CardSkill is included only if its level or its skill level is below the maximum, and a
    /// card whose skill is not in the table is always included.
    /// </summary>
    private List<OneCardInfo> GetMainCardSelectList()
    {
        List<OneCardInfo> tmpMainCardSelectList = new List<OneCardInfo>();
        foreach (var keyPar in GameDataMng.UserInfo.cards)
        {
            OneCardInfo tempCard_info = null;
            GameDataMng.UserInfo.cards.TryGetValue(keyPar.Key, out tempCard_info);

            if (tempCard_info.OrgCardID > 5000 && tempCard_info.OrgCardID < 5021)
                continue;

            int skill1 = tempCard_info.OrgSkill1;
            int skLevel1 = tempCard_info.SkillLevel1;

            if (GameDataMng.GameInfo.CardSkill.ContainsKey(skill1))
            {
                // A card at MaxLevel whose skill is already at CardSkillMaxLevel fails this test,
                // so it cannot be chosen.
                if ( tempCard_info.Level < tempCard_info.MaxLevel || skLevel1 < GameDataMng.GameInfo.CardSkillMaxLevel)
                {
                    tmpMainCardSelectList.Add(tempCard_info);
                }
            }
            else
            {
                tmpMainCardSelectList.Add(tempCard_info);
            }
        }
        return tmpMainCardSelectList;
    }

    private void CardScrolList()
    {
        // Horizontal list with one item per page. The arrow buttons and reaching the scroll end
        // step through the pages with MoveItem.
        cardList = ComUICtrl.CreateScrollList(gameObject, 
            new Vector3(0, -6.268259f, -1), 
            "MiddleBtnList", 
            new Vector2(126, 60), 
            true, 
            UIScrollList.ORIENTATION.HORIZONTAL, 
            10f);

        cardList.OnScrollToEnd = delegate()
        {
            MoveItem(true);
        };

        ImageButton arrow1 = ComUICtrl.CreateImageButton(cardList.gameObject, 
            new Vector3(-62.78564f, 0, -20), 
            "CommonBtnUI/Jiantou", 
            delegate()
            {
                MoveItem(false);
            }, string.Empty,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center);
        // Same arrow sprite as the right button, turned 180° to point left.
        arrow1.transform.Rotate(new Vector3(0f, 0f, 180));

        ComUICtrl.CreateImageButton(cardList.gameObject, 
            new Vector3(62.78564f, 0, -20), 
            "CommonBtnUI/Jiantou", 
            delegate()
            {
                MoveItem(true);
            }, string.Empty,
            SpriteText.Anchor_Pos.Middle_Center,
            SpriteText.Alignment_Type.Center
            );
    }

    /// <summary>
    /// Finds the snapped page and scrolls one page forward or back. Going forward, it first builds
    /// the next page when the list does not yet hold it.
    /// </summary>
    private void MoveItem(bool next)
    {
        int index = 0;
        if (cardList.SnappedItem != null)
        {
            index = cardList.SnappedItem.Index;
        }

        if (next)
        {
            // Example: snapped on page 1, with 4 pages and 2 items built. Since 2 < 4 and 2 < 3,
            // page 2 is built, then the list scrolls to it.
            if (index + 1 < wuJiangList.Count && cardList.Count < index + 2)
            {
                UpdateCardList(index + 1);
            }

            cardList.ScrollToItem(index + 1, 2f);
        }
        else
        {
            cardList.ScrollToItem(index - 1, 2f);
        }
    }

    /// <summary>
    /// Caches the ID and skill used by the fodder filter and cost, and saves the ID under
    /// kPrevXunLianCardId.
    /// </summary>
    private void InitMainCard()
    {
        mainCardID = mainCardInfo.ID;
        mainCardSkillID = mainCardInfo.OrgSkill1;
        UserSetting.getCurUserSetting().SetInt(kPrevXunLianCardId, mainCardID);
    }

    private void WuJiangUpgradeTextInfo()
    {
        // Exp is kept as a running total and each level takes 100. For example, Exp 250 shows 50
        // toward the next level.
        int curExp = (int)(Math.Round((double)GameDataMng.UserInfo.cards[mainCardID].Exp)) % 100;
        int skill1 = mainCardInfo.OrgSkill1;
        int skillLevel1 = mainCardInfo.SkillLevel1;
        cardUpgradeInfo1.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO1, 0);
        // Level is shown as Level+1, and here before and after are the same because nothing is
        // selected yet.
        cardUpgradeInfo2.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO2, mainCardInfo.Level + 1, curExp, mainCardInfo.Level + 1, curExp);
        // The next skill level is clamped to CardSkillMaxLevel. A skill level of 0 shows NO_SKILL
        // instead.
        int nextSkillLevel = skillLevel1 + 1 > GameDataMng.GameInfo.CardSkillMaxLevel ? GameDataMng.GameInfo.CardSkillMaxLevel : skillLevel1 + 1;
        if (skillLevel1 != 0)
        {
            cardUpgradeInfo3.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO3, skillLevel1, nextSkillLevel, 0);
        }
        else
        {
            cardUpgradeInfo3.Text = MLString.NO_SKILL;
        }
    }

    /// <summary>
    /// Refuses when the discounted cost exceeds the user's gold. Otherwise, if any fodder has Grade
    /// 2 or more, it asks for confirmation before xunLian runs.
    /// </summary>
    void checkYinLiang()
    {
        if (getCurNeedGold() > GameDataMng.UserInfo.Gold)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.EQUIP_STRENGTHEN_WRONG, 2.5f);
        }
        else
        {
            bool warningCard = false;
            foreach (OneCardInfo card in selectdCardIDs)
            {
                if (card.Grade >= 2)
                {
                    warningCard = true;
                    break;
                }
            }

            if (warningCard)
            {
                ComUICtrl.CreateDialog(gameObject, MLString.XunLian_GaoXinJi, MLString.QUE_DING, xunLian);
            }
            else
            {
                xunLian();
            }
        }
    }

    /// <summary>
    /// Copies the main card's stats before the server changes them. It then sends the IDs with the
    /// main card first and the fodder in selection order, for example "12,34,56".
    /// </summary>
    void xunLian()
    {
        CardoldAtt = mainCardInfo.Attack;
        CardoldDef = mainCardInfo.Defence;
        CardoldHp = mainCardInfo.HP;
        CardOldLev = mainCardInfo.Level;
        CardOldExp = mainCardInfo.Exp;
        CardoldSkillLv = mainCardInfo.SkillLevel1;
        string sendCards = string.Empty;
        List<OneCardInfo> cardTmp = new List<OneCardInfo>();
        cardTmp.Add(mainCardInfo);
        cardTmp.AddRange(selectdCardIDs);
        
        for (int i = 0; i < cardTmp.Count; i++)
        {
            sendCards += cardTmp[i].ID;
            if (i < cardTmp.Count - 1)
            {
                sendCards += ',';
            }
        }

        WebRequestHelper.XunLianWuJiang(sendCards, bIsDouble, xunLianCallback);
    }

    void xunLianCallback(JsonData msg)
    {
        // "Succeed" opens the result effect with the snapshot and the fodder. "Failure" shows a
        // message box whose button calls SetBtnMainQiangHua. Any other result is only logged.
        if ((string)msg["result"] == "Succeed")
        {
            StrengthenResultMsg resultInfo = GameDataMng.JsonToObject<StrengthenResultMsg>(msg);
            XunlianEffect xunlianEffect = CreatePage<XunlianEffect>(true);
            xunlianEffect.init(mainCardInfo, selectdCardIDs, CardoldAtt, CardoldDef, CardoldHp, CardoldSkillLv, CardOldLev, CardOldExp);

        }
        else if ((string)msg["result"] == "Failure")
        {
            PopWindowRoot.instance.MsgBox(MLString.TONG_QIAN_BU_ZU_TIP, MLString.QUE_DING, MainMenuMeths.Inst.SetBtnMainQiangHua, string.Empty);
        }
        else
        {
            MyDebug.Log("StrengthenMsgCallBack Eorr");
        }
    }

    /// <summary>
    /// True only when both skill IDs exist in CardSkill and are equal. Two cards sharing an ID
    /// missing from the table do not count as the same skill.
    /// </summary>
    public static bool IsSameSkill(int s1, int s2)
    {
        if (!GameDataMng.GameInfo.CardSkill.ContainsKey(s1))
        {
            return false;
        }
        if (!GameDataMng.GameInfo.CardSkill.ContainsKey(s2))
        {
            return false;
        }

        return s1 == s2;
    }

    /// <summary>
    /// Appends pages of up to ten eligible fodder IDs to wuJiangList. For example, 23 eligible
    /// cards give pages of 10, 10 and 3.
    /// </summary>
    void GetListCard()
    {
        List<int> tempList = new List<int>();
        List<OneCardInfo> OneCardInfoLst = new List<OneCardInfo>();
        OneCardInfoLst.AddRange(GameDataMng.UserInfo.cards.Values);
      
        // List.Sort is unstable and myComparison ends on an ID tie-break, so under IsFHDev the
        // second sort alone sets the order.
        OneCardInfoLst.Sort(Comparison);
        if(GameConfig.IsFHDev())
        {
            OneCardInfoLst.Sort(myComparison);
        }
        // When the main card is at MaxLevel, only fodder with the same skill is listed.
        bool maincardup = mainCardInfo != null && mainCardInfo.Level == mainCardInfo.MaxLevel ;
        foreach (OneCardInfo cardinfo in OneCardInfoLst)
        {
            if (cardinfo.ID == mainCardID)
                continue;
            // Cards with UseStatus 1 or more are never offered as fodder.
            if (cardinfo.UseStatus >= 1)
                continue;
            if (maincardup == true)
            {
                if (!IsSameSkill(cardinfo.OrgSkill1, mainCardInfo.OrgSkill1))
                {
                    continue;
                }
            }
            tempList.Add(cardinfo.ID);
            // When a page reaches ten, it is stored and a new one is started. The partial last
            // page is stored after the loop.
            if (tempList.Count == 10)
            {
                wuJiangList.Add(tempList);
                tempList = new List<int>();
            }
        }
        if (tempList.Count > 0)
        {
            wuJiangList.Add(tempList);
        }
    }

    /// <summary>
    /// Orders by Grade ascending, then by the sum of the three stat values, then by OrgCardID, then
    /// by ID.
    /// </summary>
    private int myComparison(OneCardInfo x, OneCardInfo y)
    {
        // Grade
        if (x.Grade != y.Grade)
        {
            return x.Grade.CompareTo(y.Grade);
        }

        // 最优
        int xV = x.AttackAndAdd + x.DefenceAndAdd + x.HPAndAdd;
        int yV = y.AttackAndAdd + y.DefenceAndAdd + y.HPAndAdd;

        // A sum of exactly 3 is treated as int.MaxValue, so those cards sort after every other
        // card of the same grade.
        if(xV == 3)
        {
            xV = int.MaxValue;
        }
        if (yV == 3)
        {
            yV = int.MaxValue;
        }

        if (xV != yV)
        {           
            return xV.CompareTo(yV);
        }

        //OrgCardID
        if (x.OrgCardID != y.OrgCardID)
        {
            return x.OrgCardID.CompareTo(y.OrgCardID);
        }

        //ID
        return x.ID.CompareTo(y.ID);

    }

    /// <summary>
    /// Cards without SkillInfo1 come first (0 - 1 gives -1), then the order is by GetBaseID, then
    /// by Grade.
    /// </summary>
    private int Comparison(OneCardInfo card1, OneCardInfo card2)
    {
        int card1HasSkill = (card1.SkillInfo1 != null) ? 1 : 0;
        int card2HasSkill = (card2.SkillInfo1 != null) ? 1 : 0;

        // 大招
        if (card1HasSkill != card2HasSkill)
        {
            return card1HasSkill - card2HasSkill;
        }

        //武将
        int baseId1 = card1.GetBaseID();
        int baseId2 = card2.GetBaseID();
        if (baseId1 != baseId2)
        {
            return baseId1 - baseId2;
        }
        else
        {
            return card1.Grade - card2.Grade;
        }
    }

    /// <summary>
    /// While true, the card callbacks pass an empty lock tip, so bulk selection does not show one
    /// tip per locked card.
    /// </summary>
    bool mSelectAllBtnClicking = false;
    /// <summary>
    /// In state 1 it selects the cards on the snapped page; in state 2 it deselects every card. It
    /// runs the same callbacks a tap would, with quanXuan set.
    /// </summary>
    private void QuanxuanCallback()
    {
        mSelectAllBtnClicking = true;//标记为选择全部按钮在点击
        if (wuJiangList.Count == 0) { return; }
       
        int index = 0;
        if (cardList.SnappedItem != null)
        {
            index = cardList.SnappedItem.Index;
        }
        if (quanxuanBtn.getState() == 1)
        {
            quanXuan = true;
            // Snapped page 2 covers buttons 20 to 29. The bound on cardButtonList.Count stops
            // early on a short last page.
            for (int i = index * 10; i < index * 10 + 10 && i < cardButtonList.Count; i++)
            {
                cardButtonList[i].ButtonCallBack();
            }
            quanXuan = false;
            if (mainCardInfo != null)
            {
                // With no main card, each callback only showed a tip, so the button stays in state
                // 1.
                quanxuanBtn.SetButtonState(2, 0);
            }
        }
        else if (quanxuanBtn.getState() == 2)
        {
            quanXuan = true;
            for (int i = 0; i < cardButtonList.Count; i++)
            {
                cardButtonList[i].ButtonCallBack();
                
            }
            quanXuan = false;
            quanxuanBtn.SetButtonState((int)StateButton.EBtnState.normal, 0);
        }
        mSelectAllBtnClicking = false;//选择全部按钮点击完毕
    }
   
    /// <summary>
    /// Builds one scroll item from page cardListIndex. It places each card at ViceCardPos[i], adds
    /// a long-press info view and a select button, and fills empty slots up to five so the top row
    /// is complete.
    /// </summary>
    void UpdateCardList(int cardListIndex)
    {
        if (cardListIndex > wuJiangList.Count)
        {
            return;
        }

        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        float width = (640F) / UIManager.ScreenPos2LocalPos;
        float height = (960F) / UIManager.ScreenPos2LocalPos;
         
        int i = 0;       
        for (; wuJiangList.Count > 0 && i < wuJiangList[cardListIndex].Count; ++i)
        {
              CardCommon cardTempObj = ComUICtrl.CreateComponent<CardCommon>(item.transform, ViceCardPos[i]);
              // A long press marks the head as clicked and opens CardInfoPage for this card.
              cardTempObj.LongPressAction = () =>
              {
                  cardTempObj.HeadClicked = true;
                  PagesRoot.CreatePage<CardInfoPage>(false).Init(cardTempObj.CardInfo);
              };
              cardTempObj.transform.localScale = new Vector3(0.74265f, 0.74265f, 1f);
              OneCardInfo cardInfoTemp = GameDataMng.UserInfo.cards[wuJiangList[cardListIndex][i]];
              cardTempObj.Init(cardInfoTemp, true);
              cardTempObj.CardGoblin.SetCellColor(Color.clear);

              float posY = 7.465959f;
              if (GameConfig.Language == LanguageType.TH)
              {
                  posY = 6.1125f;
              }
              SpriteText name = ComUICtrl.CreatText(cardTempObj.gameObject, new Vector3(11.93412f, posY, -10), "CardName"
                , cardInfoTemp.NameSX, Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left);

              // The level text is placed from the name's boundary, so it stays under the name
              // whatever the name's length.
              var lv = ComUICtrl.CreatText(name.gameObject, new Vector3(-name.boundary.x/2f, -name.boundary.y+1.5f, 0), "CardNameLV"
                 , "Lv" + (cardInfoTemp.Level + 1), Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left);
              
              int cardID = wuJiangList[cardListIndex][i];

            StateButton cardButton = ComUICtrl.CreateStateButton(cardTempObj.gameObject, new Vector3(8.796883f, -9.2121f, -20f), "CommonBtnUI/select_big", null, string.Empty, FontSize.None, 100, 1f, 1.0f);
            cardButton.transform.localScale = new Vector3(0.6410052f, 0.6410052f, 1f);

            // Skips locked cards. Otherwise it toggles the card and redraws the cost, in red when
            // above the user's gold, adding the discount when one is active.
            cardButton.ButtonCallBack = () =>
              {
                  if (cardTempObj.lockActionTip(mSelectAllBtnClicking ? string.Empty : MLString.LockTip_Source))
                  {
                      return;
                  }
                  CardImageBtnCallback(cardButton, cardTempObj, cardInfoTemp, cardID);
                  int zhe = 10;
                  if (GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo != null)
                  {
                      // Discount is a multiplier. For example, 0.8 gives zhe 8, and a missing
                      // discount keeps zhe at 10, which hides the discount text.
                      zhe = (int)(GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo.Discount * 10);
                  }
                  if (zhe == 10)
                  {
                      xuYaoYinLiang.Text = MLString.SUOXU_TONGQIAN + (getCurNeedGold() > GameDataMng.UserInfo.Gold ? MLString.COMMON_RED : MLString.TIAOZHAN_ORANGE) + getCurNeedGold();
                  }
                  else
                  {
                      xuYaoYinLiang.Text = MLString.SUOXU_TONGQIAN + (getCurNeedGold() > GameDataMng.UserInfo.Gold ? MLString.COMMON_RED : MLString.TIAOZHAN_ORANGE) + getCurNeedGold() + string.Format(MLString.ZHE_KOU, zhe);
                  }
                  xuanZeWuJiang.Text = string.Format(MLString.Select_WuJiang_Num, selectdCardIDs.Count);
              };
              // Tapping the card head runs the same toggle as the select button.
              cardTempObj.HeadAct = cardButton.ButtonCallBack;


            //如果大招相同打个标
            if (IsSameSkill(cardInfoTemp.OrgSkill1, mainCardSkillID))
            {
                Goblin new_goblin = Goblin.CreateSimple(cardTempObj.transform, new Vector3(0f, -17.80428f, -5f), "WenZi/jineng", default(Rect), GBE_Anchor.MiddleCenter);
                new_goblin.transform.localScale = new Vector3(1.3f, 1.3f);
            }

              cardButtonList.Add(cardButton);
        }

        // A page of 3 cards gets blank cards at positions 3 and 4. Pages of 5 or more get none.
        for (; i < 5; ++i)
        {
            CardCommon cardTempObj = ComUICtrl.CreateComponent<CardCommon>(item.transform, ViceCardPos[i]);
            cardTempObj.Init(null, false);
            cardTempObj.SetColor(Color.clear);
        }

        cardList.AddItem(item);
        cardList.snap = true;
        // Each new page jumps the list to item 0 at once. MoveItem's next ScrollToItem then moves
        // to the page it wants.
        cardList.ScrollToItem(0, 0);
    }

    /// <summary>
    /// Updates the selection, the gray or normal look, skillCnt and expOfCard together, then
    /// redraws the preview. It uses bulk mode while quanXuan is set and a single toggle otherwise.
    /// </summary>
    void CardImageBtnCallback(StateButton cardButton, CardCommon cardTempObj, global::OneCardInfo cardInfoTemp, int cardID)
    {
        if (mainCardInfo == null)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.XUNLIAN_WUJIANG_SELECT, 2.5f);
            return;
        }
        else if (quanXuan)
        {
            if (quanxuanBtn.getState() == 1)
            {
                // Bulk selection past ten shows the limit tip for each extra card and leaves it
                // unselected.
                if (selectdCardIDs.Count >= 10)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0.0f, 50.0f, 0.0f), null).SetData(MLString.VICECARDSELECT_MAX, 2.5f);
                }
                else
                {
                    if (cardButton.getState() == 1)
                    {
                        cardButton.SetButtonState(2, 0);
                        selectdCardIDs.Add(cardInfoTemp);
                        QiangHuaCardList.Add(cardTempObj.gameObject);
                        cardTempObj.SetGray();
                        if (IsSameSkill(cardInfoTemp.OrgSkill1, mainCardSkillID))
                        {
                            skillCnt++;
                        }

                        // Gain is the inverse fourth root of (main Level+1) times (20 + (fodder
                        // Level+1)*10 + Soul*2/(Grade+1)). For example, main Level 15 gives factor
                        // 0.5 and fodder Level 4, Soul 60, Grade 2 gives 90, so 45.
                        expOfCard += Math.Round(1/Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level+1)) * (20 + (cardInfoTemp.Level + 1) * 10+ cardInfoTemp.Soul*2/(cardInfoTemp.Grade+1)));
                    }
                    // If the user lacks one item per selected card, double is switched off. For
                    // example, 3 items with 4 selected turns it off.
                    GameDataMng.UserInfo.userItem.TryGetValue(kTuFeiDanItemId, out iItemNum);
                    if (iItemNum < selectdCardIDs.Count && bIsDouble)
                    {
                        bIsDouble = false;
                        DaoJuShiYongBtn.SetButtonState((int)StateButton.EBtnState.normal, 0);
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0.0f, 50.0f, 0.0f), null).SetData(MLString.TuFeiDan_BuZuo,2.5f);
                    }
                }
            }
            else if (quanxuanBtn.getState() == 2)
            {
                // Bulk deselect only touches selected cards and subtracts the same gain that was
                // added, as long as the main level has not changed.
                if (cardButton.getState() == 2)
                {
                    cardButton.SetButtonState(1, 0);
                    selectdCardIDs.Remove(cardInfoTemp);
                    QiangHuaCardList.Remove(cardTempObj.gameObject);
                    cardTempObj.SetCommon();
                    if (IsSameSkill(cardInfoTemp.OrgSkill1, mainCardSkillID))
                    {
                        skillCnt--;
                    }
                    expOfCard -= Math.Round(1 / Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level + 1)) * (20 + (cardInfoTemp.Level + 1) * 10 + cardInfoTemp.Soul * 2 / (cardInfoTemp.Grade + 1)));
                }
            }
        }
        else
        {
            if (cardButton.getState() == 1)
            {
                if (selectdCardIDs.Count >= 10)
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0.0f, 50.0f, 0.0f), null).SetData(MLString.VICECARDSELECT_MAX, 2.5f);
                }
                else
                {
                    cardButton.SetButtonState(2, 0);
                    QiangHuaCardList.Add(cardTempObj.gameObject);
                    selectdCardIDs.Add(cardInfoTemp);
                    cardTempObj.SetGray();
                    // This compares against the cached iItemNum, unlike the bulk branch, which
                    // re-reads it first.
                    if (iItemNum < selectdCardIDs.Count && bIsDouble)
                    {
                        bIsDouble = false;
                        DaoJuShiYongBtn.SetButtonState((int)StateButton.EBtnState.normal, 0);
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0.0f, 50.0f, 0.0f), null).SetData(MLString.TuFeiDan_BuZuo, 2.5f);
                    }
                    if (IsSameSkill(cardInfoTemp.OrgSkill1, mainCardSkillID))
                    {
                        skillCnt++;
                    }
                    expOfCard += Math.Round(1 / Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level + 1)) * (20 + (cardInfoTemp.Level + 1) * 10 + cardInfoTemp.Soul * 2 / (cardInfoTemp.Grade + 1)));
                }
            }
            else if (cardButton.getState() == 2)
            {
                cardButton.SetButtonState(1, 0);
                QiangHuaCardList.Remove(cardTempObj.gameObject);
                selectdCardIDs.Remove(cardInfoTemp);
                cardTempObj.SetCommon();
                RemoveStarCardWarn();

                if (IsSameSkill(cardInfoTemp.OrgSkill1, mainCardSkillID))
                {
                    skillCnt--;
                }
                expOfCard -= Math.Round(1 / Math.Sqrt(Math.Sqrt(GameDataMng.UserInfo.cards[mainCardID].Level + 1)) * (20 + (cardInfoTemp.Level + 1) * 10 + cardInfoTemp.Soul * 2 / (cardInfoTemp.Grade + 1)));
            }
        }

        SetListItemInfo_vice();
    }

    //3星以上卡提示删除
    void RemoveStarCardWarn()
    {
        for (int i = 0; i < selectdCardIDs.Count; i++)
        {
            OneCardInfo card = selectdCardIDs[i];
            if (card.Grade >= 2)
            {
                return;
            }
        }
    }

    /// <summary>
    /// Redraws the exp, level, skill chance, gold and item texts from expOfCard, skillCnt,
    /// bIsDouble and the talent bonus.
    /// </summary>
    public void SetListItemInfo_vice()
    {
        int talentid ;
        int talentnum = 0;

        //参练天赋数据刷新
        if (GameDataMng.UserInfo.Talents.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out talentid))
        {
            TalentInfo_M talentLv1to10 ;
            TalentOrgInfo temInfo;
            if (GameDataMng.GameInfo.TalentDetail.TryGetValue(GameDataMng.GameInfo.TalentCaolian, out talentLv1to10))
            {
                if (talentLv1to10.TalentInfo.TryGetValue(talentid, out temInfo))
                {
                    talentnum = temInfo.intValue;
                }
            }
        }
        string talString = talentnum == 0 ? string.Empty : MLString.COMMON_GREEN + string.Format(MLString.CAO_LIAN_JI_JI, talentnum);
        int curExp = mainCardInfo.Exp % 100;
        double tempPrevExp;
        if (!bIsDouble)
        {
            // Example: expOfCard 45 with talent 10 gives 49.5, and with double on it gives 94.5.
            tempPrevExp = expOfCard * (1 + talentnum / 100.0f);
        }
        else
        {
            tempPrevExp = expOfCard * (2 + talentnum / 100.0f);
        }

        // With Exp 250, Level 2 and 49.5 gained, Math.Round(299.5) is 300. That gives tempLv 4,
        // tempModifyExp 300-200-50 = 50 and tempCurExp 0.
        int tempNowExp = (int)Math.Round(mainCardInfo.Exp + tempPrevExp);

        int tempLv = tempNowExp / 100 + 1;
        int tempModifyExp = tempNowExp - mainCardInfo.Level * 100 - curExp;
        int tempCurExp = tempNowExp % 100;

        int skill1 = mainCardInfo.OrgSkill1;
        int skillLevel1 = mainCardInfo.SkillLevel1;
        
        // Percent per same-skill card at the current skill level, times skillCnt, capped at 100.
        // For example, 15 with 3 cards gives 45, and 15 with 8 cards gives 100.
        int gailv = 0;
        if(GameDataMng.GameInfo.JinengShengjiGailv.ContainsKey(skillLevel1))
        {
            gailv = GameDataMng.GameInfo.JinengShengjiGailv[skillLevel1];
        }
        
        int skillNum = skillCnt;
        gailv *= skillNum;
        if (gailv > 100)
        {
            gailv = 100;
        }

        // Gain past MaxLevel is cut off. With MaxLevel 49, the preview stops at Lv 50 with exp 0
        // and the gain becomes 4900 - Level*100 - curExp.
        if (tempLv >= GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1)
        {
            tempModifyExp = mainCardInfo.MaxLevel * 100 - mainCardInfo.Level * 100 - curExp;
            tempLv = GameDataMng.UserInfo.cards[mainCardID].MaxLevel + 1;
            tempCurExp = 0;
        }
        if (mainCardInfo != null)
        {
            cardUpgradeInfo1.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO1, tempModifyExp);
            cardUpgradeInfo2.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO2, mainCardInfo.Level + 1, curExp, tempLv, tempCurExp);
            // At maximum skill level the next level is clamped and the chance shown is 0.
            int nextSkillLevel = skillLevel1 + 1;
            if (nextSkillLevel > GameDataMng.GameInfo.CardSkillMaxLevel)
            {
                nextSkillLevel = GameDataMng.GameInfo.CardSkillMaxLevel;
                gailv = 0;
            }
            if (skillLevel1 != 0)
            {
                cardUpgradeInfo3.Text = string.Format(MLString.KAPAI_XUNLIAN_INFO3, skillLevel1, nextSkillLevel, gailv);
            }
            else
            {
                cardUpgradeInfo3.Text = MLString.NO_SKILL;
            }
        }

        dangQianYinLiang.Text = MLString.DANGQIAN_TONGQIAN + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.Gold;      


        string color;
        // The selected count turns red when there are more cards than double items, since double
        // needs one item per card.
        if (selectdCardIDs.Count > iItemNum)
        {
            color = MLString.COMMON_RED + selectdCardIDs.Count + MLString.COMMON_WHITE;
        }
        else
        {
            color = selectdCardIDs.Count.ToString();
        }

        tufeidan.Text = string.Format(MLString.TuFeiDan_Num, color , iItemNum);
    }

    /// <summary>
    /// The discount multiplies the base cost and is truncated. For example, 1000 at 0.8 gives 800.
    /// </summary>
    int getCurNeedGold()
    {
        if (GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo == null)
        {
            return getNeedGold();
        }

        return (int)(getNeedGold() * GameDataMng.UserInfo.Activity.Config.XunlianDazheInfo.Discount);
    }

    /// <summary>
    /// Per card: (int)((Level+1)^0.2 * (300+Grade*40) * 0.2) * 5. For example, Level 31 and Grade 2
    /// give 2*380 = 760, then 152*5 = 760, so 2280 for 3 cards.
    /// </summary>
    int getNeedGold()
    {
        if (!GameDataMng.UserInfo.cards.ContainsKey(mainCardID))
        {
            return 0;
        }

        double cairdGrowth = 300 + GameDataMng.UserInfo.cards[mainCardID].Grade * 40;
        double baseGoldTmp = Math.Pow(GameDataMng.UserInfo.cards[mainCardID].Level+1, 0.2) * cairdGrowth;
        int needGold = (int)(baseGoldTmp * 0.2f) * 5  * selectdCardIDs.Count;
        return needGold;
    }

    /// <summary>
    /// Turns double on or off. Turning it on needs at least one selected card and one item per
    /// card. If short, it offers to buy exactly the shortfall when gold allows, or shows the cost
    /// otherwise.
    /// </summary>
    public void SetTabState()
    {
        if (!bIsDouble)
        {
            // Example: 5 selected and 2 owned make a shortfall of 3. At price 20, buying needs 60
            // gold.
            int testBuZu = selectdCardIDs.Count - iItemNum;
            OneItemInfo tmp = GameDataMng.GameInfo.Item[kTuFeiDanItemId];
            System.Action enough = delegate { DaoJuShiYongBtn.SetButtonState(2, 0); bIsDouble = true; };
            if (selectdCardIDs.Count <= 0)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0.0f, 50.0f, 0.0f), null).SetData(MLString.Select_SuCai_WuJiang, 2.5f);
                return;
            }
            else if (testBuZu <= 0)
            {
                enough.Invoke();
            }
            else if (tmp.GoldPrice * testBuZu <= GameDataMng.UserInfo.Gold)
            {
                cQueRenPage wacquirePage = CreatePage<cQueRenPage>(false);
                wacquirePage.SetData(tmp, DaojuPageType.Buy, x =>
                {
                    // After a purchase the count is re-read. Double turns on only if it now covers
                    // the selection.
                    GameDataMng.UserInfo.userItem.TryGetValue(kTuFeiDanItemId, out iItemNum);
                    if (iItemNum >= selectdCardIDs.Count)
                    {
                        enough();
                    }
                    SetListItemInfo_vice();
                });
                wacquirePage.MinNum = testBuZu;
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject, string.Format(MLString.TU_FEI_DAN_BU_ZU, testBuZu, tmp.Name, tmp.GoldPrice *testBuZu), MLString.QUE_DING);
            }
        }
        else if (bIsDouble)
        {
            DaoJuShiYongBtn.SetButtonState((int)StateButton.EBtnState.normal, 0);
            bIsDouble = false;
        }
        // Runs on every path except the empty-selection return, so the double multiplier and item
        // count are redrawn.
        SetListItemInfo_vice();
    }

    #region 单独定义的action

    private void ShowHelp()
    {
        ComUICtrl.CreateDialogTip(gameObject, MLString.XunLianHelp, null, null, string.Empty);
    }

    /// <summary>
    /// Wired to the title's FAN_HUI button in Start.
    /// </summary>
    private void OpenXunLianSelect()
    {
        CreatePage<XunLianSelect>(true);
    }

    /// <summary>
    /// Runs the same two guide steps as the inner part of Start's chain.
    /// </summary>
    private static void CheckViceCardGuide()
    {
        GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_SelectViceCard, null,
           delegate()
           {
               GuidePage.CheckGuide(null, GuidePage.GuideType.XunLian_UseDouble, null,
               delegate()
               {

               }
               );
           }
           );
    }

    /// <summary>
    /// Same action as the list's OnScrollToEnd delegate in CardScrolList.
    /// </summary>
    private void OnScrollToEndMove()
    {
        MoveItem(true);
    }

    private void OnPrevArrow()
    {
        MoveItem(false);
    }

    private void OnNextArrow()
    {
        MoveItem(true);
    }

    #endregion
}
