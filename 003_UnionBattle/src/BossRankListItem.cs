/*
 * Shows one row of a boss ranking list: the player's nickname, rank, VIP marks, level, a count and
 * a points value, plus a button that opens that player's info page. aAwake builds the text
 * controls once. setItemInfo stores the row data and, once the item has started, updateCtrls
 * copies that data into those controls. The base class reads the row through the overridden Title,
 * DrawCardOrgId, Rank and Vip properties. Both the right button and the head callback fetch the
 * player by ID and pass the reply to LookPlayerInfo.
 */
using UnityEngine;

public class BossRankListItem : CardAndUserListItemBase
{
    SpriteText LevelValue;
    SpriteText RankValue;
    SpriteText BuDuiNum;     // 副将数量
    SpriteText IntergralText; // 积分

    /// <summary>
    /// Data for the shown row. It is set by setItemInfo and read by the properties, updateCtrls and
    /// the lookup callbacks, so it must be set before any of them run.
    /// </summary>
    BossRankItemInfo bossRankItemInfo;

    protected override string Title
    {
        get { return bossRankItemInfo.NickName; }
    }

    protected override string Level
    {
        // The level is written into LevelValue by updateCtrls rather than supplied through this
        // property.
        get { return null; }
    }

    protected override int DrawCardOrgId
    {
        get { return bossRankItemInfo.MainCardID; }
    }

    protected override string Rank
    {
        get { return bossRankItemInfo.Rank.ToString(); }
    }

    protected override int Vip
    {
        get { return bossRankItemInfo.Vip; }
    }

    #region 设置卡片和用户

    public void setItemInfo(BossRankItemInfo bossRankItemInfo)
    {
        this.bossRankItemInfo = bossRankItemInfo;

        // Before the item has started, only the data is stored. After that, the controls are
        // refreshed at once, which needs the text controls that aAwake creates.
        if (m_started)
        {
            updateCtrls();
        }
    }
    #endregion


    public override void aAwake()
    {
        base.aAwake();

        rankText = ComUICtrl.CreatText(gameObject, new Vector3(-57.5f, -3.3f, -1), "Rank", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        m_MainGB.transform.localPosition = new Vector3(-36, 0);
        titleName.transform.localPosition = new Vector3(-16, 12.5f, -5);

        // This writes a static shared by every item of the base class. The WeiWang and JiFen rows
        // below read it, so it must be set before they are created.
        CardAndUserListItemBase.TEXT_X = -16;

        string yellow = MLString.COMMON_YELLOW;
        string write = MLString.COMMON_WHITE;
        SpriteText LevelTitle = ComUICtrl.CreatText(gameObject, new Vector3(35, 12.5f, CardAndUserListItemBase.TEXT_Z), "LevelTitle", yellow + MLString.DENG_JI + ":" + write,
            Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        LevelTitle.transform.localScale = scale;

        // The value is placed at the title's boundary.x plus 2 in the title's own space, so it
        // starts just after the title text whatever its translated width.
        LevelValue = ComUICtrl.CreatText(LevelTitle.gameObject, new Vector3(LevelTitle.boundary.x + 2, 0, CardAndUserListItemBase.TEXT_Z), "LevelValue", string.Empty,
           Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(gameObject, new Vector3(CardAndUserListItemBase.TEXT_X, CardAndUserListItemBase.TEXT_Y, CardAndUserListItemBase.TEXT_Z), "WeiWang", yellow + MLString.WEI_WANG + ":" + write,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        BuDuiNum = ComUICtrl.CreatText(gameObject, new Vector3(CardAndUserListItemBase.TEXT_X + CardAndUserListItemBase.Name_Value_Dis, CardAndUserListItemBase.TEXT_Y, CardAndUserListItemBase.TEXT_Z), "BuDuiNum", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(gameObject, new Vector3(CardAndUserListItemBase.TEXT_X, 0, CardAndUserListItemBase.TEXT_Z), "JiFen", yellow + MLString.JI_FEN + ":" + write,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        // Korean labels get 1.3 times the usual gap before the points value; for example, a gap of
        // 20 becomes 26.
        float jiFenValueDis = CardAndUserListItemBase.Name_Value_Dis;
        if (GameConfig.Language == LanguageType.KR)
        {
            jiFenValueDis *= 1.3f;
        }
        IntergralText = ComUICtrl.CreatText(gameObject, new Vector3(CardAndUserListItemBase.TEXT_X + jiFenValueDis, 0, CardAndUserListItemBase.TEXT_Z), "StraightWin", string.Empty,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        CreateRightButton(MLString.CHA_KAN, delegate
        {
            // The delegate reads bossRankItemInfo when clicked, so it uses the row data set at
            // that time rather than at aAwake.
            WebRequestHelper.GetPlayerInfo(bossRankItemInfo.ID, LookPlayerInfo);
        });
    }

    public override void updateCtrls()
    {
        base.updateCtrls();

        #region 区别对待VIP玩家
        createVipMarker();

        createVIPBlinkBg();
        #endregion

        rankText.Text = Rank;

        // The shown level is the stored level plus one; for example, a stored 0 displays as 1.
        LevelValue.Text = (bossRankItemInfo.Level + 1).ToString();
        BuDuiNum.Text = bossRankItemInfo.Soul.ToString();   // 增加WebService端的数据字段，并赋值。

        IntergralText.Text = bossRankItemInfo.Intergral.ToString();
    }

    protected override void OnButtonHeadCallback()
    {
        WebRequestHelper.GetPlayerInfo(bossRankItemInfo.ID, LookPlayerInfo);
    }

    void LookPlayerInfo(LitJson.JsonData msg)
    {
        LookPlayerInfoMsg m = GameDataMng.JsonToObject<LookPlayerInfoMsg>(msg);
        // The info page is created under the page that owns this item and then given the parsed
        // result.
        LookPlayerInfoPage page = PageBase.getParentPage(gameObject).CreatePage<LookPlayerInfoPage>(false);
        page.lookPlayerInfoMsg = m.result;
    }
}
