/*
 * A list entry for a boss stage. setStageInfo stores the boss card ID and the end-of-fight
 * callback, and sets canSkip from the stage's completion. Start2 builds the text and asks the
 * server how many boss attacks remain, then builds or refreshes the attack button from that count.
 * Pressing the button checks energy and may ask for confirmation. It then queries the count again,
 * saves PastStageID, disables the button and sends the stage request. The reply opens BattlePage,
 * and the request's error and timeout callbacks re-enable the button.
 */
using System;
using System.Collections.Generic;
using LitJson;
using UnityEngine;

class StageListItemBoss : StageListItemBase
{
    /// <summary>
    /// Called when the battle page's end callback fires, with true only if that battle was a first
    /// completion (see showBattlePage).
    /// </summary>
    Action<bool> fightingEndAction = null;
    public int BossMainCardID = 0;
    private DJText bossDesc;
    private ImageButton btnAttackBoss;
    /// <summary>
    /// Overwritten in setStageInfo: true only when the crossing record reports Complete exactly
    /// 100. A win while it is false counts as a first completion.
    /// </summary>
    private bool canSkip = true;
    /// <summary>
    /// Holds the latest count passed to CreateButton, and the server value re-read in doAttackBoss.
    /// </summary>
    private int attackCnt = 0;

    public void setStageInfo(OneStageInfo stageInfo, ChuangGuanPage chuangGuanPage, bool goldDouble, bool expDouble, Action<bool> fightingEndAction, Action<bool> enableAct)
    {
        // The five-argument overload runs first, and crossingInfo, read below, is a base-class
        // member.
        this.setStageInfo(stageInfo, chuangGuanPage, goldDouble, expDouble, enableAct);
        // IsBossStage is used here as a card ID; CreateBossImage looks it up in CardAllInfo.
        BossMainCardID = stageInfo.IsBossStage;
        this.fightingEndAction = fightingEndAction;
        // With no crossing record, complete stays 0, so canSkip becomes false.
        int complete = 0;
        if (null != crossingInfo)
        {
            complete = crossingInfo.Complete;
        }
        MyDebug.Log("complete:" + complete);
        // For example, Complete 99 gives false, and Complete 100 gives true.
        this.canSkip = (complete == 100);
    }

    void CreateBossImage()
    {
        //======背景
        GameObject imgObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 0, ComUICtrl.BTN_Z), "ImgObj", false);
        Goblin.CreateSimple(imgObj.transform, new Vector3(5.139221f, 40.21979f, ComUICtrl.BTN_Z), "RenWu/boss_bg", null);

        // BossMainCardID must be a key of CardAllInfo for this indexer lookup.
        CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[BossMainCardID];
        string texName = "Cards/" + card.Image;
        Goblin bossGoblin = Goblin.CreateSimple(imgObj.transform, new Vector3(-33.7674f, 39.12814f, ComUICtrl.BTN_Z), texName, null);
        bossGoblin.transform.localScale = Vector3.one * 1.16f;
        // An alpha of 0.5 draws the card sprite half transparent under the async texture added
        // next.
        bossGoblin.SetCellColor(new Color(1f, 1f, 1f, 0.5f));

        AsyncTextureSprite atexBg = ComUICtrl.CreateAsyncTextureSprite(imgObj, new Vector3(-18.70935f, 41.50406f, 0), texName, new Rect(0, 0, 256, 204));
        atexBg.transform.localScale = new Vector3(1.1f, 1.1f, 1.0f);

        //名字
        string bossName = string.Format(MLString.PVP_ShouJiang, card.Name);
        ComUICtrl.CreateTextDJ(imgObj, new Vector3(-11.21942f, 24.22386f, -2f), "Name", bossName, Color.white, FontSize.SML);
    }

    /// <summary>
    /// Creates the button only on the first call; later calls only switch gray or normal and
    /// rewrite bossDesc. bossDesc is created in Start2, so that must run first.
    /// </summary>
    public void CreateButton(int attackCnt)
    {
        this.attackCnt = attackCnt;
        if (btnAttackBoss == null)
        {
            btnAttackBoss = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(0, -25.7722f, -ComUICtrl.BTN_Z), attackBoss, MLString.Zhan, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center).Btn;
            if (GameConfig.Language == LanguageType.EN)
                btnAttackBoss.texture.transform.localScale = new Vector3(0.8f, 0.8f, 1.0f);
        }

        // A count of zero or less grays the button and shows the no-attacks text. Otherwise the
        // count is formatted into the description.
        if (attackCnt <= 0)
        {
            btnAttackBoss.SetGray();
            bossDesc.Text = MLString.ChuangGuan_NoBossAttackNum;
        }
        else
        {
            btnAttackBoss.SetCommon();
            bossDesc.Text = string.Format(MLString.ChuangGuan_BossAttackNum, attackCnt);
        }
    }

    void attackBoss()
    {
        // Without enough energy, a lack panel for the energy item opens; its callback refreshes
        // the energy display.
        if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
        {
            ComUICtrl.createLackTipPanel(PageBase.GetParent<PageBase>(gameObject).gameObject, DaoJuID.EnergyID, () =>
            {
                SetEnergyInfo(false);
            });

        }
        else
        {
            if (GameConfig.IsFHDev())
            {
                // Only in the IsFHDev configuration: when isWaste reports waste, a dialog opens
                // and doAttackBoss runs only from its confirm button.
                if (UserInfoUtils.isWaste("tili", this.stageInfo.ActionPoint, this.stageInfo.Empirical))
                {
                    ComUICtrl.CreateDialog(gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, doAttackBoss);
                    return;
                }
            }
            doAttackBoss();
        }
    }

    void doAttackBoss()
    {
        // The count is fetched again at press time, and the server value replaces the stored
        // attackCnt.
        WebRequestHelper.GetBossAttackCnt(stageInfo.ID, (msg) =>
        {
            attackCnt = int.Parse((string)msg["BossCount"]);
            // With no attacks left, a tip is shown and no request is sent, so the button stays
            // enabled.
            if (attackCnt <= 0)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.JinRi_TiaoZhan_Wan, 2.5f);
                return;
            }


            MyDebug.Log("set PastStageID = " + stageInfo.ID);
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageInfo.ID, GameDataMng.GameInfo.Version);

            // Stays disabled while the request is pending. Only the error and timeout callbacks
            // set below re-enable it; the success path opens the battle page instead.
            btnAttackBoss.controlIsEnabled = false;

            WebRequest request = WebRequestHelper.ChuangGuang(stageInfo.ID, showBattlePage);
            request.mErrorCallback = resetBtnAttackBoss;
            request.TimeoutCallback = resetBtnAttackBoss;
        });
    }


    void resetBtnAttackBoss()
    {
        btnAttackBoss.controlIsEnabled = true ;
    }

    void showBattlePage(JsonData msg)
    {
        // The reply's Fighting node is turned into BattleInfo.
        BattleInfo info = GameDataMng.JsonToObject<BattleInfo>(msg["Fighting"]);
        MyDebug.LogError("stageID : " + stageID);
        // True only for a win on a stage whose ID is a multiple of 30 that was not already
        // complete. For example, a win on stage 60 with canSkip false gives true, and stage 61
        // gives false.
        MainMenuMeths.isFirstChuangGuan = info.IsWin() && stageID % 30 == 0 && !canSkip;
        bool isFirstComplete = info.IsWin() && !canSkip;
        if (isFirstComplete)
            UserSetting.getCurUserSetting().SetInt("PastStageID", stageID + 1, GameDataMng.GameInfo.Version);
        chuangGuanPage.CreatePage<BattlePage>(true).init(info, () =>
        {
            fightingEndAction(isFirstComplete);
        },FightFromType.ChuangGuanBoss, this.canSkip);

    }



    public override void Start2()
    {
        base.Start2();
        Descr = string.Format(MLString.RenWu_BoosDiaoLuo, stageInfo.Descr);
        // Start2 runs the base setup first, then builds the texts, bossDesc included, before the
        // async count request that needs bossDesc.
        ComUICtrl.CreatText(textBg.gameObject, new Vector3(64.28912f, -41.96077f, -1), "ResetTip", MLString.ChuangGuanMidBossTip, Color.white, FontSize.None, SpriteText.Anchor_Pos.Lower_Right, SpriteText.Alignment_Type.Left, 200);

        bossDesc = ComUICtrl.CreateTextDJ(textBg.gameObject, new Vector3(59.5059f, 27f, -3f), "info", "", Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100);

        WebRequestHelper.GetBossAttackCnt(stageInfo.ID, msg =>
        {
            int count = 0;
            // A reply without BossCount leaves count at 0, so the button is created gray.
            try
            {
                count = int.Parse((string)msg["BossCount"]);
            }catch(KeyNotFoundException)
            {

            }
            CreateButton(count);
        });
    }


    /// <summary>
    /// Boss entries add nothing to the middle line and ignore UpdateData.
    /// </summary>
    protected override void MidLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
       
    }


    public override void UpdateData(bool enableChuang)
    {
       
    }


    void abz()
    {
	    SetEnergyInfo(false);
    }
}
