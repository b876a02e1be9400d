/*
 * Builds a two-section panel for a protection activity. The first section has a daily protect
 * button and a progress label. The second has a button that moves through locked, countdown,
 * fight, reward-claim and finished stages. Start caches the user's BaoHuInfo in _baoHuConfig, and
 * every later step redraws from that shared object after the WebRequestHelper callbacks.
 * ChangeState picks the stage from AlProtected, SpyState, Reward and CountTime, in that priority,
 * rewires _btn, and rebuilds the reward row when Flag is set. Update drives the countdown label
 * and re-runs ChangeState once the countdown stage ends.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class BaoHuPanel : MyPanelBase
{
    /// <summary>
    /// Stage of the second section's button; only ChangeState assigns it, and Update compares it
    /// with the previous frame's value.
    /// </summary>
    enum SpyState
    {
        Lock,
        Coming,
        Already,
        Defeated,
        Complete,
    }

    private const string MainPath = "JiangLi/shouweizhuge/";
    private SpyState _spyState; 
    public SpriteText TabTip;
    /// <summary>
    /// Invoked when the stage becomes Complete or Coming, and again when a countdown ends; it may
    /// be null, so each call is guarded.
    /// </summary>
    public Action ExtraAction;

    private BaoHuInfo _baoHuConfig;

    private SpriteText _mSilverReward;
    private SpriteText _mMysteriousReward;

    /// <summary>
    /// Claimable reward recorded by CreateReward and handed to the chest in the Defeated claim
    /// callback; null when the config has no reward.
    /// </summary>
    private bagReward _reward;
    private TexButton _btn;
    private GameObject _comingObj;
    private SpriteText _tipText;
    private SpriteText _stateText;
    private GameObject _rewardObj;
    /// <summary>
    /// Lock icon under _btn; ChangeState destroys it before re-evaluating, so at most one lock icon
    /// exists at a time.
    /// </summary>
    private Goblin _locker;
    /// <summary>
    /// Returns -1 when there is no config or the level is below 7 (level 6 gives -1), 1 when
    /// CanClick is true, otherwise 0; it reads GameDataMng directly, so it works without a panel
    /// instance.
    /// </summary>
    public static int CheckClickNum()
    {
        BaoHuInfo baohu = GameDataMng.UserInfo.BaoHuConfig;
        if (baohu == null || GameDataMng.UserInfo.Level < 7)
        {
            return -1;
        }
        if (baohu.CanClick())
        {
            return 1;
        }
        return 0;
    }
    public override void Start()
    {
        base.Start();
        // Cached first because CreateMainPart, ComingPart and every callback read this same
        // object.
        _baoHuConfig = GameDataMng.UserInfo.BaoHuConfig;
        Goblin zhugeliang = Goblin.CreateSimple(transform, new Vector3(-45.9333f, 30.1467f), "Cards/zhugeliang");
        if (GameConfig.IsHdVer)
        {
            zhugeliang.transform.localScale = new Vector3(0.82352936f, 0.82352936f, 1f);
        }
        else
        {
            zhugeliang.transform.localScale = new Vector3(1.4f, 1.4f, 1f);
        }
        CreateMainPart();
    }
    private void CreateMainPart()
    {
        // Container for the first section: tip bubble, progress label and protect button.
        GameObject mainObj = ComUICtrl.CreateObj(gameObject, UnityEngine.Vector3.back, "MainObj", false);
        TabTip.Text = string.Format(MLString.BH_Tip, _baoHuConfig.TotalDay);
        float posY = 47.83727f;
        int width = 86;
        // Thai moves the tip text lower and narrows its wrap width from 86 to 83.
        if (GameConfig.Language == LanguageType.TH)
        {
            posY = 44.78613f;
            width = 83;
        }
        if (GameConfig.Language == LanguageType.EN)
        {
            DJText tip = ComUICtrl.CreateTextDJ(mainObj, new Vector3(53.69936f, 49.86547f, -1f), "Tip",
                string.Format(MLString.BH_PanelTip, _baoHuConfig.TotalDay), Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Center, 80, -1);
            // Bubble size is the text boundary converted to local units plus 45 horizontal and 15
            // vertical padding, positioned relative to the tip text.
            Goblin.CreateSimple(mainObj.transform, gbd_HuoDong.talk_bg, new Rect(0, 0, tip.boundary.x * UIManager.ScreenPos2LocalPos + 45, tip.boundary.y * UIManager.ScreenPos2LocalPos + 15f), "talk_bg").transform.localPosition = new Vector3(0.4674492f, 0.9925041f, 1f) + tip.transform.localPosition;
        }
        else
        {
            DJText tip = ComUICtrl.CreateTextDJ(mainObj, new Vector3(58.43004f, posY, -1f), "Tip",
                string.Format(MLString.BH_PanelTip, _baoHuConfig.TotalDay), Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Lower_Left, SpriteText.Alignment_Type.Center, width, -1);
            Goblin.CreateSimple(mainObj.transform, gbd_HuoDong.talk_bg, new Rect(0, 0, tip.boundary.x * UIManager.ScreenPos2LocalPos + 45, tip.boundary.y * UIManager.ScreenPos2LocalPos + 15f), "talk_bg").transform.localPosition = new Vector3(5.291023f, -0.9337107f, 1f) + tip.transform.localPosition;
        }

        SpriteText alProtected = ComUICtrl.CreatText(mainObj, new Vector3(43.75f, 7, -1), "AlProtected",
            string.Format(MLString.BH_YiBaoHu, _baoHuConfig.AlDay, _baoHuConfig.TotalDay), Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left);

        TexButton proBtn = ComUICtrl.CreateTexButton(mainObj, new Vector3(43.75f, 24f, -1), null, string.Empty, MainPath + "btn_Hu");
        // Disabled once today's protection is done (AlProtected == 1).
        proBtn.controlIsEnabled = _baoHuConfig.AlProtected != 1;
        proBtn.ButtonCallBack = (() =>
        {
            // The two preview labels exist only when ComingPart ran with AlProtected != 1, and
            // this guard matches that condition.
            if (_baoHuConfig.AlProtected != 1)
            {
                Destroy(_mSilverReward.gameObject);
                Destroy(_mMysteriousReward.gameObject);
            }
            WebRequestHelper.BaoHu_ShouHu((msg) =>
            {
                // Label is rebuilt from the current AlDay and TotalDay in _baoHuConfig.
                alProtected.Text = string.Format(MLString.BH_YiBaoHu, _baoHuConfig.AlDay, _baoHuConfig.TotalDay);
                proBtn.controlIsEnabled = false;
                Action extra = () =>
                {
                    if (!GuidePage.isGuiding)
                    {
                        // Remaining days are TotalDay - AlDay, e.g. 7 - 3 = 4; TipType indexes
                        // which BaoHuList format is used, and no tip is shown while a guide is
                        // running.
                        string tips = string.Format(MLString.BaoHuList[_baoHuConfig.TipType], _baoHuConfig.TotalDay - _baoHuConfig.AlDay);
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(tips);
                    }
                };
                // When the response has no "Reward" key, the KeyNotFoundException path shows the
                // tip directly; otherwise the tip is passed to the chest as its callback.
                try
                {
                    bagReward reward = GameDataMng.JsonToObject<bagReward>(msg["Reward"]);
                    BaoXiang chest = MyPanelBase.CreatePanel<BaoXiang>(transform, new Vector3(0, 0, -40f));
                    chest.SetData(reward, extra);
                }
                catch (KeyNotFoundException)
                {
                    extra();
                }
                // Re-evaluates the second section now that protection is done, then points the
                // guide at its button.
                ChangeState();
                GuidePage.CheckGuide(null, GuidePage.GuideType.ClickDefeat, _btn.Btn);
            });
        });
        // Must run before any click, because the protect callback uses _btn and the preview labels
        // created here.
        ComingPart();
        GuidePage.CheckGuide(null, GuidePage.GuideType.ClickVisit, proBtn.Btn);
    }
    private void ComingPart()
    {
        _comingObj = ComUICtrl.CreateObj(gameObject, Vector3.back, "ComingObj");
        Goblin.CreateSimple(_comingObj.transform, new Vector3(0, -32.4934f), "RenWu/txt_bg");
        _btn = ComUICtrl.CreateTexButton(_comingObj,new Vector3(35.5f, -39.592f,-1), null, string.Empty, "CommonBtnUI/button_H");

        // Preview reward labels are shown only before protection; they hang off the panel itself,
        // not _comingObj.
        if (_baoHuConfig.AlProtected != 1)
        {
            float x = -45.0632f;
            if (GameConfig.Language == LanguageType.VN)
            {
                x = -47.5699f;
            }
            _mSilverReward = ComUICtrl.CreatText(gameObject, new Vector3(x, -53.0155f, -1f), "SilverReward",
                string.Format(MLString.HUO_DE_TONG_QIAN_1, 3000), Color.white, FontSize.None,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

            _mMysteriousReward = ComUICtrl.CreatText(gameObject, new Vector3(-10.4932f, -53.0155f, -1f), "MysteriousReward",
                MLString.ShenMi_JiangLi, Color.white, FontSize.None,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        }
        float y = -4.7713f;
        if (GameConfig.Language == LanguageType.TH) {
            y = -7.82f;
        }
        _tipText = ComUICtrl.CreatText(_comingObj, new Vector3(0, y, -1), "TipText", MLString.VisitTip, Color.white, FontSize.TITLE, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 120);
        if (GameConfig.Language == LanguageType.TH)
        {
            _tipText.SetLineSpacing(0.63f);
        }
        _stateText = ComUICtrl.CreatText(_comingObj, new Vector3(35.5f, -25f, -1), "StateText", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);

        // Called last because ChangeState writes to _tipText and _stateText, which must already
        // exist.
        ChangeState();
    }
    private void ChangeState()
    {
        if (_locker != null)
        {
            Destroy(_locker.gameObject);
        }
        // Lock stage: protection not done today; shows the lock icon, disables the button, and
        // leaves the tip text unchanged.
        if (_baoHuConfig.AlProtected != 1)
        {
            _spyState = SpyState.Lock;
            _locker = Goblin.CreateSimple(_btn.transform, new Vector3(0f, 0f, -1f), "MainPageInfo/icon_Lock");
            _btn.controlIsEnabled = false;
            _btn.spriteText.Text = string.Empty;
        }
        else if (_baoHuConfig.SpyState == 1)
        {
            // Finished stage: texts switch to the finish strings and the button stays disabled.
            _spyState = SpyState.Complete;
            _tipText.Text = MLString.BH_Tip_Finish;
            _stateText.Text = MLString.BH_State_Finish;
            _btn.controlIsEnabled = false;
            _btn.spriteText.Text = MLString.BH_Btn_Already;
            if (ExtraAction != null)
            {
                ExtraAction();
            }
        }
        else if (_baoHuConfig.Reward != null)
        {
            // Defeated stage: a reward is waiting and the button claims it.
            _spyState = SpyState.Defeated;
            _tipText.Text = MLString.BH_Tip_Defeated;
            _stateText.Text = string.Empty;
            _btn.spriteText.Text = MLString.BH_Btn_Defeated;
            _btn.ButtonCallBack = (() =>
            {
                WebRequestHelper.BaoHu_LingJiang((msg) =>
                {
                    // Parents the chest to _rewardObj, so this relies on a previous ChangeState
                    // having run with Flag set; _reward is whatever CreateReward last recorded.
                    BaoXiang chest = MyPanelBase.CreatePanel<BaoXiang>(_rewardObj.transform, new Vector3(0, 0, -40));
                    chest.SetData(_reward, () =>
                         {
                             // After the chest closes, the stage is re-evaluated, the guide
                             // advances past the reward-blank step, and guiding is turned off if
                             // the cottage-over guide does not start.
                             ChangeState();
                             if (GuidePage.CurGuideType == (int)GuidePage.GuideType.ClickCottageRewardBlank)
                             {
                                 GuidePage.NextGuideType(GuidePage.GuideType.ClickCottageRewardBlank);
                             }
                             if (!GuidePage.CheckGuide(null, GuidePage.GuideType.GuideCottageOver))
                             {
                                 GuidePage.isGuiding = false;
                             }
                         });
                });
            });
            _btn.controlIsEnabled = true;

            // At exactly level 7, guiding is switched off when the reward guide step does not
            // start.
            if (GameDataMng.UserInfo.Level == 7 && !GuidePage.CheckGuide(null, GuidePage.GuideType.GetCottageReward, _btn.Btn))
            {
                GuidePage.isGuiding = false;
            }
        }
        else if (_baoHuConfig.CountTime > 0)
        {
            // Countdown stage; Update writes the remaining time onto the disabled button every
            // frame.
            _spyState = SpyState.Coming;
            _tipText.Text = MLString.BH_Tip_Coming;
            _stateText.Text = MLString.BH_State_Coming;
            _btn.controlIsEnabled = false;
            if (ExtraAction != null)
            {
                ExtraAction();
            }
        }
        else
        {
            // Fight stage: the button requests a battle, opens BattlePage with the returned
            // BattleInfo, and re-evaluates the stage when the battle page finishes.
            _spyState = SpyState.Already;
            _tipText.Text = MLString.BH_Tip_Already;
            _stateText.Text = string.Empty;
            _btn.spriteText.Text = MLString.BH_Btn_Already;
            _btn.ButtonCallBack = (() =>
             {
                 WebRequestHelper.BaoHu_GongJi((msg) =>
                  {
                      BattleInfo battle = GameDataMng.JsonToObject<BattleInfo>(msg);
                      PagesRoot.CreatePage<BattlePage>(false).init(battle, delegate()
                      {
                          ChangeState();
                      }, FightFromType.BossWithoutResult, true, false);
                  });
             });
            _btn.controlIsEnabled = true;
        }
        // The reward row is rebuilt only when Flag is set; the old row is destroyed first so rows
        // do not stack.
        if (_baoHuConfig.Flag)
        {
            if (_rewardObj != null)
            {
                Destroy(_rewardObj);
            }
            // Row offset is 14 - 10 = 4 on the y axis.
            _rewardObj = ComUICtrl.CreateObj(_comingObj, new Vector3(0, 14 - 10), "RewardObj");
            ComUICtrl.CreateGold(_rewardObj, new Vector3(-45.35147f, -39.59204f, -1), _baoHuConfig.Gold, FontSize.SHI, 0).transform.localScale = new Vector3(1.3f, 1.3f, 1f);
            // An empty placeholder shows only when Gold is non-zero.
            CreateReward(_rewardObj, new Vector3(-10.77757f, -39.59204f, -1), _baoHuConfig.Reward, _baoHuConfig.Gold != 0).transform.localScale = new Vector3(1.3f, 1.3f, 1f);
        }
    }
    /// <summary>
    /// Stage seen on the previous frame; used to detect the moment the countdown stage is left.
    /// </summary>
    SpyState _lastState;
    /// <summary>
    /// While Coming with CountTime &gt; 0, the label shows the remaining time. Once CountTime is no
    /// longer positive, _lastState is still Coming, so ExtraAction and ChangeState run. ChangeState
    /// then moves to a new stage, and because _lastState takes that stage, the transition fires
    /// only once.
    /// </summary>
    protected override void Update()
    {
        base.Update();
        // _btn is null until ComingPart has run.
        if (_btn == null)
        { return; }
        if (_spyState == SpyState.Coming && _baoHuConfig.CountTime > 0)
        {
            _btn.spriteText.Text = ChangeTimeForm.SetTimeInfo(_baoHuConfig.CountTime);
        }
        else if (_lastState == SpyState.Coming)
        {
            if (ExtraAction != null)
            {
                ExtraAction();
            }
            ChangeState();
        }
        _lastState = _spyState;
    }

    /// <summary>
    /// Checks Card, CShred, Item, Equip, Gold, then YuanBao, and returns the icon for the first
    /// entry whose id exists in game data, skipping unknown ids. _reward receives the panel Gold
    /// plus that one entry. Example: Card {101:1}, with 101 known, gives _reward.Gold = config Gold
    /// and Card {101:1}, and returns a WuJiang icon.
    /// </summary>
    private GameObject CreateReward(GameObject parent, Vector3 pos, bagReward reward, bool showEmpty)
    {
        if (reward == null)
        {
            _reward = null;
            return ComUICtrl.CreateEmptyReward(parent, pos, FontSize.SHI, showEmpty);

        }
        _reward = new bagReward();
        // Starts from the config Gold, which is drawn separately at the row's left, so the claim
        // chest includes it.
        _reward.Gold += _baoHuConfig.Gold;

        if (reward.Card != null && reward.Card.Count != 0)
        {
            _reward.Card = new Dictionary<int, int>();
            foreach (var item in reward.Card)
            {
                CardOrgAttr org;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out org))
                {
                    _reward.Card.Add(item.Key, item.Value);
                    return ComUICtrl.CreateWuJiang(parent, org, pos, item.Value, FontSize.SHI);
                }
            }
        }
        if (reward.CShred != null && reward.CShred.Count != 0)
        {
            _reward.CShred = new Dictionary<int, int>();
            foreach (var item in reward.CShred)
            {
                CardOrgAttr org;
                if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(item.Key, out org))
                {
                    _reward.CShred.Add(item.Key, item.Value);
                    return ComUICtrl.CreateHuFu(parent, org, pos, item.Value);
                }
            }
        }
        if (reward.Item != null && reward.Item.Count != 0)
        {
            _reward.Item = new Dictionary<int, int>();
            foreach (var item in reward.Item)
            {
                OneItemInfo org;
                if (GameDataMng.GameInfo.Item.TryGetValue(item.Key, out org))
                {
                    _reward.Item.Add(item.Key, item.Value);
                    return ComUICtrl.CreateItem(parent, org, pos, item.Value);
                }
            }
        }
        if (reward.Equip != null && reward.Equip.Count != 0)
        {
            _reward.Equip = new Dictionary<int, int>();
            foreach (var item in reward.Equip)
            {
                EquipOrgAttr org;
                if (GameDataMng.GameInfo.Equip.TryGetValue(item.Key, out org))
                {
                    _reward.Equip.Add(item.Key, item.Value);
                    return ComUICtrl.CreateEquip(parent, org, pos, item.Value);
                }
            }
        }
        if (reward.Gold > 0)
        {
            _reward.Gold += reward.Gold;
            return ComUICtrl.CreateGold(parent, pos, reward.Gold, FontSize.SHI);
        }
        if (reward.YuanBao > 0)
        {
            _reward.YuanBao += reward.YuanBao;
            return ComUICtrl.CreateYuanBao(parent, pos, reward.YuanBao, FontSize.SHI);
        }
        // Nothing matched, so showEmpty decides whether the placeholder is visible.
        return ComUICtrl.CreateEmptyReward(parent, pos, FontSize.SHI, showEmpty);
    }

    private GameObject CreateGameObject(GameObject obj)
    {
        if (obj != null)
        {
            Destroy(obj);
        }
        obj = ComUICtrl.CreateObj(gameObject, Vector3.back, "SpyPart");
        return obj;
    }
    /// <summary>
    /// Sets Flag on teardown so the next panel instance rebuilds the reward row in ChangeState.
    /// </summary>
    private void OnDestroy()
    {
        _baoHuConfig.Flag = true;
    }
}
