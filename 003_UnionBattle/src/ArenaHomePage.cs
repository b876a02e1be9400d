/*
 * Builds the arena home panel. Start requests the arena page data and, inside the reply callback,
 * builds the three tab buttons, the ranking-reward bar and the opponent list from the deserialized
 * ArenaOpponentInfo. The tabs ask ArenaPage.Inst to switch panels. Each opponent's challenge
 * button reads the shared GameDataMng.UserInfo battle timer and BP. Depending on them it sends a
 * fight request that opens BattlePage, offers a BP refill, or offers to clear the cooldown for
 * currency. Positions, widths and line spacing change with GameConfig.Language.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class ArenaHomePage : PageBase
{
    /// <summary>
    /// Server reply for this panel. It is null until the ArenaPage request answers.
    /// </summary>
    private ArenaOpponentInfo _battlePlayerInfo;

    private UIEffectList _opponentList;

    public override string BG_Name
    {
        get
        {
            return "QiangHua/bg";
        }
    }

    public override void Start()
    {
        base.Start();
        // All UI is built in the reply callback, because ShowReward and ResetList read
        // _battlePlayerInfo, which is only set here.
        WebRequestHelper.ArenaPage(msg =>
            {
                _battlePlayerInfo = GameDataMng.JsonToObject<ArenaOpponentInfo>(msg);
                createTabs(gameObject);
                ShowReward(gameObject);
                ResetList(_battlePlayerInfo.PlayerInfo);
            });
    }

    void CreateUIs()
    {
        createTabs(gameObject);
    }


    /// <summary>
    /// Lays out the rank, history and shop buttons at x 46.66, 0 and -46.66 under one holder, each
    /// with an icon to the left of its label. On TH the shared label offset moves to (5.8679,
    /// -0.4682).
    /// </summary>
    void createTabs(GameObject parent)
    {
        var tabObj = ComUICtrl.CreateObj(parent, new Vector3(0f, 66.66768f, -200f),"TabObj");
        var RankX = 4.580795f;
        var RankY = 0.485199f;

        if (GameConfig.Language == LanguageType.TH)
        {          
            RankX = 5.8679f;
            RankY = -0.4682f;
        }


        var rankBtn = ComUICtrl.CreateTexButton(tabObj, new Vector3(46.66029f, 0f), () =>
        {
            ArenaPage.Inst.SwitchPanel(ArenaPanel.Rank);

        }, MLString.RANK_MODEL,"CommonBtnUI/button_H",SpriteText.Anchor_Pos.Middle,SpriteText.Alignment_Type.MiddleCenter,FontSize.None, 30);

        rankBtn.spriteText.transform.localPosition = new Vector3(RankX, RankY, -5);

        Goblin.CreateSimple(rankBtn.transform, new Vector3(-10f, 0, -3),
 "ChallengeBattleUIInfo/paihang", null, GBE_Anchor.MiddleCenter);
        
        
        var historyBtn = ComUICtrl.CreateTexButton(tabObj, new Vector3(0f, 0), () =>
        {
            ArenaPage.Inst.SwitchPanel(ArenaPanel.History);

        }, MLString.LI_SHI_JI_LV, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.MiddleCenter, FontSize.None, 20);
        historyBtn.spriteText.transform.localPosition = new Vector3(RankX, RankY, -5);

        Goblin.CreateSimple(historyBtn.transform, new Vector3(-10f, 0, -3),
"ChallengeBattleUIInfo/lishi", null, GBE_Anchor.MiddleCenter);

        // This value goes in the same argument slot that takes 30 and 20 for the other two
        // buttons: 30 by default, 21 for TH and 25 for VN.
        int miLiNum = 30;

        if (GameConfig.Language == LanguageType.TH)
        {
            miLiNum = 21;
        }
        if (GameConfig.Language == LanguageType.VN)
        {
            miLiNum = 25;
        }

        var shopBtn = ComUICtrl.CreateTexButton(tabObj, new Vector3(-46.66029f, 0f), () =>
        {
            ArenaPage.Inst.SwitchPanel(ArenaPanel.Shop);

        }, MLString.GONG_XUN_SHANG_CHENG, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.MiddleCenter, FontSize.None, miLiNum);
        shopBtn.spriteText.transform.localPosition = new Vector3(RankX, RankY, -5);

        Goblin.CreateSimple(shopBtn.transform, new Vector3(-10f, 0, -3),
"ChallengeBattleUIInfo/gongxun", null, GBE_Anchor.MiddleCenter);

        if (GameConfig.Language == LanguageType.TH)
        {
            shopBtn.spriteText.st.SetLineSpacing(0.84f);
            shopBtn.spriteText.st1.SetLineSpacing(0.84f);
        }
        else if (GameConfig.Language == LanguageType.VN)
        {
            shopBtn.spriteText.st.SetLineSpacing(1f);
            shopBtn.spriteText.st1.SetLineSpacing(1f);
        }
        else
        {
            shopBtn.spriteText.st.SetLineSpacing(0.6f);
            shopBtn.spriteText.st1.SetLineSpacing(0.6f);
        }
    }

    /// <summary>
    /// Builds the bar under the tabs. It holds the ranking-reward text on the left and the red
    /// award-time text on the right.
    /// </summary>
    void ShowReward(GameObject parent)
    {
        var goblin = Goblin.CreateSimple(parent.transform, new Vector3(0f, 54.55997f, -200f), "CommonBg/close_titleBg");


        // The reward text comes from the game's bag-reward table, keyed by the BagRewardId in the
        // server reply.
        var reward = bagRewardExt.GetStr(GameDataMng.GameInfo.BagReward[_battlePlayerInfo.BagRewardId]);
        //奖励文字X坐标
        var TX = -66f;
        var HY = 66f;
        int Textwidth=100;
        int sj_width=100;
        if (GameConfig.Language == LanguageType.TH)
        {
            TX = -66.5625f;
            HY=65.5102f;
            Textwidth = 45;
            sj_width = 107;
        }

        // EN joins the label, a colon and the reward at a width of 70. Every other language fills
        // MLString.RankReward with the reward at the width sj_width (107 for TH, otherwise 100).
        SpriteText t;
        if (GameConfig.Language == LanguageType.EN)
            t= ComUICtrl.CreatText(goblin.gameObject, new Vector3(-66.19804f, 0f, -1f), "wodepaimin",
MLString.PAIMING_JIANGLI+MLString.ZHONG_WEN_MAO_HAO+reward, Color.white, FontSize.PETTY, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.MiddleLeft,70,-1.6f,true);
        else
          t=  ComUICtrl.CreatText(goblin.gameObject, new Vector3(TX, 0f, -1f), "wodepaimin",
string.Format(MLString.RankReward, reward), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.MiddleLeft, sj_width);

        if (GameConfig.Language == LanguageType.TH)
        {
            t.SetLineSpacing(0.5f);
            t.transform.localScale = new Vector3(0.88f, 0.88f, 1f);
        }
        if (GameConfig.Language == LanguageType.VN)
        {
            t.SetLineSpacing(0.86f); 
        }
        // Only VN moves the award-time text down, by 1.8246.
        var textZ = 0f;
        if(GameConfig.Language == LanguageType.VN)
        {
            textZ = -1.8246f;
        }

var time= ComUICtrl.CreatText(goblin.gameObject, new Vector3(HY, textZ, -1f), "fafangtime",
MLString.AWARD_TIME, Color.red, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, Textwidth);

        if (GameConfig.Language == LanguageType.TH)
        {
            time.SetLineSpacing(0.42f);
            time.SetLineSpacing(0.5f);
            time.transform.localScale = new Vector3(0.88f, 0.88f, 1f);
            
        }
        else
        {
            time.SetLineSpacing(0.8f);
        }
    }


    /// <summary>
    /// Creates the effect list once, then adds one ArenaOpponentItem per opponent in dictionary
    /// order. Afterwards it plays a slide-in from the left with a 0.1 step.
    /// </summary>
    void ResetList(Dictionary<int, ArenaOpponentInfo.UserInfo> opponents)
    {
        if (null == _opponentList)
        {
            _opponentList = this.CreateScrollEffectList<UIEffectList>(49.52957f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "battlePersonList", 450f);
        }

        foreach (var pair in opponents)
        {
            var opponent = pair.Value;

            var item = ComUICtrl.CreateComponent<ArenaOpponentItem>();
            item.SetBattlePlayerListInfo(opponent,
                                         MLString.TIAOZHAN,
                                         ShowInfo);

            // A challenge needs the battle timer at 0 or below. With BP left it goes to
            // FightPersonFun; with no BP it goes to the refill path. A running timer instead opens
            // the lack-item panel for QICHUI_BATTLE.
            item.BtnCallback = () =>
            {
                if (GameDataMng.UserInfo.BattleTimer <= 0)
                {
                    if (GameDataMng.UserInfo.BP > 0)
                    {
                        FightPersonFun(opponent.ID);
                    }
                    else
                    {
                        AddBattleSprite();
                    }
                }
                else
                {
                    ComUICtrl.createLackTipPanel(gameObject, DaoJuID.QICHUI_BATTLE, null);

                }
            };
            _opponentList.AddItem(item.gameObject);
        }

        _opponentList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f);
    }

    /// <summary>
    /// Checks again before sending. The fight request goes out only when the timer is at most 1800
    /// seconds (30*60) and BP is positive. Otherwise BP shortage is handled before cooldown. For
    /// example, timer 1000 with BP 0 leads to AddBattleSprite.
    /// </summary>
    private void FightPersonFun(int personID)
    {
        if (GameDataMng.UserInfo.BattleTimer<=30 * 60
            && GameDataMng.UserInfo.BP>0)
        {
            WebRequestHelper.FightPerson(personID, ToFight);
        }
        else if (GameDataMng.UserInfo.BP <= 0)
        {
            AddBattleSprite();
        }
        else if (GameDataMng.UserInfo.BattleTimer > 0)
        {
            RemoveBattleCD();
        }
    }

    /// <summary>
    /// Opens BattlePage with the deserialized BattleInfo. It passes
    /// MainMenuMeths.Inst.GotoArenaCallback as the callback and WanJiaZhanDou as the fight source.
    /// </summary>
    private void ToFight(JsonData msg)
    {
        CreatePage<BattlePage>(true).init(GameDataMng.JsonToObject<BattleInfo>(msg),
                                      MainMenuMeths.Inst.GotoArenaCallback,
                                      FightFromType.WanJiaZhanDou, true, false);
    }

    private void AddBattleSprite()
    {
        // At full BP a refill makes no sense, so a 2.5-second tip with BPMax shows instead.
        // Otherwise the refill panel gets FillTopUIs as its callback.
        if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0))
                .SetData(string.Format(MLString.JING_JI_CHANG_MAX_BP, GameDataMng.UserInfo.BPMax), 2.5f);
        }
        else
        {
          ComUICtrl.createLackTipPanel(gameObject, DaoJuID.QICHUI_ARENABP, ArenaPage.Inst.FillTopUIs);          
        }
    }

    private void RemoveBattleCD()
    {
        // The cost comes from the remaining battle timer divided by 60, rounded up by CeilToInt
        // and multiplied by 1.
        var cost = Mathf.CeilToInt(GameDataMng.UserInfo.BattleTimer/60)*1;

        if (GameDataMng.UserInfo.YuanBao >= cost)
        {
            // Only the second button has an action. Choosing it sends the cooldown-removal
            // request; the first button passes null.
            PopWindowRoot.instance.MsgBox(
                MLString.CHALLENGEBATTLE_COOLING_TIPS,
                MLString.DENGDAI_HUIFU, null,
                MLString.QUCHU_LENGQUE,
                Request_RemoveCD);
        }
        else
        {
            YuanBaoBuZuTiShi();
        }
    }

    private void Request_RemoveCD()
    {
        // Sends the "coolingTime" request with params "arena". The callback only shows a success
        // tip for 2.5 seconds.
        new WebRequest("coolingTime", string.Empty, RemoveCDCallBack, "params", "arena");
    }

    private void RemoveCDCallBack(JsonData msg)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0))
                .SetData(MLString.QUCHU_LENGQUE_CHENG_GONG, 2.5f);
    }

    private void YuanBaoBuZuTiShi()
    {
        // Shown when YuanBao is below the cooldown cost. Confirming leads to the recharge screen
        // through MainMenuMeths.
        PopWindowRoot.instance.MsgBox(
                MLString.CHALLENGEBATTLE_YUANBAO_NOTENOUGH,
                MLString.QU_XIAO, null,
                MLString.QUE_DING, Request_ChongZhi);
    }

    private void Request_ChongZhi()
    {
        MainMenuMeths.Inst.SetChongZhi();
    }

    #region callback
    /// <summary>
    /// Handler each opponent item calls with the player-info reply when its head is tapped. It
    /// opens LookPlayerInfoPage and passes it the result field.
    /// </summary>
    private void ShowInfo(JsonData msg)
    {
        var tempMsg = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        var lookPlayerInfoPage = CreatePage<LookPlayerInfoPage>(false);
        lookPlayerInfoPage.lookPlayerInfoMsg = tempMsg.result;
    }
    #endregion
}
