/*
 * Shows the battle result page: victory or defeat music and title, a defeat evaluation with a link
 * to the advice page, a list of reward and loss lines, and buttons to confirm, replay or compare.
 * The caller sets BattleInfo, FightFromType and FightingEndAction before Start runs, since Start
 * and SetResultData read them. Start creates _tempBG first because SetResultData and CreatText
 * attach every result line to it. Confirming passes through an optional reward chest panel to end,
 * which destroys the page and then runs FightingEndAction; replaying opens a new BattlePage with
 * the same BattleInfo and callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class FightResultMeths : PageBase
{
    private UIProgressBar _expProgress;
    private SpriteText _expCurValue;
    private SpriteText _level;
    private SpriteText _levelValue;
    private SpriteText _gainExp;
    private SpriteText _gainExpValue;
    private SpriteText _getCity;
    private SpriteText _getCityValue;
    private SpriteText _getGold;
    private SpriteText _getGoldValue;
    private SpriteText _getExploit;
    private SpriteText _getExploitValue;
    private SpriteText _getPrestige;
    private SpriteText _getPrestigeValue;
    private SpriteText _getTreasureScrap;
    private SpriteText _getTreasureScrapValue;
    /// <summary>
    /// Result lines in display order; SetResultData fills the list and then lays the lines out from
    /// top to bottom.
    /// </summary>
    private List<string> _getJianLiStrList = new List<string>();
    public FightFromType FightFromType;
    public BattleInfo BattleInfo;
    public Action FightingEndAction;
    /// <summary>
    /// Inline colour tags placed before gained values; _redValueStr goes before the absolute value
    /// of a loss.
    /// </summary>
    string _greenValueStr = "[#71d000]";
    string _redValueStr = "[#ff5b02]";
    private Goblin _tempBG;
    public override string BG_Name
    {
        get { return "QiangHua/bg"; }
    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public override int BG_Botton_Y
    {
        get { return MAIN_BOTTON; }
    }

    protected void Awake()
    {
        gameObject.AddComponent<BlockWebResult>();
    }

    void stopBGM()
    {
        BgmManager.StopPlay(true);
    }

    public override void Start()
    {
        base.Start();
        BgmManager.SetBgm(BattleInfo.IsWin() ? "battleVictory" : "battleFailure");
        // Music stops after 3.8 s on a win and after 7.8 s on a loss; Invoke finds stopBGM by its
        // name string, so renaming that method breaks the stop without a compile error.
        Invoke("stopBGM", (BattleInfo.IsWin() ? 3.8f : 7.8f));
        _tempBG = Goblin.CreateSimple(transform, new Vector3(0, 0, 1), "CommonBg/MsgBoxBg_Big");
        ComUICtrl.CreatText(_tempBG.gameObject, new Vector3(0, 60.7867f, -1), "Title", MLString.Result, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center);
        bool isWin = BattleInfo.IsWin();
        string textureName;
        if (isWin)
        {
            Goblin manyStar = Goblin.CreateSimple(_tempBG.transform, new Vector3(0, 57.24289f, -10f), "comm/many_star");
            manyStar.gameObject.AddComponent<FadeInAndOut>().speed = 1f;
            textureName = "WenZi/Suc_Title";
        }
        else
        {
            // Each side's power is the plain sum of HP, Attack and Defense over its cards,
            // computed by CalZhanLi.
            int attackZhanli = CalZhanLi(BattleInfo.attackCards);
            int defenseZhanli = CalZhanLi(BattleInfo.defenseCards);
            // The integer division happens before the float conversion, so the share is truncated
            // to a whole percent; offset is how far that share lies below 50, doubled. Example:
            // 480 against 520 gives 48000 / 1000 = 48 and an offset of 100 - 96 = 4.
            float attackPersent = attackZhanli*100/(attackZhanli + defenseZhanli);
            float offset = 100 - attackPersent*2;
            GameObject obj = ComUICtrl.CreateObj(_tempBG.gameObject, new Vector3(0f, -15.516f, -1f), "GuideObj", false);
            string evaluate ;
            // An offset of 2 or less picks XiBai, up to 5 picks ZhanBai, and anything above 5
            // picks WanBai; an attacker holding half or more of the total power gives an offset of
            // 0 or below and so XiBai. Example: 300 against 700 gives a share of 30, an offset of
            // 40 and WanBai.
            if (offset <= 2)
            {
                evaluate = MLString.JunShiZhuYan_XiBai;
            }
            else if (offset <= 5)
            {
                evaluate = MLString.JunShiZhuYan_ZhanBai;
            }
            else
            {
                evaluate = MLString.JunShiZhuYan_WanBai;
            }
            textureName = "WenZi/Lose_Title";
            float offsetX = -10;
            if (GameConfig.Language == LanguageType.TH)
            {
                offsetX = -37.5519f;
            }
            SpriteText zyTitleObj = ComUICtrl.CreatText(obj.gameObject, new Vector3(offsetX, 7.476f, 0), "zhuyan", MLString.JunShiZhuYan, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 80f);
            SpriteText zyObj = ComUICtrl.CreatText(obj.gameObject, new Vector3(0, -6f, 0), "zhuyanDetail", evaluate, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 80f);

            // For English, the title and the evaluation are moved to fixed positions after they
            // are created.
            if (GameConfig.Language == LanguageType.EN)
            {
                zyTitleObj.transform.localPosition = new Vector3(-15f,13.74013f,-5f);
                zyObj.transform.localPosition = new Vector3(0,-1.070876f,-5f);
            }
            float textOffsetY = -18.56658f;
            if (GameConfig.Language == LanguageType.TH)
            {
                textOffsetY = 15.4823f;
            }
            // The clickable text opens the advice page through toJunshi; a yellow bar placed under
            // it is stretched to the text's width.
            SpriteText str = ComUICtrl.CreateButtonText(obj.gameObject, new Vector3(0, textOffsetY, -100), toJunshi, MLString.JUN_SHI_JIN_NANG_0, Color.yellow);
            var backGround = Goblin.CreateSimple(str.transform, new Vector3(0f, -2.59f, 0f), "comm/bg_Fang4");
            backGround.SetCellColor(Color.yellow);
            // The bar's x scale equals the text boundary width, so the bar follows the length of
            // the translated text.
            backGround.transform.localScale = new Vector3(str.boundary.x, 0.2f, 0f);
        }
        AsyncTextureSprite result = ComUICtrl.CreateAsyncTextureSprite(gameObject,new Vector3(0,81,-5),textureName);
        // The title slides in from 20 units below its placed position over one second.
        iTween.MoveFrom(result.gameObject, iTween.Hash("y", result.transform.position.y - 20, "time", 1, "easeType", iTween.EaseType.easeInOutBack));
        // Shared by the OK button and by both guide checks. StreakReward takes priority over
        // RewardMsg; either one opens a BaoXiang panel that calls end when it is finished, and
        // when both are null end runs at once.
        Action endAction = () =>
        {
            BgmManager.SetBgm("BGM_Main");
            if (BattleInfo.StreakReward != null)
            {
                BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37));
                baoXiang.SetData(BattleInfo.StreakReward, end);
            }
            else if (BattleInfo.RewardMsg != null)
            {
                BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(PagesRoot.instance.transform, new Vector3(0, 0, -37));
                baoXiang.SetData(BattleInfo.RewardMsg, end);
            }
            else
            {
                end();
            }
        };
        var okBtn = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(25, -49, -10), endAction, MLString.QUE_DING, "CommonBtnUI/button_H");
        var againBtn = ComUICtrl.CreateTexButton(gameObject, new Vector3(45.5f, 43.8f, -10),
                      () =>
                      {
                          // Replays the fight with the same BattleInfo, end callback and source
                          // type.
                          CreatePage<BattlePage>(true).init(BattleInfo, FightingEndAction, FightFromType,true, true);
                      }
            , MLString.Battle_Again, "CommonBtnUI/ico_replay", SpriteText.Anchor_Pos.Middle_Center,SpriteText.Alignment_Type.Center, FontSize.SML);
        againBtn.spriteText.transform.localPosition = new Vector3(0,-8.5f,0);
        // A 20 by 18 background hit area attached to the replay icon runs the same replay.
        ComUICtrl.CreateBGButton(againBtn.gameObject,
            new Rect(0, 0, 20, 18),
            () =>
            {
            CreatePage<BattlePage>(true).init(BattleInfo, FightingEndAction, FightFromType, true, true);
            }).transform.localPosition = new Vector3(0f, -2.7884f, -1f);
        // Fights of these four boss types cannot be compared: the compare button is still created,
        // but it is greyed and its click does nothing.
        bool comparable = !(FightFromType == FightFromType.TiaoZhanBoss 
                         || FightFromType == FightFromType.ChuangGuanBoss
                         || FightFromType == FightFromType.ChuangGuanBossDemo1
                         || FightFromType == FightFromType.ChuangGuanBossDemo2
                         );

        var compareBtn = ComUICtrl.CreateTexButton(this.gameObject, new Vector3(-25, -49, -10),
            () =>
            {
                if (comparable)
                {
                    var panel = MyPanelBase.CreatePanel<MilitaryComparePanel>(transform, new Vector3(0, 0, -190));
                    panel.SetData(BattleInfo);
                }
            }, MLString.COMPARE, "CommonBtnUI/button_H");
        if (GameConfig.Language == LanguageType.TH)
        {
            // Thai labels get tighter line spacing on both text layers of the button.
            compareBtn.spriteText.st.SetLineSpacing(0.72f);
            compareBtn.spriteText.st1.SetLineSpacing(0.72f);
        }

        if (!comparable)
        {
            compareBtn.SetGray();
        }
        // Must run after _tempBG has been created, because every result line and divider is
        // attached to it.
        SetResultData();
        GuidePage.CheckGuide(null, GuidePage.GuideType.Victory);
        // When the Chuang_Battle guide, or failing that the Challenge_1_1_2_Over guide, reports
        // true, the replay and compare buttons are destroyed and OK moves to x = 0; endAction is
        // passed to each of these checks.
        if (GuidePage.CheckGuide(null, GuidePage.GuideType.Chuang_Battle, null, endAction))
        {
            Destroy(againBtn.gameObject);
            Destroy(compareBtn.gameObject);
            okBtn.transform.localPosition = new Vector3(0, -49, -10);
            GuidePage.mUpgradePageLv3 = false;
        }
        else if (GuidePage.CheckGuide(null, GuidePage.GuideType.Challenge_1_1_2_Over, null, endAction))
        {          
            Destroy(againBtn.gameObject);
            Destroy(compareBtn.gameObject);
            okBtn.transform.localPosition = new Vector3(0, -49, -10);
        }
    }

    /// <summary>
    /// Opens the advice page preset to the TiShengShiLi type; reached from the text link shown on
    /// defeat.
    /// </summary>
    private void toJunshi()
    {
        JunShiZhuYanPage page = PagesRoot.CreatePage<JunShiZhuYanPage>();
        page.ZhuYanType = JunShiZhuYanType.TiShengShiLi;
    }

    /// <summary>
    /// Sums HP, Attack and Defense over every card in the dictionary; an empty dictionary gives 0.
    /// Example: cards with 100/20/10 and 80/30/15 give 130 + 125 = 255.
    /// </summary>
    public int CalZhanLi(Dictionary<int, BattleCardInfo> cards)
    {
        int zhanli = 0;
        foreach (var item in cards)
        {
            BattleCardInfo info = item.Value;
            zhanli += info.HP;
            zhanli += info.Attack;
            zhanli += info.Defense;
        }
        return zhanli;
    }

    /// <summary>
    /// Destroys this page before running the caller's callback; reached from endAction directly or
    /// through the BaoXiang panel.
    /// </summary>
    void end()
    {
        DestroySelf();
        if (FightingEndAction != null)
            FightingEndAction();
    }

    /// <summary>
    /// 战斗结束获得经验、军阶、城池、功勋
    /// </summary>
    void SetResultData()
    {
        // Only one branch runs: friendly sparring, the boss fight without a result and union
        // battle each show their own fixed lines, and every other source goes through the general
        // reward list below.
        if (FightFromType == global::FightFromType.WanJiaQieCuo)
        {
            _getJianLiStrList.Add(MLString.INTERCHARGE_REWARD);
        }
        else if (FightFromType == global::FightFromType.BossWithoutResult)
        {
            if (BattleInfo.IsWin())
            {
                _getJianLiStrList.Add(MLString.JieDongFeng_Win);
            }
            else
            {
                _getJianLiStrList.Add(MLString.JieDongFeng_Defeated);
            }
        }
        else if (FightFromType == global::FightFromType.UnionBattle)
        {
            // Union battle always lists the user's current union war streak; victory points and
            // contribution are listed only when positive.
            _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_Add, GameDataMng.UserInfo.Union.WarStreak));

            if(BattleInfo.VictoryPoint > 0)
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetVP, BattleInfo.VictoryPoint));
            if (BattleInfo.GongXian > 0)
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetGongXian, BattleInfo.GongXian));

        }
        else
        {
            // Supplies are listed for UnionTransQD fights even when the amount is zero, and for
            // other sources only when it is positive.
            if (FightFromType == global::FightFromType.UnionTransQD || BattleInfo.ZiZhong > 0)
                _getJianLiStrList.Add(string.Format(MLString.UnionBattle_GetZiZhong, BattleInfo.ZiZhong));
            // Each flag gates one line; a non-negative amount shows a gain label in green, and a
            // negative one shows a loss label in red with the absolute value. Example: AddGold =
            // -150 gives the loss label followed by 150.
            if (BattleInfo.reward.Gold)
            {
                if (BattleInfo.reward.AddGold >= 0)
                {
                    _getJianLiStrList.Add(MLString.FIGHTRESULT_GAINGOLD + "         " + _greenValueStr + BattleInfo.reward.AddGold);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_TONG_QIAN + "         " + _redValueStr + (Mathf.Abs(BattleInfo.reward.AddGold)));
                }
            }
            if (BattleInfo.reward.Exp)
            {
                if (BattleInfo.reward.AddExp >= 0)
                {
                    _getJianLiStrList.Add(MLString.FIGHTRESULT_GAINEXP + "         " + _greenValueStr + (BattleInfo.reward.AddExp));
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_JING_YAN + "         " + _redValueStr + (Mathf.Abs(BattleInfo.reward.AddExp)));
                }
            }
            // Energy is shown only when positive; it has no loss form.
            if(BattleInfo.reward.AddEnergy > 0)
            {
                _getJianLiStrList.Add(MLString.FIGHTRESULT_ENERGY + "         " + _greenValueStr + (BattleInfo.reward.AddEnergy));
            }
            if (BattleInfo.reward.Exploit)
            {
                if (BattleInfo.reward.AddExploit >= 0)
                {
                    string str = MLString.FIGHTRESULT_GAINEXPLOIT + "      "+ _greenValueStr + (BattleInfo.reward.AddExploit);
                    _getJianLiStrList.Add(str);
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_GONG_XUN + "         " + _redValueStr + (Mathf.Abs(BattleInfo.reward.AddExploit)));
                }
            }
            if (BattleInfo.reward.Prestige)
            {
                if (BattleInfo.reward.AddPrestige >= 0)
                {
                    _getJianLiStrList.Add(MLString.HUO_DE_SHENG_WANG + "         " + _greenValueStr + (BattleInfo.reward.AddPrestige));
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_SHENG_WANG + "         " + _redValueStr + (Mathf.Abs(BattleInfo.reward.AddPrestige)));
                }
            }
            // For cities and treasure scraps, the sign marks gain or loss and the absolute value
            // is the id looked up in AreaCityInfo or TreasureScrap. Example: AddCity = -12 shows
            // the loss label with the name of city 12.
            if (BattleInfo.reward.City)
            {
                if (BattleInfo.reward.AddCity >= 0)
                {
                    _getJianLiStrList.Add(MLString.HUO_DE_CHENG_CHI + "         " + _greenValueStr + (GameDataMng.GameInfo.AreaCityInfo[Mathf.Abs(BattleInfo.reward.AddCity)].Name));
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_CHENG_CHI + "         " + _redValueStr + (GameDataMng.GameInfo.AreaCityInfo[Mathf.Abs(BattleInfo.reward.AddCity)].Name));
                }
            }
            if (BattleInfo.reward.TreasureScrap)
            {
                if (BattleInfo.reward.AddTreasureScrap >= 0)
                {
                    _getJianLiStrList.Add(MLString.HUO_DE_SUI_PIAN + "         " + _greenValueStr + (GameDataMng.GameInfo.TreasureScrap[Mathf.Abs(BattleInfo.reward.AddTreasureScrap)].Name));
                }
                else
                {
                    _getJianLiStrList.Add(MLString.SUN_SHI_SUI_PIAN + "         " + _redValueStr + (GameDataMng.GameInfo.TreasureScrap[Mathf.Abs(BattleInfo.reward.AddTreasureScrap)].Name));
                }
            }

            // A positive hongBao is an item id; its line appears only if the item table contains
            // that id, and the item name is followed by a second colour tag.
            if (BattleInfo.hongBao > 0)
            {
                OneItemInfo outInfo;
                var itemId = BattleInfo.hongBao;
                if (GameDataMng.GameInfo.Item.TryGetValue(itemId, out outInfo))
                {
                    _getJianLiStrList.Add(string.Format(MLString.HONG_BAO_3, _greenValueStr + outInfo.Name + "[#ffffff]"));
                }
            }
            if(BattleInfo.intergral > 0)
            {
                _getJianLiStrList.Add(MLString.HUO_DE_JI_FEN + "         " + BattleInfo.intergral);
            }

            //刚刚玩家主动被打损失的连杀数
            if (BattleInfo.reward.AddLastStreakNum)
            {
                // A last streak at or above the user's PVPWin count shows the lost-streak message,
                // and any smaller value shows the kept-streak message; both messages show PVPWin.
                if (BattleInfo.reward.LastStreakNum >= GameDataMng.UserInfo.PVPWin)
                {
                    _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_Del, GameDataMng.UserInfo.PVPWin));
                }
                else if (BattleInfo.reward.LastStreakNum < GameDataMng.UserInfo.PVPWin)
                {
                    _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_Add, GameDataMng.UserInfo.PVPWin));
                }
            }

            //连杀和击杀战功
            if (BattleInfo.HarmSorceIntergral > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_JiSha_ZhanGong2, BattleInfo.HarmSorceIntergral));
            }
            if (BattleInfo.PvPIntergral > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_LianSheng_ZhanGong, BattleInfo.PvPIntergral));
            }
            // Whenever either war-merit value is positive, the total line shows the sum of both,
            // truncated to an int.
            if (BattleInfo.HarmSorceIntergral > 0 || BattleInfo.PvPIntergral > 0)
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_ZongZhanGong, (int)(BattleInfo.HarmSorceIntergral + BattleInfo.PvPIntergral)));
            }

            //军衔提升
            JunXianInfo currJun;
            // If GetMilitary matches a rank, a rank-up line is added and a JunXianChangePanel of
            // type UP opens over this page at z -200.
            if (GameDataMng.GameInfo.MILITARYRANK.TryGetValue(BattleInfo.GetMilitary, out currJun))
            {
                _getJianLiStrList.Add(string.Format(MLString.PVP_JunXian_TiSheng, ComUICtrl.ColorMilitaryRank(currJun.MID) + currJun.Name));
                var junshiPanel = MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -200));
                junshiPanel.PanelType = JunXianChangePanel.ChangeType.UP;
            }
        }

        // Lines start at y 46 and step down 11 each time (46, 35, 24, and so on). They are
        // anchored middle-left at x 0, so the second pass shifts every line left by half the
        // widest boundary to centre the block; a widest width of 60 moves every line to x = -30.
        float x = 0;
        float y = 46;
        float maxWidth = 0;
        List<SpriteText> rewardTexts = new List<SpriteText>();
        for (int i = 0; i < _getJianLiStrList.Count; i++)
        {
            rewardTexts.Add(CreatText(new Vector3(x, y, -5),_getJianLiStrList[i]));
            y -= 11;
            if (rewardTexts[i].boundary.x > maxWidth)
                maxWidth = rewardTexts[i].boundary.x;
        }
        for (int i = 0; i < rewardTexts.Count; i++)
        {
            rewardTexts[i].transform.localPosition -= new Vector3(maxWidth / 2, 0f);
        }
    }

    SpriteText CreatText(Vector3 pos ,string str)
    {
        SpriteText text = ComUICtrl.CreatText(_tempBG.gameObject, pos, "getV", str, Color.white, FontSize.SML,SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Center, 78f);
        // A divider goes under each line at the text's y, minus 0.6 of its height, minus 1, and is
        // scaled to 0.7 by 0.5.
        var baixian = Goblin.CreateSimple(_tempBG.transform, new Vector3(0f, text.transform.localPosition.y - text.boundary.y * 0.6f - 1, -5), "CommonBtnUI/BaiXian");
        baixian.transform.localScale = new Vector3(0.7f, 0.5f, 1);
        return text;
    }
}
