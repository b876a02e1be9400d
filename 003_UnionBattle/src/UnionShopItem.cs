/*
 * Builds one union shop entry and handles buying it. Start2 draws the background, name,
 * description, optional end date, price and an icon chosen by the item's Type. When the union
 * level is too low, it disables the buy button and adds a lock and the required-level text. The
 * currency picked in Start2 drives both the price label and buy's balance check. buy validates
 * locally, sends the purchase, shows a reward panel and refreshes the weekly count.
 */
using System;
using UnityEngine;
using LitJson;

/// <summary>
/// Pairs a display name with a list of shop item records.
/// </summary>
public class UnionItemNameAndData
{
    public string Name { get; set; }
    public System.Collections.Generic.List<UnionItemInfo> Data { get; set; }
}
internal class UnionShopItem : UIListItemContainer
{
    private PageBase parent;
    /// <summary>
    /// Replaced by setData, which must run before Start2 because Start2 reads every field from it.
    /// </summary>
    private UnionItemInfo data = new UnionItemInfo();

    /// <summary>
    /// x1 and y2 place the description and price texts, and y1 places the name row.
    /// </summary>
    protected float x1 = -33.1321f, x2 = 55.9454f;
    protected float y1 = 14.45087f, y2 = -10.75173f;

    protected Vector3 btnPos = new Vector3(40.50546f, -11.71451f, -2f);

    /// <summary>
    /// 价格的货币类型,默认为积分
    /// </summary>
    UnionShopPage.ShopCategory mPriceType = UnionShopPage.ShopCategory.Score;

    /// <summary>
    /// 可购买次数
    /// </summary>
    private SpriteText mLeftCountText;

    /// <summary>
    /// 判断民可购买次数
    /// </summary>
    private int mLeftCount;

    public UnionShopItem()
    { 
    }

    public override void Start2()
    {
        base.Start2();

        //New一个背景
        Goblin go = Goblin.CreateSimple(transform, Vector3.zero, "ListSource/liebiao_item");

        //New一个物品名字的spriteText
        float mYOffset = 0;
        if (GameConfig.Language == LanguageType.EN)
        {
            mYOffset = 0f - 2.4f;
        }
        float mMoveLeftOffset = -25.41469f;
        if (GameConfig.Language == LanguageType.TH)
        {
            mMoveLeftOffset = -40.0562f;
        }
        

        // Starts empty and is filled by the Type switch below; it stays empty if that switch finds
        // no matching entry.
        SpriteText name = ComUICtrl.CreatText(go.gameObject, new Vector3(mMoveLeftOffset, y1, -1), "daoJuName",
            string.Empty, Color.white, FontSize.SML,
        SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
        100f);

        //New一个物品描述的spriteText
        SpriteText text = ComUICtrl.CreatText(go.gameObject, new Vector3(x1, 8.492676f, -1), "daoJuInfo",
         data.Descrip, Color.white, FontSize.None,
         SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left,
         90f, mYOffset);

        if (GameConfig.Language == LanguageType.TH)
        {
            text.SetLineSpacing(0.72f);
        }

        //New一个物品限时的spriteText
        if (data.EndTime > 0)
        {
            DateTime dt = MyTime.ConvertUnixTimeToDataTime(data.EndTime);
            ComUICtrl.CreatText(go.gameObject, new Vector3(-63.02777f, -13.82062f, -1), "EndTime",
                string.Format(MLString.UnionShop_ItemOff,
                (dt.Year + MLString.TIME_YEAR
                + dt.Month + MLString.TIME_MONTH
                + dt.Day + MLString.TIME_DAY)),
                Color.red, FontSize.SHI,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
                100f);
        }
        // Medal items always pay in medals. WeekLimit items pay in medals only when PersonalMedal
        // > 0 and otherwise keep the Score default. Only WeekLimit items get a remaining-count
        // label.
        if (data.Category == (int)UnionShopPage.ShopCategory.Medal)
        {
            mPriceType = UnionShopPage.ShopCategory.Medal;
        }
        else if (data.Category == (int)UnionShopPage.ShopCategory.WeekLimit)
        {
            if (data.PersonalMedal > 0)
            {
                mPriceType = UnionShopPage.ShopCategory.Medal;
            }
            ///New一个可购买次数的mLeftCountText
            mLeftCountText = ComUICtrl.CreatText(gameObject, new Vector3(-50.29294f, -13.82062f, -1), "LeftCount",
                string.Empty, Color.white, FontSize.None,
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left,
                100f);
            // Fills mLeftCount now, so buy can check stock before any purchase.
            updateItemLeftCount();
        }


        string Price = string.Empty;
        if (mPriceType == UnionShopPage.ShopCategory.Score)
        {
            // Colour tags make the amount yellow, then switch back to white: a score of 120
            // becomes [#ffff00]120[#ffffff] inside the format.
            Price = string.Format(MLString.UnionPrice_GongXian, ("[#ffff00]" + data.PersonalScore + "[#ffffff]"));
        }
        else if (mPriceType == UnionShopPage.ShopCategory.Medal)
        {
            Price = string.Format(MLString.UnionPrice_JinPai, ("[#ffff00]" + data.PersonalMedal + "[#ffffff]"));
        }

        //New一个所需工会贡献度的spriteText
        ComUICtrl.CreatText(go.gameObject, new Vector3(x1, y2, -1), "Price",
           Price, Color.white, FontSize.None,
        
        SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
        100f);

        // Type decides the icon and name. Card, Equip and Item index their tables directly, while
        // TigerSymbol and Fragment use TryGetValue and draw nothing when the id is absent. Any
        // other Type leaves the name empty and draws no icon.
        UnionShopPage.ShopType shopItemType = (UnionShopPage.ShopType)data.Type;
        Vector3 v = new Vector3(-50.29294f, 0, -1);
        //按钮的缩放比例 
        Vector3 scale = new Vector3(0.8f, 0.8f, 1f);
        switch (shopItemType)
        {

            case UnionShopPage.ShopType.Card:
                CardOrgAttr card = GameDataMng.GameInfo.CardAllInfo[data.ItemID];
                name.Text = card.Name;
#pragma warning disable 0219
                OneCardInfo One = GameInfoHelp.getOneCardInfo(card);
                CardCommon comCard = ComUICtrl.CreateComponent<CardCommon>(go.transform, v);
                comCard.Init(One, true, false);
                comCard.transform.localScale = scale;
#pragma warning restore 0219
                break;

            case UnionShopPage.ShopType.Equip:
                EquipOrgAttr equip = GameDataMng.GameInfo.Equip[data.ItemID];
                name.Text = equip.Name;
#pragma warning disable 0219
                OneEquipInfo equipOne = GameInfoHelp.GetOneEquipInfo(equip);
                EquipCommon eCom = ComUICtrl.CreateComponent<EquipCommon>(go.transform, v);
                eCom.Init(equipOne, true, false);
                eCom.transform.localScale = scale;
#pragma warning restore 0219
                break;
            case UnionShopPage.ShopType.Item:
                OneItemInfo item = GameDataMng.GameInfo.Item[data.ItemID];
                name.Text = item.Name;
#pragma warning disable 0219
                Goblin itemGo = Goblin.Create(go.transform, "DaoJu", v, gbd_comm.DaoJu);
                itemGo.SetCellTexture("DaoJu/" + item.Image, 1, 0, 0.5f);
                itemGo.transform.localScale = scale;
#pragma warning restore 0219
                break;
#pragma warning disable 0219
            case UnionShopPage.ShopType.TigerSymbol:
                CardOrgAttr tCard_1;
                GameDataMng.GameInfo.CardAllInfo.TryGetValue(data.ItemID, out tCard_1);
                if (null == tCard_1) break;
                // Tiger symbols and fragments reuse the card and equipment tables, appending a
                // suffix to the base name.
                name.Text = tCard_1.Name + MLString.HU_FU;

                OneCardInfo One_1 = GameInfoHelp.getOneCardInfo(tCard_1);
                CardCommon tigerCard = ComUICtrl.CreateComponent<CardCommon>(go.transform, v);
                tigerCard.Init(One_1, true, false);

                tigerCard.transform.localScale = scale;
                break;
            case UnionShopPage.ShopType.Fragment:
                EquipOrgAttr eOrg;
                GameDataMng.GameInfo.Equip.TryGetValue(data.ItemID, out eOrg);

                if (null == eOrg) break;
                name.Text = eOrg.Name + MLString.SUI_PIAN;

                OneEquipInfo equip_1 = GameInfoHelp.GetOneEquipInfo(eOrg);
                EquipCommon com = ComUICtrl.CreateComponent<EquipCommon>(go.transform, v);
                com.Init(equip_1, true, false);
                com.transform.localScale = scale;
                break;
#pragma warning restore 0219 
        }
        //New一个立创购买的按钮
        TexButton buyBtn = ComUICtrl.CreateTexButton(gameObject, btnPos, buy,
            MLString.QING_XUAN_ZE_GOU_MAI,
                          "CommonBtnUI/button_H");
        // The button is disabled below the required union level, and buy repeats that check.
        buyBtn.controlIsEnabled = GameDataMng.UserInfo.Union.Level >= data.NeedUnionLevel;

        //如果没有达到所需公会等级,添加锁和遮罩,和没有达到的会级
        if (GameDataMng.UserInfo.Union.Level < data.NeedUnionLevel)
        {
            float mXOffset = 60f;
            if (GameConfig.Language == LanguageType.TH)
            {
                mXOffset = 63.74277f;
            }
            ComUICtrl.CreatText(go.gameObject, new Vector3(mXOffset, 15.5f, -1), "Need",
               string.Format(MLString.UnionShop_LevelLimit, data.NeedUnionLevel), Color.red, FontSize.BETWEEN,
               SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left,
               100f);
            Goblin.CreateSimple(buyBtn.transform, new Vector3(0, 0, -10), "MainPageInfo/icon_Lock");
        }
    }

    /// <summary>
    /// The first failing check shows its tip and returns: union level, UnionScore against
    /// NeedUnionScore, balance in the chosen currency, then weekly stock. A price of 0 counts as
    /// not buyable, so a Score item with PersonalScore 0 always shows the score tip.
    /// </summary>
    void buy()
    {
        int cardLastNum; 
        // Card count before the purchase, handed to the reward panel in the auto-use path so it
        // can compare card counts.
        cardLastNum = GameDataMng.UserInfo.cards.Count;

        if (GameDataMng.UserInfo.Union.Level < data.NeedUnionLevel)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionLevel_BuZu, 2.5f);
            return;
        }
        if (GameDataMng.UserInfo.Union.UnionMember.UnionScore < data.NeedUnionScore)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionShop_AllScore_Tip, 2.5f);
            return;
        }
        if (mPriceType == UnionShopPage.ShopCategory.Score)
        {
            if (data.PersonalScore == 0 || GameDataMng.UserInfo.Union.UnionMember.BuyPoint < data.PersonalScore)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionShop_Score_Tip, 2.5f);
                return;
            }
        }
        if (mPriceType == UnionShopPage.ShopCategory.Medal)
        {
            if (data.PersonalMedal == 0 || GameDataMng.UserInfo.Union.UnionMember.Medal < data.PersonalMedal)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.UnionShop_Medal_Tip, 2.5f);
                return;
            }
        }
        if (data.Category == (int)UnionShopPage.ShopCategory.WeekLimit)
        {
            if (mLeftCount < 1)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0)).SetData(MLString.DAO_JU_BU_ZU, 2.5f);
                return;
            }
        }
        int itemCount = 1;
        // Item ID 23 is bought three at a time; every other item is bought one at a time.
        if (data.ID == 23)
        {
            itemCount = 3;
        }
        WebRequestHelper.UnionShopBuy(msg =>
        {
            string result = (string)msg["result"];
            if (result.Equals("Succeed"))
            {
                // For AutoUse == 1, a second request opens the item and its UpdateMsg supplies the
                // reward; otherwise the reward comes from the reply's bag field. The panel is
                // parented two levels above this row.
                bool autoUse = data.AutoUse == 1;
                if (autoUse)
                {
                    //request use item
                    WebRequestHelper.BuyLibaoConfirm(data.ItemID, GameDataMng.UserInfo.ID, msg_2 =>
                        {
                            bagReward upDateMsg = GameDataMng.JsonToObject<bagReward>(msg_2["UpdateMsg"], true);
                            BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(transform.parent.parent,
                                                     new Vector3(0, 0, -365f));
                            baoXiang.SetData(upDateMsg);
                            //预防字符串说明出现卡牌增加time变大的情况，造成在这里卡牌数量增加的错误，因此这里只要比较卡牌数量就可以了，说明增加了卡牌
                            baoXiang.CardNumLast = cardLastNum;
                        });
                }
                else
                {
                    bagReward upDateMsg = GameDataMng.JsonToObject<bagReward>(msg["bag"], true);
                    BaoXiang baoXiang = MyPanelBase.CreatePanel<BaoXiang>(transform.parent.parent,
                                             new Vector3(0, 0, -365f));
                    baoXiang.SetData(upDateMsg);

                }
                // Runs right after success, before any auto-use reply arrives, and re-reads the
                // weekly count from the shared user info.
                updateItemLeftCount();
            }
        }, data.ID, itemCount);
    }



    /// <summary>
    /// SetData方法
    /// </summary>
    /// <param name="d"></param>
    /// <param name="p"></param>
    public void setData(UnionItemInfo d, PageBase p)
    {
        data = d;
        parent = p;
    }

    /// <summary>
    /// Only WeekLimit items read their remaining count by shop id, and a count of zero is prefixed
    /// with red markup, so 0 becomes [#ff0000]0.
    /// </summary>
    private void updateItemLeftCount()
    {
        if (data.Category == (int)UnionShopPage.ShopCategory.WeekLimit)
        {
            GameDataMng.UserInfo.UnionShopLimit_can_buy.TryGetValue(data.ID, out mLeftCount);

            // The label exists only after Start2; earlier calls update mLeftCount alone.
            if (null != mLeftCountText)
            {
                string numText = mLeftCount.ToString();
                if (mLeftCount == 0)
                {
                    numText = "[#ff0000]" + numText;
                }
                mLeftCountText.Text = string.Format(MLString.UnionBattle_Debuff_Rest, numText);
            }
        }
    }
}
