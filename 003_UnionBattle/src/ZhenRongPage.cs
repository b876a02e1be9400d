/*
 * Shows the player's lineup of cards in numbered slots as two linked horizontal lists: a strip of
 * small heads at the top and a snapped list of detail items below it. Snapping the detail list or
 * tapping a head scrolls the other list to match. The static GroupCards map (slot to card) is
 * rebuilt from each user card's UseStatus, and oldGroupCards holds a snapshot so that changed
 * slots can glow. Replacing, removing or auto-filling cards edits a copy of GroupCards and sends
 * it with PreferWebParams. WebCallback then reloads the slots, refreshes the detail items and
 * retakes the snapshot. cTaskItem at the end is a separate plain data holder.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Linq;
using System.Linq.Expressions;

internal class ZhenRongPage : PageBase
{
    /// <summary>
    /// Position of the detail-list item that is scrolled to when the detail list is first built.
    /// </summary>
    public int startIndex;

    /// <summary>
    /// Top strip of ZhenRongItem_S heads, one per unlocked slot, plus a lock head when slots remain
    /// locked.
    /// </summary>
    private UIScrollList scrollList;

    /// <summary>
    /// Snapped list of ZhenRongItem entries, one per unlocked slot plus a locked placeholder; each
    /// snap calls ShowSelectWuJiang.
    /// </summary>
    private UIScrollList detailList;

    SpriteText zhanLi;

    SpriteText shenJia;

    private GameObject _helpandbackObj;

    private TexButton _backBtn;

    private TexButton _helpBtn;

    /// <summary>
    /// Read only in CreateTopBtns, where the value 4 makes empty slot heads glitter.
    /// </summary>
    private int _freeState;

    public int FreeState
    {
        set
        {
            _freeState = value;
        }
    }

    /// <summary>
    /// Static, so it is shared by every instance of the page; keys are slot numbers from 1, and a
    /// null value marks an empty slot.
    /// </summary>
    static Dictionary<int, OneCardInfo> groupCards;

    public static Dictionary<int, OneCardInfo> GroupCards
    {
        get
        {
            // Created on first access with a key for every slot, so in-range slot lookups never
            // miss; for example, a UsingCardMax of 5 gives keys 1 to 5, all null.
            if (groupCards == null)
            {
                groupCards = new Dictionary<int, OneCardInfo>();
                for (int i = 1; i <= GameDataMng.GameInfo.UsingCardMax; i++)
                {
                    groupCards.Add(i, null);
                }
            }
            return groupCards;
        }
    }

    /// <summary>
    /// Copy of GroupCards taken by ResetOldGroupCard; ShowSelectWuJiang compares against it to mark
    /// slots whose card changed.
    /// </summary>
    static Dictionary<int, OneCardInfo> oldGroupCards = new Dictionary<int, OneCardInfo>();

    List<SpriteText> _chaKanBtnList;

    /// <summary>
    /// Shows the help dialog only when the localized message is non-empty.
    /// </summary>
    public void HelpCallback()
    {
        if (!string.IsNullOrEmpty(MLString.zhenrong_message))
            ComUICtrl.CreateDialogTip(gameObject, MLString.zhenrong_message);


    }

    /// <summary>
    /// Static and reassigned by each CreateTopInfo call, so it refers to the most recently built
    /// bar.
    /// </summary>
    public static ImageButton topBg;
    
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();

        float topY = 95.238f;

        _helpandbackObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -200f), "_helpandbackObj", false);

        _backBtn = ComUICtrl.CreateTexButton(_helpandbackObj, new Vector3(55.259f, topY, -1), MainMenuMeths.Inst.SetBtnMainZhuYe, MLString.FAN_HUI, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, FontSize.None, 30, false, 1, -1.5f);
        _backBtn.spriteText.transform.localPosition = new Vector3(2.17095f, 0.4852f, -1f);
        _helpBtn = ComUICtrl.CreateTexButton(_helpandbackObj, new Vector3(-55.2719f, topY, -1), HelpCallback, MLString.QIU_ZHU, "CommonBtnUI/half_button", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, FontSize.None, 30, false, 1, -1.5f);
        _helpBtn.spriteText.transform.localPosition = new Vector3(-1.8933f, 0.4852f, -1f);
        ((_helpBtn.Btn.texture)).transform.Rotate(0, 180, 0);
        float autoSet_Y = 78.76389f;

        TexButton autoSet = ComUICtrl.CreateTexButton(gameObject, new Vector3(-72.33068f, autoSet_Y, -200f),
            () =>
            {
                // While a guide runs, the confirmation dialog is skipped so the guided tap fills
                // the lineup at once.
                if (GuidePage.isGuiding)
                    AutoCreatCardGroup();
                else
                    ComUICtrl.CreateDialog(gameObject, MLString.Choose_ZuiQiang, MLString.QUE_DING, AutoCreatCardGroup, MLString.QU_XIAO, null, -501f);
            }, "zidong", "CommonBtnUI/button_PVP", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, FontSize.None, 30, false, 1, -1.5f);
        autoSet.BtnText.transform.localPosition = new Vector3(10.72872f, 0f, -1f);
        // Thai button text is narrowed to 0.7739 of its width; every other language uses full
        // scale.
        if (GameConfig.Language == LanguageType.TH)
            autoSet.BtnText.transform.localScale = new Vector3(0.7739f, 1, 1);
        else
            autoSet.BtnText.transform.localScale = new Vector3(1, 1, 1);
        GuidePage.CheckGuide(this, GuidePage.GuideType.BianDui_ZiDongShengCheng, autoSet.Btn);
        // Chained guides: once the auto-arrange step completes, the next guide points at the third
        // main menu button.
        GuidePage.CheckGuide(this, GuidePage.GuideType.Sign_In_ZiDongBianDui, autoSet.Btn, () =>
            {
                GuidePage.CheckGuide(this, GuidePage.GuideType.Sign_In_End, MainMenuMeths.Inst.zhuYeBtnArr[2]);
            });

        TexButton formation = ComUICtrl.CreateTexButton(gameObject, new Vector3(72.33068f, autoSet_Y, -200f), () =>
        {
            CreatePage<FormationPage>(true);
        }, "zhengxin", "CommonBtnUI/button_PVP", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, FontSize.None, 30, false, 1, -1.5f);
        formation.BtnText.transform.localPosition = new Vector3(-10.72872f, 0f, -1f);

        ComUICtrl.CreateTitle2(gameObject, -200, MLString.ZHEN_RONG, string.Empty, null);

        CreateTopInfo();

        // Slots are loaded before the snapshot is taken, so no slot counts as changed when the
        // page first opens; skill groups are reset before any item reads them.
        GetGroupCards();
        ResetOldGroupCard();
        CalAttribute.ResetSkillGroup();

        // ShowSelectWuJiang and changeWuJiangAct, which are attached to the detail list, both use
        // scrollList, so the top strip is built first.
        CreateTopBtns();
        SetDetailList();
        if (GuidePage.isGuiding)
        {
          GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Effect, null, () =>
            {
              GuidePage.CheckGuide(null, GuidePage.GuideType.Equip_Chuang, MainMenuMeths.Inst.zhuYeBtnArr[2]);
            });
        }
    }

    private List<SpriteText> ChaKanBtnList
    {
        get
        {
            if (_chaKanBtnList == null)
            {
                _chaKanBtnList = new List<SpriteText>();
                for (int i = 0; i < GameDataMng.GameInfo.UsingCardMax; i++)
                {
                    _chaKanBtnList.Add(null);
                }
            }
            return _chaKanBtnList;
        }
    }

    /// <summary>
    /// Builds the detail list on the first call; later calls, such as the one from WebCallback,
    /// reuse the items and only push the new slot cards into them.
    /// </summary>
    void SetDetailList()
    {
        if (detailList == null)
        {
            detailList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, -6.130463f), "Detaillist", new Vector2(135, 125), false, UIScrollList.ORIENTATION.HORIZONTAL, 30f);
            detailList.snap = true;
            detailList.AddItemSnappedDelegate(ShowSelectWuJiang);

            // Counts every slot, including skipped ones. Skipped slots only come after
            // CurUsingCardCnt, so listIndex equals the slot number, and listIndex - 1 is the
            // matching head's position in scrollList.
            int itemIndex = 0;
            for (int i = 0; i < GroupCards.Count; i++)
            {
                itemIndex++;
                int index = i + 1;
                if (index > GameDataMng.UserInfo.CurUsingCardCnt)
                    continue;

                var tempNode = ComUICtrl.CreateComponent<ZhenRongItem>(null, Vector3.zero);
                tempNode.listIndex = itemIndex;
                tempNode.cardInfo = GroupCards[index];
                // Opens ChangeWuJiangPage with a replace callback and a remove callback; tempPage
                // is the CardInfoPage opened first, if any, and it is destroyed once a choice is
                // made.
                var act = new Action<OneCardInfo, PageBase>((cardInfo, tempPage) =>
                {
                    var DestroyPage = new Action(() =>
                    {
                        if (tempPage != null)
                            Destroy(tempPage);
                    });
                    var page = CreatePage<ChangeWuJiangPage>(false);
                    page.Init((repCard) =>
                    {
                        // Edits a copy so GroupCards stays unchanged until the server reply
                        // reloads it.
                        var tempGroup = new Dictionary<int, OneCardInfo>(GroupCards);
                        int curUsingInd = repCard.UseStatus;
                        // A chosen card already in another slot swaps places. Example: slot 2
                        // holds A and card B sits in slot 4, so slot 4 gets A and slot 2 gets B. A
                        // card with UseStatus 0 is simply placed.
                        if (curUsingInd > 0)
                            tempGroup[curUsingInd] = tempGroup[index];
                        tempGroup[index] = repCard;
                        PreferWebParams(tempGroup);
                        Destroy(page.gameObject);
                        DestroyPage();
                    }, () =>
                    {
                        var tempGroup = new Dictionary<int, OneCardInfo>(GroupCards);
                        // Removal leaves the slot empty; PreferWebParams sends 0 for it.
                        tempGroup[index] = null;
                        PreferWebParams(tempGroup);

                        Destroy(page.gameObject);
                        DestroyPage();
                    },cardInfo);
                });

                tempNode.changeWuJiangAct = (cardInfo) =>
                {

                    // Marks the matching top head as clicked.
                    var sItem = (ZhenRongItem_S)scrollList.GetItem(tempNode.listIndex - 1);
                    sItem.CardCommon.HeadClicked = true;

                    // An occupied slot shows its card details first, and that page's callback
                    // opens the change page; an empty slot goes straight to the change page.
                    if (cardInfo != null)
                    {
                        var page = PagesRoot.CreatePage<CardInfoPage>(false);
                        page.Init(cardInfo, (_cardInfo) =>
                        {
                            act(_cardInfo, page);
                        });
                    }
                    else
                        act(cardInfo, null);

                };
                // After an equipment change, skill groups are recomputed and every detail item
                // refreshes its equipment and main info, not just the changed one.
                tempNode.changEquipAct = () =>
                {
                    CalAttribute.ResetSkillGroup();
                    for (int j = 0; j < detailList.Count; j++)
                    {
                        ZhenRongItem item = detailList.GetItem(j) as ZhenRongItem;
                        if (item == null)
                            continue;
                        item.EquipInfo();
                        item.MainInfo();
                    }
                };
                tempNode.ResetInfo = ResetTopInfo;
                detailList.AddItem(tempNode);

                // Checked once per added item; during the Sign_In_End guide it presses the home
                // button.
                if (GuidePage.CurGuideType == (int)GuidePage.GuideType.Sign_In_End)
                {
                    MainMenuMeths.Inst.ZhuYeBtn.ButtonCallBack();
                }
            }


            // Adds one locked placeholder after the unlocked items when the lineup is below its
            // maximum size.
            if (detailList.Count < GameDataMng.GameInfo.UsingCardMax)
            {
                var mtItem = ComUICtrl.CreateComponent<ZhenRongItem>(null, Vector3.zero);
                mtItem.cardInfo = null;
                Goblin.CreateSimple(mtItem.transform, new Vector3(-18.14954f, 16.89344f, -5f), "CommonbtnUI/lock_icon", null, GBE_Anchor.MiddleCenter);

                string tips = "";
                // The next slot to unlock is CurUsingCardCnt + 1; CardUnlock is indexed by slot
                // number. Example: with 3 slots open, the tip shows the cost CardUnlock[4] and the
                // VIP level for slot 4.
                int nextTriToCount = GameDataMng.UserInfo.CurUsingCardCnt;
                int nextTriGoldCost = GameDataMng.GameInfo.CardUnlock[nextTriToCount + 1];

                int playerVIP = GameInfoHelp.getWujiangLanweiVipLevel(nextTriToCount + 1);
                // The VIP wording is used only when that slot needs a non-zero VIP level and VIP
                // is enabled.
                if (playerVIP != 0 && !GameConfig.DisableVIP())
                    tips = string.Format(MLString.CARD_GROUP_NEXT_VIP, nextTriGoldCost, playerVIP);
                else
                    tips = string.Format(MLString.CARD_GROUP_NEXT, nextTriGoldCost);
                ComUICtrl.CreatText(mtItem.gameObject, new Vector3(0f, -48.36227f, -1f), "LockTip", tips,
                    Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 90, 0, true);

                detailList.AddItem(mtItem);
            }

            detailList.ScrollToItem(startIndex, 0f);
        }
        else
        {
            // Refresh path: items were added in slot order starting at position 0, so slot index
            // sits at position index - 1.
            CalAttribute.ResetSkillGroup();
            for (int i = 0; i < GroupCards.Count; i++)
            {
                int index = i + 1;
                if (index > GameDataMng.UserInfo.CurUsingCardCnt)
                    continue;
                ZhenRongItem item = detailList.GetItem(index - 1) as ZhenRongItem;
                if (item == null)
                    continue;
                item.RedreshMainInfo(GroupCards[index]);
            }
            // Scrolls back to the item that is currently snapped, keeping the view in place after
            // the refresh.
            detailList.ScrollToItem(detailList.SnappedItem.Index, 0f);
        }
    }

    /// <summary>
    /// Runs only while scrollList is null; later head updates come from ShowSelectWuJiang.
    /// </summary>
    void CreateTopBtns()
    {
        if (scrollList == null)
        {
            var selectObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 78.76389f), "SelectObj");
            scrollList = ComUICtrl.CreateScrollList(selectObj, Vector3.zero, "ScrollList", new Vector2(103, 20), true, UIScrollList.ORIENTATION.HORIZONTAL, 1.5f);
            scrollList.snap = true;
            scrollList.spacingAtEnds = false;

            ComUICtrl.DigSizeHole(gameObject, BG_Name, new Vector3(0, 0, -50), new Rect(0, 0, 640, 960), new Vector2(-52.47394f,88f), new Vector2(52.47393f,68f), false, true, true, false, 0, BG_Black);
            // One silhouette head per unlocked slot, in GroupCards enumeration order.
            foreach (KeyValuePair<int, OneCardInfo> pair in GroupCards)
            {
                int index = pair.Key;
                if (index > GameDataMng.UserInfo.CurUsingCardCnt)
                    continue;
                var btn = ComUICtrl.CreateComponent<ZhenRongItem_S>(null, Vector3.zero);
                btn.CardCommon.transform.localScale = new Vector3(0.6204281f, 0.6204281f, 1);
                btn.CardCommon.IsSilhouette = true;
                // Tapping a head scrolls the detail list to that slot's item at position index -
                // 1.
                btn.CardCommon.HeadAct = () =>
                {

                    detailList.ScrollToItem(index - 1, 1f);
                };
                btn.CardCommon.Init(GroupCards[index], false, false);
                // When _freeState is 4, empty slots glitter to draw attention to them.
                if (_freeState == 4 && GroupCards[index] == null)
                    btn.IsGlitter = true;
                else
                    btn.IsGlitter = false;

                scrollList.AddItem(btn.gameObject);
            }

            // Adds a lock head when slots remain locked. Tapping it scrolls to position
            // CurUsingCardCnt, which holds the locked placeholder because the unlocked items fill
            // positions 0 to CurUsingCardCnt - 1.
            if (scrollList.Count < GameDataMng.GameInfo.UsingCardMax)
            {
                var btn = ComUICtrl.CreateComponent<ZhenRongItem_S>(null, Vector3.zero);
                btn.CardCommon.transform.localScale = new Vector3(0.6459004f, 0.6459004f, 1);
                btn.CardCommon.Init(null, false, false);
                btn.CardCommon.CardGoblin.SetCellColor(Color.clear, 2, 0);
                btn.CardCommon.IsSilhouette = true;
                var img = Goblin.CreateSimple(btn.transform, new Vector3(0, 0, -1f), "CommonbtnUI/lock_icon", null, GBE_Anchor.MiddleCenter);
                img.transform.localScale = new Vector3(0.5543995f, 0.5543995f, 1);
                btn.CardCommon.HeadAct = () =>
                {
                    detailList.ScrollToItem(GameDataMng.UserInfo.CurUsingCardCnt, 1f);
                };
                scrollList.AddItem(btn);
            }
            scrollList.ScrollToItem(0, 0f);
        }
    }
    
    /// <summary>
    /// Keeps the top strip in step with the snapped detail item. It scrolls the strip to the same
    /// position, re-inits every head with its slot's current card, glows new cards and selects only
    /// the head at the snapped position. The lock head reads slot CurUsingCardCnt + 1, which exists
    /// because that head is added only below UsingCardMax.
    /// </summary>
    void ShowSelectWuJiang(IUIListObject item)
    {
        scrollList.ScrollToItem(item.Index, 1f);

        for (int j = 0; j < scrollList.Count; j++)
        {
            ZhenRongItem_S tempItem = scrollList.GetItem(j) as ZhenRongItem_S;
            OneCardInfo oldInfo = oldGroupCards[j + 1];
            OneCardInfo newInfo = GroupCards[j + 1];
            // Example: the snapshot has A in slot 3. If slot 3 now holds B, that head glows; if
            // slot 3 is now empty, it does not.
            tempItem.WantGuang = newInfo != null && !newInfo.Equals(oldInfo);
            tempItem.CardCommon.Init(newInfo, false, false);
            tempItem.Selected = j == item.Index;
        }
    }

    void CreateTopInfo()
    {
        // Tapping the summary bar opens AttrCheckPage.
        topBg = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 61.99196f, -200), "CommonBg/tiaotiao_bg", () =>
            {
                var page = CreatePage<AttrCheckPage>(false);
            }, "");


        zhanLi = ComUICtrl.CreatText(topBg.gameObject, new Vector3(4.060169f, 0, -1), "ZhanLi", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f, true);
        shenJia = ComUICtrl.CreatText(topBg.gameObject, new Vector3(-61.82675f, 0, -1), "ShengJia", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0f, true);
        Goblin.CreateSimple(topBg.transform, new Vector3( 50 , -0.5f, -2), "comm/duiwuxiangqin", null, GBE_Anchor.MiddleCenter);
    }

    /// <summary>
    /// The combat power label comes from refreshed player data. The worth label sums the price of
    /// each slotted card and its non-null equips; for example, a card priced 100 with equips priced
    /// 20 and null adds 120.
    /// </summary>
    void ResetTopInfo()
    {
        int cost = 0;
        foreach (KeyValuePair<int, OneCardInfo> pair in GroupCards)
        {
            OneCardInfo card = pair.Value;
            if (card == null)
                continue;
            cost += pair.Value.Price;
            for (int i = 0; i < card.Equips.Count; i++)
            {
                if (card.Equips[i] != null)
                    cost += card.Equips[i].Price;
            }
        }
        cMainPlayerInfo.Inst.GetServerData();
        zhanLi.Text = string.Format(MLString.ZHAN_LI_COLOR, ComUICtrl.ModifyZhanLi(cMainPlayerInfo.Inst.zhanLi));
		shenJia.Text = string.Format(MLString.SHEN_JIA_COLOR, ComUICtrl.ModifyZhanLi (cost));
    }

    /// <summary>
    /// Empties every slot, then places each user card at the slot given by its UseStatus; cards
    /// with UseStatus 0 or less stay out of the lineup.
    /// </summary>
    public static void GetGroupCards()
    {
        ResetGroupCard();

        foreach (KeyValuePair<int, OneCardInfo> pair in GameDataMng.UserInfo.cards)
        {
            OneCardInfo card = pair.Value;
            if (card.UseStatus > 0)
            {
                try
                {
                    GroupCards[card.UseStatus] = card;
                }
                catch (KeyNotFoundException)
                {
                    MyDebug.LogError("Wrong index is " + card.UseStatus);
                }
            }
                
        }
    }

    /// <summary>
    /// Nulls keys 1 to Count. This relies on the keys being the contiguous 1-based run created by
    /// the GroupCards getter.
    /// </summary>
    private static void ResetGroupCard()
    {
        var cards = new List<int>(GroupCards.Keys);
        for (int i = 1; i <= cards.Count; i++)
        {
            GroupCards[i] = null;
        }
    }

    /// <summary>
    /// Copies the current slot-to-card references into the snapshot.
    /// </summary>
    void ResetOldGroupCard()
    {
        oldGroupCards.Clear();
        foreach (KeyValuePair<int, OneCardInfo> pair in GroupCards)
        {
            oldGroupCards.Add(pair.Key, pair.Value);
        }
    }



    /// <summary>
    /// Serializes the card IDs in the dictionary's enumeration order, using 0 for empty slots; for
    /// example, {1: ID 7, 2: null, 3: ID 9} becomes [7, 0, 9]. The formation comes from the current
    /// user formation through GetGridsInfo, not from tempGroup. WebCallback handles the reply.
    /// </summary>
    void PreferWebParams(Dictionary<int, OneCardInfo> tempGroup)
    {
        var gridCards = new List<int>();

        foreach (KeyValuePair<int, OneCardInfo> pair in tempGroup)
        {
            if (pair.Value == null)
                gridCards.Add(0);
            else
                gridCards.Add(pair.Value.ID);
        }
        string strCards = WebRequest.getArrayString(gridCards.ToArray());
        var tempFormation = FormationPage.FenXiZhenXing(GetGridsInfo());
        string strFormation = WebRequest.getArrayString(tempFormation[bingFaZhuangTaiType.YiDaCheng].ToArray());

        WebRequestHelper.NewGroupConfirm(strFormation, strCards,WebCallback);
    }

    /// <summary>
    /// Order matters: slots are reloaded before the detail items read them, and the snapshot is
    /// retaken last.
    /// </summary>
    void WebCallback(JsonData msg)
    {
        GetGroupCards();
        SetDetailList();
        ResetOldGroupCard();
    }

    /// <summary>
    /// Fills slots 1 to GroupCards.Count with the strongest distinct cards and pads with nulls once
    /// the cards run out. Cards with OrgCardID from 5001 to 5019 are left out, as are repeats of an
    /// OrgCardID already chosen.
    /// </summary>
    void AutoCreatCardGroup()
    {
        var newGroup = new Dictionary<int, OneCardInfo>();

        List<OneCardInfo> newOrderByName = new List<OneCardInfo>(GameDataMng.UserInfo.cards.Values);
        newOrderByName.Sort((card_1, card_2) =>
                {
                    // Sorts by Attack + Defence + HP, highest first. Example: sums of 200 for
                    // card_1 and 300 for card_2 return 100, which puts card_2 first.
                    return (card_2.Attack+card_2.Defence+card_2.HP) - (card_1.Attack + card_1.Defence + card_1.HP);
                });
        int tempIndex = 0;
        int tempCount = 1;
        while (tempCount <= GroupCards.Count)
        {
            if (tempIndex < newOrderByName.Count)
            {
                var curCard = newOrderByName[tempIndex];

                if (curCard.OrgCardID < 5020 && curCard.OrgCardID >= 5001)
                {
                    tempIndex++;
                    continue;
                }

                bool tempAgain = false;
                // newGroup only holds keys 1 to Count with non-null cards at this point, because
                // nulls are added only after the sorted cards run out.
                for (int i = 1; i <= newGroup.Count; i++)
                {
                    if (newGroup[i].OrgCardID == curCard.OrgCardID)
                    {
                        tempAgain = true;
                        break;
                    }
                }
                if (!tempAgain)
                {
                    newGroup[tempCount] = curCard;
                    tempCount++;
                }
                tempIndex++;
            }
            else
            {
                newGroup.Add(tempCount, null);
                tempCount++;
            }
        }
        PreferWebParams(newGroup);
    }

    /// <summary>
    /// Maps each formation entry to a grid. Key 0 takes the first main card, key k takes vice card
    /// k - 1 if it exists, and any other key maps to no card. Results are keyed by the entry's
    /// value. Example: {0: 4, 2: 7} puts the main card at grid 4 and the second vice card, or null,
    /// at grid 7. A grid value that appears twice makes Add throw.
    /// </summary>
    public static Dictionary<int, OneCardInfo> GetGridsInfo()
    {
        Dictionary<int, OneCardInfo> gridsInfo = new Dictionary<int, OneCardInfo>();
        foreach (KeyValuePair<int, int> pair in GameDataMng.UserInfo.Formation)
        {
            int index = pair.Key;
            int cardId = OneCardInfo.NoCardID;
            if (index == 0)
            {
                cardId = MainMenuMeths.mainCards[0];
            }
            else if (MainMenuMeths.viceCards.Count > index - 1)
            {
                cardId = MainMenuMeths.viceCards[index - 1];
            }
            else
            {
                cardId = OneCardInfo.NoCardID;
            }
            gridsInfo.Add(pair.Value, cardId == OneCardInfo.NoCardID ? null : GameDataMng.UserInfo.cards[cardId]);
        }
        return gridsInfo;
    }
}

/// <summary>
/// Plain data holder with four public fields and no logic of its own.
/// </summary>
public class cTaskItem
{
    public int num;
    public int isAccept;
    public bagReward reward;
    public int exp;
}
