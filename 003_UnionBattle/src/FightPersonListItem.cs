/*
 * Draws one row in the list of raid targets from a TaoFaPlayerInfo: nickname, level, main card,
 * VIP, a rating text from its Soul value, and the silver and experience on offer. aAwake creates
 * the texts and reads the user's raid-rate talent into lueduoValue. Start2 adds the raid button,
 * and updateCtrls fills the texts from the player info. SetPlayerInfo supplies the data plus two
 * callbacks: FightResultConfirm goes to the battle page, and updateAct runs after a trap result or
 * from the lack-of-resource panel. The raid button sends a request whose JSON reply
 * startFightInfoUI turns into a tip, a trap panel or a battle page.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class FightPersonListItem : CardAndUserListItemBase
{
    /// <summary>
    /// Sent as the grab type with every raid request; set through SetPlayerInfo.
    /// </summary>
    string grabTarget;
    public SpriteText txtWeiWang;
    public SpriteText txtHaoYou;
    public SpriteText txtQiangDuo;
    public SpriteText txtJingYan;
    public TexButton taofaBtn;
    private string partID;
    private System.Action FightResultConfirm;
    private System.Action updateAct;
    /// <summary>
    /// Raid-rate talent value of the current user. It stays 0 when the user lacks the talent or its
    /// level has no table entry, and then updateCtrls shows no silver bonus.
    /// </summary>
    private float lueduoValue;
    /// <summary>
    /// /原神是1.5+
    /// 教腔是1.3—1.49
    /// 勉强是0.8~1.29
    /// 愿训是0.5~0.79
    /// 圆寻是0~0.49
    /// </summary>
    const float yuanshen = 1.5f;
    const float jiaoqiang = 1.3f;
    const float shaoxun = 0.8f;
    const float yuanxun = 0.5f;
    /// <summary>
    /// Per-ComN multiplier used by Shili: each ComN point adds 5% of a card's level term.
    /// </summary>
    const float juexingEffect = 0.05f;

    protected override string Title
    {
        get
        {
            return  playerInfo.NickName;
        }
    }

    protected override string Level
    {
        get
        {
            // Shown as stored level plus one, so a stored 0 displays as 1.
            return (playerInfo.Level + 1).ToString();
        }
    }

    protected override int DrawCardOrgId
    {
        get
        {
            return  playerInfo.MainCardID;
        }
    }

    protected override int StarNum
    {
        get
        {
            // Star count comes from the card table entry for the main card id.
            return GameDataMng.GameInfo.CardAllInfo[playerInfo.MainCardID].Grade;
        }
    }

    protected override int Vip
    {
        get
        {
            return playerInfo.Vip;
        }
    }

    private TaoFaPlayerInfo playerInfo;

    public override void aAwake()
    {
        base.aAwake();
        title.transform.localScale = new Vector3(1f, 1f, 1f);
        float offset = 0;
        // For the VN language the inherited x1 and x2 positions are replaced, and the rating value
        // text is moved a further 11 units.
        if (GameConfig.Language == LanguageType.VN)
        {
			x1=-37.7366f;
			offset=11f;
			x2 = 58.8568f;
        }
        SpriteText txt1 = ComUICtrl.CreatText(this.GB_Bg.gameObject, new Vector3(x1, y3, TEXT_Z),
                                              "WeiWang", MLString.PING_JIA, Color.white,
                                              FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left,
                                              SpriteText.Alignment_Type.Left, 100f, 0f, true);

        // Positioned from txt1.boundary.x minus 22 and the language offset, at a fixed y, so it
        // follows the width of the label text.
        txtWeiWang = ComUICtrl.CreatText(this.GB_Bg.gameObject,
                                         new Vector3(txt1.boundary.x - 22f - offset, -5.339737f),
                                         "BuDuiShu", string.Empty, Color.white,
                                         FontSize.None, SpriteText.Anchor_Pos.Middle_Left,
                                         SpriteText.Alignment_Type.Left, 100f, 0f, true);

        txtQiangDuo = ComUICtrl.CreatText(this.GB_Bg.gameObject, new Vector3(x1, y2, TEXT_Z),
                                          "qiangduo", string.Empty, Color.white,
                                          FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Left,
                                          SpriteText.Alignment_Type.Left, 100f, 0f, true);

        txtJingYan = ComUICtrl.CreatText(this.GB_Bg.gameObject, new Vector3(x2, y2, TEXT_Z),
                                         "jingyan", string.Empty, Color.white,
                                         FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right,
                                         SpriteText.Alignment_Type.Left, 100f, 0f, true);

        // Three nested lookups: the user's talent level, the talent table, then that level's
        // entry. A miss at any step leaves lueduoValue unchanged.
        int grabLevel = 0;
        if (GameDataMng.UserInfo.Talents.TryGetValue((int)TALENT_ID.LUEDUO_RATE, out grabLevel))
        {
            TalentInfo_M talentInfoM;
            TalentOrgInfo talentOrg;
            if (GameDataMng.GameInfo.TalentDetail.TryGetValue((int)TALENT_ID.LUEDUO_RATE, out talentInfoM))
            {
                if (talentInfoM.TalentInfo.TryGetValue(grabLevel, out talentOrg))
                {
                    lueduoValue = talentOrg.Value;
                }
            }
        }


    }

    //初始化组件
    public override void Start2()
    {
        base.Start2();
        // 设置抢夺按钮对应的方法
        taofaBtn = CreateRightButton(MLString.TAO_FA, () =>
        {
            doTaoFaButton();
        }
                           );

    }

    public override void updateCtrls()
    {
        base.updateCtrls();
        float soul = this.playerInfo.Soul;
        // Soul is tested from the highest threshold down and the first match wins. For example,
        // 1.0 fails 1.5 and 1.3, passes 0.8 and shows Xiang_Dang. Anything under 0.5, including
        // negatives, shows Yuan_Xun.
        if (soul >= yuanshen)
        {
            txtWeiWang.Text = MLString.Yuan_Sheng;
        }
        else if (soul >= jiaoqiang)
        {
            txtWeiWang.Text = MLString.Jiao_Qiang;
        }
        else if (soul >= shaoxun)
        {
            txtWeiWang.Text = MLString.Xiang_Dang;
        }
        else if (soul >= yuanxun)
        {
            txtWeiWang.Text = MLString.Yi_Ban;
        }
        else
        {
            txtWeiWang.Text = MLString.Yuan_Xun;
        }
        // Bonus is the talent rate times the target's gold, rounded up. Rate 0.1 and gold 95 give
        // ceiling(9.5) = 10, shown as 105 with a color prefix. With lueduoValue 0 the plain gold
        // is shown uncolored.
        double bonus = System.Math.Ceiling(lueduoValue * playerInfo.Gold);
        int goldInt = playerInfo.Gold;
        string goldStr = goldInt.ToString();
        if (bonus > 0)
        {
            goldInt = goldInt + (int)bonus;
            goldStr =   ComUICtrl.ColorTransform(232, 185, 23) + goldInt.ToString();
        }
        txtQiangDuo.Text = string.Format(MLString.Taofa_KeQiangYinLiang, colorGreen+goldStr);
        txtJingYan.Text = string.Format(MLString.Taofa_KeHuoDeJingYan, colorGreen+playerInfo.Exp);
        createVIPBlinkBg();
    }

    //计算玩家实力
    private float Shili()
    {
        //对于玩家的计算，除了参战卡牌实力以外，还要加上所有装备的强化等级/每个玩家的5件装备*3装备位置
        float tmpShili = 0;
        // Reads the current user's own cards, not playerInfo. Each card with UseStatus above 0
        // adds (Level+1)(1 + ComN*0.05); for example, Level 9 with ComN 2 adds 10 + 10*2*0.05 =
        // 11. The sum is divided by 9.
        int UseState1 = 9;
        foreach (KeyValuePair<int, OneCardInfo> kp in GameDataMng.UserInfo.cards)
        {
            OneCardInfo value = kp.Value;
            if (value.UseStatus > 0)
            {
                //计算玩家的战斗实力
                try
                {
                    tmpShili += value.Level + 1 + (value.Level + 1) * value.ComN * juexingEffect;
                }
                catch (System.Collections.Generic.KeyNotFoundException)
                {
                    MyDebug.LogError("Wrong index is " + value.UseStatus);
                }
            }
        }

        tmpShili = tmpShili / UseState1;
        float tmpEquipShili = 0;
        int UseState2 = 9;
        // Equipment adds the levels of items whose attached card is in use. The total is then
        // divided by 9 and by 3, so 27 levels add 1.
        foreach (KeyValuePair<int, OneEquipInfo> kp in GameDataMng.UserInfo.userEquip)
        {
            OneEquipInfo value = kp.Value;
            if (value.EquipCard != null && value.EquipCard.UseStatus > 0)
            {
                //计算玩家的战斗实力
                try
                {
                    tmpEquipShili += value.Level;
                }
                catch (System.Collections.Generic.KeyNotFoundException)
                {
                    MyDebug.LogError("Wrong index is " + value.EquipCard.UseStatus);
                }
            }
        }

        if (tmpEquipShili != 0)
            tmpEquipShili = tmpEquipShili / UseState2 / 3;

        return tmpShili + tmpEquipShili;
    }

    public void SetPlayerInfo(TaoFaPlayerInfo playerInfo, string grabType, string partID,
                              System.Action FightResultConfirm, System.Action updateAct = null)
    {
        this.playerInfo = playerInfo;
        this.grabTarget = grabType;
        this.partID = partID;
        this.FightResultConfirm = FightResultConfirm;
        this.updateAct = updateAct;
        // The texts are redrawn here only when m_started is set; otherwise this call only stores
        // the data.
        if (m_started)
        {
            updateCtrls();
        }
    }

    protected override void OnButtonHeadCallback()
    {
        // Fetches the target's profile by ID, and LookPlayerInfo opens the profile page from the
        // reply.
        WebRequestHelper.GetPlayerInfo(playerInfo.ID, LookPlayerInfo);
    }

    //传递参战结果数据
    private void startFightInfoUI(JsonData msg)
    {
        // A reply containing AmbushCooling only produces a short tip, and no battle data is
        // parsed.
        if (msg.ContainsKey("AmbushCooling"))
        {
            Tip tip = MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null);
            tip.SetData(MLString.AMBUSH_COOLING, 2.5f);
        }
        else
        {
            BattleInfo battleInfo = GameDataMng.JsonToObject<BattleInfo>(msg);
            // If the raid hit a trap, a result panel shows the silver lost (as an absolute value)
            // and the list is refreshed. updateAct is called only when it has been supplied.
            if (battleInfo.Ambush == 1)
            {
                TrappedPanel pp = PagesRoot.CreatePage<TrappedPanel>();
                pp.SetData(string.Format(MLString.FIGHTRESULT_XIANJING_TIPS, Mathf.Abs(battleInfo.reward.AddGold)));
                pp.transform.localPosition = new Vector3(0, 0, -320f);
                if (updateAct != null)
                {
                    updateAct();
                }
            }
            else
            {
                // Otherwise the battle page receives the parsed result and FightResultConfirm,
                // tagged as a player battle.
                BattlePage battlePage = PagesRoot.CreatePage<BattlePage>();
                battlePage.init(battleInfo, FightResultConfirm, FightFromType.WanJiaZhanDou, true);

            }
        }
    }

    #region 下拉功能
    private void doTaoFaButton()
    {
        //判断灵是否够用
        if (GameDataMng.UserInfo.FightNum <= 0)
        {
            // With no FightNum left, the lack panel for the LING item opens on the enclosing page
            // with updateAct passed along, and no request is sent.
            ComUICtrl.createLackTipPanel(PageBase.GetParent<PageBase>(gameObject).gameObject, DaoJuID.LING, updateAct);
            return;
        }

		// A confirmation dialog comes first only when IsFHDev is true and isWaste reports waste
		// for the target's experience. The dialog's second action is null, so only the continue
		// action sends the request. Every other case sends the raid request directly.
		if(GameConfig.IsFHDev() &&
			UserInfoUtils.isWaste("ling",1,playerInfo.Exp))
		{
			ComUICtrl.CreateDialog(this.gameObject, "该操作会让你升级，并且造成体力、令或者气的浪费，是否继续？",
                                        MLString.JiXu,
                                        delegate
                                        {
                WebRequestHelper.TaoFaInfo(playerInfo.ID, grabTarget, partID, startFightInfoUI);
            }, null, null, -501, false, string.Empty, false);
		}
		else
		{
	        WebRequestHelper.TaoFaInfo(playerInfo.ID, grabTarget, partID, startFightInfoUI);
		}
    }



    //点击个用户头像，显示玩家的详细信息
    private void LookPlayerInfo(JsonData msg)               //玩家信息页面
    {
        // The reply is mapped to LookPlayerInfoMsg, and its result is handed to a new profile
        // page.
        LookPlayerInfoMsg info = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        LookPlayerInfoPage lpi = PagesRoot.CreatePage<LookPlayerInfoPage>();
        lpi.lookPlayerInfoMsg = info.result;
    }
    #endregion
}
