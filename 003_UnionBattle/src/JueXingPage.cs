/*
 * Builds the JueXing screen and its result screen. JueXingPage lets the player pick a main card
 * through JueXingListPage and fills a scroll list with the player's other cards that share its
 * base id, as vice candidates. It also shows the silver cost and the count of item 7, and offers a
 * toggle for using that item. Confirming checks the selection, Gold, the lock state and conflicts
 * in usedCards, snapshots the main card, and sends both ids with a 0/1 item flag to
 * WebRequestHelper.JueXingCard. On success the stat gains are taken from that snapshot and passed
 * to JueXingResult, which plays timed effects and then opens a fresh JueXingPage when it has no
 * finish action.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using System;

/// <summary>
/// Widgets are created in Start; the main and vice selection, the cached cost and the item toggle
/// live in fields shared by every handler below.
/// </summary>
public class JueXingPage : StrengthPage
{
    /// <summary>
    /// Parent for every section and the scroll list, shifted up by 16.4 in Start.
    /// </summary>
    private GameObject _gbBg;
    private ImageButton _mainCardBtn;
    private AsyncTextureSprite _mainCardImg;
    private AsyncTextureSprite _viceCardImg;
    private AsyncTextureSprite _mainCardBg;
    private AsyncTextureSprite _viceCardBg;
    private StateButton _daoJuShiYongBtn;
    private UIScrollList _viceScrollList;
    /// <summary>
    /// Null means no main card is chosen, and both SetTabState and QueDingCallback then only show a
    /// tip and stop.
    /// </summary>
    private OneCardInfo _mainCard;
    /// <summary>
    /// Set only by SetViceCardSelected, and only for a card with UseStatus 0; ResetImageInfo clears
    /// it whenever the main card changes.
    /// </summary>
    private OneCardInfo _viceCard;
    private SpriteText _beforeName;
    private SpriteText _afterName;
    private SpriteText _tipText;
    private SpriteText _cueYinLiang;
    /// <summary>
    /// Discounted cost cached by ResetYinLiangInfo and compared with Gold in QueDingCallback.
    /// </summary>
    private int _needGold;
    /// <summary>
    /// State of the item-7 toggle; it picks the 0/1 flag in Juexing and decides whether
    /// CardJueXingData zeroes Exp on the snapshot.
    /// </summary>
    private bool _bIsSelected;
    //刘魂石数量文本显示
    private SpriteText _liuHunDanNumText;
    //新添加的标示
    private Goblin _add;

    //界面
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// 赋值主卡
    /// </summary>
    /// <param name="cardInfo"></param>
    public void MainCard(OneCardInfo cardInfo)
    {
        // Only stores the card. The view is filled from it in Start, so this has to be called
        // before Start; after that, use ResetImageInfo.
        this._mainCard = cardInfo;
    }

	// Use this for initialization
	public override void Start () {
        base.Start();
        _gbBg = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 16.40675f), "BG");
        CreateTitle(gameObject);
        CreateMainCardPart(_gbBg);
        CreateViceCardPart(_gbBg);
        CreateYinLiangPart(_gbBg);
        CreateBtnPart(_gbBg);

        _viceScrollList = ComUICtrl.CreateScrollList(_gbBg, new Vector3(0, -17.90381f, 1f), "CardList", new Vector2(133f, 50f));
        _viceScrollList.snap = true;
        _viceScrollList.spacingAtEnds = false;

        // The guides are chained: each later CheckGuide is passed as the completion callback of
        // the one before, so Info2 and Info3 appear only in order.
        GuidePage.CheckGuide(this, GuidePage.GuideType.JueXing_Info1, null, () =>
        {
            GuidePage.CheckGuide(this, GuidePage.GuideType.JueXing_Info2, null,() =>
            {
                GuidePage.CheckGuide(this, GuidePage.GuideType.JueXing_Info3);
            });
        });

        // This runs after every widget exists, because ResetImageInfo writes to the texts and
        // sprites built above and SetScrollList needs _viceScrollList.
        if (this._mainCard != null)
        {
            ResetImageInfo(_mainCard);
            SetScrollList(GetViceCards(_mainCard));
        }
	}

    //标题
    private void CreateTitle(GameObject parent)
    {
        // The help button opens a dialog with JueXingHelp; the back button opens XunLianSelect.
        ComUICtrl.CreateTitle2(parent, -10f, MLString.JUE_XING, MLString.QIU_ZHU, () =>
        {
            ComUICtrl.CreateDialogTip(gameObject, MLString.JueXingHelp);
        }, MLString.FAN_HUI, () =>
        {
            CreatePage<XunLianSelect>(true);
        });
    }

    //主卡部分
    private void CreateMainCardPart(GameObject parent)
    {
        GameObject mainCardObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 0f, -1f), "MainCardObj");

        // The left slot is a button that opens the card picker; its caption blinks until
        // ResetImageInfo clears it.
        _mainCardBtn = ComUICtrl.CreateImageButton(mainCardObj, new Vector3(-37.27604f, 41.18698f), "ZhuangBei/kuang", MainCardCallback, MLString.Select_WuJiang);
        _mainCardBtn.spriteText.transform.localPosition = new Vector3(0, -10);
        _mainCardBtn.spriteText.gameObject.AddComponent<BlinkSprite>();
        _add = Goblin.CreateSimple(_mainCardBtn.transform, new Vector3(0, 0, -5f), "MainPageInfo/icon_Add");
        _mainCardImg = ComUICtrl.CreateAsyncTextureSprite(_mainCardBtn.gameObject, new Vector3(0, 0, -2));
        // The background sprite is a child of the head image at z +0.1, so it sits behind it and
        // takes the image's scale.
        _mainCardBg = ComUICtrl.CreateAsyncTextureSprite(_mainCardImg.gameObject, new Vector3(0, 0, 0.1f));
        _mainCardImg.transform.localScale = new Vector3(1.203091f, 1.21813f, 1);
        ComUICtrl.CreatText(_mainCardBtn.gameObject, new Vector3(0f, 25.57794f), "juexingqian", MLString.Before_Juexing, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        _beforeName = ComUICtrl.CreatText(_mainCardBtn.gameObject, new Vector3(0f, -24.49205f), "BeforeName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);

        Goblin mainArrow = Goblin.CreateSimple(mainCardObj.transform, new Vector3(0, 41.18698f), "TiaoZhan/jiantou_libao");
        mainArrow.transform.localScale = new Vector3(0.65f, 0.65f);

        // The right slot is a plain sprite, not a button; it only previews the card that
        // ResetImageInfo derives from the main card.
        Goblin viceCardBtn = Goblin.CreateSimple(mainCardObj.transform, new Vector3(37.27604f, 41.18698f), "ZhuangBei/kuang");
        _viceCardImg = ComUICtrl.CreateAsyncTextureSprite(viceCardBtn.gameObject, Vector3.back);
        _viceCardBg = ComUICtrl.CreateAsyncTextureSprite(_viceCardImg.gameObject, new Vector3(0, 0, 0.1f));
        _viceCardImg.transform.localScale = new Vector3(1.203091f, 1.21813f, 1);
        ComUICtrl.CreatText(viceCardBtn.gameObject, new Vector3(0, 25.57794f), "juexinghou", MLString.After_JueXing, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        _afterName = ComUICtrl.CreatText(viceCardBtn.gameObject, new Vector3(0, -24.49205f), "AfterName", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        // Tip under the preview, faded in and out at speed 2; ResetImageInfo sets its text from
        // ComN.
        this._tipText = ComUICtrl.CreatText(viceCardBtn.gameObject, new Vector3(0, -13.45239f, -2), "TipText", string.Empty, Color.green, FontSize.None);
        _tipText.gameObject.AddComponent<FadeInAndOut>().speed =2;
    }

    //副卡部分
    private void CreateViceCardPart(GameObject parent)
    {
        GameObject viceCardObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 0f, -1f), "VicecardObj");
        Goblin.Create(viceCardObj.transform, "Note", new Vector3(0.5011539f, 12.02771f,2), gbd_comm.note);
        ComUICtrl.CreatText(viceCardObj, new Vector3(0, 12.02771f), "XuanWuJiang", MLString.QIANG_HUA_BIAO_TI_TIP, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Right,50f);
     
    }

    //银两部分
    private void CreateYinLiangPart(GameObject parent)
    {
        GameObject yinLiangObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -57.048f, -1f), "YinLiangObj");

        Goblin bgCyan = Goblin.CreateSimple(yinLiangObj.transform, new Vector3(0f, 0f, 1f), "ListSource/ListBgCyan");
        bgCyan.transform.localScale = new Vector3(1f, 0.65f, 1f);
        float needYinLiangX = -42.89272f;
        // VN moves the needed-silver text further left; the held-silver text below uses
        // -needYinLiangX, so it mirrors that position on the right.
        if(GameConfig.Language == LanguageType.VN)
        {
            needYinLiangX = -55.78170f;
        }
        // Starts at 0; ResetYinLiangInfo replaces it once a main card is chosen.
        xuYaoYinLiang = ComUICtrl.CreatText(yinLiangObj, new Vector3(needYinLiangX, 0f), "NeedYinLiang", MLString.SUOXU_TONGQIAN + MLString.TIAOZHAN_ORANGE + "0", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Center, SpriteText.Alignment_Type.Left, 100f);
        _cueYinLiang = ComUICtrl.CreatText(yinLiangObj, new Vector3(-needYinLiangX, 0f), "HoldYinLiang", MLString.DANGQIAN_TONGQIAN + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.Gold, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left, 100f);
        float helpTipY = 9.423046f;
        // EN raises the help tip from y 9.42 to 15.25.
        if (GameConfig.Language == LanguageType.EN)
        {
            helpTipY = 15.25209f;
        }
        ComUICtrl.CreatText(yinLiangObj, new Vector3(1.612757f, helpTipY), "HelpTip", MLString.TIAOZHAN_ORANGE + MLString.JueXingHelpTip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);


    }

    //按钮部分
    private void CreateBtnPart(GameObject parent)
    {
        GameObject btnObj = ComUICtrl.CreateObj(parent, new Vector3(0f, -71.16394f, -1f), "BtnObj");

        ComUICtrl.CreateTexButton(btnObj, new Vector3(38f, 0), QueDingCallback, MLString.QUE_DING);

        // The toggle's x position depends on the language; any language not listed uses -42.
        if(GameConfig.Language == LanguageType.EN)
        {
            _daoJuShiYongBtn = ComUICtrl.CreateStateButton(btnObj, new Vector3(-55f, 0), "CommonBtnUI/select_big", SetTabState);
        }else if(GameConfig.Language == LanguageType.TH)
        {
            _daoJuShiYongBtn = ComUICtrl.CreateStateButton(btnObj, new Vector3(-60.49f, 0), "CommonBtnUI/select_big", SetTabState);
        }else if (GameConfig.Language == LanguageType.VN)
        {
            _daoJuShiYongBtn = ComUICtrl.CreateStateButton(btnObj, new Vector3(-56.1771f, 0), "CommonBtnUI/select_big", SetTabState);
        }
        else
        {
            _daoJuShiYongBtn = ComUICtrl.CreateStateButton(btnObj, new Vector3(-42f, 0), "CommonBtnUI/select_big", SetTabState);
        }

        int iItemNum;
        float textX = 0f;
        float wordLenth = 65f;
        if(GameConfig.Language == LanguageType.EN)
        {
            textX = -2f;
            wordLenth = 54f;
        }
        if (GameConfig.Language == LanguageType.VN)
        {
            wordLenth = 55f;
        }

        // TryGetValue leaves the count at 0 if the player has none of item 7. The first number in
        // the text stays 0 until a main card fixes the requirement.
        GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
        _liuHunDanNumText = ComUICtrl.CreatText(_daoJuShiYongBtn.gameObject, new Vector3(7.5f, 0), "BaoLiuDengJi", string.Format(MLString.LiuFunDan_Num, 0,iItemNum), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, wordLenth, textX);
    }

    /// <summary>
    /// Toggle handler. Turning it on needs as many of item 7 as the main card's grade requires. For
    /// example, a requirement of 3 with 1 owned gives needNum 2: if 2 × Price fits YuanBao, a buy
    /// page opens with MinNum 2; otherwise a dialog quotes the YuanBao shortfall and offers
    /// recharge. When enough are owned the toggle turns on at once, and the next press turns it
    /// off.
    /// </summary>
    public void SetTabState()
    {
        if (_mainCard == null)
        {
            ComUICtrl.CreatePopTip(MLString.QING_XUAN_ZE_JUE_XING_WU_JIANG);
            return;
        }

        if (!_bIsSelected)
        {
            int iItemNum;
            int grade = _mainCard.Grade;
            int num = 0;
            // Read through the indexer, unlike the TryGetValue in ResetImageInfo, so the grade
            // needs an entry here.
            num = GameDataMng.GameInfo.LiuHunDanShuLiang[grade];
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[7];
            GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
            int needNum = num - iItemNum;
            if (needNum > 0)
            {
                if (itemInfo.Price * needNum <= GameDataMng.UserInfo.YuanBao)
                {
                    var page = CreatePage<cQueRenPage>(false);
                    page.SetData(itemInfo, DaojuPageType.Buy, (x) =>
                    {
                        // After buying, the count is read again. The toggle turns on only if the
                        // purchase brought it up to num; otherwise only the text is refreshed.
                        GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);

                        //刷新刘魂石显示数量
                        _liuHunDanNumText.Text = string.Format(MLString.LiuFunDan_Num, num, iItemNum);

                        if (iItemNum >= num)
                        {
                            _bIsSelected = true;
                            _daoJuShiYongBtn.SetButtonState((int)StateButton.EBtnState.click);
                        }
                    });
                    page.MinNum = needNum;
                }
                else
                {
                    // The YuanBao price of the missing items, e.g. 2 items at 50 each gives 100,
                    // shown in the dialog.
                    int needId = needNum * itemInfo.Price;
                    ComUICtrl.CreateDialog(gameObject, string.Format(MLString.MOU_DAN_BU_ZU, needNum, itemInfo.Name, needId), MLString.CHONG_ZHI, () =>
                    {
                        MainMenuMeths.CreateRechargePanel(false);
                    });
                }
            }
            else
            {
                _daoJuShiYongBtn.SetButtonState((int)StateButton.EBtnState.click);
                _bIsSelected = true;
            }
        }
        else
        {
            if (_bIsSelected)
            {
                _daoJuShiYongBtn.SetButtonState((int)StateButton.EBtnState.normal);
                _bIsSelected = false;
            }
        }
    }

    public void AddValue()
    {
        if (!_bIsSelected)
        {
            return;
        }
    }

    /// <summary>
    /// Rebuilds the vice list and then selects index 0. With no candidates it adds one placeholder
    /// node, built from the base-id card and labelled SuCai_BuZuo at state 1. The list therefore
    /// always holds at least one item before SetViceCardSelected(0) runs.
    /// </summary>
    private void SetScrollList(List<OneCardInfo> cardList)
    {
        _viceScrollList.ClearList(true);

        int index = 0;

        if (cardList.Count == 0)
        {
            JueXingViceNode viceNode = ComUICtrl.CreateComponent<JueXingViceNode>(null, Vector3.zero);
            viceNode.Init(GameInfoHelp.GetOneCardInfo(_mainCard.GetBaseID()), 0, SetViceCardSelected);
            ComUICtrl.CreatText(viceNode.gameObject, new Vector3(0f, 10f, -5f), "yangpingka", MLString.SuCai_BuZuo, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 40f);
            viceNode.SetButtonState = 1;
            _viceScrollList.AddItem(viceNode.gameObject);
        }
        else
        {
            foreach (var card in cardList)
            {
                JueXingViceNode viceNode = ComUICtrl.CreateComponent<JueXingViceNode>(null, Vector3.zero);
                // Each node gets its list position and SetViceCardSelected as its callback.
                viceNode.Init(card, index++, SetViceCardSelected);
                _viceScrollList.AddItem(viceNode.gameObject);
            }
        }

        SetViceCardSelected(0);
    }

    /// <summary>
    /// Candidates are the player's cards with the main card's base id, excluding the main card
    /// itself by ID; a null main card gives an empty list. The sort puts UseStatus 0 cards first,
    /// so index 0 is an unused card when one exists. List.Sort is not stable, so the order among
    /// equal cards is not kept.
    /// </summary>
    private List<OneCardInfo> GetViceCards(OneCardInfo mainCard)
    {
        List<OneCardInfo> cardList = new List<OneCardInfo>();
        if (mainCard != null)
        {
            foreach (var pair in GameDataMng.UserInfo.cards)
            {
                OneCardInfo cardInfo = pair.Value;

                if (cardInfo.ID == mainCard.ID)
                    continue;

                if (cardInfo.GetBaseID() == mainCard.GetBaseID())
                    cardList.Add(cardInfo);

            }
        }

        cardList.Sort((card1, card2) =>
        {
            if (card1.UseStatus == 0 && card2.UseStatus > 0)
            {
                return -1;
            }
            else if (card1.UseStatus > 0 && card2.UseStatus == 0)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        });

        return cardList;
    }

    //选择主武将
    private void MainCardCallback()
    {
        // Opens the picker with the current main card preselected. On a pick, ResetImageInfo runs
        // before SetScrollList because it clears _viceCard; reversed, it would wipe the vice card
        // the new list just selected.
        var page = CreatePage<JueXingListPage>(false);
        page.SelectCard = this._mainCard;
        page.Init((mainCard) => {
            ResetImageInfo(mainCard);
            Destroy(page.gameObject);
            SetScrollList(GetViceCards(mainCard));
        });
    }

    /// <summary>
    /// True while ComN is within the grade's limit: grades 1–2 need ComN &lt; 4, grade 3 ComN ≤ 4,
    /// grade 4 ComN ≤ 6 and grades 5–6 ComN ≤ 7. For example, grade 4 with ComN 6 gives true and
    /// ComN 7 gives false; any other grade gives false.
    /// </summary>
    static bool IsJueXingMax(OneCardInfo tempCard)
    {
        switch (tempCard.Grade)
        {
            case 1:
            case 2:
                if (tempCard.ComN < 4)
                {
                    return true;
                }
                break;
            case 3:
                if (tempCard.ComN <= 4)
                {
                    return true;
                }
                break;
            case 4:
                if (tempCard.ComN <= 6)
                {
                    return true;
                }
                break;
            case 5:
            case 6:
                if (tempCard.ComN <= 7)
                {
                    return true;
                }
                break;
        }
        return false;
    }

    //选择副武将
    private void SetViceCardSelected(int index)
    {
        if (index >= _viceScrollList.Count)
        {
            MyDebug.LogError("I'm here");
            return;
        }
        for (int i = 0; i < _viceScrollList.Count; i++)
        {
            JueXingViceNode viceNode = _viceScrollList.GetItem(i) as JueXingViceNode;

            if (viceNode == null)
                continue;

            if (i == index && viceNode.CardInfo.ID != -1)
            {
                if (viceNode.CardInfo.UseStatus > 0)
                {
                    ComUICtrl.CreatePopTip(MLString.KA_ZHU_BU_NENG_JUE_XING);
                    this._viceCard = null;
                }
                else
                {
                    viceNode.SetButtonState = 2;
                    this._viceCard = viceNode.CardInfo;
                }
            }
            else
            {
                viceNode.SetButtonState = 1;
            }
        }
    }

    //重置武将显示信息
    public void ResetImageInfo(OneCardInfo mainCard)
    {
        this._mainCard = mainCard;
        this._viceCard = null;
        if (mainCard != null)
        {
            if (_add != null)
            {
                Destroy(_add.gameObject);
            }
            // The preview card is found by OrgCardID + 200; QueDingCallback checks usedCards
            // against the same id.
            OneCardInfo viceCard = GameInfoHelp.GetOneCardInfo(mainCard.OrgCardID + 200);
            _viceCardImg.setDynamicTexture("Card/Head/" + viceCard.Image);
            _viceCardBg.setDynamicTexture("Card/Bg/" + viceCard.ImageBg);
            _afterName.Text = viceCard.Name;
            // ComN 0–2 and ComN 3 choose different tips; any other value leaves the previous tip
            // in place.
            switch(mainCard.ComN)
            {
                case 0 :
                case 1:
                case 2:
                     _tipText.Text =MLString.ChengZhang_TiGao;
                    break;
                case 3:
                     _tipText.Text =MLString.PinZhi_TiGao;
                    break;
            }
            _mainCardImg.setDynamicTexture("Card/Head/" + mainCard.Image);
            _mainCardBg.setDynamicTexture("Card/Bg/" + mainCard.ImageBg);
            _beforeName.Text = mainCard.Name;
            _mainCardBtn.Text = string.Empty;

            // The cost depends on the main card's Grade and ComN, so it is recomputed here.
            ResetYinLiangInfo();

            //刘魂石数量更新
            int itemNum;
            GameDataMng.UserInfo.userItem.TryGetValue(7, out itemNum);
            int needNum;
            // TryGetValue here means a grade with no entry shows a requirement of 0.
            GameDataMng.GameInfo.LiuHunDanShuLiang.TryGetValue(mainCard.Grade, out needNum);
            _liuHunDanNumText.Text = string.Format(MLString.LiuFunDan_Num, needNum, itemNum);
        }
        else
        {
            // In the null branch the tip text and the item count keep their last values.
            _mainCardImg.setDynamicTexture(null);
            _mainCardBg.setDynamicTexture(null);
            _viceCardImg.setDynamicTexture(null);
            _viceCardBg.setDynamicTexture(null);
            _beforeName.Text = string.Empty;
            _afterName.Text = string.Empty;
            _mainCardBtn.Text = MLString.Select_WuJiang;
        }
    }

    //重置银两信息
    private void ResetYinLiangInfo()
    {
        // The needed amount is shown in red when it exceeds Gold and in orange otherwise; the held
        // line is rewritten as well.
        _needGold = GetCurNeedGold();
        xuYaoYinLiang.Text = string.Format(MLString.CHOUKA_METHOD_NEEDINFONAME_GOLD + (_needGold > GameDataMng.UserInfo.Gold ? MLString.COMMON_RED : MLString.TIAOZHAN_ORANGE) + _needGold);
        _cueYinLiang.Text = string.Format(MLString.CHOUKA_METHOD_LEFTINFONAME_GOLD + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.Gold);
    }

    private void QueDingCallback()
    {
        if (_mainCard == null)
        {
            ComUICtrl.CreatePopTip(MLString.QING_XUAN_ZE_JUE_XING_WU_JIANG);
            return;
        }
        if (_viceCard== null)
        {
            ComUICtrl.CreatePopTip(MLString.COMBINATION_VICECARDSELECT_NOTSELECTCAR);
            return;
        }
        if (_needGold > GameDataMng.UserInfo.Gold)
        {
            ComUICtrl.CreatePopTip(MLString.COMBINATION_VICECARDSELECT_NOGOLD);
            return;
        }
        if (_viceCard.LockState == true)
        {
            ComUICtrl.CreatePopTip(MLString.LockTip_Source);
            return;
        }

        foreach (var temp in GameDataMng.UserInfo.usedCards)
        {
            if (temp.OrgCardID == _mainCard.OrgCardID + 200)
            {
                ComUICtrl.CreatePopTip(MLString.JueXingConflict);
                return;
            }
        }

        if (_mainCard.Level < _mainCard.MaxLevel || _viceCard.Level < _viceCard.MaxLevel)
        {
                ComUICtrl.CreateDialog(gameObject, MLString.JueXing_ManJi, MLString.QUE_DING, Juexing);
        }
        else
        {
            Juexing();
        }
    }

    /// <summary>
    /// Main card stats read just before the request and passed to JueXingResult as the before
    /// values.
    /// </summary>
    private float _mainCardAtt;
    private float _mainCardDef;
    private float _mainCardHp;
    //绝醒
    private void Juexing()
    {
        // The snapshot has to come before the request so that CombinationConfirmCallBack has a
        // baseline. The body is "mainID,viceID", e.g. "1203,1557", and the flag is 1 only when the
        // toggle is on.
        CardJueXingData();
        _mainCardAtt = _mainCard.Attack;
        _mainCardDef = _mainCard.Defence;
        _mainCardHp = _mainCard.HP;
        string str =  _mainCard.ID + "," +_viceCard.ID;
        if (!_bIsSelected)
        {
            WebRequestHelper.JueXingCard(str, 0, CombinationConfirmCallBack);
        }
        else
        {
            WebRequestHelper.JueXingCard(str, 1, CombinationConfirmCallBack);  
        }
    }

    private OneCardInfo _oldCard;

    private void CardJueXingData()
    {
        // A new OneCardInfo built from the main card serves as the pre-request baseline; with the
        // toggle off, its Exp is set to 0.
        this._oldCard = new OneCardInfo(_mainCard);

        if (!_bIsSelected)
        {
            _oldCard.Exp = 0;
        }
    }
    private int _addAttack;
    private int _addDefense;
    private int _addHP;

    private void CombinationConfirmCallBack(JsonData msg)
    {
        // On "Succeed", each gain is the main card's current stat minus the snapshot, e.g. attack
        // 320 against 300 gives _addAttack 20. JueXingResult gets a null finish action, so it ends
        // by opening a new JueXingPage. On "Failure", a message box appears and confirming calls
        // SetBtnMainQiangHua; any other result is only logged.
        if ((string)msg["result"] == "Succeed")
        {
            _addAttack = _mainCard.Attack - _oldCard.Attack;
            _addDefense = _mainCard.Defence - _oldCard.Defence;
            _addHP = _mainCard.HP - _oldCard.HP;
            CreatePage<JueXingResult>(true).Init(_mainCard, _viceCard, null, _mainCardAtt, _mainCardDef, _mainCardHp, _addAttack, _addDefense, _addHP);
          
        }
        else if ((string)msg["result"] == "Failure")
        {
            PopWindowRoot.instance.MsgBox(MLString.TONG_QIAN_BU_ZU_TIP, MLString.QUE_DING, () =>
            {
                MainMenuMeths.Inst.SetBtnMainQiangHua();
            }, string.Empty);
        }

        else
        {
            MyDebug.Log("CombinationConfirmCallBack Eorr");
        }
    }

    private void JueXingResult()
    {

     // Looks up the main card in UserInfo.cards by ID, so the key must exist. When the page
     // finishes, CombinationCanel runs, and postWeibo runs only if the social network helper
     // reports a binding.
     PagesRoot.CreatePageAtRoot<GainWuJiangPage_JueXing>().JueXingInit(GameDataMng.UserInfo.cards[_mainCard.ID], _addAttack, _addDefense, _addHP, () =>
     {
         CombinationCanel();

         if (SocialNetworkFactory.getSocialNetworkHelper().IsBind())
         {
             postWeibo();
         }
     });
    }

    private List<OneCardInfo> JueXingNum()
    {
        // Collects every owned card with Grade > 0 that ComUICtrl.CanCombination accepts.
        List<OneCardInfo> JueXingCanZhanDouWuJiang = new List<OneCardInfo>();
        foreach (var temp in GameDataMng.UserInfo.cards)
        {
            OneCardInfo card = temp.Value;

            if (card.Grade > 0 && ComUICtrl.CanCombination(card.ID))
            {
                JueXingCanZhanDouWuJiang.Add(card);
            }
        }
        return JueXingCanZhanDouWuJiang;
    }

    private void CombinationCanel()
    {
        // The list is built before the page is reopened; an empty result adds the
        // NO_JUEXING_WUJIANG tip.
        List<OneCardInfo> JueXingCanZhanDouWuJiang = JueXingNum();
        CreatePage<JueXingPage>(true);
        if (JueXingCanZhanDouWuJiang.Count == 0)
        {
            ComUICtrl.CreatePopTip(MLString.NO_JUEXING_WUJIANG);
        }
    }

    private void postWeibo()
    {
    }

    /// <summary>
    /// 获取当前绝醒银币消耗
    /// </summary>
    /// <returns></returns>
    private int GetCurNeedGold()
    {
        // The base cost times getXunlianDazhe, truncated by the int cast. For example, 10500 ×
        // 0.85 = 8925, and 10500 × 0.83 = 8715.
        return (int)(GetNeedGold() * UserInfoUtils.getXunlianDazhe());
    }

    private int GetNeedGold()
    {
        // 500 × Grade + 1000 × (ComN + 1)². With grade 3 and ComN 2: 1500 + 9000 = 10500. The card
        // is read from UserInfo.cards by _mainCard.ID, so that ID must be present.
        double price = 500 * GameDataMng.UserInfo.cards[_mainCard.ID].Grade+ 1000 * System.Math.Pow(GameDataMng.UserInfo.cards[_mainCard.ID].ComN + 1, 2);
        return (int)price;
    }
}

/// <summary>
/// Result page. Init has to be called before Start, because Start passes these fields to
/// JueXingMedia.
/// </summary>
public class JueXingResult : PageBase
{
    private OneCardInfo _mainCard;
    private OneCardInfo _viceCard;

    private bool _isItemUsed;
    private float _mainCardAtt;
    private float _mainCardDef;
    private float _mainCardHp;
    private float _addAtt;
    private float _addDef;
    private float _addHp;
    private Action _finishAct; 
   
    //界面
    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="mainCard"></param>
    /// <param name="viceCard"></param>
    /// <param name="isItemUsed"></param>
    public void Init(OneCardInfo mainCard, OneCardInfo viceCard, bool isItemUsed)
    {
        // This overload sets only the cards and the flag; the stats stay 0 and _finishAct stays
        // null, so EndAction falls back to opening JueXingPage.
        _mainCard = mainCard;
        _viceCard = viceCard;
        _isItemUsed = isItemUsed;
    }
    public void Init(OneCardInfo mainCard, OneCardInfo viceCard, Action finishAct, float att, float def, float hp, float addAttack, float addDefense, float addHP)
    {
        // att, def and hp are the before values and the add values are the gains; a null finishAct
        // makes EndAction open a new JueXingPage.
        _mainCard = mainCard;
        _viceCard = viceCard;
        _finishAct = finishAct;
        _mainCardAtt = att;
        _mainCardDef = def;
        _mainCardHp = hp;
        _addAtt = addAttack;
        _addDef = addDefense;
        _addHp = addHP;
    }
    public override void Start()
    {
        JueXingMedia.Create(transform, _mainCard, _viceCard, _mainCardAtt, _mainCardDef, _mainCardHp, _addAtt, _addDef, _addHp);
        SEManager.playSE("qianhua_move");
        // Invoke uses method names, so renaming JingGuang or LiuXing stops them from running.
        // LiuXing fires first at 1.5 s and starts EndAction, so the glow at 2 s appears after the
        // blink has begun.
        Invoke("JingGuang", 2f);
        Invoke("LiuXing", 1.5f);
    }

    /// <summary>
    /// 游戏内光
    /// </summary>
    private void JingGuang()
    {
        // Plays a sound and adds a holder at z -385. The fbx/guang prefab is parented under it
        // only if it loads, and its renderer's texture is replaced with one from
        // LPK_Manager.TryLoadExtTex.
        SEManager.playSE("xunlianEffect");
        GameObject shinwhitePanel = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -385f), "WhitePar");
        GameObject gbShine = Instantiate(Resources.Load("fbx/guang", typeof(GameObject))) as GameObject;
        if (gbShine != null)
        {
            gbShine.transform.parent = shinwhitePanel.transform;
            gbShine.transform.localPosition = new Vector3(0, 0, 0);
            gbShine.transform.localScale = Vector3.one;
            gbShine.transform.Rotate(new Vector3(0, 0, 0));

            Int16 rectW = 0, rectH = 0;
            Renderer rand = gbShine.GetComponent<Renderer>();
            rand.material.mainTexture = LPK_Manager.TryLoadExtTex("GainCardInfo/guang", ref rectW, ref rectH);

        }
    }

    private void LiuXing()
    {
        // The fbx/liuxing prefab goes under a holder at z -400 only if it loads; EndAction runs in
        // either case.
        GameObject shinwhitePanel = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -400f), "WhitePar");
        GameObject gbShine = Instantiate(Resources.Load("fbx/liuxing", typeof(GameObject))) as GameObject;
        if (gbShine != null)
        {
            gbShine.transform.parent = shinwhitePanel.transform;
            gbShine.transform.localPosition = new Vector3(0, 0, 0);
            gbShine.transform.localScale = Vector3.one;
            gbShine.transform.Rotate(new Vector3(0, 0, 0));
        }
        EndAction();
    }

    /// <summary>
    /// 结束时闪亮的函数
    /// </summary>
    private void EndAction()
    {
        // The blink sits on a holder at z -350; when it ends, _finishAct runs if set, otherwise a
        // new JueXingPage opens.
        GameObject BgObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, -350f), "Obj");
        ComUICtrl.CreateBlink(BgObj, () =>
        {
            if (_finishAct != null)
                _finishAct();
            else
                CreatePage<JueXingPage>(true);
        });
    }
}
