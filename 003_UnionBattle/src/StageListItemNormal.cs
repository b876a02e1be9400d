/*
 * A list entry for a normal stage. Start2 builds the title, the buttons and a row of FindCard
 * items, and calls guideAction with the go button. MidLineInfo builds the progress bar with its
 * boss marker. UpdateData later refreshes the button state, the progress and the find cards. The
 * go button checks energy and may ask for confirmation, then doChuangGuan disables the buttons and
 * passes the stage to chuangGuanPage.init. A second button, shown once the stage and its boss are
 * cleared, opens the sweep panel. Find and trove values are read by reflection from numbered
 * fields.
 */
using System;
using UnityEngine;
using LitJson;

class StageListItemNormal : StageListItemBase
{
    private ProChanged progressChanged;
    private DJText progressText;
    private TexButton convenientBtn;
    private Goblin bossBtn = null;
    private SpriteText bossText = null;
    /// <summary>
    /// Sized to GameConst.COUNT_FIND and filled by CreateFindObj. UpdateData indexes every slot, so
    /// CreateFindObj must have run first.
    /// </summary>
    private FindCard[] findCards = new FindCard[GameConst.COUNT_FIND];
    /// <summary>
    /// A color tag put in front of the boss label text.
    /// </summary>
    private string _color = "[#ff0000]";

    public override void CheckGuide()
    {
        // Both must exist, since Start2 calls guideAction only after CreateButton has made goBtn.
        if (null != guideAction && null != goBtn)
        {
            guideAction(goBtn);
        }
    }

    public override void Start2() 
    {
        base.Start2();

        Descr = stageInfo.Descr;
        // The title joins the map IDs, stage number and name. For example, big map 2, mid map 3,
        // stage 5 and name X give "2-3-5 X".
        ComUICtrl.CreatText(gameObject, new Vector3(-62.55759f, 57.89822f, -3f), "stageInfoName", string.Format("{0}-{1}-{2} {3}", bigMapID, midMapID, stageInfo.StageID, stageInfo.Name), Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100);

        // Runs before guideAction so that goBtn already exists.
        CreateButton(-25.7722f);
        if (null != guideAction)
        {
            guideAction(goBtn);
        }

        CreateFindObj();
    }

    protected override void MidLineInfo(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
        ProcessBar(parent, y, x_Left, x_Right, z);
    }

    public override void UpdateData(bool enableChuang)
    {
        base.UpdateData(enableChuang);
        // The sweep button follows enableChuang only if it exists; the go button is left to the
        // base call.
        if (convenientBtn != null)
        {
            convenientBtn.controlIsEnabled = enableChuang;   
        }

        // false sets only the target value, so the bar moves from its current fill instead of
        // jumping.
        SetProgressInfo(false);
        for (int i = 0; i < GameConst.COUNT_FIND; i++)
        {
            // crossingInfo's type must expose fields Find1 to FindN (N = COUNT_FIND) holding int
            // values. GetField looks them up by name.
            int find = (int)crossingInfo.GetType().GetField("Find" + (i + 1)).GetValue(crossingInfo);
            findCards[i].UpdateData(find);
        }
    }

    private void CreateButton(float y)
    {
        bool isFHDev = GameConfig.IsFHDev();
        // Two buttons appear when the record shows Complete at least 100 and BossDefeated equal to
        // 1, or always in the IsFHDev configuration. Otherwise only the go button appears.
        if (crossingInfo != null && crossingInfo.Complete >= 100 && crossingInfo.BossDefeated == 1)
        {
	        createTwoButton(y);

        }else if (isFHDev)
        {
            createTwoButton(y);
        }
        else
        {
	        createOneButton(y);
        }
    }

    /// <summary>
    /// Creates the centered go button or moves the existing one to the center. Then it destroys any
    /// sweep button's GameObject.
    /// </summary>
    private void createOneButton(float y)
    {
        if (goBtn == null)
        {
            goBtn = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(0f, y, -ComUICtrl.BTN_Z), chuangGuan, MLString.ZHI_XING, "CommonBtnUI/button_H").Btn;
        }
        else
        {
            goBtn.transform.localPosition = new Vector3(0f, y, -ComUICtrl.BTN_Z);
        }

        if (convenientBtn != null)
        {
            Destroy(convenientBtn.gameObject);
        }
    }
    /// <summary>
    /// Puts go at x -31.39 and the sweep button at +31.39. The sweep button is created only once,
    /// and English and Thai pass their own font, size and offset arguments.
    /// </summary>
    private void createTwoButton(float y)
    {
        if (goBtn == null)
        {
            goBtn = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(-31.38855f, y, -ComUICtrl.BTN_Z), chuangGuan, MLString.ZHI_XING, "CommonBtnUI/button_H").Btn;
        }
        else
        {
            goBtn.transform.localPosition = new Vector3(-31.38855f, y, -ComUICtrl.BTN_Z);
        }
        if (convenientBtn == null)
        {
            if (GameConfig.Language == LanguageType.EN)
            {
                convenientBtn = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(31.38855f, y, -ComUICtrl.BTN_Z), yiJianChuangGuan, MLString.ChuangGuan_YiJianChuangGuan, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.SHI, 30, false, 1.0f, -2);
            }
            else if (GameConfig.Language == LanguageType.TH)
            {
                convenientBtn = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(31.38855f, y, -ComUICtrl.BTN_Z), yiJianChuangGuan, MLString.ChuangGuan_YiJianChuangGuan, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.SHI, 32, false, 1.0f, -1.5f);
            }
            else
            {
                convenientBtn = ComUICtrl.CreateTexButton(textBg.gameObject, new Vector3(31.38855f, y, -ComUICtrl.BTN_Z), yiJianChuangGuan, MLString.ChuangGuan_YiJianChuangGuan, "CommonBtnUI/button_H");
            }
        }
    }

    private void setConvenientBtnState(bool enable)
    {
        // Acts only on an existing sweep button that is currently enabled. It turns normal when
        // enable is true and Vip is at least ChuangGuanVipLimit, and gray otherwise.
        if (convenientBtn != null && convenientBtn.controlIsEnabled)
        {
            if (enable && GameDataMng.UserInfo.Vip >= GameDataMng.GameInfo.ChuangGuanVipLimit)
            {
                convenientBtn.SetCommon();
            }
            else
            {
                convenientBtn.SetGray();
            }
        }
    }

    public void chuangGuan()
    {
        MyDebug.Log("set PastStageID = " + stageID);
        // PastStageID is saved before the energy check, so it is stored even when the lack panel
        // opens instead.
        UserSetting.getCurUserSetting().SetInt("PastStageID", stageInfo.ID, GameDataMng.GameInfo.Version);
        if (GameDataMng.UserInfo.Energy < stageInfo.ActionPoint)
        {
            ComUICtrl.createLackTipPanel(Parent.gameObject, DaoJuID.EnergyID, () =>
            {
                SetEnergyInfo(false);
            });
        }
        else
        {

            if (GameConfig.IsFHDev())
            {
                // Only in the IsFHDev configuration: a waste warning dialog runs doChuangGuan from
                // its confirm button.
                if (UserInfoUtils.isWaste("tili", this.stageInfo.ActionPoint, this.stageInfo.Empirical))
                {
                    ComUICtrl.CreateDialog(gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？", MLString.JiXu, doChuangGuan );
                    return;
                }
            }

            doChuangGuan();

        }
    }

    void doChuangGuan()
    {
        bool hasMidBoss = false;
        OneStageCrossingInfo crossInfo;
        // hasMidBoss is true only if the user's crossing record exists, has Complete at least 100
        // and BossDefeated equal to 1.
        if (GameDataMng.UserInfo.userCrossing.TryGetValue(stageInfo.ID, out crossInfo))
        {
            hasMidBoss = crossInfo.Complete >= 100 && crossInfo.BossDefeated == 1;
        }

        // Both buttons are disabled and enableAct receives false before the stage page opens.
        goBtn.controlIsEnabled = false;

        if (convenientBtn != null)
        {
            convenientBtn.controlIsEnabled = false;
        }
        enableAct(false);
        chuangGuanPage.init(stageInfo, hasMidBoss, bigMapID, midMapID);
    }

    private void yiJianChuangGuan()
    {
        bool isFHDev = GameConfig.IsFHDev();
        int minVip = GameDataMng.GameInfo.ChuangGuanVipLimit;
        bool lvEnough = GameDataMng.UserInfo.Level >= minVip;
        // The sweep panel opens if Vip is above 0, Level reaches ChuangGuanVipLimit, or in
        // IsFHDev. Otherwise a tip names the limit. For example, limit 20, Vip 0 and Level 15 show
        // the tip.
        if (GameDataMng.UserInfo.Vip > 0 || lvEnough || isFHDev)
        {
            MyPanelBase.CreatePanel<ChuangGuan_SaoDang>(Parent.transform, new Vector3(0f, 0f, -100f)).stageInfo = this.stageInfo;
        }
        else
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(string.Format(MLString.ChuangGuan_SaoDang_LvLimit, minVip), 2.5f);
        }
    }

    private void ProcessBar(GameObject parent, float y, float x_Left, float x_Right, float z)
    {
        GameObject go = ComUICtrl.CreateObj(parent, new Vector3(-1f, -1.2726f, z), "ProgressObj", false);

        float progressX = -44.7875f;
        float progressBarX = 5.5f;
        // The Thai layout moves the label and the bar further left.
        if (GameConfig.Language == LanguageType.TH)
        {
            progressX = -46.8646f;
            progressBarX = 2.7f;
        }

        ComUICtrl.CreateTextDJ(go, new Vector3(progressX, -2.6909f), "ProgressBar", MLString.JinDu, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);
        ImageProgressBar progressBar = ComUICtrl.CreatUIProgressBarBtn(go, new Vector3(progressBarX, -2.6909f), "RenWu/bar_long", 50f, ProgressBarType.red);
        // The bar is squeezed to 0.8 of its width. The boss icon, its frame and its label below
        // are children of the bar, so they are scaled with it.
        progressBar.transform.localScale = new Vector3(0.8f, 1f, 1f);
        //boss图标
        bossBtn = Goblin.CreateSimple(progressBar.transform, new Vector3(45.3319f, 0.6864f, -3f), "TextureAnimations/RenWu/BossBtn/head_0", null, GBE_Anchor.MiddleLeft);
        bossBtn.transform.localScale = new Vector3(0.75f, 0.56f, 1f);
        //boss底框
        Goblin bossBk = (Goblin.CreateSimple(progressBar.transform, new Vector3(50.3463f, 0.4375f, ComUICtrl.TEXT_Z), "RenWu/bar_boss", null));
        bossBk.transform.localScale = new Vector3(1.1f, 0.9f, 1.2f);
        //boss文字
        bossText = ComUICtrl.CreatText(bossBtn.gameObject, new Vector3(6.8718f, -3.3947f, 0f), "BossText", _color + MLString.BigBoss, Color.white, FontSize.SHI, SpriteText.Anchor_Pos.Upper_Center, SpriteText.Alignment_Type.Center, 18);
        bossText.transform.localScale = new Vector3(1.5f, 1.5f, 1.5f);

        progressChanged = go.AddComponent<ProChanged>();
        // This starting setup is replaced straight away by SetProgressInfo(true), which sets the
        // real fill.
        progressChanged.Init(progressBar, 0, 1, 1);

        // A trail particle is loaded from Resources, instantiated and attached to the bar's right
        // edge.
        GameObject tuowei = (Instantiate(Resources.Load("Particles/fx_precent_go", typeof(GameObject))) as GameObject);
        progressChanged.addRightEdgeEffect(tuowei);

        progressText = ComUICtrl.CreateTextDJ(go, new Vector3(7.576418f, -2.6909f, -2f), "ProgressValue", "", Color.white, FontSize.SML);
        SetProgressInfo(true);
    }

    private void SetProgressInfo(bool isInit = false)
    {
        // Complete 100 with the boss not yet beaten is shown as 99. So 100% appears only after the
        // boss is defeated. For example, Complete 100 and BossDefeated 0 give 0.99 and "99%".
        int complete = crossingInfo.Complete;
        if (complete == 100 && crossingInfo.BossDefeated == 0)
            complete = 99;

        float progress = complete / 100f;
        // On init the start and end fill are both set, so the bar appears already filled. Later
        // calls only set PerEnd.
        if (isInit)
            progressChanged.Init(progress, progress, 1f);
        else
            progressChanged.PerEnd = progress;

        progressText.Text = string.Format("{0}%", complete);

        // At 100%, the boss icon and its label turn gray.
        if (progressText.Text == "100%")
        {
            bossBtn.SetGray();
            bossText.SetColor(Color.gray);
        }
    }

    private void CreateFindObj()
    {
        // Cards start at x 34 and step by 12.74347. For example, the third card sits at about
        // 59.487.
        float x = 34;
        for (int i = 0; i < GameConst.COUNT_FIND; i++)
        {
            int find = (int)crossingInfo.GetType().GetField("Find" + (i + 1)).GetValue(crossingInfo);

            // stageInfo must expose TroveType1..N and Trove1..N int fields that match the Find
            // fields read above.
            int cardType = (int)stageInfo.GetType().GetField("TroveType" + (i + 1)).GetValue(stageInfo);

            int cardID = (int)stageInfo.GetType().GetField("Trove" + (i + 1)).GetValue(stageInfo);

            findCards[i] = ComUICtrl.CreateComponent<FindCard>(transform, new Vector3(x, 60.81333f, -2));
            findCards[i].name = "FindCard" + i;
            findCards[i].Init(find, cardID, cardType);
            findCards[i].transform.localScale = new Vector3(0.6f, 0.6f, 1f);

            x += 12.74347f;
        }
    }


    void acc() 
    {
        SetEnergyInfo(false);
    }

}
