/*
 * Runs a two-card TuPo screen: the user picks a main card, then a vice card from a filtered list,
 * then optionally opts into spending item 7, and confirms. Start builds the title, main card slot,
 * vice scroll list, gold panel and buttons, then preloads a main card if one was assigned before
 * Start. Picking a main card recomputes the gold cost and tip text and rebuilds the vice list,
 * which auto-selects its first entry. Confirming runs ordered checks, precomputes the expected
 * stat gains, and sends a JueXingCard request whose reply opens a result page. The page state
 * shared across these steps is _mainCardInfo, _viceCardInfo, _needGold and _isItemUsed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class TuPoPage : PageBase
{
    public TuPoPage()
    {
    }

    /// <summary>
    /// Card being upgraded; null until chosen, and every cost, tip and stat calculation reads it.
    /// </summary>
    private OneCardInfo _mainCardInfo;

    /// <summary>
    /// Set only by SetViceCardSelected when the chosen card has UseStatus 0; ResetImageInfo clears
    /// it whenever the main card changes.
    /// </summary>
    private OneCardInfo _viceCardInfo;

    private ImageButton _mainCardBtn;

    /// <summary>
    /// Plus icon over the empty main slot; destroyed the first time a main card is shown.
    /// </summary>
    private Goblin _add;

    private StateButton _daoJuShiYongBtn;

    private SpriteText _tipText;

    private SpriteText _liuHunDanNumText;

    private SpriteText _xuYaoYinLiang;

    private SpriteText _curYinLiang;

    private CardCommon _mainCardImg;

    /// <summary>
    /// Toggled by SetTabState; chooses request mode 1 over 0 and switches CardTuPoData from level-0
    /// stats to full stats.
    /// </summary>
    private bool _isItemUsed;

    private UIScrollList _viceScrollList;

    private GameObject _arrowObj;

    /// <summary>
    /// Cached by ResetYinLiangInfo; TuPoCallback compares this cached value, not a fresh one, with
    /// the user's gold.
    /// </summary>
    private int _needGold;

    /// <summary>
    /// Main card stats captured just before the request, passed to the result page as the "before"
    /// values.
    /// </summary>
    private float _mainCardAtk;
    private float _mainCardDef;
    private float _mainCardHp;
    /// <summary>
    /// Stat gains filled by CardTuPoData and handed to the result page on success.
    /// </summary>
    private int _addAttack = 0;
    private int _addDefense = 0;
    private int _addHP = 0;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    /// <summary>
    /// Only stores the card; Start reads it to preload the UI, so setting it after Start does not
    /// refresh anything.
    /// </summary>
    public OneCardInfo MainCardInfo
    {
        set
        {
            this._mainCardInfo = value;
        }
    }

    public override void Start()
    {
        base.Start();
        CreateTitle(base.gameObject);
        CreateMainCardPart(base.gameObject);
        CreateViceCardPart(base.gameObject);
        CreateYinLiangPart(base.gameObject);
        CreateBtnPart(base.gameObject);
        // ResetImageInfo must run first: it clears the old vice card, and the placeholder in
        // SetScrollList is built from _mainCardInfo.
        if (this._mainCardInfo != null)
        {
            this.ResetImageInfo(this._mainCardInfo);
            this.SetScrollList(this.GetViceCards(this._mainCardInfo));
        }
        GuidePage.CheckGuide(null, GuidePage.GuideType.TuPoDesc, null, null);
    }

    void CreateTitle(GameObject parent)
    {
        ComUICtrl.CreateTitle2(parent, -10f, MLString.TuPo, MLString.QIU_ZHU, delegate () { T_HelpCallback(); }, MLString.FAN_HUI, delegate () { T_BackListCallBack(); }, FontSize.TITLE);
    }

    void CreateMainCardPart(GameObject parent)
    {
        GameObject gameObject = ComUICtrl.CreateObj(parent, new Vector3(0f, 62f, 0f), "MaincardObj", false);
        this._mainCardBtn = ComUICtrl.CreateImageButton(gameObject, Vector3.zero, "ZhuangBei/kuang", () => {MainCardCallback(); }, MLString.Select_WuJiang, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterCenter, 36, 1f);
        this._mainCardImg = ComUICtrl.CreateComponent<CardCommon>(gameObject.transform, new Vector3(0f, 0f, -1f));
        this._mainCardImg.transform.localScale = new Vector3(1.40311f, 1.420649f, 1f);
        this._mainCardBtn.spriteText.transform.localPosition = new Vector3(0f, -10f, 0f);
        this._mainCardBtn.spriteText.gameObject.AddComponent<BlinkSprite>();
        this._add = Goblin.CreateSimple(this._mainCardBtn.transform, new Vector3(0f, 0f, -5f), "MainPageInfo/icon_Add", null, GBE_Anchor.MiddleCenter);
        // Starts empty; ResetImageInfo fills it with the level range text.
        this._tipText = ComUICtrl.CreatText(gameObject, new Vector3(0f, -24f, -1f), "TuPoTipText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    void CreateViceCardPart(GameObject parent)
    {
        GameObject gameObject = ComUICtrl.CreateObj(parent, new Vector3(0f, 25.5f, -1f), "VicecardObj", false);
        Goblin goblin = Goblin.CreateSimple(gameObject.transform, new Vector3(-40f, 0f, 0f), "Union/Home/tishi_bg", null, GBE_Anchor.MiddleCenter);
        // English text uses a different x offset and tighter line spacing to fit the tip
        // background.
        if (GameConfig.Language == LanguageType.EN)
        {
            SpriteText spriteText = ComUICtrl.CreatText(goblin.gameObject, new Vector3(-25.7f, 0.15f, -1.0f), "XuanWuJiang", MLString.TuPo_XuanZeSuCai, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterCenter, 50f, 0f, true);
            spriteText.SetLineSpacing(0.8f);
        }
        else
        {
            ComUICtrl.CreatText(goblin.gameObject, new Vector3(-21.5f, 0.15f, -1.0f), "XuanWuJiang", MLString.TuPo_XuanZeSuCai, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterCenter, 50f, 0f, true);
        }
        this._viceScrollList = ComUICtrl.CreateScrollList(parent, new Vector3(0f, -3.85f, 1f), "CardList", new Vector2(133f, 50f), false, UIScrollList.ORIENTATION.HORIZONTAL, 0.2f);
        this._viceScrollList.snap = true;
        this._viceScrollList.spacingAtEnds = false;
        // The arrow is parented to the scroll list and stays hidden until SetScrollList finds more
        // than five items.
        this._arrowObj = ComUICtrl.CreateObj(this._viceScrollList.gameObject, new Vector3(0f, 8.5f, -15f), "ArrowObj", false);
        ArrowMove arrowMove = ComUICtrl.CreateComponent<ArrowMove>(_arrowObj.transform, Vector3.zero);
        arrowMove.Distance = 125f;
        arrowMove.TexPath = "CommonBtnUI/jiantou_small";
        this._arrowObj.SetActive(false);
    }

    void CreateYinLiangPart(GameObject parent)
    {
        GameObject gameObject = ComUICtrl.CreateObj(parent, new Vector3(0f, -42f, -1f), "YinLiangObj", false);
        Goblin goblin = Goblin.CreateSimple(gameObject.transform, new Vector3(0f, 0f, 1f), "ListSource/ListBgCyan", null, GBE_Anchor.MiddleCenter);
        goblin.transform.localScale = new Vector3(1f, 0.65f, 1f);
        this._xuYaoYinLiang = ComUICtrl.CreatText(gameObject, new Vector3(-42.89272f, 0f, 0f), "NeedYinLiang", MLString.SUOXU_TONGQIAN + MLString.TIAOZHAN_ORANGE + "0", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // Shows gold at build time; ResetYinLiangInfo rewrites it once a main card is chosen.
        this._curYinLiang = ComUICtrl.CreatText(gameObject, new Vector3(46.35352f, 0f, 0f), "HoldYinLiang", MLString.DANGQIAN_TONGQIAN + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.Gold, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        ComUICtrl.CreatText(gameObject, new Vector3(1.612757f, 9.423046f, 0f), "HelpTip", MLString.TIAOZHAN_ORANGE + MLString.TuPo_ShuXingJiCheng, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
    }

    void CreateBtnPart(GameObject parent)
    {
        GameObject gameObject = ComUICtrl.CreateObj(parent, new Vector3(0f, -58.5f, -1f), "BtnObj", false);
        ComUICtrl.CreateTexButton(gameObject, new Vector3(38f, 0f, 0f), () => { TuPoCallback(); }, MLString.QUE_DING, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterCenter, FontSize.None, 30, false, 1f, -1.5f);
        if (GameConfig.Language == LanguageType.EN)
        {
            _daoJuShiYongBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(-55f, 0f), "CommonBtnUI/select_big", () => { SetTabState(); }, string.Empty, FontSize.None, 100, 1f, 1f);
        }
        else
        {
            _daoJuShiYongBtn = ComUICtrl.CreateStateButton(gameObject, new Vector3(-42f, 0f), "CommonBtnUI/select_big", () => { SetTabState(); }, string.Empty, FontSize.None, 100, 1f, 1f);
        }
        // TryGetValue leaves num at 0 when item 7 is absent; the needed count shows 0 until a main
        // card sets it.
        int num;
        GameDataMng.UserInfo.userItem.TryGetValue(7, out num);
        this._liuHunDanNumText = ComUICtrl.CreatText(this._daoJuShiYongBtn.gameObject, new Vector3(7.5f, 0f, 0f), "BaoLiuDengJi", string.Format(MLString.LiuFunDan_Num, 0, num), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 65f, 0f, true);
    }

    /// <summary>
    /// Swaps in a new main card, or shows the empty-slot prompt on null. The vice selection is
    /// always dropped, so callers must rebuild the vice list afterwards.
    /// </summary>
    public void ResetImageInfo(OneCardInfo mainCardInfo)
    {
        this._mainCardInfo = mainCardInfo;
        this._viceCardInfo = null;
        if (mainCardInfo != null)
        {
            if (this._add != null)
            {
                UnityEngine.Object.Destroy(this._add.gameObject);
            }
            this._mainCardImg.gameObject.SetActive(true);
            this._mainCardImg.Init(mainCardInfo, false, false);
            this._mainCardBtn.Text = string.Empty;
            // Example: MaxLevel 40 makes the tip show 41 and 46.
            int num = mainCardInfo.MaxLevel + 1;
            this._tipText.Text = string.Format(MLString.TuPo_ZuiDaDengJiBianHua, num, num + 5);
            this.ResetYinLiangInfo();
            int num2;
            GameDataMng.UserInfo.userItem.TryGetValue(7, out num2);
            int num3;
            // Needed item count is looked up by the card's Grade and falls back to 0 for an
            // unlisted grade.
            GameDataMng.GameInfo.LiuHunDanShuLiang.TryGetValue((int)mainCardInfo.Grade, out num3);
            this._liuHunDanNumText.Text = string.Format(MLString.LiuFunDan_Num, num3, num2);
        }
        else
        {
            this._mainCardImg.gameObject.SetActive(false);
            this._mainCardBtn.Text = MLString.Select_WuJiang;
        }
    }

    /// <summary>
    /// Recomputes the cost and shows it in red when it exceeds current gold, otherwise orange.
    /// </summary>
    private void ResetYinLiangInfo()
    {
        this._needGold = this.GetCurNeedGold();
        this._xuYaoYinLiang.Text = string.Format(MLString.CHOUKA_METHOD_NEEDINFONAME_GOLD + ((this._needGold > GameDataMng.UserInfo.Gold) ? MLString.COMMON_RED : MLString.TIAOZHAN_ORANGE) + this._needGold, new object[0]);
        this._curYinLiang.Text = string.Format(MLString.CHOUKA_METHOD_LEFTINFONAME_GOLD + MLString.TIAOZHAN_ORANGE + GameDataMng.UserInfo.Gold, new object[0]);
    }

    /// <summary>
    /// Scales the base cost by the multiplier from getXunlianDazhe and truncates; e.g. 5500 × 0.8
    /// gives 4400.
    /// </summary>
    private int GetCurNeedGold()
    {
        return (int)((double)this.GetNeedGold() * UserInfoUtils.getXunlianDazhe());
    }

    /// <summary>
    /// Cost is 500 × Grade + 1000 × (ComN + 1)²; e.g. Grade 3 and ComN 1 give 1500 + 4000 = 5500.
    /// </summary>
    private int GetNeedGold()
    {
        double num = (double)(500 * (int)this._mainCardInfo.Grade) + 1000.0 * Math.Pow((double)(this._mainCardInfo.ComN + 1), 2.0);
        return (int)num;
    }

    /// <summary>
    /// Opens the card list with the current selection marked; on pick it updates the main card,
    /// destroys the list page, and rebuilds the vice list from the new card.
    /// </summary>
    private void MainCardCallback()
    {
        TuPoListPage page = this.CreatePage<TuPoListPage>(false);
        page.SelectCard = this._mainCardInfo;
        page.Init(delegate (OneCardInfo mainCard) {
            this.ResetImageInfo(mainCard);
            UnityEngine.Object.Destroy(page.gameObject);
            this.SetScrollList(this.GetViceCards(this._mainCardInfo));
        });
    }

    /// <summary>
    /// Rebuilds the vice list and then selects index 0. An empty list gets a single greyed
    /// placeholder built from GetBreakThroughViceCard, labelled as insufficient material; if its
    /// card ID is -1, SelectViceCardSelected leaves the vice card null.
    /// </summary>
    private void SetScrollList(List<OneCardInfo> cardList)
    {
        this._viceScrollList.ClearList(true);
        int index = 0;
        if (cardList.Count == 0)
        {
            JueXingViceNode jueXingViceNode = ComUICtrl.CreateComponent<JueXingViceNode>(null, Vector3.zero);
            jueXingViceNode.Init(OneCardExt.GetBreakThroughViceCard(this._mainCardInfo), 0, new Action<int>(this.SetViceCardSelected));
            ComUICtrl.CreatText(jueXingViceNode.gameObject, new Vector3(0f, 10f, -5f), "yangpingka", MLString.SuCai_BuZuo, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 40f, 0f, true);
            jueXingViceNode.SetButtonState = 1;
            this._viceScrollList.AddItem(jueXingViceNode.gameObject);
        }
        else
        {
            foreach (OneCardInfo current in cardList)
            {
                JueXingViceNode jueXingViceNode2 = ComUICtrl.CreateComponent<JueXingViceNode>(null, Vector3.zero);
                // Each node is given its own list index so its click reports back which entry to
                // select.
                jueXingViceNode2.Init(current, index++, new Action<int>(this.SetViceCardSelected));
                this._viceScrollList.AddItem(jueXingViceNode2.gameObject);
            }
        }
        // Arrow appears only when more than five items are listed; with five or fewer it stays
        // hidden.
        this._arrowObj.SetActive(this._viceScrollList.Count > 5);
        this.SetViceCardSelected(0);
    }

    /// <summary>
    /// Collects every owned card that IsBrokenThroughViceCard accepts for the main card; a null
    /// main card yields an empty list.
    /// </summary>
    private List<OneCardInfo> GetViceCards(OneCardInfo mainCard)
    {
        List<OneCardInfo> list = new List<OneCardInfo>();
        if (mainCard != null)
        {
            Dictionary<int, OneCardInfo>.Enumerator enumerator = GameDataMng.UserInfo.cards.GetEnumerator();
            while (enumerator.MoveNext())
            {
                KeyValuePair<int, OneCardInfo> current = enumerator.Current;
                OneCardInfo value = current.Value;
                if (OneCardExt.IsBrokenThroughViceCard(value, mainCard))
                {
                    list.Add(value);
                }
            }
        }
        // Puts cards with UseStatus 0 ahead of those in use; List.Sort is unstable, so order
        // within each group is not kept.
        list.Sort(delegate (OneCardInfo card1, OneCardInfo card2) {
            if (card1.UseStatus == 0 && card2.UseStatus > 0)
            {
                return -1;
            }
            if (card1.UseStatus > 0 && card2.UseStatus == 0)
            {
                return 1;
            }
            return 0;
        });
        return list;
    }

    /// <summary>
    /// Checks run in order and the first failure shows its tip and stops: no main card, no vice
    /// card, too little gold, locked vice card. If either card is below MaxLevel, a confirm dialog
    /// runs the request; otherwise it runs at once.
    /// </summary>
    private void TuPoCallback()
    {
        if (this._mainCardInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.TuPo_MeiYouZuKa);
        }
        else if (this._viceCardInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.TuPo_MeiYouFuJiang);
        }
        else if (this._needGold > GameDataMng.UserInfo.Gold)
        {
            ComUICtrl.CreatePopTip(MLString.TuPo_YinLiangBuZu);
        }
        else if (this._viceCardInfo.LockState)
        {
            ComUICtrl.CreatePopTip(MLString.LockTip_Source);
        }
        else if (this._mainCardInfo.Level < this._mainCardInfo.MaxLevel || this._viceCardInfo.Level < this._viceCardInfo.MaxLevel)
        {
            ComUICtrl.CreateDialog(base.gameObject, MLString.TuPo_WeiManJi, MLString.QUE_DING, delegate { _TuPoCallback(); }, null, null, -501f, false, string.Empty, false);
        }
        else
        {
            this._TuPoCallback();
        }
    }

    /// <summary>
    /// Gains and the before-stats are computed here, before the request, because the reply callback
    /// reads them. The ID string is "mainID,viceID", e.g. "12,34"; mode 1 is sent when the item is
    /// in use.
    /// </summary>
    private void _TuPoCallback()
    {
        CardTuPoData();
        _mainCardAtk = _mainCardInfo.Attack;
        _mainCardDef = _mainCardInfo.Defence;
        _mainCardHp = _mainCardInfo.HP;
        string strVal = this._mainCardInfo.ID + "," + this._viceCardInfo.ID;
        if (!_isItemUsed)
        {
            WebRequestHelper.JueXingCard(strVal, 0, CombinationConfirmCallBack);
        }
        else
        {
            WebRequestHelper.JueXingCard(strVal, 1, CombinationConfirmCallBack);
        }
    }

    /// <summary>
    /// Builds a copy of the main card as it would look afterwards: with ComN below 4 its OrgCardID
    /// moves up by 200, otherwise ComN goes up by one. Gains are the copy's stats minus the current
    /// stats, then inherited shares are added.
    /// </summary>
    void CardTuPoData()
    {
        // Config values are percentages; e.g. 10 becomes 0.1.
        float comHighSys = GameDataMng.GameInfo.ComHighSys * 0.01f;
        float comLowSys = GameDataMng.GameInfo.ComLowSys * 0.01f;
        OneCardInfo tempInfo = new OneCardInfo(_mainCardInfo);
        if (_mainCardInfo.ComN < 4)
        {
            tempInfo.OrgCardID += 200;
        }
        else
        {
            tempInfo.ComN += 1;
        }
        // With the item, gains use full stats; without it, only level-0 base stats are compared.
        if (_isItemUsed)
        {
            _addAttack = tempInfo.Attack - _mainCardInfo.Attack;
            _addDefense = tempInfo.Defence - _mainCardInfo.Defence;
            _addHP = tempInfo.HP - _mainCardInfo.HP;
        }
        else
        {
            _addAttack = tempInfo.AttackLevel0 - _mainCardInfo.AttackLevel0;
            _addDefense = tempInfo.DefenceLevel0 - _mainCardInfo.DefenceLevel0;
            _addHP = tempInfo.HpLevel0 - _mainCardInfo.HpLevel0;
        }
        // Example: ComHighSys 10, ComLowSys 5, main Attack 1000, vice Attack 600 adds 100 + 30 =
        // 130, truncated to int.
        _addAttack += (int)(comHighSys * _mainCardInfo.Attack + comLowSys * _viceCardInfo.Attack);
        _addDefense += (int)(comHighSys * _mainCardInfo.Defence + comLowSys * _viceCardInfo.Defence);
        _addHP += (int)(comHighSys * _mainCardInfo.HP + comLowSys * _viceCardInfo.HP);
    }

    /// <summary>
    /// "Succeed" opens the result page with the snapshot, the gains, and JueXingResult as its
    /// callback. "Failure" shows the shortage box, whose button calls SetBtnMainQiangHua. Any other
    /// value only logs.
    /// </summary>
    private void CombinationConfirmCallBack(JsonData msg)
    {
        if ((string)msg["result"] == "Succeed")
        {
            JueXingResult jueXingResult = this.CreatePage<JueXingResult>(true);
            jueXingResult.Init(_mainCardInfo, _viceCardInfo, JueXingResult, _mainCardAtk, _mainCardDef, _mainCardHp, _addAttack, _addDefense, _addHP);
        }
        else if ((string)msg["result"] == "Failure")
        {
            PopWindowRoot.instance.MsgBox(MLString.TONG_QIAN_BU_ZU_TIP, MLString.QUE_DING, delegate { MainMenuMeths.Inst.SetBtnMainQiangHua(); }, string.Empty);
        }
        else
        {
            MyDebug.Log("CombinationConfirmCallBack Eorr");
        }
    }

    /// <summary>
    /// Opens a fresh TuPoPage, so the finished cards are no longer preselected.
    /// </summary>
    private void JueXingResult()
    {
        this.CreatePage<TuPoPage>(true);
    }

    private void postWeibo()
    {
    }

    /// <summary>
    /// Reopens a fresh page and adds a tip when JueXingNum finds no qualifying card.
    /// </summary>
    private void CombinationCanel()
    {
        List<OneCardInfo> list = this.JueXingNum();
        this.CreatePage<TuPoPage>(true);
        if (list.Count == 0)
        {
            ComUICtrl.CreatePopTip(MLString.NO_JUEXING_WUJIANG);
        }
    }

    /// <summary>
    /// Lists owned cards with Grade above 0 that CanCombination accepts by ID.
    /// </summary>
    private List<OneCardInfo> JueXingNum()
    {
        List<OneCardInfo> list = new List<OneCardInfo>();
        Dictionary<int, OneCardInfo>.Enumerator enumerator = GameDataMng.UserInfo.cards.GetEnumerator();
        while (enumerator.MoveNext())
        {
            KeyValuePair<int, OneCardInfo> current = enumerator.Current;
            OneCardInfo value = current.Value;
            if (value.Grade > 0 && ComUICtrl.CanCombination(value.ID))
            {
                list.Add(value);
            }
        }
        return list;
    }

    /// <summary>
    /// Toggles using item 7 for the current main card. If enough are owned it turns on at once. If
    /// the YuanBao balance covers the shortfall times Price, it opens a buy page. Otherwise it
    /// offers recharge. Example: 3 needed, 1 owned, price 50 gives a shortfall of 2 and a cost of
    /// 100 YuanBao.
    /// </summary>
    public void SetTabState()
    {
        if (this._mainCardInfo == null)
        {
            ComUICtrl.CreatePopTip(MLString.QING_XUAN_ZE_JUE_XING_WU_JIANG);
        }
        else if (!this._isItemUsed)
        {
            int grade = (int)this._mainCardInfo.Grade;
            int needNum = GameDataMng.GameInfo.LiuHunDanShuLiang[grade];
            OneItemInfo OneItemInfo = GameDataMng.GameInfo.Item[7];
            int iItemNum;
            GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
            int num = needNum - iItemNum;
            if (num <= 0)
            {
                // State 2 marks the button as on; state 1 elsewhere marks it off.
                this._daoJuShiYongBtn.SetButtonState(2, 0);
                this._isItemUsed = true;
            }
            else if (OneItemInfo.Price * num <= GameDataMng.UserInfo.YuanBao)
            {
                cQueRenPage cQueRenPage = this.CreatePage<cQueRenPage>(false);
                cQueRenPage.SetData(OneItemInfo, DaojuPageType.Buy, delegate (float x) {
                     // After a purchase the owned count is read again, and the toggle turns on
                     // only if it now covers the need; a smaller purchase leaves it off.
                     GameDataMng.UserInfo.userItem.TryGetValue(7, out iItemNum);
                     this._liuHunDanNumText.Text = string.Format(MLString.LiuFunDan_Num, needNum, iItemNum);
                     if (iItemNum >= needNum)
                     {
                         this._isItemUsed = true;
                         this._daoJuShiYongBtn.SetButtonState(2, 0);
                     }
                 }, 0f);
                // The buy page cannot go below the shortfall.
                cQueRenPage.MinNum = num;
            }
            else
            {
                ComUICtrl.CreateDialog(base.gameObject, string.Format(MLString.MOU_DAN_BU_ZU, num, OneItemInfo.Name, OneItemInfo.Price * num), MLString.CHONG_ZHI, delegate { MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing); }, null, null, -501f, false, string.Empty, false);
            }
        }
        else if (this._isItemUsed)
        {
            this._daoJuShiYongBtn.SetButtonState(1, 0);
            this._isItemUsed = false;
        }
    }

    /// <summary>
    /// Marks the entry at index as chosen and resets every other entry to state 1. An out-of-range
    /// index only logs. A card with UseStatus above 0 shows a tip and clears the vice card. An
    /// entry with ID -1 is never chosen and leaves the previous vice card in place.
    /// </summary>
    private void SetViceCardSelected(int index)
    {
        if (index >= this._viceScrollList.Count)
        {
            MyDebug.LogError("I'm here");
        }
        else
        {
            for (int i = 0; i < this._viceScrollList.Count; i++)
            {
                JueXingViceNode jueXingViceNode = this._viceScrollList.GetItem(i) as JueXingViceNode;
                if (jueXingViceNode != null)
                {
                    if (i == index && jueXingViceNode.CardInfo.ID != -1)
                    {
                        if (jueXingViceNode.CardInfo.UseStatus > 0)
                        {
                            ComUICtrl.CreatePopTip(MLString.KA_ZHU_BU_NENG_JUE_XING);
                            this._viceCardInfo = null;
                        }
                        else
                        {
                            jueXingViceNode.SetButtonState = 2;
                            this._viceCardInfo = jueXingViceNode.CardInfo;
                        }
                    }
                    else
                    {
                        jueXingViceNode.SetButtonState = 1;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shows the help text as a dialog.
    /// </summary>
    private void T_HelpCallback()
    {
        ComUICtrl.CreateDialogTip(base.gameObject, MLString.TuPo_Help, null, null, string.Empty);
    }

    /// <summary>
    /// Returns to the XunLianSelect page.
    /// </summary>
    private void T_BackListCallBack()
    {
        this.CreatePage<XunLianSelect>(true);
    }
}
