/*
 * Builds the personal battle page: a tab bar linking to the city battle page, the user's win
 * streak against the maximum, the reward text, and a scrolling list of raid targets taken from the
 * TaoFaPlayerList given to SetData. SetData must be called before Start, because Start reads that
 * list straight away. Each target becomes a FightPersonListItem. The list ends with a refresh
 * button that asks the server for a new batch and rebuilds the list from the reply.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 个人战界面
/// </summary>
public class GeRenZhanPage : PageBase
{
    public override string BG_Name
    {
        get { return "QiangHua/bg"; }
    }

    public void SetData(TaoFaPlayerList taofaInfo)
    {
        this.taofaInfo = taofaInfo;
    }

    protected UIEffectList FightPersonList;
    private Goblin taofaLingBar;
    private Goblin taofaLingBack;
    /// <summary>
    /// Current batch of targets; replaced as a whole by refleshCallBack.
    /// </summary>
    private TaoFaPlayerList taofaInfo;
    private SpriteText huiFuShiJian;

    public override void Start()
    {
        // 城战按钮        
        Goblin TopBtnObj = Goblin.CreateSimple(transform, new Vector3(0.0f, 53.8194f, -200f), "CommonBg/tiaotiao_bg", null, GBE_Anchor.MiddleCenter);

        GameObject TabObj = ComUICtrl.CreateObj(TopBtnObj.gameObject, new Vector3(0, 13f, -10f), "TabObj");

        //个人战
        ComUICtrl.CreateTexButton(TabObj.gameObject, new Vector3(-49.6674f, 0, -1f),
                                      null, MLString.Taofa_GeRenZhan, "CommonBtnUI/Tab_2",
                                     SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Center, FontSize.None, 30,
                                     false, 1f, -1.5f);

        //城战
        TexButton PersonBtn = ComUICtrl.CreateTexButton(TabObj.gameObject, new Vector3(-16.4865f, 0, -1f),
                                                       CheckCityfightUnlock, MLString.GongChengZhan, "CommonBtnUI/Tab_1",
                                                      SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Center, FontSize.None, 30,
                                                      false, 1f, -1.5f);

        // During the GongCheng_TaoFa guide, the guide moves to the GongCheng_GongCheng step,
        // pointing at the city tab.
        if (GuidePage.CurGuideType == (int)GuidePage.GuideType.GongCheng_TaoFa)
        {
            GuidePage.CheckGuide(this, GuidePage.GuideType.GongCheng_GongCheng, PersonBtn.Btn);
        }

        // Below the OpenCity level the city tab gets a lock icon and is grayed. Its action still
        // goes through CheckCityfightUnlock, which repeats the level check.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenCity)
        {
            Goblin.CreateSimple(PersonBtn.transform, new Vector3(-11.65003f, 0, -5f), "MainPageInfo/icon_Lock");
            PersonBtn.SetGray();
        }

        //记录信息
        int streak = GameDataMng.UserInfo.Pstreak;
        int maxWin = this.taofaInfo.ShengLiMax;
        // 胜利数显示
        ComUICtrl.CreatText(TopBtnObj.gameObject, new Vector3(-63f, 0, -1f), "shengli",
                          string.Format(MLString.Taofa_ShengLiShu, streak, maxWin), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left,
                          SpriteText.Alignment_Type.Left, 100f, 0f, true);
        // 奖励显示
        string reward = bagRewardExt.GetStr(taofaInfo.Reward);
        // A null or empty reward string falls back to a fixed text.
        if (string.IsNullOrEmpty(reward))
            reward = MLString.Taofa_JiangLiYiLingWan;
        ComUICtrl.CreatText(TopBtnObj.gameObject, new Vector3(63f, 0, -1f), "jiangli",
                          string.Format(MLString.Taofa_JiangLi, reward), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right,
                          SpriteText.Alignment_Type.Left, 100f, 0f, true);


        // The list bottom comes from BG_Botton_Y divided by UIManager.ScreenPos2LocalPos.
        FightPersonList = CreateScrollEffectList<UIEffectList>(48.29129f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "FightPersonList",
                                                        420f, true, 1.2f);

        //战斗人员排行榜
        SetFightPersonList();
        FightPersonList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
        GuidePage.CheckGuide(null, GuidePage.GuideType.TaoFa_End);
    }

    #region 刷新界面

    // 不在显示更新时间
    protected override void Update()
    {
        base.Update();
    }

    private void updateInfo()
    {
        updateTaofaLing();
        updateYinLiang();
    }

    private void updateYinLiang()
    {
    }

    private void updateTaofaLing()
    {
    }
    #endregion



    private void SetFightPersonList()
    {
        // Clearing first lets refleshCallBack rebuild the list without keeping the old rows.
        FightPersonList.ClearList();
        foreach (KeyValuePair<int, TaoFaPlayerInfo> stringTaoFaPlayerInfoPair in this.taofaInfo.PlayerInfo)
        {
            FightPersonListItem item = ComUICtrl.CreateComponent<FightPersonListItem>(transform, Vector3.back);
            // Each item raids with grab type pingLuan and an empty part id. Confirming a battle
            // result reopens this page, and updateInfo serves as the item's updateAct.
            item.SetPlayerInfo(stringTaoFaPlayerInfoPair.Value, "pingLuan", string.Empty, () =>
            {
                MainMenuMeths.Inst.CreateGeRenZhanPage();
            }, updateInfo
                              );
            FightPersonList.AddItem(item.gameObject);
        }

        //添加一个换一批按钮
        UIListItemContainer container = ComUICtrl.CreateComponent<UIListItemContainer>(transform,
                                                                                       new Vector3(0, 0, 0));
        ComUICtrl.CreatBlackBg(container.gameObject, Vector3.zero, 20f, 4f, 0);

        //换一批
        TexButton refreshBtn = ComUICtrl.CreateTexButton(container.gameObject, new Vector3(0, 0, -205f),
                                                         reflesh, MLString.HUAN_YI_PI, "CommonBtnUI/button_H",
                                                        SpriteText.Anchor_Pos.Middle_Centre, SpriteText.Alignment_Type.Center,
                                                        FontSize.None, 30,
                                                        false, 1f, -1.5f);
        container.AddChild(refreshBtn.Btn.gameObject);

        FightPersonList.AddItem(container.gameObject);
    }


    /// <summary>
    /// 换一批按钮所对应的方法
    /// </summary>
    protected void reflesh()
    {
        // Asks for a new batch with the same pingLuan grab type and an empty ID.
        new WebRequest("userFighting", "showFightingUser", refleshCallBack, "GrabType", "pingLuan", "ID", string.Empty);
    }

    private void refleshCallBack(JsonData msg)
    {
        // The reply replaces taofaInfo and the list is rebuilt, but the win and reward texts made
        // in Start keep their old values.
        taofaInfo = GameDataMng.JsonToObject<TaoFaPlayerList>(msg);
        SetFightPersonList();
        FightPersonList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }
    #region 滑出下拉菜单

    //检测城战开启没
    private void CheckCityfightUnlock()
    {
        // Same check as the lock icon in Start: below OpenCity a tip names the required level,
        // otherwise the city battle page opens.
        if (GameDataMng.UserInfo.Level < GameDataMng.GameInfo.OpenCity)
        {
            // 新版提示
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
            tip.SetData(string.Format(MLString.GONGCHENGZHAN_OPEN_LEVEL, GameDataMng.GameInfo.OpenCity), 2.5f);
        }
        else
        {
            MainMenuMeths.Inst.CreateGongChengZhanPage();
        }
    }
    #endregion
}
