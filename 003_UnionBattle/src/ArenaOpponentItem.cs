/*
 * One opponent row in the arena list, built on CardAndUserListItemBase. The overridden properties
 * feed the base's title, drawn card, stars and VIP from the stored UserInfo. aAwake adds rank,
 * soul, streak and bonus texts plus a hidden crown. SetBattlePlayerListInfo stores the opponent,
 * button label and head-tap handler, then refreshes the row or starts it. The challenge button is
 * created on first access, so updateCtrls and BtnCallback share one button.
 */
using UnityEngine;
using LitJson;
using System;

public class ArenaOpponentItem : CardAndUserListItemBase
{
    public SpriteText shenJiaValue;
    public SpriteText straightWin;
    public SpriteText addRongYU;
    private TexButton tiaoZhanBtn;

    public AsyncTextureSprite BtnImage;

    public FriendInfo friendInfo;
    private ToastType theTpastType;
    private Action<JsonData> LookPlayerInfo;
    private Goblin crown;
    public string BtnNameInfo;

    protected override string Title
    {
        get
        {
            return battlePlayer == null ? string.Empty : battlePlayer.NickName;
        }
    }

    protected override string Level
    {
        get
        {
            return null;
        }
    }

    protected override int DrawCardOrgId
    {
        get
        {
            return battlePlayer == null ? 0 : battlePlayer.MainCardID;
        }
    }

    protected override int StarNum
    {
        get
        {
            // Star count is the Grade of the opponent's main card, looked up in CardAllInfo by
            // MainCardID.
            return battlePlayer == null ? 0 : GameDataMng.GameInfo.CardAllInfo[battlePlayer.MainCardID].Grade;
        }
    }

    protected override int Vip
    {
        get
        {
            return battlePlayer == null ? 0 : battlePlayer.Vip;
        }
    }

    private ArenaOpponentInfo.UserInfo battlePlayer;

    public TexButton TiaoZhanBtn
    {
        get
        {
            // Created lazily through CreateRightButton, with an empty label and no callback. The
            // label and callback are set later through Text and BtnCallback.
            if (null == tiaoZhanBtn)
            {
                tiaoZhanBtn = CreateRightButton(string.Empty, null);
            }
            return tiaoZhanBtn;
        }
    }

    public override void aAwake()
    {
        base.aAwake();

        rankText = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(-50.68613f, -13.65482f), "Rank",
            string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.MiddleLeft, 100);

        shenJiaValue = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x1, y3, TEXT_Z), "ShenJiaValue",
            string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.MiddleLeft, 100);
        straightWin = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x1, y2, TEXT_Z), "StraightWin",
            string.Empty, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.MiddleLeft, 100);

        addRongYU = ComUICtrl.CreatText(GB_Bg.gameObject, new Vector3(x2, y2, TEXT_Z), "addRongYuValue",
    string.Empty, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.MiddleLeft, 100);

        crown = Goblin.CreateSimple(GB_Bg.transform, new Vector3(-42.41682f, 13.28202f, TEXT_Z - 1), "comm/1", null,
                                              GBE_Anchor.MiddleCenter);
        crown.transform.localScale = new Vector3(0.769355f, 0.769355f, 1);
        // A clear color keeps the crown invisible until updateCtrls sees a rank of 3 or lower.
        crown.SetCellColor(Color.clear);
    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        // With no opponent stored, every text is blanked and the crown is hidden.
        if (null == battlePlayer)
        {
            crown.SetCellColor(Color.clear);
            rankText.Text = string.Empty;
            level.Text = string.Empty;
            shenJiaValue.Text = string.Empty;
            TiaoZhanBtn.Text = string.Empty;
            straightWin.Text = string.Empty;
            addRongYU.Text = string.Empty;
        }
        else
        {
            // Ranks up to 3 show the texture "comm/" plus the rank, so rank 2 uses "comm/2".
            // Higher ranks hide the crown.
            if (battlePlayer.ArenaRank > 3)
            {
                crown.SetCellColor(Color.clear);
            }
            else
            {
                crown.SetCellColor(Color.white);
                crown.SetCellTexture("comm/" + battlePlayer.ArenaRank, 0, 0, 0.5f);
            }

            rankText.Text = string.Format(MLString.RANK2, battlePlayer.ArenaRank);

            level.Text = string.Format(MLString.DENG_JI3, battlePlayer.Level);
            shenJiaValue.Text = string.Format(MLString.WEI_WANG2, colorGreen + battlePlayer.Soul);
            TiaoZhanBtn.Text = BtnNameInfo;
            straightWin.Text = string.Format(MLString.ZHAN_JI, colorGreen + battlePlayer.AStreak);
            // The streak bonus is 10 percent per win in AStreak, so a streak of 4 shows "40%".
            addRongYU.Text = string.Format(MLString.LIAN_SHENG_JIANG_LI, colorGreen + (battlePlayer.AStreak * 10) + "%");
        }
        createVIPBlinkBg();
    }

    public Action BtnCallback
    {
        set
        {
            TiaoZhanBtn.ButtonCallBack = value;
        }
    }

    public void SetBattlePlayerListInfo(ArenaOpponentInfo.UserInfo battlePlayer,
                                        string BtnName,
        Action<JsonData> lookPlayerInfo)
    {
        BtnNameInfo = BtnName;
        this.battlePlayer = battlePlayer;
        LookPlayerInfo = lookPlayerInfo;
        // m_started comes from the base class. A started row is redrawn at once; otherwise Start
        // is invoked directly.
        if (m_started)
        {
            updateCtrls();
        }
        else
        {
            Start();
        }
    }

    protected override void OnButtonHeadCallback()
    {
        // Fetches the tapped opponent's info by ID and hands the reply to the handler given in
        // SetBattlePlayerListInfo.
        WebRequestHelper.GetPlayerInfo(battlePlayer.ID, LookPlayerInfo);
    }
}
