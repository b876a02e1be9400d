/*
 * Builds the boss challenge page: a title bar, a strip with today's remaining challenge count and
 * an optional buy button, a row of tabs and a scrolling list of bosses. Every boss in the game's
 * CrossNpc table goes under tab 0, the single tab. Selecting a tab marks it and refills the list
 * with one BossListItem per boss. Each item shows boss details and a challenge button, or a locked
 * state, depending on whether the user completed the crossing keyed by 30 times the boss ID.
 * Buying extra challenges and finishing a fight both rebuild the remaining-count label from user
 * data.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// List entry that wraps one tab button so it can sit in a UIScrollList.
/// </summary>
public class StageTabBtn : UIListItemContainer
{
    public TexStateButton TexStateButton;
}

class BossChallengePage : PageBase
{
    UIScrollList btnList;
    /// <summary>
    /// Tab captions; the number of tabs and the valid keys of mBossList follow from this array.
    /// </summary>
    private string[] tabName = new string[] { MLString.BossChallenge };
    private List<TexStateButton> tabButtons = new List<TexStateButton>();

    UIEffectList scrollList;
    SpriteText mTodayTime;
    /// <summary>
    /// Bosses grouped by tab index; addItem reads the entry for the selected tab.
    /// </summary>
    Dictionary<int, List<StageBossInfo>> mBossList = new Dictionary<int, List<StageBossInfo>>(); 
	
    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(gameObject, -200, MLString.Boss, string.Empty, null, MLString.FAN_HUI, DestroySelf);
        Goblin r_tips_but = Goblin.CreateSimple(transform, new Vector3(0f, 71f, -201f),
                                                "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);
        mTodayTime = ComUICtrl.CreatText(r_tips_but.gameObject, new Vector3(-62, 0, -1), "TodayChallengeTime",
                                         string.Format(MLString.TodayChallengeTime, GameDataMng.UserInfo.challengeLeft.ToString()), Color.white, FontSize.MID,
                                         SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.left);

        // buy Btn
        OneStageCrossingInfo cross;
        // The buy button appears only after the user has completed the crossing stored under key
        // 30.
        if (GameDataMng.UserInfo.userCrossing.TryGetValue(30, out cross) && cross.Complete > 0)
        {
            ComUICtrl.CreateTexButton(r_tips_but.gameObject, new Vector3(50.576f, 0, -1), buyTimesBtnAct, MLString.GOU_MAI,
                                      "CommonBtnUI/small_botton", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.center,
                                      FontSize.BETWEEN, 30, false, 1f, -1.5f);
        }
        btnList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0, 83.7475f, -200f), "BtnList",
                                             new Vector2(133f, 18f), false, UIScrollList.ORIENTATION.HORIZONTAL,
                                             0.266f);
        GameObject tmp = ComUICtrl.CreateObj(btnList.gameObject, Vector3.zero, "TabObj");
        CreateTabs();

        // The list runs from its top position down to the page bottom, converted from screen units
        // to local units.
        scrollList = CreateScrollEffectList<UIEffectList>(65.6836f,
                                                          BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 405f, cfgNeedScrollCall: 1.2f);

        // The entry must exist before getBossInfo adds to it and before SetTabState(0) reads it.
        mBossList[0] = new List<StageBossInfo>();
        getBossInfo();

        // Selecting tab 0 here fills the list as soon as the page opens.
        SetTabState(0);
    }

    void CreateTabs()
    {
        for (int i = 0; i < tabName.Length; ++i)
        {
            var tabBtn = ComUICtrl.CreateComponent<StageTabBtn>();
            int idx = i; // Close closure, cannot use i directly
            tabBtn.TexStateButton = ComUICtrl.CreateTexStateButton(tabBtn.gameObject, Vector3.zero, "CommonBtnUI/Tab",
                                () => SetTabState(idx), tabName[idx], FontSize.BETWEEN, 30, 0f);
            tabButtons.Add(tabBtn.TexStateButton);
            btnList.AddItem(tabBtn);
        }
    }

    private void getBossInfo()
    {
        // Every boss in CrossNpc goes under tab 0, in the order the table enumerates its values.
        List<StageBossInfo> bossInfos = new List<StageBossInfo>(GameDataMng.GameInfo.CrossNpc.Values);
        foreach (StageBossInfo onecross in bossInfos)
        {
            mBossList[0].Add(onecross);
        }
    }

    void SetTabState(int idx)
    {
        // Every tab is set to state 1 and then the chosen tab to state 2, so exactly one tab
        // appears selected.
        foreach (var button in tabButtons)
            button.SetButtonState(1);
        tabButtons[idx].SetButtonState(2);
        addItem(idx);
    }

    void addItem(int index)
    {
        // The old entries are cleared first, so switching tabs never stacks two lists.
        scrollList.ClearList(true);
        foreach (StageBossInfo boss in mBossList[index])
        {
            BossListItem bossItem = ComUICtrl.CreateComponent<BossListItem>(transform);
            // Passes fightEndAct so that a row can refresh this page's remaining count after a
            // battle.
            bossItem.setData(boss, fightEndAct);
            scrollList.AddItem(bossItem);
        }
        scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }

    /// <summary>
    /// Users below VIP 1 get a recharge dialog. Other users get the number of purchases already
    /// made, which is checked against their VIP level's allowance. A confirm dialog follows; its
    /// action buys one more challenge if the user has enough YuanBao.
    /// </summary>
    private void buyTimesBtnAct()
    {
		int vipLevel = GameDataMng.UserInfo.Vip;
		if (vipLevel < 1)
		{
			ComUICtrl.CreateDialog(gameObject, MLString.VIPBuyChallengeTimes, MLString.CHONG_ZHI, () =>
			{
				MainMenuMeths.CreateRechargePanel();
			}, null, null, -501f, false, MLString.BuyTimes);
			return;
		}

		// Purchases made so far equal played plus remaining minus the free daily amount. For
		// example, 5 free, 4 played and 3 left give 4 + 3 - 5 = 2.
		int usedTimes = GameDataMng.UserInfo.haveChallengeNumber + GameDataMng.UserInfo.challengeLeft -
			GameDataMng.GameInfo.CanChanllengNum;
		// vipCanAddNum is indexed by VIP level, while addNumNeedGold is indexed by the number of
		// the next purchase.
		int canBuyTime = GameDataMng.GameInfo.vipCanAddNum[vipLevel];
		string tip = MLString.BuyBossChallengeTimes_VipLowTip;
		// Default tip when nothing more can be bought; VIP 10 and above see a different message.
		if (vipLevel >= 10)
		{
			tip = MLString.VIP10BuyBossTimesOver;
		}
		System.Action act = null;
		// An action is attached only while the allowance exceeds the purchases; otherwise act
		// stays null and the dialog only informs. With an allowance of 3 and 2 used, the price
		// shown is addNumNeedGold[3].
		if (canBuyTime > usedTimes)
		{
			tip = string.Format(MLString.BuyBossChallengeTimesQuery, GameDataMng.GameInfo.addNumNeedGold[usedTimes + 1], vipLevel, canBuyTime);
			act = () =>
			{
				// Buying requires more YuanBao than the price, so holding exactly the price leads
				// to the recharge dialog.
				if (GameDataMng.GameInfo.addNumNeedGold[usedTimes + 1] < GameDataMng.UserInfo.YuanBao)
				{
					WebRequestHelper.AddFightBossTimes(msg =>
					{
						// Rebuilt from challengeLeft as it is held in user data when the reply
						// arrives.
						mTodayTime.Text = string.Format(MLString.TodayChallengeTime, GameDataMng.UserInfo.challengeLeft.ToString());
						MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(MLString.SuccessBuy, 2.5f);
					});
				}
				else
				{
					ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () =>
					{
						MainMenuMeths.CreateRechargePanel();
					}, MLString.QU_XIAO, null);
				}
			};
		}
		ComUICtrl.CreateDialog(gameObject, tip, MLString.QUE_DING, act, null, null, -501f, false, MLString.BuyTimes);
    }

    /// <summary>
    /// Callback given to each row; after a battle it rewrites the remaining-count label.
    /// </summary>
    void fightEndAct()
    {
        mTodayTime.Text = string.Format(MLString.TodayChallengeTime, GameDataMng.UserInfo.challengeLeft.ToString());
    }
}

/// <summary>
/// One boss row. setData must run before Start2, because Start2 decides between the unlocked and
/// locked layouts from mData.
/// </summary>
class BossListItem : UIEffectListItem
{
    /// <summary>
    /// The page's callback, run after each battle started from this row.
    /// </summary>
    System.Action mBattleEndAct;
    SpriteText mChallengeTimes;

    StageBossInfo mData = new StageBossInfo();

    public override void Start2()
    {
        base.Start2();

        GB_Bg = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_small", null, GBE_Anchor.MiddleCenter);

        // A row is unlocked when the crossing keyed by 30 times this boss ID is complete; for
        // example, boss 2 checks key 60.
        if (isCrossStage())
        {
            createBossInfo();
        }
        else
        {
            createLockInfo();
        }
    }

    /// <summary>
    /// The portrait, name and recommended power appear only when npcId is found in CardAllInfo. The
    /// experience range, drops, challenge count and button are always added.
    /// </summary>
    private void createBossInfo()
    {
        float textPosX = -26.5f;

		CardOrgAttr cardInfo = null;
		GameDataMng.GameInfo.CardAllInfo.TryGetValue(mData.npcId, out cardInfo);
		if (cardInfo != null)
        {
            // 头像
			float _XPos = -46.556f;
			// Thai moves the portrait left, and HD builds use half the portrait scale, 0.34
			// instead of 0.68.
			if (GameConfig.Language == LanguageType.TH)
				_XPos = -48.6308f;
			Vector3 _scale = new Vector3(0.68f, 0.68f, 1);
			if (GameConfig.IsHdVer)
				_scale = new Vector3(0.34f, 0.34f, 1);
            Goblin headGoblin = Goblin.CreateSimple(GB_Bg.transform, new Vector3(_XPos, 0.57428f, -1f),
				"Cards/" + cardInfo.Image, null, GBE_Anchor.MiddleCenter);
			headGoblin.transform.localScale = _scale;

            FontSize nameSize = FontSize.MID;
            FontSize forceSize = FontSize.BETWEEN;
            // English uses the small font for both texts and later narrows them to 85% width.
            if (GameConfig.Language == LanguageType.EN)
            {
                nameSize = FontSize.PETTY;
                forceSize = FontSize.PETTY;
            }
            if (GameConfig.Language == LanguageType.TH)
                textPosX = -32.7246f;
            SpriteText nameText = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(textPosX, 12.651f, -1f), "BossName", cardInfo.Name, Color.white, nameSize,
                                                      SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.left);
            SpriteText forceText = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(60f, 12.651f, -1f), "AdviceForce",
                                                       string.Format(MLString.TiaoZhan_TuiJianZhanLi, mData.attacted), Color.white, forceSize, SpriteText.Anchor_Pos.Middle_Right,
                                                       SpriteText.Alignment_Type.left);
            if (GameConfig.Language == LanguageType.EN)
            {
                nameText.transform.localScale = new Vector3(0.85f, 1f, 1f);
                forceText.transform.localScale = new Vector3(0.85f, 1f, 1f);
            }
        }

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(textPosX, -3.9456f, -1f), "ExpReward",
                            "[#ffffff]" + MLString.FIGHTRESULT_GAINEXP + " [#5DFE38]" + mData.minExp + "~" + mData.maxExp, Color.white, FontSize.BETWEEN,
                            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.left);

        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(textPosX, 4f, -1f), "Drop",
                            string.Format(MLString.DropOut, mData.descript), Color.white, FontSize.BETWEEN,
                            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.left, textMaxLength: 90f);

        // Times this boss has been fought, 0 when chapterList has no entry, shown against
        // challengeNum, for example "2/5".
        int _time = 0;
        GameDataMng.UserInfo.chapterList.TryGetValue(mData.ID, out _time);
        mChallengeTimes = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(textPosX, -11.527f, -1f), "ChallengeTimes",
                            string.Format(MLString.ChallengeTimes, _time + "/" + mData.challengeNum), Color.white, FontSize.BETWEEN,
                            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.left);

        ComUICtrl.CreateTexButton(GB_Bg.gameObject, new Vector3(42.9214f, -8.1325f, 0), challengeBoss,
                                  MLString.TIAOZHAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center,
                                  SpriteText.Alignment_Type.center, FontSize.None, 30, false, 1f, -1.5f);
    }

    /// <summary>
    /// Locked row: a silhouette portrait, a lock icon and a text naming the required stage, looked
    /// up in BigCrossing by this boss's ID.
    /// </summary>
    private void createLockInfo()
    {
        Goblin headGoblin = Goblin.CreateSimple(GB_Bg.transform, new Vector3(-46.556f, 0.57428f, -1f), "Cards/wujiangjianying", null, GBE_Anchor.MiddleCenter);
        headGoblin.transform.localScale = new Vector3(0.68f, 0.68f, 1f);

        // 右侧小图标：锁
        Goblin.CreateSimple(GB_Bg.transform, new Vector3(14.3491f, 3.5381f, -1f), "CommonBtnUI/lock_icon", null, GBE_Anchor.MiddleCenter);

        //解锁条件文字
        ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(14.3491f, -10.6144f, -1f),
                            "StageNeedCross", string.Format(MLString.StageNeedCross, mData.ID.ToString(),
                                                            GameDataMng.GameInfo.BigCrossing[mData.ID].Name),
                            Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.center);
    }

    private bool isCrossStage()
    {
        OneStageCrossingInfo cross;
        if (GameDataMng.UserInfo.userCrossing.TryGetValue(30 * mData.ID, out cross) && cross.Complete > 0)
        {
            return true;
        }

        return false;
    }

    public void setData(StageBossInfo data, System.Action battleEndAct)
    {
        mData = data;
        mBattleEndAct = battleEndAct;
    }

    /// <summary>
    /// Two limits apply before a fight: the shared daily count must be at least 1, and this boss's
    /// own count must be below its challengeNum.
    /// </summary>
    private void challengeBoss()
    {
        if (GameDataMng.UserInfo.challengeLeft < 1)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(MLString.BossChallengeTimesOver, 2.5f);
            return;
        }

        int _time = 0;
        GameDataMng.UserInfo.chapterList.TryGetValue(mData.ID, out _time);
        if (_time >= mData.challengeNum)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0)).SetData(MLString.OneBossBeatTimesOver, 2.5f);
            return;
        }
        // When IsFHDev and isWaste both report true for this fight's maximum experience, a
        // confirmation dialog comes first; otherwise the fight request is sent straight away.
        if (GameConfig.IsFHDev() && UserInfoUtils.isWaste(string.Empty, 0, mData.maxExp))
            ComUICtrl.CreateDialog(gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, 
                                   delegate
            {
                WebRequestHelper.FightWithNpc(mData.ID, showBattlePage);
            });
        else
            WebRequestHelper.FightWithNpc(mData.ID, showBattlePage);
    }

    /// <summary>
    /// Turns the server's Fighting data into a BattleInfo and opens a battle page on the parent
    /// page, with battleEndAct to run when the battle ends.
    /// </summary>
    private void showBattlePage(JsonData msg)
    {
        BattleInfo battle = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);

        var battlePage = PageBase.GetParent<PageBase>(gameObject).CreatePage<BattlePage>();
		battlePage.init(battle, battleEndAct, FightFromType.ChuangGuanBoss, true, false);
    }

     /// <summary>
     /// Sends the fight request for this boss again, with the same handler.
     /// </summary>
     private void FightAgain() 
     {
         WebRequestHelper.FightWithNpc(mData.ID, showBattlePage);
     }

    /// <summary>
    /// Runs the page's callback first, then re-reads this boss's count from chapterList to refresh
    /// the row's label.
    /// </summary>
    private void battleEndAct()
    {
        mBattleEndAct();
        int _time = 0;
        GameDataMng.UserInfo.chapterList.TryGetValue(mData.ID, out _time);
        mChallengeTimes.Text = string.Format(MLString.ChallengeTimes, _time + "/" + mData.challengeNum);
    }
}
