/*
 * Builds a player profile page whose layout depends on whether the viewed user ID matches the
 * local user. For the local user it fills a scroll list of four info rows, and every frame it
 * rewrites the stamina and command-point row with counts and recovery countdowns computed from
 * GameDataMng state. For another player it shows two info rows and a spar or invite button, chosen
 * by whether that user is in the local friends list. It also adds a leave-message button and a
 * horizontal snapping list of that player's cards, which Update scrolls back and forth on a timer.
 * lookPlayerInfoMsg must be assigned before Start runs, because Start, OnDestroy and Update all
 * branch on its UserID. Invite and spar requests answer through callbacks that show tips or open a
 * battle page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class LookPlayerInfoPage : PageBase
{
    /// <summary>
    /// Row kinds for the info scroll list, passed to PlayerInfoItem.InitInfoItem as the row type.
    /// The local user's rows are 0–3 and another player's rows are 4–5. INFO_MAX is the exclusive
    /// upper bound of the other-player loop.
    /// </summary>
    private enum PLAYER_INFO
    {                           //我的玩家信息
        INFO_MY_BASE = 0,       //基本信息
        INFO_MY_REUSE,          //每日恢复信息
        INFO_MY_COMBAT,         //战斗信息
        INFO_MY_CLAN,           //我的帮派信息
        INFO_OTHER_BASE = 4,    //对方玩家信息
        INFO_OTHER_COMBAT,      //对方战斗信息
        INFO_MAX
    }
    /// <summary>
    /// Label template for stamina with a {0} slot, assigned in CreatMainCardInfo.
    /// </summary>
    private string TiLiTime = string.Empty;
    /// <summary>
    /// Seconds between automatic card-list scroll steps. leftTime counts down from this value.
    /// </summary>
    private const float deltaTime = 4f;

    private UIScrollList playerInfoList;
    /// <summary>
    /// The stamina/command row kept by CreateInfoList so that Update can rewrite its four text
    /// fields every frame. It is assigned only on the local-user path, which is also the only path
    /// where Update reads it.
    /// </summary>
    private PlayerInfoItem reuseInfoItem;
    /// <summary>
    /// Server reply describing the viewed player, and it must be set before Start.
    /// CreatTotalTextInfo adds equipment prestige into its Soul field, so later reads see the
    /// summed value.
    /// </summary>
    public LookPlayerInfoMsg.resultInfo lookPlayerInfoMsg;
    public Action FriendDeleteCallBackUpdate;
	
	TexButton btnQieCuo = null;		//切磋按钮
	TexButton btnYaoQing = null;	//邀请按钮
    SpriteText TiLiTimeText, JunLingTimeText;
    #region 武将信息
    //背景
    private Goblin bg;
    //武将图片
    private Goblin GB_Bg;

    //体力
    private SpriteText stTiLiText, stJunLingText;
    string strTi, strTiTime, strLing, strLingTime;
    //VIP
    DJText vipText;
    //VIP剩余时间
    SpriteText vipLessTime;

    /// <summary>
    /// Layout for label/value text pairs: labels sit at the left X, values are right-anchored at
    /// the right X, and each row is Bittom_AVE_Height below the one above, starting from
    /// Bottom_Start_y.
    /// </summary>
    float Bottom_Start_Left_x = -61f;//底部左侧X轴开始
    //自己显示变量
    float Botton_Start_Right_x = -10;//底部X轴开始
    /// <summary>
    /// Lowered by one row in CreatPlayerInfoItemText when a military rank row is drawn, and the
    /// lowered value stays in the field for the life of the object.
    /// </summary>
    float Bottom_Start_y = 28.62894f;//底部Y轴开始
    float Bittom_AVE_Height = 7;//底部Y值每一个间隔单位
    float Bittom_z = -12;

    Vector3 scale = new Vector3(1.2f, 1.2f, 1);
    #endregion

    private UIScrollList cardList = null;
    /// <summary>
    /// Indices of the previously and currently snapped cards, both updated only by SnapDelegate.
    /// </summary>
    private int lastSnapIndex = 0;
    private int curSnapIndex = 0;
    /// <summary>
    /// Auto-scroll direction: +1 moves toward the end of the card list and -1 toward the start.
    /// </summary>
    private int oriten = 1;
    /// <summary>
    /// Countdown to the next auto-scroll step. UpdateCardlist decrements it and SnapDelegate resets
    /// it.
    /// </summary>
    private float leftTime = deltaTime;
    Vector3 pos_O;

    public override void Start()
    {
        base.Start();
        Goblin goblin = ComUICtrl.CreateTitleWithCloseBtn(gameObject, new Vector3(0, 69.158f, 0), MLString.PlayerInfoTitle, DestroySelf);
        // This ID check decides the whole layout: own profile gets the four-row info list, anyone
        // else gets the other-player rows plus buttons and the card list.
        if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
        {//自己的信息					
            CreateInfoList();
            // Disables the main-screen player info button while this page shows the user's own
            // data. OnDestroy re-enables it under the same check, so the two must stay paired.
            cMainPlayerInfo.Inst.getMainPlayerInfoBtn().controlIsEnabled = false;
        }
        else
        {
            // CreateOtherPlayerInfo builds only the info rows. The friend/invite buttons, message
            // button and card list come from CreatMainCardInfo on the line after.
            CreateOtherPlayerInfo();
            //显示第二个系统
            CreatMainCardInfo();
        }
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Same condition as in Start, so the button is re-enabled only when Start disabled it.
        if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
        {
            cMainPlayerInfo.Inst.getMainPlayerInfoBtn().controlIsEnabled = true;
        }
    }
    void CreateInfoList()
    {
        // The list height is BG_Botton_Y converted by ScreenPos2LocalPos into local units.
        playerInfoList = CreateScrollList(64.1588f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "PlayerInfoList", 133.33f, false, 1.2f);
        // Runs i = 0..3, since INFO_MY_CLAN + 1 = 4 is the exclusive bound. The second
        // InitInfoItem argument is false only for the last row, the clan row.
        for (int i = (int)PLAYER_INFO.INFO_MY_BASE; i < (int)PLAYER_INFO.INFO_MY_CLAN + 1; ++i)
        {
            PlayerInfoItem tmpItem = ComUICtrl.CreateComponent<PlayerInfoItem>(playerInfoList.transform, Vector3.zero);
            tmpItem.InitInfoItem(i, i != (int)PLAYER_INFO.INFO_MY_CLAN);
            switch ((PLAYER_INFO)i)
            {
                case PLAYER_INFO.INFO_MY_BASE:
                    // Combat power comes from cMainPlayerInfo rather than from the message, while
                    // Soul comes from the message. Both are formatted by ModifyZhanLi.
                    tmpItem.SetBaseInfo(lookPlayerInfoMsg.CardNum, lookPlayerInfoMsg.CardNumMax, lookPlayerInfoMsg.FriendNum, lookPlayerInfoMsg.FriendNumMax, ComUICtrl.ModifyZhanLi(cMainPlayerInfo.Inst.zhanLi), ComUICtrl.ModifyZhanLi(lookPlayerInfoMsg.Soul));
                    break;
                case PLAYER_INFO.INFO_MY_REUSE:
                    int tm = 0, jm = 0;
                    // Talent reductions are fractions, so they are scaled to percent and truncated
                    // to whole numbers. For example, 0.155 becomes 15.5 and then 15. Zero or
                    // negative values leave the percentage at 0.
                    float tx = GameInfoHelp.TalentReduceTiLiTime() * 100;
                    float jx = GameInfoHelp.TalentReduceJunLingTime() * 100;
                    if (tx > 0)
                    {
                        tm = (int)tx;
                    }
                    if (jx > 0)
                    {
                        jm = (int)jx;
                    }
                    // Count and timer text slots start empty because Update fills them every frame
                    // through reuseInfoItem.
                    tmpItem.SetReuseInfo(string.Empty, string.Empty, tm, string.Empty, string.Empty, jm);
                    reuseInfoItem = tmpItem;
                    break;
                case PLAYER_INFO.INFO_MY_COMBAT:
                    JunXianInfo junXian = null; string strMilitaryRank = string.Empty;
                    // A rank id missing from MILITARYRANK leaves the rank name empty instead of
                    // failing.
                    if (GameDataMng.GameInfo.MILITARYRANK.TryGetValue(lookPlayerInfoMsg.MilitaryRank, out junXian))
                    {
                        strMilitaryRank = junXian.Name;
                    }
                    tmpItem.SetCombatInfo(strMilitaryRank, lookPlayerInfoMsg.AreaNum.ToString(), lookPlayerInfoMsg.Rank, lookPlayerInfoMsg.AreaHighRank, lookPlayerInfoMsg.FightingWinNum.ToString(), lookPlayerInfoMsg.FightingLoseNum.ToString());
                    break;
                case PLAYER_INFO.INFO_MY_CLAN:
                    string unionName = string.Empty;
                    {
                        // An empty union name is shown as the localized "nothing" text.
                        if (lookPlayerInfoMsg.UnionName == string.Empty)
                        {
                            unionName = MLString.NOTHING;
                        }
                        else
                        {
                            unionName = lookPlayerInfoMsg.UnionName;
                        }
                        string unionOID = getUnionPostNameById(lookPlayerInfoMsg.UnionOfficial);
                        tmpItem.SetMyUnionInfo(unionName, unionOID);
                    }
                    break;
            }
            playerInfoList.AddItem(tmpItem);
        }
    }
    void CreateOtherPlayerInfo()
    {
        #region vip类型
        // The VIP marker is created only when VIP is enabled in config. Otherwise vipText stays
        // null and Update skips it.
        if (!GameConfig.DisableVIP())
        {
            vipText = ComUICtrl.createVipMarker(gameObject, new Vector3(-23f, 60.1f, -110.1097f));
        }
        #endregion
        playerInfoList = CreateScrollList(64.68f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "PlayerInfoList", 133.33f, false, 1.2f);
        // Runs i = 4..5. InitInfoItem's flag is false only for INFO_OTHER_COMBAT, since INFO_MAX -
        // 1 = 5, the last row.
        for (int i = (int)PLAYER_INFO.INFO_OTHER_BASE; i < (int)PLAYER_INFO.INFO_MAX; ++i)
        {
            PlayerInfoItem tmpItem = ComUICtrl.CreateComponent<PlayerInfoItem>(playerInfoList.transform, Vector3.zero);
            tmpItem.InitInfoItem(i, i != (int)PLAYER_INFO.INFO_MAX - 1);
            switch ((PLAYER_INFO)i)
            {
                case PLAYER_INFO.INFO_OTHER_BASE:
                    string unionName = string.Empty;
                    {
                        if (lookPlayerInfoMsg.UnionName == string.Empty)
                        {
                            unionName = MLString.NOTHING;
                        }
                        else
                        {
                            unionName = lookPlayerInfoMsg.UnionName;
                        }
                        string unionOID = getUnionPostNameById(lookPlayerInfoMsg.UnionOfficial);
                        // The level is displayed as Level + 1, the same as in
                        // CreatPlayerInfoItemText.
                        tmpItem.SetOtherBaseInfo(lookPlayerInfoMsg.NickName, lookPlayerInfoMsg.Level + 1, lookPlayerInfoMsg.CardNum, lookPlayerInfoMsg.CardNumMax, lookPlayerInfoMsg.FriendNum, lookPlayerInfoMsg.FriendNumMax, unionName, unionOID);
                    }
                    break;
                case PLAYER_INFO.INFO_OTHER_COMBAT:
                    JunXianInfo junXian = null; string strMilitaryRank = string.Empty;
                    if (GameDataMng.GameInfo.MILITARYRANK.TryGetValue(lookPlayerInfoMsg.MilitaryRank, out junXian))
                    {
                        strMilitaryRank = junXian.Name;
                    }
                    tmpItem.SetCombatInfo(strMilitaryRank, lookPlayerInfoMsg.AreaNum.ToString(), lookPlayerInfoMsg.Rank, lookPlayerInfoMsg.AreaHighRank, lookPlayerInfoMsg.FightingWinNum.ToString(), lookPlayerInfoMsg.FightingLoseNum.ToString());
                    break;
            }
            playerInfoList.AddItem(tmpItem);
        }

    }

    /// <summary>
    /// 通过公会官职Id获得公会官职名
    /// </summary>
    /// <returns>The union post name by identifier.</returns>
    string getUnionPostNameById(int id)
    {
        // Maps union post ids 0–7 and 20 to localized names. Every other value, including 8–19,
        // returns an empty string.
        string name = string.Empty;
        // The range guard tests lookPlayerInfoMsg.UnionOfficial. Both callers pass that same field
        // as id, so for them this bounds id to 0–20.
        if (lookPlayerInfoMsg.UnionOfficial >= 0 && lookPlayerInfoMsg.UnionOfficial <= 20)
        {
            switch (id)
            {
                case 0:
                    name = MLString.NOTHING;
                    break;
                case 1:
                    name = MLString.PlayerInfoGuanzhiChief;
                    break;
                case 2:
                    name = MLString.PlayerInfoGuanzhiVice;
                    break;
                case 3:
                    name = MLString.PlayerInfoGuanzhiAdviser;
                    break;
                case 4:
                    name = MLString.PlayerInfoGuanzhiCaptaincy;
                    break;
                case 5:
                    name = MLString.PlayerInfoGuanzhiCounselor;
                    break;
                case 6:
                    name = MLString.PlayerInfoGuanzhiGeneral;
                    break;
                case 7:
                    name = MLString.PlayerInfoGuanzhiGuarder;
                    break;
                case 20:
                    name = MLString.PlayerInfoGuanzhiNormal;
                    break;
            }
        }
        return name;
    }
    /// <summary>
    /// 创建武将的展示
    /// </summary>
    private void CreatPlayerInfoItemText()
    {
        #region 等级以上部分的VIP 类型
        if (!GameConfig.DisableVIP())
        {
            vipText = ComUICtrl.createVipMarker(gameObject, new Vector3(43f, 55.50056f, -30f), new Vector3(1.282451f, 1.282451f, 1));
        }

        #endregion
        // Shows the nickname followed by the level word and Level + 1 on one line.
        ComUICtrl.CreatText(gameObject, new Vector3(-25.63385f, 65.27304f, Bittom_z - 7), "NickName", lookPlayerInfoMsg.NickName + "   " + MLString.DENG_JI + " " + (lookPlayerInfoMsg.Level + 1), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
        ////显示武将信息
        CreatMainCardInfo();
        //我的主将信息，显示名称官阶等级部分
        #region 底部信息
        JunXianInfo junXian = null;
        // The rank row is drawn only when the rank id is known.
        if (GameDataMng.GameInfo.MILITARYRANK.TryGetValue(lookPlayerInfoMsg.MilitaryRank, out junXian))
        {
            ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y, Bittom_z), "CardNum", MLString.PVP_JunXian + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y, -7f), "CardNumValue", ComUICtrl.ColorMilitaryRank(lookPlayerInfoMsg.MilitaryRank) + junXian.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
            // Moving the field itself shifts every following row down by 7. With a rank, the area
            // row sits at 21.63 and the last row at 21.63 − 6×7 = −20.37. Without one, the last
            // row sits at 28.63 − 42 = −13.37.
            Bottom_Start_y = Bottom_Start_y - Bittom_AVE_Height;
        }
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y, Bittom_z), "CardNum", MLString.PLAYERINFO_LINGDISHU + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y, -7f), "CardNumValue", lookPlayerInfoMsg.AreaNum.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        // Each later row is placed at a multiple of Bittom_AVE_Height below the current
        // Bottom_Start_y, so the rows stay evenly spaced after the shift above.
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height, Bittom_z), "CardNum", MLString.PLAYERINFO_WUJIANGSHU + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height, -7f), "CardNumValue", lookPlayerInfoMsg.CardNum + "/" + lookPlayerInfoMsg.CardNumMax, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 2, Bittom_z), "FriendNum", MLString.PLAYERINFO_HAOYOUSHU + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 2, Bittom_z), "FriendNumValue", lookPlayerInfoMsg.FriendNum + "/" + lookPlayerInfoMsg.FriendNumMax, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 3, Bittom_z), "ArenaWinNum", MLString.PLAYERINFO_JINGJISHENGLI + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 3, Bittom_z), "ArenaWinNumValue", lookPlayerInfoMsg.ArenaWinNum.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 4, Bittom_z), "ArenaLoseNum", MLString.PLAYERINFO_JINGJISHIBAI + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 4, Bittom_z), "ArenaLoseNumValue", lookPlayerInfoMsg.ArenaLoseNum.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 5, Bittom_z), "FightingWinNum", MLString.PLAYERINFO_TAOFASHENGLI + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 5, Bittom_z), "FightingWinNumValue", lookPlayerInfoMsg.FightingWinNum.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, Bottom_Start_y - Bittom_AVE_Height * 6, Bittom_z), "FightingLoseNum", MLString.PLAYERINFO_TAOFASHIBAI + ":", Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
        ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, Bottom_Start_y - Bittom_AVE_Height * 6, Bittom_z), "FightingLoseNumValue", lookPlayerInfoMsg.FightingLoseNum.ToString(), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f);
        #endregion
        //返回按钮
        ComUICtrl.CreateImageButton(gameObject, new Vector3(54.03026f, 77.61658f, Bittom_z), "WenZi/fanhui", DestroySelf);
    }
    /// <summary>
    /// 创建武将部分的按钮显示，体力剩余时间
    /// </summary>
    private void CreatMainCardInfo()
    {
        if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
        {
            // The main card portrait is found by indexing CardAllInfo with MainCardID.
            Goblin.CreateSimple(transform, new Vector3(34.08601f, -2.700461f, -2f), "Cards/" + GameDataMng.GameInfo.CardAllInfo[lookPlayerInfoMsg.MainCardID].Image, null, GBE_Anchor.MiddleCenter);
            TiLiTime = MLString.TI_LI + ":\n{0}";
            // The stamina and command-point texts start empty and are created with their anchors
            // at matching heights, −28 and −50.
            stTiLiText = ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, -28f, Bittom_z), "tiliValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.Left, 100f);
            TiLiTimeText = ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, -28f, Bittom_z), "tili", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100f);
            // The recovery bonus line is drawn whenever the reduction is not negative, so a zero
            // reduction still shows 0.
            if (GameInfoHelp.TalentReduceTiLiTime() >= 0f)
            {//恢复力增加
                ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, -28 - 17.65797f, Bittom_z), "tiliqianmian", string.Format(MLString.HUI_FU_SU_DU_ZEN_JIA, GameInfoHelp.TalentReduceTiLiTime() * 100), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            }
            stJunLingText = ComUICtrl.CreatText(gameObject, new Vector3(Botton_Start_Right_x, -50f, Bittom_z), "JunLingValue", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Right, SpriteText.Alignment_Type.Left, 100f);
            JunLingTimeText = ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, -50f, Bittom_z), "JunLing", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 100f);
            if (GameInfoHelp.TalentReduceJunLingTime() >= 0f)
            {//恢复力增加
                ComUICtrl.CreatText(gameObject, new Vector3(Bottom_Start_Left_x, -50 - 18.12518f, Bittom_z), "junlingqianmian", string.Format(MLString.HUI_FU_SU_DU_ZEN_JIA, GameInfoHelp.TalentReduceJunLingTime() * 100), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);
            }
            //显示总计信息按钮
            CreatTotalTextInfo();
            // The VIP countdown text is created only while time remains. Update refreshes it and
            // destroys it when the time runs out.
            if (GameDataMng.UserInfo.VipLessTime > 0)
            {
                vipLessTime = ComUICtrl.CreatText(gameObject, new Vector3(43.01729f, 56.82811f), "VipLessTime", string.Empty, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
            }
        }
        else
        {
            //判断该玩家是否是好友
            //是：出现切磋按钮
            //否：出现邀请按钮
            //邀请按钮
            int id = lookPlayerInfoMsg.UserID;
            // The null check on friendsList comes first. A friend gets the spar button and anyone
            // else gets the invite button at the same position.
            if (GameDataMng.UserInfo.friendsList != null && GameDataMng.UserInfo.friendsList.ContainsKey(id))
            {
                //切磋按钮
                createQieCuoButton(id);
            }
            else
            {
                // Kept in btnYaoQing so that InviteFunction and the invite reply can disable it.
                btnYaoQing = ComUICtrl.CreateTexButton(gameObject, new Vector3(-27.69013f, -29.65307f, Bittom_z - 100), () =>
                {
                    InviteFunction();
                }, MLString.INVITE_FRIEND, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            }
            // Opens the leave-message panel at z −400 so it sits in front of this page, and passes
            // it the viewed player's reply data.
            ComUICtrl.CreateTexButton(gameObject, new Vector3(-27.69013f, -46.33292f, Bittom_z - 100), () =>
            {
                //留言对话框
                var u = MyPanelBase.CreatePanel<LeaveMessageUI>(transform, new Vector3(0f, 0f, -400f));
                u.SetOrgInfo_LiuYan(lookPlayerInfoMsg);
            }, MLString.LEAVE_MESSAGE_TO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
            //背景
            ComUICtrl.CreateWallBg(gameObject, new Vector3(6.235598f, -38.01108f, Bittom_z - 80), true, 213);
            // The card list is built only when the player has at least one card in GroupCard.
            if (lookPlayerInfoMsg.GroupCard != null && lookPlayerInfoMsg.GroupCard.Count != 0)
            {
                //滚动列表信息
                float items = 30.84668f;
                // The list is 130 + 2×30.85 ≈ 191.7 wide, horizontal and snapping.
                cardList = ComUICtrl.CreateScrollList(gameObject, new Vector3(items, -45f, Bittom_z - 90), "ScrollList", new Vector2(130 + items * 2, 256 / UIManager.ScreenPos2LocalPos * 1.2f), false, UIScrollList.ORIENTATION.HORIZONTAL, 105);
                cardList.snap = true;
                // SnapDelegate records each snap so that UpdateCardlist knows the current index
                // and direction.
                cardList.AddItemSnappedDelegate(SnapDelegate);

                ComUICtrl.CreatText(cardList.gameObject, new Vector3(-58.695766f, -18.99779f, Bittom_z), "Tip", MLString.ZuoYou_TuoDong_ChaKan, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
                // Only GroupCard values are used, as card template ids. Ids missing from
                // CardAllInfo are skipped, so the list can be shorter than GroupCard.
                foreach (KeyValuePair<int, int> itemData in lookPlayerInfoMsg.GroupCard)
                {
                    CardOrgAttr cardOrgAttr = null;
                    if (GameDataMng.GameInfo.CardAllInfo.TryGetValue(itemData.Value, out cardOrgAttr))
                    {
                        // The container is created without a parent and becomes part of the list
                        // through AddItem below.
                        UIListItemContainer container1 = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
                        //卡牌相关信息添加
                        //背景
                        Goblin bg = Goblin.CreateSimple(container1.transform, new Vector3(0, 0), "Cards/" + cardOrgAttr.Image, null, GBE_Anchor.MiddleCenter);
                        bg.transform.localScale = new Vector3(1, 1, 1);
                        cardList.AddItem(container1);
                        // The name plate and stars are children of this background, positioned
                        // relative to it.
                        Goblin contain = Goblin.CreateSimple(container1.transform, new Vector3(11.04247f, -15.45011f, -3f), "CommonBg/font_bg", null, GBE_Anchor.MiddleCenter);
                        Vector3 name_bg_size;
                        Goblin name_bg = Goblin.CreateSimple(contain.transform, new Vector3(-16.21001f, 3.084064f, 1f), "comm/name_bg", null, GBE_Anchor.MiddleLeft);
                        name_bg.transform.localScale = new Vector3(0.6f, 0.8f, 0.8f);
                        name_bg_size = new Vector3(0.6f, 0.8f, 0.8f);
                        if (cardOrgAttr != null)
                        {
                            ComUICtrl.CreatText(contain.gameObject, new Vector3(-0.676487f, 3.569305f, -1f), "cardName", ZhenYing.getColorName(cardOrgAttr.ZhengYing) + "[#ffffff] " + cardOrgAttr.Name, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f);
                        }
                        float m_starOffsetX = 8f;
                        // Centers the star row. For Grade 3 with an 8-unit spacing, y = −(2)×8/2 =
                        // −8, so the stars sit at −8, 0 and 8.
                        float y = -(cardOrgAttr.Grade - 1) * m_starOffsetX / 2;
                        for (int j = 0; j < cardOrgAttr.Grade; ++j)
                        {
                            Goblin starGoblin = Goblin.CreateSimple(contain.transform, new Vector3(y + m_starOffsetX * j, -3.569305f, -1f),
                                                     "comm/star_Main", null, GBE_Anchor.MiddleCenter);
                            starGoblin.transform.localScale = new Vector3(1.5f, 1.5f, 1f);
                        }
                    }
                }
                // Starts the list on the first card. Auto-scrolling then begins from index 0.
                cardList.ScrollToItem(0);
            }
        }
    }
    void SnapDelegate(IUIListObject obj)
    {
        // Records the new snap and restarts the countdown. The direction follows the last move:
        // going from index 2 to 1 gives −1, and 1 to 2 gives +1.
        lastSnapIndex = curSnapIndex;
        curSnapIndex = obj.Index;
        leftTime = deltaTime;
        oriten = lastSnapIndex > curSnapIndex ? -1 : 1;
    }
    protected override void Update()
    {
        base.Update();
        //vip剩余时间
        if (lookPlayerInfoMsg.UserID == GameDataMng.UserInfo.ID)
        {
            if (vipLessTime != null)
            {
                if (GameDataMng.UserInfo.VipLessTime > 0)
                {
                    // Rewrites the remaining VIP time every frame from the shared user data.
                    vipLessTime.Text = ChangeTimeForm.SetTimeInfo((int)GameDataMng.UserInfo.VipLessTime);
                }
                else
                {
                    // Removes the VIP countdown text once no time is left.
                    GameObject.Destroy(vipLessTime.gameObject);
                }
            }
            // Full stamina recovery time is the seconds per point × the missing points not
            // counting the one in progress × (1 − talent reduction), truncated, plus the timer of
            // the point in progress. Example: 300 × (100 − 98 − 1) × 0.8 = 240, plus a timer of
            // 120, gives 360. At full stamina the factor is −1, which drives the result negative,
            // and it is then clamped to 0.
            int time = (int)(GameDataMng.GameInfo.EnergyReply * (GameDataMng.UserInfo.EnergyMax - GameDataMng.UserInfo.Energy - 1) * (1 - GameInfoHelp.TalentReduceTiLiTime())) + GameDataMng.UserInfo.EnergyNextUpdateTimer;
            if (time <= 0)
                time = 0;
            // Command points use the same formula as stamina, with FightNumReply, FightNumMax,
            // FightNum and FightNumNextUpdateTimer.
            int time2 = (int)(GameDataMng.GameInfo.FightNumReply * (1 - GameInfoHelp.TalentReduceJunLingTime()) * (GameDataMng.UserInfo.FightNumMax - GameDataMng.UserInfo.FightNum - 1)) + GameDataMng.UserInfo.FightNumNextUpdateTimer;
            if (time2 <= 0)
                time2 = 0;
            // Color tags give the label and the value different colors, with a tab between them.
            strTi = string.Format("[#2de3eb]" + MLString.PlayerInfoTi + "[#ffffff]\t" + GameDataMng.UserInfo.Energy + "/" + GameDataMng.UserInfo.EnergyMax);
            strTiTime = string.Format("[#2de3eb]" + MLString.PlayerInfoRecoverTime + "[#ffffff]\t" + ChangeTimeForm.SetTimeInfo(time));
            strLing = string.Format("[#2de3eb]" + MLString.PlayerInfoLing + "[#ffffff]\t" + GameDataMng.UserInfo.FightNum + "/" + GameDataMng.UserInfo.FightNumMax);
            strLingTime = string.Format("[#2de3eb]" + MLString.PlayerInfoRecoverTime + "[#ffffff]\t" + ChangeTimeForm.SetTimeInfo(time2));
            // All four texts are replaced every frame, so they track the live user data without
            // any event hook.
            reuseInfoItem.ti.Text = strTi;
            reuseInfoItem.tiTime.Text = strTiTime;
            reuseInfoItem.ling.Text = strLing;
            reuseInfoItem.lingTime.Text = strLingTime;
        }
        // The VIP label is refreshed every frame. vipText is null when VIP is disabled or no
        // marker was created.
        if (lookPlayerInfoMsg.Vip > 0)
        {
            if (vipText != null)
            {
                vipText.Text = "VIP " + lookPlayerInfoMsg.Vip;
            }
        }
        else
        {
            if (vipText != null)
            {
                vipText.Text = MLString.KAI_QI + " VIP";
            }
        }
        UpdateCardlist();
    }
    private void UpdateCardlist()
    {
        // No auto-scroll happens with fewer than two cards, or while the list is being dragged,
        // moved or already auto-scrolling.
        if (cardList == null || cardList.Count <= 1 || cardList.IsScrolling || cardList.ListMoved || cardList.AutoScrolling)
            return;
        leftTime -= Time.deltaTime;
        if (leftTime <= 0)
        {
            // The direction reverses at either end, because && binds tighter than ||. Example:
            // with Count 3, index 2 and oriten +1, it flips to −1 and scrolls to index 1.
            int index = cardList.SnappedItem.Index;
            if (oriten > 0 && index == cardList.Count - 1 || oriten < 0 && index == 0)
                oriten *= -1;
            // leftTime is reset only in SnapDelegate, so the countdown stays at or below zero
            // until the next snap arrives.
            cardList.ScrollToItem(index + oriten, 2);
        }
    }
    //切磋按钮（）
    /// <summary>
    /// 创建切磋按钮
    /// </summary>
    /// <param name="userId">User identifier.</param>
    private void createQieCuoButton(int userId)
    {
        // Indexes friendsList directly. The only caller reaches here after checking ContainsKey
        // for this id.
        FriendInfo friendInfo = GameDataMng.UserInfo.friendsList[userId];
        int inBond = friendInfo.Intimacy;

        // The stored intimacy value is converted to an intimacy level, which decides below whether
        // sparring is allowed.
        IntimacyType type = UserInfoUtils.getIntimacyType(inBond);
        //设置当前玩家是否可以切磋
        btnQieCuo = ComUICtrl.CreateTexButton(gameObject, new Vector3(-27.69013f, -29.65307f, Bittom_z - 100), null, MLString.QIE_CUO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
        // At the first intimacy level (CHU_JIAN) the button is greyed out but can still be clicked, and
        // clicking only shows a tip explaining why sparring is unavailable.
        if (type == IntimacyType.CHU_JIAN)
        {
            btnQieCuo.SetGray();
            btnQieCuo.Btn.ButtonCallBack = () =>
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.BU_NENG_QIE_CUO, 2.5f);
            };
        }
        else
        {
            btnQieCuo.Btn.ButtonCallBack = () =>
            {
                // Sends the spar request. The reply JSON is converted into BattleInfo, and a
                // battle page opens with the player-spar source type.
                WebRequestHelper.Qiecuo(userId, (msg) =>
                {
                    CreatePage<BattlePage>(false).init(GameDataMng.JsonToObject<BattleInfo>(msg), null, FightFromType.WanJiaQieCuo, true);
                });
            };
        }

    }
    //玩家邀请玩家个好友
    private void InviteFunction()
    {
        // The button is disabled before the request is sent to stop repeated invites. No branch of
        // the reply handler re-enables it, so it stays disabled after any response.
        btnYaoQing.controlIsEnabled = false;
        WebRequestHelper.InviteFriend(lookPlayerInfoMsg.UserID, FriendInviteCallBack);
    }
    private void FriendInviteCallBack(JsonData msg)
    {
        // Each branch matches the reply's "result" string and shows the matching tip. A result
        // that matches none of them triggers the debug assertion.
        if ((string)msg["result"] == "isInvite") //已经邀请
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.YI_JING_YAO_QING_GUO, 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "myFriendsFull")
        {
            // Full friend lists only show a tip, and the button stays disabled from
            // InviteFunction.
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.WO_DE_HAO_YOU_MAN_LE, 2.5f);
        }
        else if ((string)msg["result"] == "playerFriendsFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.DUI_FANG_HAO_YOU_MAN_LE, 2.5f);
        }
        else if ((string)msg["result"] == "Succeed")  //成功
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.YAO_QING_CHENG_GONG, 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "isFriend")//已经是好友
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.YI_JING_SHI_HAO_YOU, 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "friendInviteFull")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.HAO_YOU_YAO_QING_SHANG_XIAN, 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else if ((string)msg["result"] == "isMyself")
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50f, 0), null).SetData(MLString.YAO_QING_ZI_JI, 2.5f);
            btnYaoQing.controlIsEnabled = false;
        }
        else
        {
            MyDebug.Assert(false, "Invite Msg Error!");
        }
    }
    /// <summary>
    /// 创建总计信息
    /// </summary>
    private void CreatTotalTextInfo()
    {
        #region 总计信息
        List<int> tmpMainCards = new List<int>();
        tmpMainCards.AddRange(GameDataMng.UserInfo.mainCards);
        tmpMainCards.AddRange(GameDataMng.UserInfo.viceCards);

        List<int> mainCards2 = new List<int>();
        mainCards2.AddRange(MainMenuMeths.mainCards);
        mainCards2.AddRange(MainMenuMeths.viceCards);
        GameObject objList = ComUICtrl.CreateObj(gameObject, new Vector3(0f, 49.69595f, -20), "TotalObj", false);
        // Adds the Prestige of each non-null equipped item to lookPlayerInfoMsg.Soul, so the
        // displayed total includes equipment. Because this writes to the message field itself,
        // every later read sees the summed value.
        foreach (OneEquipInfo it in GameDataMng.UserInfo.groupEquips)
        {
            if (it == null)
            {
                continue;
            }
            lookPlayerInfoMsg.Soul += it.Prestige;
        }
        ComUICtrl.CreatText(objList, new Vector3(-62.18096f, 0f), "WeiWang", string.Format(MLString.SHEN_JIA_COLOR, ComUICtrl.ModifyZhanLi(lookPlayerInfoMsg.Soul))
                            , Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // Combat power comes from cMainPlayerInfo, the same source used by the base info row.
        ComUICtrl.CreatText(objList, new Vector3(-27.1616f, 0f), "ZhanLi", string.Format(MLString.ZHAN_LI_COLOR, ComUICtrl.ModifyZhanLi(cMainPlayerInfo.Inst.zhanLi))
            , Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        //显示总计信息按钮

        var text = ComUICtrl.CreatText(objList, new Vector3(42f, -3f), "ClickToDetail", MLString.COMMON_RED + MLString.DIAN_JI_CHA_KAN_XIANG_QING, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        if (GameConfig.Language == LanguageType.EN)
        {
            // In English the "click for details" hint is moved down and to the left.
            text.transform.localPosition = new Vector3(11.19694f, -7);
        }
        // A background button over the totals area opens the attribute detail page.
        ComUICtrl.CreateBGButton(objList, new Rect(0f, 0f, 90, 20), () => { CreatePage<AttrCheckPage>(false); }, 0f).transform.localPosition = new Vector3(-17.63849f, 0f);
        #endregion 
    }
}
