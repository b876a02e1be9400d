/*
 * Builds the reward hub page: a horizontal scroll strip of tabs, each opening one reward or
 * activity panel in a shared container. A tab appears only when its panel's static CheckClickNum
 * (or GetMianFeiWuJiangNum) returns more than -1, and a pink badge shows the count when it is
 * positive. Start builds the title, the strip and the tabs, then follows the novice guide, opens
 * the tab asked for through EnterType, or clicks the first tab. Outside the guide, tabs are sorted
 * so claimable ones come first. Several panels get an ExtraAction that refreshes their tab's
 * badge, and SetData and EnterType must be set before Start.
 */
using Assets.Project._Scripts.MainPage.QingBao.NoviceTask;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 领奖主面版
/// </summary>
class LingJiangPage : PageBase
{
    /// <summary>
    /// Holds the panel of the selected tab. It is destroyed and recreated on each tab click, so
    /// only one panel is alive at a time.
    /// </summary>
    GameObject _tabPanelsRoot;
    /// <summary>
    /// Caption above the panel. Some callbacks set it directly and others pass it to the panel,
    /// which writes it itself.
    /// </summary>
    SpriteText _tabTip;
    /// <summary>
    /// Maps a novice task type to a value, and -1 excludes that type from the free general badge
    /// count. It stays null until SetData, and while null that tab is not created.
    /// </summary>
    Dictionary<int, int> _mianFeiWuJiangConfig;
    int _isOldPlayer;
    UIScrollList _btnList;
    /// <summary>
    /// Built lazily by BtnConfig and then sorted in place by CreateTabBtns.
    /// </summary>
    List<FuncCombition> _btnConfig;
    Goblin _leftArrow;
    Goblin _rightArrow;
    /// <summary>
    /// These buttons are kept because Start and the guide click them later, or because SetBtnState
    /// compares against one. Each stays null when its tab was not created.
    /// </summary>
    TexStateButton _sanGuMaoLuBtn, mVIPWelfareBtn, mFreeGoldBtn;
    /// <summary>
    /// Badge sprites are held in fields so ExtraAction callbacks can update or remove them after a
    /// panel changes its count.
    /// </summary>
    NumberSprite _mianFeiYuanBaoNum, _mianFeiWuJiangNum, _meiRiQianDaoNum, _miZhaoNum, _jiZiHuoDongNum, _sanGuMaoLuNum, _danBiChongZhiNum, _leiJiChongZhiNum, _caiShenNum;
    NumberSprite _mysticalShopNum;
    public bool GotoMysticalShop = false;
    /// <summary>
    /// Entry tab requested by the opener. Null means no request.
    /// </summary>
    RewardType mEnterType = RewardType.Null;
    TexStateButton mysticalShopBtn;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }
    /// <summary>
    /// Built once. Each FuncCombition constructor calls its check function right away, so counts
    /// are a snapshot from the first access. level records the fixed order used as the sort
    /// tie-breaker: union reward 0, free gold 1 and so on up to mystical shop 12, then exchange
    /// activities from 13.
    /// </summary>
    List<FuncCombition> BtnConfig
    {
        get
        {
            if (_btnConfig == null)
            {
                _btnConfig = new List<FuncCombition>();

                int level = 0;
                _btnConfig.Add(new FuncCombition(UnionRewardPage.CheckClickNum, CreateUnionRewardBtn, level++));
                _btnConfig.Add(new FuncCombition(LevelAwardPanel.CheckClickNum, CreateMianFeiYuanBaoBtn, level++));
                _btnConfig.Add(new FuncCombition(MeiRiQianDaoPanel.CheckClickNum, CreateMeiRiQianDaoBtn, level++));
                _btnConfig.Add(new FuncCombition(BaoHuPanel.CheckClickNum, CreateSanGuMaoLuBtn, level++));
                _btnConfig.Add(new FuncCombition(ShouChongPage.CheckClickNum, CreateShouChongBtn, level++));
                _btnConfig.Add(new FuncCombition(VipWelfarePage.CheckClickNum, CreateVIPWelfareBtn, level++));
                _btnConfig.Add(new FuncCombition(GetMianFeiWuJiangNum, CreateMianFeiWuJiangBtn, level++));
                _btnConfig.Add(new FuncCombition(CaiShenPanel.CheckClickNum, CreateCaiShenBtn, level++));
                _btnConfig.Add(new FuncCombition(MiZhaoPanel.CheckClickNum, CreateMiZhaoBtn, level++));
                _btnConfig.Add(new FuncCombition(DanBiChongZhiPage.CheckClickNum, CreateDanBiChongZhiBtn, level++));
                _btnConfig.Add(new FuncCombition(LeiJiChongZhiPage.CheckClickNum, CreateLeiJiChongZhiBtn, level++));
                _btnConfig.Add(new FuncCombition(WordsSetActivity.CheckClickNum, CreateJiZiHuoDongBtn, level++));
                _btnConfig.Add(new FuncCombition(MysticalShopPage.CheckClickNum, CreateMysticalShopBtn, level++));

                if (GameDataMng.UserInfo.Activity.Config.DuiHuan != null)
                {
                    foreach (var temp in GameDataMng.UserInfo.Activity.Config.DuiHuan)
                    {
                        // Each lambda captures this iteration's loop variable, so every exchange
                        // entry checks and builds its own activity key and info.
                        _btnConfig.Add(new FuncCombition(() => { return DuiHuanPage.CheckClickNum(temp.Key); }, () => { CreateDuiHuanBtn(temp.Key, temp.Value); }, level++));
                    }
                }
            }
            return _btnConfig;
        }
    }

    /// <summary>
    /// Call before Start. achievement feeds GetMianFeiWuJiangNum and NoviceConditionPage, and
    /// isOldPlayer is passed to NoviceRewardPage.
    /// </summary>
    public void SetData(Dictionary<int, int> achievement, int isOldPlayer)
    {
        _mianFeiWuJiangConfig = achievement;
        _isOldPlayer = isOldPlayer;
    }

    public RewardType EnterType{set{mEnterType = value;}}

    /// <summary>
    /// The order matters. CreateUIs makes _btnList and _tabTip, which tab creation and every
    /// callback use, and the tabs must exist before any automatic click.
    /// </summary>
    public override void Start()
    {	
        base.Start();
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.Jiang_li, string.Empty, null, MLString.FAN_HUI, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.TITLE);      
        CreateUIs();
        CreateTabBtns();

        //新手引导需要自动点击一个按钮
        if (GuidePage.isGuiding)
        {
            // During the guide the tabs stay unsorted. mFreeGoldBtn exists only if LevelAwardPanel
            // reported more than -1, which is why it is null-checked.
            if (GuidePage.CurGuideType == (int)GuidePage.GuideType.GuideStep6Lv_End)
            {
                GuidePage.NextGuideType(GuidePage.GuideType.EnterFreeGold);
                if (mFreeGoldBtn != null)
                {
                    mFreeGoldBtn.ButtonCallBack();
                }
            }
            // This is a separate if rather than an else-if, so it also checks the guide type after
            // the free gold step has changed it.
            if (GuidePage.CurGuideType == (int)GuidePage.GuideType.GoRewardTwice)
            {
                GuidePage.NextGuideType(GuidePage.GuideType.EnterCottage);
                if (_sanGuMaoLuBtn != null)
                {
                    _sanGuMaoLuBtn.ButtonCallBack();
                }
            }
        }
        else if (mEnterType != RewardType.Null)
        {
            // Any other RewardType, or a requested tab that was not created, clicks nothing, so no
            // panel opens.
            switch (mEnterType)
            {
                case RewardType.MysticalShopType:
                {
                    //神秘商店
                    if(mysticalShopBtn != null)
                        mysticalShopBtn.ButtonCallBack();
                    break;
                }
                case RewardType.VIPWelfareType:
                {
                    //VIP福利
                    if(mVIPWelfareBtn != null)
                        mVIPWelfareBtn.ButtonCallBack();
                    break;
                }
            }
        }
        //正常打开面板，需要自动点击第一个按钮
        else
        {
            ((HuoDongTabBtn)_btnList.GetItem(0)).TexStateButton.ButtonCallBack();
        }
    }
    
    void CreateUIs()
    {
        // Fixed layout coordinates. The negative z values place these parts in front of the page
        // background.
        var subTabBg = Goblin.CreateSimple(transform, new Vector3(0, 71.20309f, -200), "CommonBg/tiaotiao_bg");
        _tabTip = ComUICtrl.CreatText(subTabBg.gameObject, new Vector3(0, 0.2986908f, -1), "title", string.Empty, Color.white, FontSize.SML);
        _btnList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 83.62171f, -200f), "BtnList", new Vector2(133f, 12f), false, UIScrollList.ORIENTATION.HORIZONTAL, 0.5f);
        _btnList.snap = true;
        _rightArrow = Goblin.CreateSimple(_btnList.transform, new Vector3(63.53823f, 0, -10), "CommonBtnUI/jiantou_small");
        _leftArrow = Goblin.CreateSimple(_btnList.transform, new Vector3(-63.53823f, 0, -10), "CommonBtnUI/jiantou_small");
        _leftArrow.transform.Rotate(0, 0, 180);
        // Only the right arrow is animated. Update copies its mirrored x onto the left arrow each
        // frame so both pulse together.
        var moveUpDown = _rightArrow.gameObject.AddComponent<MoveUpDown>();
        moveUpDown.orientation = MoveUpDown.ORIENTATION.HORIZONTAL;
        moveUpDown.BeStart = true;
    }

    void CreateTabBtns()
    {
        if (!GuidePage.isGuiding)
        {
            // Puts entries with a positive count first, then orders by level. Example: counts [0,
            // 3, 2] at levels 0, 1, 2 sort to levels 1, 2, 0. This is skipped during the guide so
            // tab positions follow the fixed level order that the Guide methods count on.
            BtnConfig.Sort((com1, com2) =>
                {
                    var clickNum1 = com1.ClickNum;
                    var clickNum2 = com2.ClickNum;
                    if (clickNum1 > 0 && clickNum2 <= 0)//资源可领取
                        return -1;
                    if (clickNum1 <= 0 && clickNum2 > 0)//资源不可领取
                        return 1;
                    return com1.Level - com2.Level;
                });
        }

        foreach (var itemConfig in BtnConfig)
        {
            // Each create function checks its count again and may add no tab. List positions
            // therefore need not match config positions.
            itemConfig.CreateFunc();
        }
    }

    /// <summary>
    /// cnt is the new tab's index, read before AddItem. The click handler first marks that index as
    /// selected and then runs the panel callback. The index stays valid only while tabs are added
    /// in order and none are removed.
    /// </summary>
    TexStateButton CreateOneBtn(Action btnCallback, string btnText)
    {
        var btn = ComUICtrl.CreateComponent<HuoDongTabBtn>(null, Vector3.zero);
        var cnt = _btnList.Count;
        btn.TexStateButton = ComUICtrl.CreateTexStateButton(btn.gameObject, Vector3.zero, "CommonBtnUI/Tab", () =>
        {
            SetBtnState(cnt);
            btnCallback();
        }, btnText);
        _btnList.AddItem(btn);
        return btn.TexStateButton;
    }
    void CreateVIPWelfareBtn()
    {
        var clickNum = VipWelfarePage.CheckClickNum();
        // -1 hides the tab. A count of 0 shows the tab without a badge, because CreateNum draws
        // only positive numbers. The badge is held in a local, so no callback refreshes it later.
        if (clickNum > -1)
        {
            mVIPWelfareBtn = CreateOneBtn(VIPWelfareBtnCallback, MLString.VIPWelfare);
            NumberSprite num = null;
            CreateNum(mVIPWelfareBtn.gameObject, ref num, clickNum);
        }
    }
    void CreateUnionRewardBtn()
    {
        var clickNum = UnionRewardPage.CheckClickNum();
        if (clickNum > -1)
        {
            TexStateButton tempBtn = CreateOneBtn(UnionRewardBtnCallback, MLString.UnionDailyReward);
            NumberSprite num = null;
            CreateNum(tempBtn.gameObject, ref num, clickNum);
        }
    }
    void CreateShouChongBtn()
    {
        var clickNum = ShouChongPage.CheckClickNum();
        if (clickNum > -1)
        {
            TexStateButton btn = CreateOneBtn(ShouChongBtnCallback, MLString.ShouChong);
            NumberSprite num = null;
            CreateNum(btn.gameObject, ref num, clickNum);            
        }
    }
    void CreateMianFeiYuanBaoBtn()
    {
        var clickNum = LevelAwardPanel.CheckClickNum();
        if (clickNum > -1)
        {
            // Kept in mFreeGoldBtn so Start can click it during the guide's free gold step.
            mFreeGoldBtn = CreateOneBtn(MianFeiYuanBaoBtnCallback, MLString.JiangLi_0);
            CreateNum(mFreeGoldBtn.gameObject, ref _mianFeiYuanBaoNum, clickNum);
        }
    }
    void CreateMianFeiWuJiangBtn()
    {
        var clickNum = GetMianFeiWuJiangNum();
        if (clickNum > -1)
        {
            var btn = CreateOneBtn(MianFeiWuJiangBtnCallback, MLString.JiangLi_1);
            CreateNum(btn.gameObject, ref _mianFeiWuJiangNum, GetMianFeiWuJiangNum());
        }
    }
    void CreateMeiRiQianDaoBtn()
    {
        var clickNum = MeiRiQianDaoPanel.CheckClickNum();
        // This test is != -1 rather than > -1, so a count below -1 would still show the tab.
        if (clickNum != -1)
        {
            var btn = CreateOneBtn(MeiRiQianDaoBtnCallback, MLString.JiangLi_2);
            CreateNum(btn.gameObject, ref _meiRiQianDaoNum, clickNum);
        }
    }
    void CreateCaiShenBtn()
    {
        var clickNum = CaiShenPanel.CheckClickNum();
        if (clickNum > -1)
        {
            var btn = CreateOneBtn(CaiShenBtnCallback, MLString.JiangLi_7);
            CreateNum(btn.gameObject, ref _caiShenNum, clickNum);
        }
    }
    void CreateMiZhaoBtn()
    {
        var clickNum = MiZhaoPanel.CheckClickNum();
        if (clickNum > -1)
        {
            var btn = CreateOneBtn(MiZhaoBtnCallback, MLString.JiangLi_3);
            CreateNum(btn.gameObject, ref _miZhaoNum, clickNum);
        }
    }
    void CreateLeiJiChongZhiBtn()
    {
        var clickNum = LeiJiChongZhiPage.CheckClickNum();
        if (clickNum > -1)
        {
            var btn = CreateOneBtn(LeiJiChongBtnCallback, MLString.JiangLi_6);
            CreateNum(btn.gameObject, ref _leiJiChongZhiNum, clickNum);            
        }
    }
    void CreateDanBiChongZhiBtn()
    {
        var clickNum = DanBiChongZhiPage.CheckClickNum();
        if (clickNum > -1)
        {
            var btn = CreateOneBtn(DanBiChongZhiBtnCallback, MLString.JiangLi_8);
            CreateNum(btn.gameObject, ref _danBiChongZhiNum, clickNum);
        }
    }
    void CreateSanGuMaoLuBtn()
    {
        var clickNum = BaoHuPanel.CheckClickNum();
        if (clickNum > -1)
        {
            // Kept for the guide's automatic click in Start and as the badge parent in the BaoHu
            // refresh callback.
            _sanGuMaoLuBtn = CreateOneBtn(SanGuMaoLuBtnCallback, MLString.BH_Title);
            CreateNum(_sanGuMaoLuBtn.gameObject, ref _sanGuMaoLuNum, clickNum);
        }
    }

    void CreateDuiHuanBtns()
    {
        if (GameDataMng.UserInfo.Activity.Config.DuiHuan == null)
        {
            return;
        }
        foreach (var info in GameDataMng.UserInfo.Activity.Config.DuiHuan)
        {
            CreateDuiHuanBtn(info.Key, info.Value);
        }
    }
    /// <summary>
    /// Exchange tabs get no badge. The count only decides whether the tab shows, and the label is
    /// the activity's own name.
    /// </summary>
    void CreateDuiHuanBtn(int activityID, DuiHuanInfo info)
    {
        if (DuiHuanPage.CheckClickNum(activityID) > -1)
        {
            CreateOneBtn(() => { DuiHuanBtnCallback(activityID, info); }, info.Name);
        }
    }
    void CreateJiZiHuoDongBtn()
    {
        var clickNum = WordsSetActivity.CheckClickNum();
        if (clickNum > -1)
        {
            // The label is the title of a notice entry, not a localized MLString.
            var btn = CreateOneBtn(JiZiHuoDongBtnCallback, UserInfoUtils.GetNoticeInfo(71).Title);
            CreateNum(btn.gameObject, ref _jiZiHuoDongNum, clickNum);
        }
    }
    void CreateMysticalShopBtn()
    {
        var clickNum = MysticalShopPage.CheckClickNum();
        if (clickNum > -1)
        {
            mysticalShopBtn = CreateOneBtn(MysticalShopBtnCallback, MLString.ShenMiShangDian);
            CreateNum(mysticalShopBtn.gameObject, ref _mysticalShopNum, clickNum);
        }
    }
    void VIPWelfareBtnCallback()
    {
        _tabTip.Text = MLString.VIPWelfare;
        // CreateTabPanelsRoot removes the previous panel before the new panel is parented.
        MyPanelBase.CreatePanel<VipWelfarePage>(CreateTabPanelsRoot().transform, Vector3.zero);
    }
    void UnionRewardBtnCallback()
    {
        _tabTip.Text = MLString.UnionDailyReward;
        MyPanelBase.CreatePanel<UnionRewardPage>(CreateTabPanelsRoot().transform, Vector3.zero);
    }
    void ShouChongBtnCallback()
    {
        _tabTip.Text = MLString.ChongZhi_Reward;
        MyPanelBase.CreatePanel<ShouChongPage>(CreateTabPanelsRoot().transform, Vector3.zero);
    }
    void MianFeiYuanBaoBtnCallback()
    {
        var levelPage = MyPanelBase.CreatePanel<LevelAwardPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        // With a null parent, a positive count rewrites the existing badge and a count of zero or
        // less destroys it.
        levelPage.ExtraAction = () => { CreateNum(null, ref _mianFeiYuanBaoNum, LevelAwardPanel.CheckClickNum()); };
        _tabTip.Text = MLString.JiangLi_LingJiang_Tip;
    }
    void MianFeiWuJiangBtnCallback()
    {
        // A TaskNovice value of 1 opens the general-selection page. Any other value opens the
        // conditions page with the SetData config.
        if (GameDataMng.UserInfo.TaskNovice == 1)
        {
            var noviceRewardPage = MyPanelBase.CreatePanel<NoviceRewardPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            noviceRewardPage.IsOldPlayer = _isOldPlayer;
            _tabTip.Text = MLString.QING_XUAN_ZE_WU_JIANG;
        }
        else
        {
            var noviceTask = MyPanelBase.CreatePanel<NoviceConditionPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            noviceTask.SetData(_mianFeiWuJiangConfig);
            _tabTip.Text = MLString.DaCheng_HuoDe_WuJiang;
        }
    }
    /// <summary>
    /// Returns -1, hiding the tab, when SetData gave no config or the current novice round has no
    /// task entry. Otherwise it counts tasks whose type is missing from the config or maps to
    /// anything but -1, and the catch lets a missing key count. A total of 0 becomes 1, so an
    /// existing tab always has a badge. Example: types A→-1, B→5 and C missing give 2, and if all
    /// map to -1 the result is 1.
    /// </summary>
    int GetMianFeiWuJiangNum()
    {
        if (_mianFeiWuJiangConfig == null)
        {
            return -1;
        }
        NoviceInfo noviceInfo;
        if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out noviceInfo))
        {
            var num = 0;
            foreach (var kv in noviceInfo.Novice)
            {
                try
                {
                    if (_mianFeiWuJiangConfig[kv.Value.Type] == -1)
                        continue;
                }
                catch (KeyNotFoundException){}
                num++;
            }

            return num == 0 ? 1 : num;
        }
        return -1;
    }
    void MeiRiQianDaoBtnCallback()
    {
        var qiandaoPage = MyPanelBase.CreatePanel<MeiRiQianDaoPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        // The sign-in panel clears the badge with 0 instead of checking the count again.
        qiandaoPage.SetData(() => { CreateNum(null, ref _meiRiQianDaoNum, 0); });
        _tabTip.Text = MLString.JiangLi_QianDao_Title;
    }
    void CaiShenBtnCallback()
    {
        var caishenPage = MyPanelBase.CreatePanel<CaiShenPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        // CaiShen, MiZhao, BaoHu, exchange, cumulative and single recharge, and words-set panels
        // receive _tabTip and set the caption themselves.
        caishenPage.TabTip = _tabTip;
        caishenPage.ExtraAction = () => { CreateNum(null, ref _caiShenNum, CaiShenPanel.CheckClickNum()); };
    }
    void MiZhaoBtnCallback() 
    {
        var miZhaoPage = MyPanelBase.CreatePanel<MiZhaoPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        miZhaoPage.MiZhaoTimer = _tabTip;
        miZhaoPage.ExtraAction = () => { CreateNum(null, ref _miZhaoNum, MiZhaoPanel.CheckClickNum()); };
    }
    void SanGuMaoLuBtnCallback()
    {
        var baohuPanel = MyPanelBase.CreatePanel<BaoHuPanel>(CreateTabPanelsRoot().transform, Vector3.zero);
        baohuPanel.TabTip = _tabTip;
        baohuPanel.ExtraAction = () => 
        {
            var clickNum = BaoHuPanel.CheckClickNum();
            // Passing the tab button as parent lets a badge that was destroyed earlier be created
            // again when the count rises.
            CreateNum(_sanGuMaoLuBtn.gameObject, ref _sanGuMaoLuNum, clickNum);
        };
    }
    void DuiHuanBtnCallback(int activityID, DuiHuanInfo duiHuanInfo)
    {
        // With null info nothing is built and the previous panel stays, because the root is
        // replaced only inside this branch.
        if (duiHuanInfo != null)
        {
            var duiHuanPage = MyPanelBase.CreatePanel<DuiHuanPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            duiHuanPage.configs = duiHuanInfo.DuiHuan;
            duiHuanPage.tabTip = _tabTip;
            duiHuanPage.ID = activityID;
        }
    }
    void JiZiHuoDongBtnCallback()
    {
        var wordsSetPage = MyPanelBase.CreatePanel<WordsSetActivity>(CreateTabPanelsRoot().transform, Vector3.zero);
        wordsSetPage.Timer = _tabTip;
    }
    void MysticalShopBtnCallback()
    {
        // Uses the same level test as SetBtnState. A locked shop therefore keeps the old tab
        // highlighted and the old panel open, and shows only a tip.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
        {
            ComUICtrl.CreatePopTip(MLString.ShenMiShangDian_DengJiBuZu);
        }
        else
        {
            MyPanelBase.CreatePanel<MysticalShopPage>(CreateTabPanelsRoot().transform, Vector3.zero);
            _tabTip.Text = MLString.ShenMiShangDian;
        }
    }
    void LeiJiChongBtnCallback()
    {
        var leiJiChongZhiPage = MyPanelBase.CreatePanel<LeiJiChongZhiPage>(CreateTabPanelsRoot().transform, Vector3.zero);
        leiJiChongZhiPage.TabTip = _tabTip;
        leiJiChongZhiPage.ID = GameDataMng.UserInfo.Activity.Config.LeijiChongzhi.ID;
        leiJiChongZhiPage.ExtraAction = () =>
        {
            var clickNum = LeiJiChongZhiPage.CheckClickNum();
            CreateNum(null, ref _leiJiChongZhiNum, clickNum);
        };
    }
    void DanBiChongZhiBtnCallback()
    {
        var danBiChongZhiPage = MyPanelBase.CreatePanel<DanBiChongZhiPage>(CreateTabPanelsRoot().transform, Vector3.zero);
        danBiChongZhiPage.tabTip = _tabTip;
        danBiChongZhiPage.ID = GameDataMng.UserInfo.Activity.Config.DanbiChongzhi.ID;
        danBiChongZhiPage.ExtraAction = () =>
        {
            var cnt = DanBiChongZhiPage.CheckClickNum();
            CreateNum(null, ref _danBiChongZhiNum, cnt);
        };
    }

    /// <summary>
    /// Unity's Destroy takes effect at the end of the frame. The new root is created at once, so
    /// both exist until then.
    /// </summary>
    GameObject CreateTabPanelsRoot()
    {
        if(_tabPanelsRoot != null)
            Destroy(_tabPanelsRoot);
        return _tabPanelsRoot = ComUICtrl.CreateObj(gameObject, Vector3.zero, "TabPanelsRoot");
    }

    /// <summary>
    /// The mystical shop lock check returns before any state changes. An out-of-range tabIndex
    /// skips that check, and the loop then sets every tab to normal.
    /// </summary>
    void SetBtnState(int tabIndex)
    {
        if (tabIndex < _btnList.Count)
        {
            var tempBtn = ((HuoDongTabBtn)_btnList.GetItem(tabIndex)).TexStateButton;
            if (tempBtn == mysticalShopBtn)
            {
                if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.RefineUnlockLv)
                {
                    return;
                }
            }
        }

        for (int i = 0; i < _btnList.Count; i++)
        {
            var texBtn = ((HuoDongTabBtn)_btnList.GetItem(i)).TexStateButton;
            if (texBtn != null)
            {
                // Only the clicked tab is selected and all others are normal. Scrolling is skipped
                // during the guide so the guide's target does not move.
                texBtn.SetButtonState(i == tabIndex ? (int)StateButton.EBtnState.click : (int)StateButton.EBtnState.normal);
                if (!GuidePage.isGuiding)
                {
                    _btnList.ScrollToItem(tabIndex, 0.5f);
                }
            }
            else
            {
                MyDebug.LogError(string.Format("Button {0} is null!", i));
            }
        }
    }

    /// <summary>
    /// A positive num creates the badge if needed and writes the number. Zero or less destroys the
    /// badge. The ref lets a newly created sprite land in the caller's field. After Destroy the
    /// field still holds the component, but Unity's null comparison treats it as null once
    /// destroyed, so a later positive count builds a new badge. A ring sprite is added under the
    /// badge on each positive call.
    /// </summary>
    void CreateNum(GameObject parent, ref NumberSprite numSprite, int num = 1)
    {
        if (num > 0)
        {
            if (numSprite == null)
            {
                // parent is used only here, when no badge exists yet.
                numSprite = ComUICtrl.CreateNumSprite(parent, new Vector3(9.449612f, 5.558685f, -5), "ImageNum/PinkNum", 19);
                numSprite.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
                numSprite.SetNumber(num.ToString());
            }
            numSprite.SetNumber(num.ToString());
            Goblin.CreateSimple(numSprite.transform, Vector3.forward, "MainPageInfo/quan_0").transform.localScale = new Vector3(1.4285715f, 1.4285715f, 1f);
            numSprite.SetShader("myShader/White");
        }
        else
        {
            if (numSprite != null)
            {
                Destroy(numSprite.gameObject);
            }
        }
    }

    /// <summary>
    /// Mirrors the animated right arrow: x = 5 on the right gives x = -5 on the left.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        if (_leftArrow != null && _rightArrow != null)
        {
            var temp = _rightArrow.transform.localPosition;
            temp.x = -temp.x;
            _leftArrow.transform.localPosition = temp;
        }
    }

    public void GuideToDailySignPanel()
    {
        if (GuidePage.isGuiding)
        {
            // The index is the number of shown tabs among the union reward and free-gold tabs,
            // using the same > -1 test as tab creation. It relies on the unsorted guide order.
            var index = 0;
            if (UnionRewardPage.CheckClickNum() > -1)
            {
                index++;
            }
            if (LevelAwardPanel.CheckClickNum() > -1)
            {
                index++;
            }

            // GetItem may give null when fewer tabs exist than the counted index, and then the
            // guide step is skipped.
            var itemTabBtn = (HuoDongTabBtn)_btnList.GetItem(index);
            if (null == itemTabBtn)
                return;
            // The guide highlights this tab's button and runs its click when the guided step
            // proceeds.
            GuidePage.CheckGuide(null, GuidePage.GuideType.GoDailySign, itemTabBtn.TexStateButton.Btn,
                () => itemTabBtn.TexStateButton.ButtonCallBack());
        }
    }

    public void GuideToFreeGeneralPanel()
    {
        if (GuidePage.isGuiding)
        {
            // Like GuideToDailySignPanel, but it also counts the daily sign-in, BaoHu,
            // first-recharge and VIP welfare tabs.
            var index = 0;
            if (UnionRewardPage.CheckClickNum() > -1)
            {
                index++;
            }
            if (ShouChongPage.CheckClickNum() > -1)
            {
                index++;
            }
            if (LevelAwardPanel.CheckClickNum() > -1)
            {
                index++;
            }
            if (MeiRiQianDaoPanel.CheckClickNum() > -1)
            {
                index++;
            }
            if (BaoHuPanel.CheckClickNum() > -1)
            {
                index++;
            }
            if (VipWelfarePage.CheckClickNum() > -1)
            {
                index++;
            }

            // The count includes tabs placed after the free general tab in level order, such as
            // first recharge and VIP welfare. The index is right only when those report -1.
            var itemTabBtn = (HuoDongTabBtn)_btnList.GetItem(index);
            if (null == itemTabBtn)
                return;
            GuidePage.CheckGuide(null, GuidePage.GuideType.ClickFreeGeneral, itemTabBtn.TexStateButton.Btn,
                () => itemTabBtn.TexStateButton.ButtonCallBack());
        }
    }

    /// <summary>
    /// Counts reward categories that have something to claim, using &gt; 0 rather than the &gt; -1
    /// visibility test. Novice counts whenever the current round has a task entry. Exchange
    /// activities are not counted. Example: a novice entry, first recharge at 2 and sign-in at 0
    /// give 2.
    /// </summary>
    public static int getRewardItemNum()
    {
        var res = 0;
        if (GameDataMng.GameInfo.TaskNovice.ContainsKey(GameDataMng.UserInfo.NoviceRound))
        {
            res++;
        }
        if (ShouChongPage.CheckClickNum() > 0)
        {
            res++;
        }
        if (LevelAwardPanel.CheckClickNum() > 0)
        {
            res++;
        }
        if (MeiRiQianDaoPanel.CheckClickNum() > 0)
        {
            res++;
        }
        if (CaiShenPanel.CheckClickNum() > 0)
        {
            res++;
        }
        if (MiZhaoPanel.CheckClickNum() > 0)
        {
            res++;
        }
        if (WordsSetActivity.CheckClickNum() > 0)
        {
            res++;
        }
        if (BaoHuPanel.CheckClickNum() > 0)
        {
            res++;
        }
        if (LeiJiChongZhiPage.CheckClickNum() > 0)
        {
            res++;
        }
        if (DanBiChongZhiPage.CheckClickNum() > 0)
        {
            res++;
        }
        if (MysticalShopPage.CheckClickNum() > 0)
        {
            res++;
        }
        if (UnionRewardPage.CheckClickNum() > 0)
        {
            res++;
        }
        if (VipWelfarePage.CheckClickNum() > 0)
        {
            res++;
        }

        return res;
    }

    /// <summary>
    /// Pairs a tab's count snapshot with its create function and fixed order. ClickNum does not
    /// change after construction, so sorting uses the counts from when BtnConfig was first built.
    /// </summary>
    class FuncCombition
    {
        public int Level;

        public Action CreateFunc;

        public int ClickNum;

        public FuncCombition(Func<int> checkFunc, Action createAction, int level)
        {
            // The check runs during construction, so a check with side effects runs once per entry
            // when BtnConfig is built.
            ClickNum = checkFunc();
            CreateFunc = createAction;
            Level = level;
        }
    }
}
