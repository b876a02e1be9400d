/*
 * Builds and runs a modal page that confirms buying or using a chosen quantity of an item. The
 * caller creates the page and calls SetData, plus the MinNum/MaxNum setters if needed, before
 * Start runs, because Start reads those fields to build the layout. For Buy pages, Start also
 * fills the unit price, the currency and the balance. Update then recomputes the total every
 * frame, relabels the confirm button and clamps the chosen count to what the balance or the owned
 * stock allows. Confirm sends a buy or use request. The request callbacks, like Cancel, end by
 * passing the stored scroll value to the caller's callback and destroying the page.
 */
using System;
using LitJson;
using UnityEngine;

public class cQueRenPage : PageBase
{
    /// <summary>
    /// Set by SetData; Start reads it without a null check, so SetData must come first.
    /// </summary>
    private OneItemInfo itemInfo;
    private DaojuPageType daojuPageType;
    private SpriteText itemZongJiaText;
    private SpriteText itemYuanBaoText;
    private TexButton confirmBotton;
    /// <summary>
    /// Receives scrollTo when the page closes by Cancel or after a successful request; may be null.
    /// </summary>
    private Action<float> PageCallBack;
    private float scrollTo;
    private NumberButton chooseCntNumber;
    private int minNum;
    private string danwei;
    /// <summary>
    /// Unit price on Buy pages, taken from GoldPrice or Price; CreateDaZheNote may replace it with
    /// the discounted price. It stays 0 on Use pages.
    /// </summary>
    private int danjia;
    /// <summary>
    /// Only seeds the first total text; Update recomputes the total from the count.
    /// </summary>
    private int zongjia;
    /// <summary>
    /// Balance in the chosen currency, read once in Start and not refreshed afterwards.
    /// </summary>
    private int dangqian;
    /// <summary>
    /// Guards the shortage dialog in Update so it is created once rather than every frame; nothing
    /// here resets it after creation.
    /// </summary>
    private GameObject m_dialogHolder;
    private float offset = 1f;
    /// <summary>
    /// Default upper count; for gift items, Start overwrites it from the remaining gift count.
    /// </summary>
    private int maxNum = 99;

    /// <summary>
    /// Write-only; the value is used only if it is set before Start builds the picker.
    /// </summary>
    public int MinNum
    {
        set
        {
            this.minNum = value;
        }
    }

    public int MaxNum
    {
        set
        {
            this.maxNum = value;
        }
    }

    public override void Start()
    {
        base.Start();
        base.transform.localPosition += new Vector3(0f, 0f, -350f);
        ComUICtrl.CreatBlackBgFullScreen(base.gameObject, new Vector3(0f, 0f, 5f), 0.7f);
        Goblin goblin = Goblin.CreateSimple(base.transform, new Vector3(0f, 11f, 1f), "CommonBg/MsgBoxBg_Big", null, GBE_Anchor.MiddleCenter);
        string text = null;
        // The title depends on the page type; any other type leaves the text null.
        if (this.daojuPageType == DaojuPageType.Buy)
        {
            text = MLString.QING_XUAN_ZE_GOU_MAI;
        }
        else if (this.daojuPageType == DaojuPageType.Use)
        {
            text = MLString.QING_XUAN_ZE_SHI_YONG;
        }


        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0f, 60.85f, -1f), "titleText", text, Color.white, FontSize.MID, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        GameObject gameObject = ComUICtrl.CreateObj(goblin.gameObject, new Vector3(0f, 38f, 0f), "ItemInfoObj", false);
        float num = -0.5f;
        if (GameConfig.Language == LanguageType.EN)
        {
            num = -4.805252f;
        }
        Goblin.CreateSimple(gameObject.transform, new Vector3(-41.2354f, num, -3f), "DaoJu/" + this.itemInfo.Image, null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(gameObject.gameObject, new Vector3(-15.5f, 11.88f, -1f), "ItemName", this.itemInfo.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        Goblin goblin2 = Goblin.CreateSimple(gameObject.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 370f, 119f), "CommonBg/MsgBoxBgTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
        goblin2.transform.localPosition = new Vector3(15f, -5.768f, -1f);
        FontSize fontSize = FontSize.None;
        float num2 = 0f;
        float num3 = -35.88f;
        int lineWidth = 74;
        if (GameConfig.Language == LanguageType.EN)
        {
            fontSize = FontSize.SHI;
            num2 = -2f;
            num3 = -38.21333f;
            lineWidth = 76;
        }
        SpriteText spriteText = ComUICtrl.CreatText(goblin2.gameObject, new Vector3(num3, 12.7f, -1f), "ItemInfo", MLString.COMMON_YELLOW + MLString.DAO_JU_XIAO_GUO + "\n" + MLString.COMMON_WHITE + this.itemInfo.Descr, Color.white, fontSize, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, lineWidth, num2, true);
        spriteText.SetLineSpacing(1.1f);
        // Gift items show how many more may still be bought, read from buyGiftLess.
        if (UserInfoUtils.isGeneralGift(this.itemInfo))
        {
            ComUICtrl.CreatText(goblin2.gameObject, new Vector3(num3, -8.1f, -1f), "GiftBuyTimeTip", MLString.BuyGiftLess + ": [#00ff00]" + GameDataMng.UserInfo.buyGiftLess[this.itemInfo.ID].ToString(), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }
        // While activity 75 is open and the item is in its count config, a line is appended to the
        // description.
        if (UserInfoUtils.IsActivityOpen(75) && GameDataMng.UserInfo.Activity.Config.ItemCountConfig.ContainsKey(this.itemInfo.ID))
        {
            spriteText.Text += "\n" + MLString.FeedbackItemGetFromMail;
        }
        Goblin goblin3 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, 15f, -1f), "CommonBg/Separator", null, GBE_Anchor.MiddleCenter);
        Goblin goblin4 = Goblin.CreateSimple(goblin.transform, new Vector3(0f, -13f, -1f), "CommonBg/Separator", null, GBE_Anchor.MiddleCenter);
        GameObject gameObject2 = ComUICtrl.CreateObj(goblin.gameObject, new Vector3(0f, 0f, -1f), "Amount", false);
        ComUICtrl.CreatText(gameObject2.gameObject, new Vector3(0f, 9f, -1f), "bugTip", MLString.BuyAmountTip, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        if (UserInfoUtils.isGeneralGift(this.itemInfo))
        {
            // This must run before the picker's Init. If the ID is missing, the out parameter sets
            // maxNum to 0, which makes the picker's upper limit 0.
            GameDataMng.UserInfo.buyGiftLess.TryGetValue(this.itemInfo.ID, out this.maxNum);
        }
        this.chooseCntNumber = MyPanelBase.CreatePanel<NumberButton>(gameObject2.transform, new Vector3(0f, -1.6545f, -1f));
        // The upper limit is capped at 99 whatever maxNum holds; for example, maxNum 150 gives 99.
        this.chooseCntNumber.Init(this.minNum, Mathf.Min(99, this.maxNum), 1);
        ComUICtrl.CreateImageButton(this.chooseCntNumber.gameObject, new Vector3(40f, 0f, 0f), "CommonBtnUI/bottonjia_max", delegate
        {
            // The "max" button picks the most units the balance covers. For example, a balance of
            // 250 at 30 each gives 8. danjia is 0 for Use pages and for free items, so those
            // cases take the picker's upper limit instead.
            int maxCount = (this.danjia > 0) ? (this.dangqian / this.danjia) : Mathf.Min(99, this.maxNum);
            // Gift items are also capped by the remaining gift count: if the balance covers 12 and
            // 5 gifts are left, the result is 5.
            if (UserInfoUtils.isGeneralGift(this.itemInfo))
            {
                maxCount = ((maxCount >= this.maxNum) ? this.maxNum : maxCount);
            }
            this.chooseCntNumber.Num = maxCount;
        }, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterText, 100, 1f);
        GameObject gameObject3 = ComUICtrl.CreateObj(goblin.gameObject, new Vector3(0f, -29f, -1f), "MoneyObj", false);
        Goblin goblin5 = Goblin.CreateSimple(gameObject3.transform, gbd_CommonBg.MsgBoxTextBg, new Rect(0f, 0f, 500f, 119f), "CommonBg/MsgBoxBgTextBg", new GBE_Anchor?(GBE_Anchor.MiddleCenter));
        goblin5.transform.localPosition = new Vector3(0f, 0f, -1f);
        // Price and balance rows exist only on Buy pages; Use pages leave itemZongJiaText and
        // itemYuanBaoText null, which Update depends on.
        if (this.daojuPageType == DaojuPageType.Buy)
        {
            string text2 = "DaoJu/YuanBao";
            // A positive GoldPrice takes precedence: the item is priced in gold with the
            // "DaoJu/YinLiang" icon. Otherwise it is priced by Price with the default icon.
            if (this.itemInfo.GoldPrice > 0)
            {
                this.danwei = MLString.TONG_QIAN;
                this.danjia = this.itemInfo.GoldPrice;
                this.zongjia = this.danjia;
                this.dangqian = GameDataMng.UserInfo.Gold;
                text2 = "DaoJu/YinLiang";
            }
            else
            {
                this.danwei = MLString.YUAN_BAO;
                this.danjia = this.itemInfo.Price;
                this.zongjia = this.danjia;
                this.dangqian = GameDataMng.UserInfo.YuanBao;
            }
            // Horizontal offsets for the icon and the value next to each label, with separate sets
            // for EN and TH.
            float num4 = 14.924f;
            float num5 = 21f;
            float num6 = 22.637f;
            if (GameConfig.Language == LanguageType.EN)
            {
                num6 = 14.7763f;
                num4 = 24.65665f;
                num5 = 28.48704f;
            }
            if (GameConfig.Language == LanguageType.TH)
            {
                num6 = 5.6975f;
                num4 = 30.9777f;
                num5 = 36.1464f;
            }
            SpriteText spriteText2 = ComUICtrl.CreatText(gameObject.gameObject, new Vector3(num6, 11.88f, -1f), "DanJia", MLString.DANG_JIA, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterText, 100f, 0f, true);
            Goblin goblin6;
            if (GameConfig.Language == LanguageType.EN)
            {
                goblin6 = Goblin.CreateSimple(spriteText2.transform, new Vector3(num4, 0f, 0f), text2, null, GBE_Anchor.MiddleCenter);
            }
            else
            {
                goblin6 = Goblin.CreateSimple(spriteText2.transform, new Vector3(num4, 0f, 0f), text2, null, GBE_Anchor.MiddleCenter);
            }
            goblin6.transform.localScale = new Vector3(0.3080675f, 0.3080675f, 1f);
            SpriteText spriteText3 = ComUICtrl.CreatText(spriteText2.gameObject, new Vector3(num5, 0f, 0f), "DanJiaValue", this.danjia.ToString(), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterText, 100f, 0f, true);
            // This must run after the original price text is created and after zongjia is set,
            // because it may replace danjia with the discounted price, which Update then uses. For
            // example, price 100, discount 80 and count 2 show 100 under a line and a total of
            // 160.
            this.CreateDaZheNote(spriteText3);
            float x;
            if (GameConfig.Language == LanguageType.TH)
            {
                x = -22.685f;
            }
            else
            {
                x = -9f;
            }
            SpriteText spriteText4 = ComUICtrl.CreatText(goblin5.gameObject, new Vector3(x, 4.7f, -1f), "ZongJia", MLString.DAO_JU_ZONG_JIA, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.CenterText, 100f, 0f, true);
            Goblin goblin7;
            if (GameConfig.Language == LanguageType.EN)
            {
                goblin7 = Goblin.CreateSimple(spriteText4.transform, new Vector3(num4, 0f, 0f), text2, null, GBE_Anchor.MiddleCenter);
            }
            else
            {
                goblin7 = Goblin.CreateSimple(spriteText4.transform, new Vector3(num4, 0f, 0f), text2, null, GBE_Anchor.MiddleCenter);
            }
            goblin7.transform.localScale = new Vector3(0.3080675f, 0.3080675f, 1f);
            this.itemZongJiaText = ComUICtrl.CreatText(spriteText4.gameObject, new Vector3(num5, 0f, -1f), "ZongJiaValue", this.zongjia.ToString(), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterText, 100f, 0f, true);
            SpriteText spriteText5 = ComUICtrl.CreatText(goblin5.gameObject, new Vector3(x, -4.5f, -1f), "DangQianYuanBao", MLString.DANG_QIAN, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.CenterText, 100f, 0f, true);
            Goblin goblin8;
            if (GameConfig.Language == LanguageType.EN)
            {
                goblin8 = Goblin.CreateSimple(spriteText5.transform, new Vector3(num4, 0f, 0f), text2, null, GBE_Anchor.MiddleCenter);
            }
            else
            {
                goblin8 = Goblin.CreateSimple(spriteText5.transform, new Vector3(num4, 0f, 0f), text2, null, GBE_Anchor.MiddleCenter);
            }
            goblin8.transform.localScale = new Vector3(0.3080675f, 0.3080675f, 1f);
            this.itemYuanBaoText = ComUICtrl.CreatText(spriteText5.gameObject, new Vector3(num5, 0f, -1f), "DangQianYuanBaoValue", this.dangqian.ToString(), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.CenterText, 100f, 0f, true);
        }
        this.m_dialogHolder = null;
        // Update switches this button's label between QUE_REN and CHONG_ZHI.
        this.confirmBotton = ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(-25f, -53.35f, 0f), new Action(this.DoQueRenBtn), MLString.QUE_REN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterText, FontSize.None, 30, false, 1f, -1.5f);
        ComUICtrl.CreateTexButton(goblin.gameObject, new Vector3(25f, -53.35f, 0f), new Action(this.DoQuXiaoBtn), MLString.QU_XIAO, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterText, FontSize.None, 30, false, 1f, -1.5f);
    }

    private void DoQueRenBtn()
    {
        // Checks run in order: nothing chosen, then the gift limit, then balance or stock. Each
        // failure shows a tip and sends nothing.
        if (this.chooseCntNumber.Num == 0)
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.QING_XUAN_ZE_DAO, 2.5f);
            return;
        }
        if (UserInfoUtils.isGeneralGift(this.itemInfo) && this.chooseCntNumber.Num > GameDataMng.UserInfo.buyGiftLess[this.itemInfo.ID])
        {
            MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.DAO_JU_BU_ZU, 2.5f);
            return;
        }
        if (this.daojuPageType == DaojuPageType.Buy)
        {
            // The balance check repeats here: 30 each, a count of 9 and a balance of 250 give 270,
            // so a tip appears and no request is sent.
            if (this.danjia * this.chooseCntNumber.Num > this.dangqian)
            {
                MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.YUAN_BAO_BU_ZU, 2.5f);
                return;
            }
            WebRequestHelper.BuyItem(this.itemInfo.ID, this.chooseCntNumber.Num, new Action<JsonData>(this.DoGouMaiFunCallback));
            return;
        }
        else if (this.daojuPageType == DaojuPageType.Use)
        {
            // A use request goes out only if the item is owned in at least the chosen count;
            // otherwise the tap does nothing and shows no tip.
            if (GameDataMng.UserInfo.userItem.ContainsKey(this.itemInfo.ID) && this.chooseCntNumber.Num <= GameDataMng.UserInfo.userItem[this.itemInfo.ID])
            {
                WebRequestHelper.ItemShiyongBtn(this.itemInfo.ID, this.chooseCntNumber.Num, new Action<JsonData>(this.DoShiYongFunCallback));
                return;
            }
        }
    }

    protected override void Update()
    {
        base.Update();
        // Null on Use pages, where no balance row is built.
        if (this.itemYuanBaoText != null)
        {
            this.itemYuanBaoText.Text = string.Concat(new object[]
            {
                this.dangqian,
                " ",
                this.danwei
            });
        }
        string text = MLString.QUE_REN;
        if (this.daojuPageType == DaojuPageType.Buy)
        {
            // The total is recomputed every frame from the current count and unit price, so it
            // follows the picker and any discount.
            this.itemZongJiaText.Text = (this.chooseCntNumber.Num * this.danjia).ToString() + " " + this.danwei;
            // When over budget, the button becomes CHONG_ZHI and the count drops to what the
            // balance covers. For example, 30 each, a balance of 250 and a count of 9 give a total
            // of 270, so the count becomes 250/30 = 8; next frame 240 fits and the label returns
            // to QUE_REN.
            if (this.danjia * this.chooseCntNumber.Num > this.dangqian)
            {
                text = MLString.CHONG_ZHI;
                // Items with Price > 0 get a dialog that offers recharge; others get a plain
                // notice with no action.
                if (this.itemInfo.Price > 0)
                {
                    if (this.m_dialogHolder == null)
                    {
                        this.m_dialogHolder = ComUICtrl.CreateDialog(base.gameObject, MLString.YUAN_BAO_BU_ZU, MLString.CHONG_ZHI, new Action(this.DoChongZhiBtn), MLString.QU_XIAO, null, -501f, false, string.Empty, false);
                    }
                }
                else if (this.m_dialogHolder == null)
                {
                    this.m_dialogHolder = ComUICtrl.CreateDialog(base.gameObject, MLString.YIN_LIANG_BU_ZU, null, null, null, null, -501f, false, string.Empty, false);
                }
                // With a non-negative balance, danjia is positive here, because the product
                // exceeded the balance.
                this.chooseCntNumber.Num = this.dangqian / this.danjia;
            }
        }
        else if (this.daojuPageType == DaojuPageType.Use && GameDataMng.UserInfo.userItem.ContainsKey(this.itemInfo.ID) && this.chooseCntNumber.Num > GameDataMng.UserInfo.userItem[this.itemInfo.ID])
        {
            // The chosen count exceeds the owned stock, so the shop is offered and the count is
            // clamped to the owned amount. The condition is then false on the next frame, so this
            // dialog is not created again.
            ComUICtrl.CreateDialog(base.gameObject, MLString.DAO_JU_BU_ZU, MLString.GOU_MAI, new Action(cQueRenPage.CreatShopPage), MLString.QU_XIAO, null, -501f, false, string.Empty, false);
            this.chooseCntNumber.Num = GameDataMng.UserInfo.userItem[this.itemInfo.ID];
        }
        // Assigning only on change avoids resetting the label text every frame.
        if (this.confirmBotton.Text != text)
        {
            this.confirmBotton.Text = text;
        }
    }

    private void DoChongZhiBtn()
    {
        MainMenuMeths.CreateRechargePanel(false, PageFromType.Nothing);
    }

    private static void CreatShopPage()
    {
        MainMenuMeths.Inst.SetShop(0f);
    }

    /// <summary>
    /// Only stores values; it must be called before Start, which reads them to build the page.
    /// </summary>
    public void SetData(OneItemInfo oneItemInfo, DaojuPageType pageType, Action<float> action, float scrollTo = 0f)
    {
        this.itemInfo = oneItemInfo;
        this.daojuPageType = pageType;
        this.PageCallBack = action;
        this.scrollTo = scrollTo;
    }

    private void DoQuXiaoBtn()
    {
        if (this.PageCallBack != null)
        {
            this.PageCallBack(this.scrollTo);
        }
        base.DestroySelf();
    }

    private void DoGouMaiFunCallback(JsonData msg)
    {
        // The buy response is ignored. The result page shows the count read from the picker, and
        // closing it runs the caller's callback and destroys this page.
        PagesRoot.CreatePage<CheckResultPage>(false).SetData("DaoJu/" + this.itemInfo.Image, this.chooseCntNumber.Num, this.itemInfo.Name, string.Empty, delegate
        {
            if (this.PageCallBack != null)
            {
                this.PageCallBack(this.scrollTo);
            }
            base.DestroySelf();
        }, null, 1f);
    }

    private void DoShiYongFunCallback(JsonData msg)
    {
        MyPanelBase.CreatePopTip<Tip>(new Vector3(0f, 50f, 0f), null).SetData(MLString.SHI_YONG_CHENG_GONG, 2.5f);
        if (this.PageCallBack != null)
        {
            this.PageCallBack(this.scrollTo);
        }
        base.DestroySelf();
    }

    /// <summary>
    /// Does nothing unless activity 13 is open and has a discount entry for this item. Otherwise it
    /// overwrites danjia, draws a note line as wide as the original price text, and adds the new
    /// price text in yellow.
    /// </summary>
    private void CreateDaZheNote(SpriteText parent)
    {
        if (!UserInfoUtils.IsActivityOpen(13))
        {
            return;
        }
        if (GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo.ContainsKey(this.itemInfo.ID))
        {
            this.danjia = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo[this.itemInfo.ID];
            Goblin.CreateSimple(parent.transform, gbd_comm.oneNote, new Rect(0f, 0f, parent.boundary.x * UIManager.ScreenPos2LocalPos, 4f), "Note", new GBE_Anchor?(GBE_Anchor.TopCenter)).transform.localPosition = Vector3.back;
            ComUICtrl.CreatText(parent.gameObject, new Vector3(0f, parent.boundary.y - 0.5f), "price", "[#ffff00]" + this.danjia, Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f, 0f, true);
        }
    }
}
