/*
 * Equipment page for the player's cards. Start builds a horizontally snapping scroll list with
 * main cards first and vice cards after, plus the title, the summary bar and a back button, and
 * then opens the equipment panel for mainCard. Tapping a card's head rebuilds the panel for that
 * card and re-marks the list. The panel gets ResetTopInfo as a callback, and that callback
 * recomputes the summary totals.
 */
using System;
using UnityEngine;

class GroupCardEquipPage : PageBase
{
    SpriteText zhanLi;
    SpriteText shenJia;
    UIScrollList scrollList;

    GameObject equipObj;
    /// <summary>
    /// Set by AddOneNode to the last added card whose UseStatus is 1; it chooses which card's
    /// equipment Start shows first.
    /// </summary>
    OneCardInfo mainCard;

    public override int BG_Top_Y { get { return MAIN_TOP; } }

    public override void Start()
    {
        base.Start();
        GameObject SelectObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 78.76389F, -200), "SelectObj");
        Goblin.CreateSimple(SelectObj.transform, new Vector3(61.88774F, 0, -5), "WenZi/Jiantou");
        Goblin goblin = Goblin.CreateSimple(SelectObj.transform, new Vector3(-61.88774F, 0, -5), "WenZi/Jiantou");
        goblin.transform.Rotate(0, 0, 180);
        scrollList = ComUICtrl.CreateScrollList(SelectObj, new Vector3(0, 0), "ScrollList", new Vector2(133, 20), true, UIScrollList.ORIENTATION.HORIZONTAL);
        scrollList.snap = true;
        ComUICtrl.CreateTitle(gameObject,-200, MLString.EQUIP, string.Empty);
        CreateTopInfo();
        ComUICtrl.CreateImageButton(gameObject, new Vector3(55.46214F, 94.46333F, -201), "WenZi/fanhui", MainMenuMeths.Inst.SetBtnCardGroup);
        // Main cards are added before vice cards, so ScrollToItem(0) shows the first main card
        // that exists in UserInfo.cards.
        foreach (int item in GameDataMng.UserInfo.mainCards)
        {
            AddOneNode(item);
        }
        foreach (int item in GameDataMng.UserInfo.viceCards)
        {
            AddOneNode(item);
        }
        scrollList.ScrollToItem(0);
        // Must come after both loops, because mainCard is only assigned while nodes are added.
        CreateEquipPart(mainCard);
    }

    void AddOneNode(int cardId)
    {
        OneCardInfo cardInfo = null;
        // IDs missing from UserInfo.cards are skipped without creating a list item.
        if (GameDataMng.UserInfo.cards.TryGetValue(cardId, out cardInfo))
        {
            if (cardInfo.UseStatus == 1)
            {
                mainCard = cardInfo;
            }

            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            CardBase card = ComUICtrl.CreateComponent<CardBase>(item.transform, Vector3.zero);
            card.transform.localScale = new Vector3(0.7F, 0.7F, 1);
            card.Init(cardInfo, false);
            // The lambda captures this call's cardInfo, so each item opens the equipment panel for
            // its own card.
            card.HeadAct = () =>
            {
                CreateEquipPart(cardInfo);
            };
            scrollList.AddItem(item.gameObject);
        }
    }


    void ShowSelectWuJiang(OneCardInfo cardInfo)
    {
        // Every card in the list is re-initialised: the chosen card with false and all others with
        // true. Containers without a CardBase child are skipped.
        for (int i = 0; i < scrollList.Count; i++)
        {
            UIListItemContainer scrollItem = scrollList.GetItem(i) as UIListItemContainer;
            CardBase card = scrollItem.GetComponentInChildren<CardBase>();
            if (card == null)
            {
                continue;
            }
            if (cardInfo.ID == card.CardInfo.ID)
            {
                card.Init(card.CardInfo, false);
            }
            else
            {
                card.Init(card.CardInfo, true);
            }
        }
    }

    void CreateEquipPart(OneCardInfo cardInfo)
    {
        ShowSelectWuJiang(cardInfo);
        // The previous panel's root is destroyed first so that only one equipment panel is rebuilt
        // per selection. Unity's Destroy takes effect at the end of the frame, so the old and new
        // roots coexist briefly.
        if (equipObj)
        {
            UnityEngine.Object.Destroy(equipObj);
        }
        equipObj = ComUICtrl.CreateObj(gameObject, Vector3.zero, "EquipObj");
        CardEquipPanel panel = MyPanelBase.CreatePanel<CardEquipPanel>(equipObj.transform, Vector3.zero);
        panel.Init(cardInfo, 57.95603F, ResetTopInfo);
    }


    void CreateTopInfo()
    {
        // The summary bar doubles as a button that opens AttrCheckPage. Its two value labels start
        // empty and are filled by ResetTopInfo.
        ImageButton shenJiaBtn = ComUICtrl.CreateImageButton(gameObject, new Vector3(0, 61.99196F, -200), "CommonBg/tiaotiao_bg", () =>
        {
            CreatePage<AttrCheckPage>();
        });
        zhanLi = ComUICtrl.CreatText(shenJiaBtn.gameObject, new Vector3(4.060169F, 0, -1), "ZhanLi", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);

        shenJia = ComUICtrl.CreatText(shenJiaBtn.gameObject, new Vector3(-61.82675F, 0, -1), "ShengJia", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(shenJiaBtn.gameObject, new Vector3(60.51968F, 0, -1), "ClickToCheck", MLString.XIANG_QING_COLOR, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
    }

    void ResetTopInfo()
    {
        // Adds Soul from every non-null used card and Prestige from every non-null group equip.
        // For example, cards with Soul 100 and 50 and one equip with Prestige 30 give 180. zhanLi
        // is read directly from cMainPlayerInfo.
        int soul = 0;
        foreach (var item in GameDataMng.UserInfo.usedCards)
        {
            if (item == null)
            {
                continue;
            }
            soul += item.Soul;
        }
        foreach (var item in GameDataMng.UserInfo.groupEquips)
        {
            if (item == null)
            {
                continue;
            }
            soul += item.Prestige;
        }
        zhanLi.Text = string.Format(MLString.ZHAN_LI_COLOR, cMainPlayerInfo.Inst.zhanLi);
        shenJia.Text = string.Format(MLString.SHEN_JIA_COLOR, soul);

    }

    void xa()
    {
        CreatePage<AttrCheckPage>(false);

    }
}
