/*
 * Builds and drives a scrolling recruitment screen with three tiers (base, middle and upper). Each
 * tier is a ZhaoMuItem created with two callbacks: one opens an item-based recruit panel, the
 * other a currency-based panel that offers single or continuous recruitment. Start fills the list
 * once through SetListInfo. Update then rewrites each tier's countdown text, button labels and
 * discount flag every frame from GameDataMng.UserInfo. The click handlers set _houseType and
 * _recruitNum before sending a WebRequestHelper request, and RecruitCardCallBack reads both when
 * the reply arrives to open ZhaoMuAnimationUI.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

public class ZhaoMuInfoUI : MyPanelBase
{
 
    private float _start = 10f;
    private float _end = -10f;
    private float _width = 140f;
    /// <summary>
    /// MaxNum caps every continuous-recruit count through CalculateItemNum, and is also the label
    /// shown on a disabled left button.
    /// </summary>
    private const int MaxNum = 10;
    private const int MinNum = 1;
    private UIScrollList _pageList;
    /// <summary>
    /// Owned-card count taken in SetListInfo and not refreshed after recruits, so the capacity
    /// checks in ContinuousBase and RecruitCardCallBack measure against the count at list build
    /// time.
    /// </summary>
    private int _beforeZhaoMuCardNum;
    private int _recruitNum = 1; // 记录当前连续招募数量
    private int _houseType = 1; // 记录板子类型（ 1 初级板子 2 中级板子 3 高级板子 )

    /// <summary>
    /// These readonly costs are read from GameDataMng.GameInfo when the component instance is
    /// constructed, so later changes to GameInfo do not reach them; getGoldRecruitCost returns them
    /// unless a discount applies.
    /// </summary>
    private readonly int _baseCost = GameDataMng.GameInfo.PumpingIntimacy;
    private readonly int _midCost = GameDataMng.GameInfo.PumpingYuanBao_50;
    private readonly int _upperCost = GameDataMng.GameInfo.PumpingYuanBao_300;

    private ZhaoMuMarqueeEffect _marqueeEffect;

    private ZhaoMuItem _baseRecruit;
    private ZhaoMuItem _midRecruit;
    private ZhaoMuItem _upperRecruit;

    /// <summary>
    /// Continuous-recruit counts per tier, computed once in SetListInfo from the currency balance
    /// and read by the continuous callbacks through these fields.
    /// </summary>
    private int _baseRecruitNum;
    private int _midRecruitNum;
    private int _upperRecruitNum;

    /// <summary>
    /// ss and ss1 hold the last split of a tip title made by the middle or upper currency handler.
    /// </summary>
    string ss;
    string ss1;
    /// <summary>
    /// The three values are consumed by CreateScrollList in Start, so they only take effect if set
    /// before Start runs.
    /// </summary>
    public void SetData(float start,float end,float width)
    {
        this._start = start;
        this._end = end;
        this._width = width;
    }

    public override void Start()
    {
        base.Start();
        // The list is built from the values SetData may have set; SetListInfo below clears and
        // fills it, so the list has to exist first.
        _pageList = PageBase.getParentPage(gameObject).CreateScrollList(gameObject, _start, _end, "PageList", _width, true, 0.8f);
        _pageList.transform.parent = transform;
        _pageList.spacingAtEnds = false;
        
        SetListInfo();

        //start 新手引导

        if (GuidePage.CheckGuide(null, GuidePage.GuideType.ZhaoMu_ShiLianZhao,_upperRecruit.RightBtn.Btn, null))
        {
            // When the upper tier's ten-recruit guide is active, the upper right button is rewired
            // to GuideRecruit, touch scrolling is turned off and the list jumps to a fixed
            // position; _upperRecruit must already exist from SetListInfo.
            _upperRecruit.RightBtn.ButtonCallBack = GuideRecruit;
            _pageList.touchScroll = false;
            _pageList.ScrollListTo(0.485f);
        }
        
        //end 新手引导
    }

    protected override void Update()
    {
        base.Update();
        // The base tier checks both its countdown and a daily free count: with PumpingMaxNum 5 and
        // PIntimacyNum 2 the label reports 3 of 5 free uses, and at PIntimacyNum 5 it switches to
        // the paid label and cost.
        if (_baseRecruit != null)
        {
            bool discount = false;
            
            // 若是还没免费倒计时为0就显示倒计时
            if (GameDataMng.UserInfo.PIntimacyCTime <= 0)
            {
                if (GameDataMng.UserInfo.PIntimacyNum < GameDataMng.GameInfo.PumpingMaxNum)
                {
                    _baseRecruit.FreeTime = MLString.COMMON_GREEN + string.Format(MLString.PER_DAY_FREE_CHANCE, GameDataMng.GameInfo.PumpingMaxNum - GameDataMng.UserInfo.PIntimacyNum, GameDataMng.GameInfo.PumpingMaxNum);
                    _baseRecruit.RightBtn.Text = MLString.CHOUKA_METHOD_FREERECRUIT_TAG;
                    _baseRecruit.RightText.Text = string.Empty;
                }
                else
                {
                    _baseRecruit.RightBtn.Text = MLString.CHOUKA_METHOD_BUTTON_NAME;
                    _baseRecruit.RightText.Text = "[#ceb771]" + _baseCost + MLString.YUAN_BAO;
                    _baseRecruit.FreeTime = MLString.COMMON_RED + MLString.PER_DAY_FREE_CHANCE_HAS_USE_UP;
                    discount = true;
                }
            }
            else
            {
                _baseRecruit.FreeTime = MLString.COMMON_WHITE + MyTime.GetTimeStr((int) GameDataMng.UserInfo.PIntimacyCTime) + MLString.ZHAO_MU_AFTER_TIMES_FREE;
                _baseRecruit.RightBtn.Text = MLString.CHOUKA_METHOD_BUTTON_NAME;
                _baseRecruit.RightText.Text = "[#ceb771]" + _baseCost + MLString.YUAN_BAO;
                discount = true;
            }

            // discount is true exactly when the paid label is shown, so the discount marker
            // appears only on a paid button.
            _baseRecruit.setDiscountActive(discount);
        }

        // The middle and upper tiers check only their countdowns, not a free-use count.
        RecruitCondition(_midRecruit, (int) GameDataMng.UserInfo.PYuanBao50CTime, _midCost);
        RecruitCondition(_upperRecruit, (int) GameDataMng.UserInfo.PYuanBao200CTime, _upperCost);
    }

    /// <summary>
    /// When num is at or below minNum the button is disabled and labelled with MaxNum rather than
    /// num: num 1 with minNum 1 gives a disabled button showing 10, while num 4 gives an enabled
    /// button showing 4.
    /// </summary>
    private void SetLeftBtnText(ZhaoMuItem recruit, int num, int minNum)
    {
        if (num <= minNum)
        {
            recruit.LeftBtn.controlIsEnabled = false;
            recruit.LeftBtn.Text = string.Format(MLString.CHOUKA_METHOD_CONTINUOUS,MaxNum);
            return;
        }

        recruit.LeftBtn.controlIsEnabled = true;
        recruit.LeftBtn.Text = string.Format(MLString.CHOUKA_METHOD_CONTINUOUS, num);
    }
    /// <summary>
    /// Labels the left button with the item name. A non-zero count adds a badge under the button,
    /// shown as 99+ above 99 (150 becomes 99+). A zero count grays the button, and a click then
    /// shows a shortage tip.
    /// </summary>
    private void SetLeftBtnText(ZhaoMuItem recruit, string str, int num)
    {
        recruit.LeftBtn.Text = str;
        if (num!=0)
        { 
        Goblin point = Goblin.CreateSimple(recruit.LeftBtn.transform, new Vector3(17.59266f, 5.558685f, -5f), "MainPageInfo/quan_0", null, GBE_Anchor.MiddleCenter);
        
        NumberSprite num3 = ComUICtrl.CreateNumSprite(point.gameObject, new Vector3(0f, 0f, -1f), "ImageNum/PinkNum", 0x13, NumberSprite.Align.Center);
        num3.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        num3.SetNumber((num > 99) ? "99+" : num.ToString());
        num3.SetShader("myShader/White");
        }
        else
        { 
            // SetListInfo calls this after SetData, so this is the last callback assigned to the
            // left button there.
            recruit.LeftBtn.ButtonCallBack = delegate()
            {
                ComUICtrl.CreatePopTip(MLString.ZhaoMuLing_BuZu);
            };
            recruit.LeftBtn.SetGray();

        }
    }

    /// <summary>
    /// Returns 1 when the countdown has reached zero and the free label is shown, otherwise 0; a
    /// null item only logs an error and returns 0.
    /// </summary>
    private int RecruitCondition(ZhaoMuItem recruit, int countdown, int cost)
    {
        int retNum = 0;
        if (recruit)
        {
            bool discount = false;
            if (countdown <= 0)
            {
                recruit.FreeTime = MLString.COMMON_GREEN + string.Format(MLString.PER_DAY_FREE_CHANCE_1, 1);
                recruit.RightBtn.Text = MLString.CHOUKA_METHOD_FREERECRUIT_TAG;
                recruit.RightText.Text = string.Empty;
                retNum++;
            }
            else
            {
                recruit.FreeTime = MLString.COMMON_WHITE + MyTime.GetTimeStr(countdown) + MLString.ZHAO_MU_AFTER_TIMES_FREE;
                recruit.RightBtn.Text = MLString.CHOUKA_METHOD_BUTTON_NAME;
                recruit.RightText.Text = "[#ceb771]" + cost + MLString.YUAN_BAO;
                discount = true;
            }
            recruit.setDiscountActive(discount);
        }
        else
        {
            MyDebug.LogError(recruit + " is null");
        }
        return retNum;
    }

    /// <summary>
    /// Integer division truncates, then the free count is added and the total capped at MaxNum. A
    /// balance of 1234 at cost 300 gives 4, 5000 at cost 50 gives 100 capped to 10, and a balance
    /// below cost gives 0; a cost of 0 throws DivideByZeroException.
    /// </summary>
    private int CalculateRecruitNum(int cost, int freeNum = 0)
    {
        var tempNum = GameDataMng.UserInfo.YuanBao / cost + freeNum;
        return CalculateItemNum(tempNum);
    }

    private int CalculateItemNum(int input)
    {
        if (input > MaxNum)
            return MaxNum;
        return input;
    }

    private void SetListInfo()
    {
        _beforeZhaoMuCardNum = GameDataMng.UserInfo.ownCards.Count;
        // Clearing first means rows appear in the order added: marquee row, base, middle and upper
        // tiers, a header bar, then one node per card in ZhaoMuGoodCards.
        _pageList.ClearList(true);
        SetTextScrollNode();
        List<int> cardList = new List<int>(GameDataMng.GameInfo.ZhaoMuGoodCards.Values);
        string title1 = "shili_txt";
        string title2 = "baili_txt";
        string title3 = "wanli_txt";
        string describe1 = GameDataMng.GameInfo.ZhaomuDesc["Desc1"];
        string describe2 = GameDataMng.GameInfo.ZhaomuDesc["Desc2"];
        string describe3 = GameDataMng.GameInfo.ZhaomuDesc["Desc3"];

        MyDebug.Assert(GameDataMng.GameInfo.ZhaoMuShow != null, "Assert error!");

        {
            int baseItemNum;
            // TryGetValue leaves the count at 0 when the user has no entry for this item, and
            // SetLeftBtnText treats 0 as a shortage.
            GameDataMng.UserInfo.userItem.TryGetValue(110, out baseItemNum);
            OneItemInfo item;
            GameDataMng.GameInfo.Item.TryGetValue(110, out item);
            // The tiers read ZhaoMuShow at indices 0, 1 and 2 as the card lists passed to
            // whichever panel a click opens.
            List<int> baseCards = new List<int>(GameDataMng.GameInfo.ZhaoMuShow[0].Values);
            // 基础板
            _baseRecruitNum = CalculateRecruitNum(_baseCost);
            _baseRecruit = ComUICtrl.CreateComponent<ZhaoMuItem>(transform, Vector3.zero);
            // The item delegate captures the item count as it is at build time. The currency
            // delegate passes this tier's continuous and single handlers. The boolean argument is
            // whether FirstPump1 is still 0.
            _baseRecruit.SetData(delegate()
            {
                CombineDaoJuZhaoMu(110, baseItemNum, baseCards);
            },
            delegate()
            {
    
                BaseCombineYuanBaoZhaoMu(GameDataMng.GameInfo.ZhaomuDesc["Title1"], BaseRecruitCon, BaseRecruit, _baseRecruitNum, _baseCost,baseCards);
            },
                 title1, describe1, GameDataMng.UserInfo.FirstPump1 == 0, RecruitType.Base);
            // firstGet is 1, 2 or 3 per tier, the same numbering the click handlers use for
            // _houseType.
            _baseRecruit.firstGet = 1;
            SetLeftBtnText(_baseRecruit, item.Name, baseItemNum);
            _pageList.AddItem(_baseRecruit);
        }

        {
            int midItemNum;
            GameDataMng.UserInfo.userItem.TryGetValue(111, out midItemNum);
            OneItemInfo item;
            GameDataMng.GameInfo.Item.TryGetValue(111, out item);
            List<int> midCards = new List<int>(GameDataMng.GameInfo.ZhaoMuShow[1].Values);
            // 中级板
            _midRecruitNum = CalculateRecruitNum(_midCost);
            _midRecruit = ComUICtrl.CreateComponent<ZhaoMuItem>(transform, Vector3.zero);
            _midRecruit.SetBGData("baili_bg");
            _midRecruit.SetData(delegate()
            {
                CombineDaoJuZhaoMu(111, midItemNum, midCards);
            },
            delegate() {
               
                // The middle tier passes MLString.Shilianzhao1 as the title that
                // MidCombineYuanBaoZhaoMu splits while FirstBaiLiTen is 0.
                MidCombineYuanBaoZhaoMu(GameDataMng.GameInfo.ZhaomuDesc["Title2"], MidRecruitCon, MidRecruit, _midRecruitNum, _midCost,midCards, MLString.Shilianzhao1);  
            },
              title2, describe2,GameDataMng.UserInfo.FirstPump2 == 0, RecruitType.Middle);
            _midRecruit.firstGet = 2;
            SetLeftBtnText(_midRecruit, item.Name, midItemNum);
            _pageList.AddItem(_midRecruit);
        }

        {
            int upperItemNum;
            GameDataMng.UserInfo.userItem.TryGetValue(112, out upperItemNum);
            OneItemInfo item;
            GameDataMng.GameInfo.Item.TryGetValue(112, out item);

            List<int> upperCards = new List<int>(GameDataMng.GameInfo.ZhaoMuShow[2].Values);
            // 高级板
            _upperRecruitNum = CalculateRecruitNum(_upperCost);
            _upperRecruit = ComUICtrl.CreateComponent<ZhaoMuItem>(transform, Vector3.zero);
            
            _upperRecruit.SetBGData("wanli_bg");
            _upperRecruit.SetData(delegate(){
                CombineDaoJuZhaoMu(112, upperItemNum, upperCards);
            }, 
            delegate()
            {
         
                // The upper tier passes MLString.Shilianzhao2, split by UpperCombineYuanBaoZhaoMu
                // while FirstWanLiTen is 0.
                UpperCombineYuanBaoZhaoMu(GameDataMng.GameInfo.ZhaomuDesc["Title3"], UpperRecruitCon, UpperRecruit, _upperRecruitNum, _upperCost,upperCards, MLString.Shilianzhao2);
              
            }, 
            title3, describe3, GameDataMng.UserInfo.FirstPump3 == 0, RecruitType.Upper);
            _upperRecruit.firstGet = 3;
            SetLeftBtnText(_upperRecruit, item.Name, upperItemNum);
            _pageList.AddItem(_upperRecruit);
        }

        {
            // A header bar row comes first, then one card row per entry in cardList.
            GameObject containerNode = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
            Goblin bg = Goblin.CreateSimple(containerNode.transform, new Vector3(0f, 0f, -5f), "CommonBg/tiaotiao_bg", new Rect(0f, 0f, 640f, 51f), GBE_Anchor.MiddleCenter);
            bg.transform.localPosition = new Vector3(0f, 0f, -5f);
            ComUICtrl.CreatText(bg.gameObject, new Vector3(0f, 0f, -5f), "Title_CardListName",
                MLString.CHOUKA_METHOD_MABEY_ZHAOMUWUJIANG, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center,
                SpriteText.Alignment_Type.Left, 100f, 0, true);
            _pageList.AddItem(containerNode);
            for (int i = 0; i < cardList.Count; i++)
            {
                WuJiangNodeBase nodeIns = ComUICtrl.CreateComponent<WuJiangNodeBase>(transform, new Vector3(0f, 250f, 0f));
                // Each card node shows the max-level info of its card from CardAllInfo, and its
                // head button is disabled.
                var info = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardList[i]]);
                nodeIns.Init(info);
                nodeIns.HeadBtnEnabled = false;
                _pageList.AddItem(nodeIns);
            }
        }
    }

    /// <summary>
    /// Treats the tier as free when Update last set the right button to the free label, opens the
    /// currency panel, then adds the common tip to the shared ZhaoMuBasePanel background.
    /// </summary>
    private void BaseCombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost, List<int> cards)
    {
        CombineYuanBaoZhaoMu(title, continus, single, num, cost, _baseRecruit.RightBtn.Text.Equals(MLString.CHOUKA_METHOD_FREERECRUIT_TAG), cards, RecruitType.Base);
        ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0f, 50.24f, -5f), "Tip", MLString.ZhaoMu_Tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
    }

    /// <summary>
    /// Works like the base version, but the tip depends on FirstBaiLiTen. At 1 the common tip is
    /// shown. At 0, biaoti is split into its first seven characters in white and the next four
    /// enlarged 1.3 times and tinted magenta. Any other value shows no tip.
    /// </summary>
    private void MidCombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost,List<int> cards, string biaoti)
    {
        
        CombineYuanBaoZhaoMu(title, continus, single, num, cost, _midRecruit.RightBtn.Text.Equals(MLString.CHOUKA_METHOD_FREERECRUIT_TAG), cards, RecruitType.Middle);
        if (GameDataMng.UserInfo.FirstBaiLiTen == 1)
        {
        biaoti = MLString.ZhaoMu_Tip;
        ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0f, 50.24f, -5f), "Tip", biaoti, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
        }

        //新工作, 引导前, 提示语变化
        if (GameDataMng.UserInfo.FirstBaiLiTen == 0)
        {

            // Substring(7, 4) requires biaoti to hold at least 11 characters.
            ss = biaoti.Substring(7, 4);
            ss1 = biaoti.Substring(0, 7);
            
            ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-8.9426f, 50.24f, -5f), "Tip", ss1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);

            SpriteText txt = ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(17.8764f, 50.6124f, -5f), "Tip", ss, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);

            txt.renderer.material.color = Color.magenta;
            txt.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f); 
        }
    }

    /// <summary>
    /// Mirrors MidCombineYuanBaoZhaoMu, keyed on FirstWanLiTen and with a yellow tint.
    /// </summary>
    private void UpperCombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost,List<int> cards, string biaoti)
    {
        CombineYuanBaoZhaoMu(title, continus, single, num, cost, _upperRecruit.RightBtn.Text.Equals(MLString.CHOUKA_METHOD_FREERECRUIT_TAG), cards, RecruitType.Upper);

        if (GameDataMng.UserInfo.FirstWanLiTen == 1)
        {
            biaoti = MLString.ZhaoMu_Tip;
            ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0f, 50.24f, -5f), "Tip", biaoti, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);
        }

        if (GameDataMng.UserInfo.FirstWanLiTen == 0)
        {

                ss = biaoti.Substring(7, 4);
                ss1 = biaoti.Substring(0, 7);

            ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(-8.9426f, 50.24f, -5f), "Tip", ss1, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);

            SpriteText txt = ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(17.8764f, 50.6124f, -5f), "Tip", ss, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);

            txt.renderer.material.color = Color.yellow;
            txt.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
        }
    }
    /// <summary>
    /// When the tier is not free and the balance is below cost, only a recharge dialog opens.
    /// Otherwise the panel gets the single handler, the continuous handler with a label built from
    /// num and num * cost (4 at cost 300 gives 4 and 1200), and the free flag. cost here is the
    /// tier's base cost, not the value from getGoldRecruitCost.
    /// </summary>
    private void CombineYuanBaoZhaoMu(string title, System.Action continus, System.Action single, int num, int cost, bool free,List<int> cards, RecruitType type = RecruitType.Base)
    {
        if (GameDataMng.UserInfo.YuanBao < cost && !free)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, delegate()
            {
                MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing);
            }, null, null, -501f, false, string.Empty, false);
        }
        else
        {
            ZhaoMuYuanBaoPanel pe = CreatePanel<ZhaoMuYuanBaoPanel>(transform, new Vector3(0f, 0f, -500f));
            string str;
            if (free)
            {
                str = MLString.CHOUKA_METHOD_FREERECRUIT_TAG;
            }
            else
            {
                str = string.Format(MLString.CHOUKA_METHOD_BUTTON_NAME2, cost);
            }
            pe.SetData(title, continus, string.Format(MLString.CHOUKA_METHOD_BUTTON_NAME3, num, num * cost), single, str, free, num, type);
            pe.Cards = cards;
        }
    }

    /// <summary>
    /// Opens the item-based panel with the item ID, the count captured at list build time and the
    /// tier's card list, then adds the common tip to the shared background.
    /// </summary>
    private void CombineDaoJuZhaoMu(int daoJuID, int itemNum,List<int> cards)
    {
        ZhaoMuItemPanel dePanel = CreatePanel<ZhaoMuItemPanel>(transform, new Vector3(0f, 0f, -500f));
        dePanel.daoJuID = daoJuID;
        dePanel.itemNum = itemNum;
        dePanel.Cards = cards;
        ComUICtrl.CreatText(ZhaoMuBasePanel.bg.gameObject, new Vector3(0f, 50.24f, -5f), "Tip", MLString.ZhaoMu_Tip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0, true);

        Debug.Log("aaaaaaaaa:" + GameDataMng.UserInfo.FirstBaiLiTen);
    }

    private void SetTextScrollNode()
    {
        // The marquee row joins the list at once; its messages arrive later, when the
        // getRecruitMsg reply fills MessageList from the values of the Message dictionary.
        var txtNode = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin bg = Goblin.Create(txtNode.transform, "ZhaoMuUI/txtbg", new Vector3(0f, 0f, -1f), gbd_ZhaoMu.Kuang);
        // 跑马灯文字
        _marqueeEffect = ComUICtrl.CreateComponent<ZhaoMuMarqueeEffect>(bg.transform, new Vector3(0f, 0f, -1f));
        
        _pageList.AddItem(txtNode);

        new WebRequest("pumpingCard", "getRecruitMsg", delegate(JsonData msg)
        {
            _marqueeEffect.MessageList = new List<string>(GameDataMng.JsonToObject<Dictionary<int, string>>(msg["Message"]).Values);
        });
    }
#region 按钮点击回调

    // start 新手引导 
    private void GuideRecruit()
    {
        // The guide recruit uses its own request but shares RecruitCardCallBack, so it runs with
        // whatever _houseType and _recruitNum were last set.
        WebRequestHelper.NewGuideZhaoMu(RecruitCardCallBack);
    }
    // end 新手引导 
    /// <summary>
    /// 初级板子单次招募
    /// </summary>
    private void BaseRecruit()
    {
        // Full card storage stops the handler before any state changes.
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {   
            ComUICtrl.CreateWuJiangYiMan(this.gameObject);
            return;
        }
        // Both fields must be set before the request, since RecruitCardCallBack reads them when
        // the reply arrives.
        _houseType = 1;
        _recruitNum = 1;

        var cost = getGoldRecruitCost(RecruitType.Base);
        // Order of checks: if the countdown is finished and free uses remain, a free request goes
        // out with no dialog. If the countdown is finished but the daily uses are spent, a paid
        // confirm opens without a balance check. If the countdown is running with too little
        // currency, recharge is offered. Otherwise a paid confirm opens.
        if (GameDataMng.UserInfo.PIntimacyCTime <= 0)
        {
            if (GameDataMng.UserInfo.PIntimacyNum >= GameDataMng.GameInfo.PumpingMaxNum)
            {
                ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, delegate()
                {
                    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
                }, null, null, -501f, false, string.Empty, false);
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
            }
        }
        else if (GameDataMng.UserInfo.YuanBao < cost)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.ERRORTIPS_CHOUKA_REWARD + MLString.SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO, MLString.GOU_MAI, delegate()
            {
                MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
            }, null, null, -501f, false, string.Empty, false);
        }
        else
        {
            ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, delegate()
                {
                    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Shilitiaoyi, RecruitCardCallBack);
                }, null, null, -501f, false, string.Empty, false);
        }
    }

    private void MidRecruit()
    {
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(this.gameObject);
            return;
        }
        _houseType = 2;
        _recruitNum = 1;
        var cost = getGoldRecruitCost(RecruitType.Middle);
        if (GameDataMng.UserInfo.PYuanBao50CTime <= 0)
        {
            // The middle tier allows one free recruit: a PYuanBao50Num of 1 or more turns a
            // finished countdown into a paid confirm.
            if (GameDataMng.UserInfo.PYuanBao50Num >= 1)
            {
                ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, delegate()
                    {
                        WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
                    }, null, null, -501f, false, string.Empty, false);
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
            }
        }
        else if (GameDataMng.UserInfo.YuanBao < cost)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.ERRORTIPS_CHOUKA_REWARD + MLString.SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO, MLString.GOU_MAI, delegate()
            {
                MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
            }, null, null, -501f, false, string.Empty, false);
        }
        else
        {
            ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, delegate()
                {
                    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Bailitiaoyi, RecruitCardCallBack);
                }, null, null, -501f, false, string.Empty, false);
        }
    }

    private void UpperRecruit()
    {
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(this.gameObject);
            return;
        }
        _houseType = 3;
        _recruitNum = 1;
        var cost = getGoldRecruitCost(RecruitType.Upper);
        if (GameDataMng.UserInfo.PYuanBao200CTime <= 0)
        {
            // The upper tier follows the same one-free rule with PYuanBao200Num.
            if (GameDataMng.UserInfo.PYuanBao200Num >= 1)
            {
                ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, delegate()
                {
                    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
                }, null, null, -501f, false, string.Empty, false);
            }
            else
            {
                WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.free, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
            }
        }
        else if (GameDataMng.UserInfo.YuanBao < cost)
        {
            ComUICtrl.CreateDialog(gameObject, MLString.ERRORTIPS_CHOUKA_REWARD + MLString.SHI_FOU_XU_YAO_GOU_MAI_YUAN_BAO, MLString.GOU_MAI, delegate()
            {
                MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
            }, null, null, -501f, false, string.Empty, false);
        }
        else
        {
            ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost), MLString.QUE_DING, delegate() 
                {
                    WebRequestHelper.ZhaoMuWuJiang(WebRequestHelper.ZhaomuFree.nofree, WebRequestHelper.ZhaomuType.Wanlitiaoyi, RecruitCardCallBack);
                }, null, null, -501f, false, string.Empty, false);
        }
    }

    /// <summary>
    /// 连续招募确认弹窗
    /// </summary>
    private void ContinuousBase(int num, string type, int cost)
    {
        // Rejects the batch when the snapshot plus the batch exceeds capacity: with 95 cards at
        // build time, MaxCardNum 100 and num 10, 105 > 100 opens the full dialog. The dialog shows
        // cost * num, and _recruitNum is set only when the player confirms.
        if (_beforeZhaoMuCardNum + num > GameDataMng.UserInfo.MaxCardNum)
        {
            ComUICtrl.CreateWuJiangYiMan(gameObject);
            return;
        }

        ComUICtrl.CreateDialog(gameObject, string.Format(MLString.ZHAO_MU_HUA_FEI_YUAN_BAO, cost * num), MLString.QUE_DING, delegate() 
            {
                _recruitNum = num;
                WebRequestHelper.LianxuZhaomu(num, type, RecruitCardCallBack);
            }, null, null, -501f, false, string.Empty, false);
    }

    /// <summary>
    /// 初级板子连续招募确认弹窗
    /// </summary>
    private void BaseRecruitCon()
    {
        _houseType = 1;
        // The tier key "1", "2" or "3" is passed to LianxuZhaomu along with the count computed in
        // SetListInfo.
        ContinuousBase(_baseRecruitNum, "1", getGoldRecruitCost(RecruitType.Base));
    }
    private void MidRecruitCon()
    {
        _houseType = 2;
        ContinuousBase(_midRecruitNum, "2", getGoldRecruitCost(RecruitType.Middle));
    }
    private void UpperRecruitCon()
    {
        _houseType = 3;
        ContinuousBase(_upperRecruitNum, "3", getGoldRecruitCost(RecruitType.Upper));
    }
#endregion

    private void RecruitCardCallBack(JsonData msg)
    {
        // Repeats the capacity test with _recruitNum after the reply has arrived; on failure it
        // shows a 2.5-second tip instead of the animation.
        if (_beforeZhaoMuCardNum + _recruitNum > GameDataMng.UserInfo.MaxCardNum)
        {
            string str = MLString.CARDGROUP_MAX;
            CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(str, 2.5f);
            return;
        }
        else
        {
            // On success the reply is deserialized to RecuritRet and handed, with the tier, to a
            // new ZhaoMuAnimationUI page.
            ZhaoMuItem.RecuritRet retIns = GameDataMng.JsonToObject<ZhaoMuItem.RecuritRet>(msg);
            ZhaoMuAnimationUI aniPage = PageBase.getParentPage(this.gameObject).CreatePage<ZhaoMuAnimationUI>(true);
            aniPage.recuritInfo = retIns;
            aniPage.houseType = _houseType;
        }
    }

    private int getGoldRecruitCost(RecruitType type)
    {
        int cost = 0;

        // With a discount active the price comes from ZhaoMuItem.getRecruitDiscount; otherwise it
        // is the readonly tier cost, with 0 for any type outside the three cases.
        if(UserInfoUtils.isRecruitDiscount())
        {
            cost = ZhaoMuItem.getRecruitDiscount(type);
        }
        else
        {
            switch (type)
            {
                case RecruitType.Base:
                    cost = _baseCost;
                    break;
                case RecruitType.Middle:
                    cost = _midCost;
                    break;
                case RecruitType.Upper:
                    cost = _upperCost;
                    break;
            }
        }

        return cost;
    }
}
