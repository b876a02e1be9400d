/*
 * Shows one shop row with its price, optional discount, activity buy-and-give offer, owned count
 * and gift purchase limit. Start2 creates the labels and buy button once. SetCardIDInfo fills them
 * and can be called again on the same row when ShopPanel.ResetItems reuses rows for another page,
 * so the discount and activity helpers create their widgets on first need, update text after that,
 * and destroy the widgets when the offer no longer applies. Buying opens a confirmation page whose
 * callback makes the parent ShopPanel reload its rows.
 */
using System;
using LitJson;
using UnityEngine;

public class ShangDianItem : DaoJuNodeBase
{
    private ShopPanel parent;

    /// <summary>
    /// Holds the discounted price, or -1 when no discount applies; buyButtonCallback uses it to
    /// decide affordability.
    /// </summary>
    private int daZhePrice;
    /// <summary>
    /// Set by SetPrice and read by SetDaZheNote for the discount label, so SetPrice must run first.
    /// </summary>
    private string priceType;

    private Goblin mSaleIcon;
    private Goblin mActivityTip;
    private Goblin mNote;
    private SpriteText mActivityText;
    private SpriteText mDiscountText;
    private SpriteText mSurplusCountText;
    private SpriteText mGiftBuyTimeTip;
    private SpriteText price;
    private TexButton mBuyBtn;

    public ShangDianItem() { }

    /// <summary>
    /// Looks up the enclosing ShopPanel on first use and caches it.
    /// </summary>
    private ShopPanel Parent
    {
        get
        {
            if (null == parent)
            {
                parent = PageBase.GetParent<ShopPanel>(gameObject);
            }

            return parent;
        }
    }

    public override void Start2()
    {
        base.Start2();

        var priceTittle = ComUICtrl.CreatText(GB_BG.gameObject,
            new Vector3(-30.12916f, -10.75173f, -1f), "price", MLString.JIA_GE, Color.white, FontSize.BETWEEN,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0);
        // The value label sits to the right of the title, offset by the title's boundary width
        // plus 3.
        price = ComUICtrl.CreatText(priceTittle.gameObject,
            new Vector3(priceTittle.boundary.x + 3f, 0f), "price", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0);

        //拥有数量
        mSurplusCountText = ComUICtrl.CreatText(GB_BG.gameObject,
            new Vector3(55.9454f, 14.45087f, 0f), "HasNum", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left, 100f, 0);

        mGiftBuyTimeTip = ComUICtrl.CreatText(GB_BG.gameObject,
            new Vector3(-33.1321f, 0f, -1f), "GiftBuyTimeTip", string.Empty, Color.white, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0);

        mBuyBtn = ComUICtrl.CreateTexButton(GB_BG.gameObject,
                btnPos, () => { buyButtonCallback(); }, MLString.GOU_MAI, "CommonBtnUI/button_H");
    }

    void gotoQueRenPage()
    {
        // The page opens under the parent panel and passes this list's scroll position. Its
        // callback reloads the parent's rows so that counts and prices refresh.
        var page = MyPanelBase.CreatePanel<cQueRenPage>(Parent.transform);
        page.SetData(itemInfo, DaojuPageType.Buy, jumpBack =>
        {
            Parent.ResetItems();
        }, this.GetScrollList().ScrollPosition);
    }

    public void SetCardIDInfo(OneItemInfo itemInfo)
    {
        this.itemInfo = itemInfo;
        setItemInfo();
        // The order matters: SetPrice sets priceType before SetDaZheNote builds the discount text
        // with it.
        price.Text = SetPrice();
        daZhePrice = SetDaZheNote(price);
        this.setBuyEnoughFeedback();

        int tempCount = 0;

        // The owned count shows in yellow when the user has an entry for the item, and as 0 in red
        // when there is none.
        if (GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out tempCount))
        {
            mSurplusCountText.Text = string.Format(MLString.SHENG_YU, MLString.COMMON_YELLOW + tempCount + MLString.COMMON_WHITE);
        }
        else
        {
            mSurplusCountText.Text = string.Format(MLString.SHENG_YU, MLString.COMMON_RED + tempCount + MLString.COMMON_WHITE);
        }

        if (UserInfoUtils.isGeneralGift(itemInfo))
        {
            int buyGiftLeftTimes = 0;
            // A missing entry leaves 0 times remaining, which grays out the button.
            // buyButtonCallback repeats this check, because graying alone does not stop the click.
            GameDataMng.UserInfo.buyGiftLess.TryGetValue(itemInfo.ID, out buyGiftLeftTimes);
            mGiftBuyTimeTip.Text = MLString.BuyGiftLess + ": [#00ff00]" + buyGiftLeftTimes.ToString();

            if (buyGiftLeftTimes <= 0)
            {
                mBuyBtn.SetGray();
            }
            else
            {
                mBuyBtn.SetCommon();
            }
        }
        else
        {
            mGiftBuyTimeTip.Text = string.Empty;
            mBuyBtn.SetCommon();
        }
    }

    private string SetPrice()
    {
        string tempStr;

        if (itemInfo.Price > 0)
        {
            priceType = MLString.YUAN_BAO;
            tempStr = "[#ffff00]" + itemInfo.Price + "[#FFFFFF]" + priceType;
        }
        else if (itemInfo.GoldPrice > 0)
        {
            priceType = MLString.TONG_QIAN;
            tempStr = "[#ffff00]" + itemInfo.GoldPrice + "[#FFFFFF]" + priceType;
        }
        else
        {
            MyDebug.LogError("Wrong price!");
            tempStr = string.Empty;
        }

        return tempStr;
    }

    //返回大折后的价格
    private int SetDaZheNote(SpriteText parent)
    {
        // The discount applies only while activity 13 is open and the item has an entry in
        // DaojuDazheInfo.
        if (UserInfoUtils.IsActivityOpen(13)
            && GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(itemInfo.ID))
        {
            int newPrice = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo[itemInfo.ID];

            if (null == mNote)
            {
                // The note sprite's width is taken from the price label's boundary, converted by
                // ScreenPos2LocalPos.
                mNote = Goblin.CreateSimple(parent.transform, gbd_comm.oneNote,
                    new Rect(0, 0, parent.boundary.x * UIManager.ScreenPos2LocalPos, 4f), "Note", GBE_Anchor.MiddleCenter);
                mNote.transform.localPosition = Vector3.back;
                mNote.transform.localScale = new Vector3(1f, 0.35f, 1f);
                // The discounted price is placed under the original price, one label height down.
                mDiscountText = ComUICtrl.CreatText(parent.gameObject,
                    new Vector3(0, -parent.boundary.y, 0), "price",
                    string.Format("[#ffff00]{0}[#FFFFFF]{1}", newPrice, priceType),
                    Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0);
            }
            else
            {
                mDiscountText.Text = string.Format("[#ffff00]{0}[#FFFFFF]{1}", newPrice, priceType);
            }

            return newPrice;
        }
        // When the discount no longer applies, the note and discount label are removed.
        if (null != mNote)
        {
            UnityEngine.Object.Destroy(mNote.gameObject);
            UnityEngine.Object.Destroy(mDiscountText.gameObject);
        }

        // A return of -1 tells buyButtonCallback that there is no discounted price.
        return -1;
    }

    private void setBuyEnoughFeedback()
    {
        // The buy-and-give banner appears only while activity 75 is open and the item has an entry
        // in ItemCountConfig.
        if (UserInfoUtils.IsActivityOpen(75)
            && GameDataMng.UserInfo.Activity.Config.ItemCountConfig.ContainsKey(itemInfo.ID))
        {
            string buyCount = GameDataMng.UserInfo.Activity.Config.ItemCountConfig[itemInfo.ID].buy.ToString();
            string giveCount = GameDataMng.UserInfo.Activity.Config.ItemCountConfig[itemInfo.ID].give.ToString();

            if (null == mSaleIcon)
            {
                mSaleIcon = Goblin.CreateSimple(GB_BG.transform, new Vector3(-42.8877f, -7.5684f, -2f), "HuoDong/Sale",
                    anchor: GBE_Anchor.MiddleLeft);
                mActivityTip = Goblin.CreateSimple(GB_BG.transform, new Vector3(-50.293f, 13.0688f, -2f),
                    "HuoDong/ActivityTipBg", anchor: GBE_Anchor.MiddleLeft);
                mActivityText = ComUICtrl.CreatText(mActivityTip.gameObject,
                    new Vector3(0, 1.5f, -1f), "BuyFeedback",
                    MLString.Buy + buyCount + MLString.Give + giveCount,
                    Color.yellow, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
            }
            else
            {
                mActivityText.Text = MLString.Buy + buyCount + MLString.Give + giveCount;
            }
        }
        else if (null != mSaleIcon)
        {
            UnityEngine.Object.Destroy(mSaleIcon.gameObject);
            UnityEngine.Object.Destroy(mActivityTip.gameObject);
            UnityEngine.Object.Destroy(mActivityText.gameObject);
        }
    }

    private void buyButtonCallback()
    {

        if (UserInfoUtils.isGeneralGift(itemInfo))
        {
            int buyGiftLeftTimes = 0;
            GameDataMng.UserInfo.buyGiftLess.TryGetValue(itemInfo.ID, out buyGiftLeftTimes);

            if (buyGiftLeftTimes <= 0)
            {
                // When no gift purchases are left, the click does nothing.
                return;
            }
        }

        //判断是否足够
        if (itemInfo.Price > 0) //货币
        {
            // The purchase goes ahead if the balance covers either the discounted price or the
            // full price. For example, with a discount of 80, a price of 100 and a balance of 90,
            // the first test passes.
            if ((daZhePrice >= 0 && GameDataMng.UserInfo.YuanBao >= daZhePrice) || GameDataMng.UserInfo.YuanBao >= itemInfo.Price)
            {
                gotoQueRenPage();
            }
            else
            {
                ComUICtrl.CreateDialog(gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, () =>
                {
                    MainMenuMeths.CreateRechargePanel(true, PageFromType.Nothing);
                });
            }
        }
        else if (itemInfo.GoldPrice > 0) //铜钱
        {
            if (GameDataMng.UserInfo.Gold >= itemInfo.GoldPrice)
            {
                gotoQueRenPage();
            }
            else
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0), null).SetData(MLString.YIN_LIANG_BU_ZU, 2.5f);
            }
        }

    }
}
