/*
 * Builds a scrolling recharge list inside a panel. Start picks one list builder from the store
 * type, the config number, the third party and the runtime platform. Each builder fills the shared
 * ChongZhiItems list with ChongZhiInfo entries and turns every entry into a ChongZhiItem row in
 * scrollList. Most row click handlers go through registAndBuy, which may show a register or bind
 * dialog instead of calling Store.Buy straight away. SetData and PanelFrom store values that Start
 * reads, so both must be called before Start runs. Rows appear in the order they are added: an
 * optional tip row, an optional back button, then the products, and the slide-in effect runs after
 * all of them are in.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Panel that shows one store-specific list of ChongZhiItem rows. The list is built once, in Start,
/// from fields set earlier through SetData and PanelFrom.
/// </summary>
internal class RechargePanel : MyPanelBase
{
    public static bool _shoucong = false;
    /// <summary>
    /// Read-only view of the flag that Start fills in. It reads false until Start has run, because
    /// the backing field is only assigned there.
    /// </summary>
    public bool IsNotFirstRecharged
    {
        get
        {
            return isNotFirstRecharged;
        }
    }
    /// <summary>
    /// List that every row is added to. It is created in Start, so any builder method called before
    /// Start would hit a null reference.
    /// </summary>
    UIEffectList scrollList;
    /// <summary>
    /// The start, end and width fields are only written by SetData and only read by the
    /// CreateScrollEffectList call in Start. If SetData was never called, all three are 0 when the
    /// list is built.
    /// </summary>
    private float start;
    private float end;
    private float width;
    /// <summary>
    /// Cached once in Start from UserInfoUtils.IsNotFirstRecharged. It decides whether the tip row
    /// is shown and which value set the two FH list builders use.
    /// </summary>
    bool isNotFirstRecharged;
    /// <summary>
    /// Shared by every list builder. Start calls exactly one of them, so the list is empty when
    /// that builder begins. Each builder appends its entries and then walks the whole list to make
    /// rows.
    /// </summary>
    List<ChongZhiInfo> ChongZhiItems = new List<ChongZhiInfo>();
    /// <summary>
    /// Only stores the layout values for the scroll list. Call it before Start, because Start
    /// passes them to CreateScrollEffectList and nothing reads them later.
    /// </summary>
    public void SetData(float start, float end, float width)
    {
        this.start = start;
        this.end = end;
        this.width = width;
    }

    /// <summary>
    /// Runs the whole build in a fixed order: an optional store hook, reading the recharge flag,
    /// creating the list, the tip row, the back button, one product builder and finally the entry
    /// effect. Rows show in the order they are added, so moving a step changes the on-screen order.
    /// </summary>
    public override void Start()
    {
        base.Start();

        // For this store type, a static method on a Java class is called through Unity's Android
        // bridge before any list data is read. No other branch of Start does this.
        if (GameConfig.StoreType == StoreType.FHLenovoStore)
        {
            AndroidJavaClass jc = new AndroidJavaClass("com.lorberen.lenovo.LenovoHelper");
            jc.CallStatic("lenovoPreGettingData");
        }

        // Read before any row is built, because the tip row below and the FH builders' value sets
        // both depend on it.
        isNotFirstRecharged = UserInfoUtils.IsNotFirstRecharged();
        // The list is created through the parent page found from this gameObject, using the stored
        // start, end and width. The final arguments stay fixed for every store.
        scrollList = PageBase.getParentPage(gameObject).CreateScrollEffectList<UIEffectList>(gameObject, start, end, "PageList", width, true, 1.2f);
        // Reparents the new list under this panel, so it moves and is destroyed together with the
        // panel's transform.
        scrollList.transform.parent = transform;

        // When the flag is true, a tip row is added first, so it sits above the back button and
        // all product rows.
        if (isNotFirstRecharged)
        {
            // The container is made with no parent. AddItem below is what places it in the scroll
            // list.
            UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            // The tip frame uses a fixed 569 by 124 rect anchored middle-left inside the
            // container. The text on the next line is attached to this frame, not to the
            // container.
            Goblin kuang = Goblin.CreateSimple(item.transform, gbd_comm.ShouChongTip, new Rect(0, 0, 569, 124), "TipKuang", GBE_Anchor.MiddleLeft);
            ComUICtrl.CreatText(kuang.gameObject, Vector3.back, "Tip", (MLString.ShouChong_Tip), Color.white, FontSize.None, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, -1, true);
            scrollList.AddItem(item.gameObject);
        }

        // Only these two page sources get a back button, and it goes in after the tip row and
        // before the products. pageFrom comes from PanelFrom, so it keeps its default value when
        // PanelFrom was not called before Start.
        if (pageFrom == PageFromType.FriomTiLiJunLingBuZu ||
            pageFrom == PageFromType.FromMeiRiRenWu)
        {
            CreateBackBtn();
        }

        // Only the first matching branch builds a list. The store-type check comes before the
        // curConfig checks, so an FenveviaAppStore build gets the Fenvevia list whatever its curConfig
        // is. Moving a branch up or down can change which list a build shows.
        if (GameConfig.StoreType == StoreType.FenveviaAppStore)
        {
            CreateListFenveviaAppStore();
        }
        else if ((GameConfig.curConfig == 25 || GameConfig.curConfig == 26))
        {
            CreateListEngStore();
        }
        else if ((GameConfig.curConfig == 48 || GameConfig.curConfig == 104))
        {
            CreateListKRAndroidStore();
        }
        else if (GameConfig.curConfig == 47)
        {
            CreateListKRAppStore();
        }
        else if (GameConfig.curConfig == 70)
        {
            CreateListTHAndroidStore();
        }
        else if (GameConfig.curConfig == 71)
        {
            CreateListTHAppStore();
        }
        else if ((GameConfig.curConfig == 101 || GameConfig.curConfig == 100))
        {
            CreateListPritadexStore();
        }
        else if ((GameConfig.curConfig == 102))
        {
            CreateListMOLStore();
        }
        else if ((GameConfig.curConfig == 103))
        {
            CreateListGameViewStore();
        }
        else if ((GameConfig.StoreType == StoreType.ChangWanStore))
        {
            CreateListChangWanStore();
        }
        else if ((GameConfig.StoreType == StoreType.He10086Store))
        {
            CreateListHe10086Store();
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.FH && Application.platform == RuntimePlatform.Android)
        {
            CreateListFHAndroidStore();
        }
        else if (GameConfig.ThirdParty == ThirdPartyType.FH && Application.platform == RuntimePlatform.IPhonePlayer)
        {
            CreateListFHAppStore();
        }
        else
        {
            CreatListObj();
        }
        // Called after every row has been added, so the FromLeft move with the 0.1 and 0.5 values
        // covers the full list.
        scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
    }

    /// <summary>
    /// Builds a single row. Its handler calls Store.Buy directly and skips registAndBuy, so no
    /// register or bind dialog can appear for this store.
    /// </summary>
    void CreateListChangWanStore()
    {
        ChongZhiItems.Add(new ChongZhiInfo("", string.Format(MLString.ChongZhiName1, 10), string.Format(MLString.ChongZhiPrice, 1), 10,10, delegate()
        {
            Store.Buy(Store.EProduct.P100001);
        }));

        // Rows get a running index starting at 1, passed as SetData's second argument. The
        // ChongZhiInfo fields are copied into each row and pay2 is replaced by null.
        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds seven rows, P100001 through P100007. The display strings come from MLString
    /// templates, except for the price template, which some platform types replace.
    /// </summary>
    void CreateListFHAndroidStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        // These platform types swap the price template for a fixed literal. The {0} placeholder is
        // kept, so the string.Format calls below still insert the number.
        if (GameConfig.PlatformType == PlatformType.NetDragon)
        {
            price = "{0}个91豆";
        }
        else if (GameConfig.PlatformType == PlatformType.FHXM)
        {
            price = "{0}个米币";
        }
        else if (GameConfig.PlatformType == PlatformType.FHOppo)
        {
            price = "{0}个可币";
        }
        int price1, price2, price3, price4, price5, price6, price10;
        // The two value sets differ by a factor of two, element by element. For example, the first
        // slot is 220 when the flag is true and 110 when it is false. The unflagged values equal
        // the amount plus the bonus passed to desc1, so 110 = 100 + 10 and 12500 = 10000 + 2500.
        if (isNotFirstRecharged)
        {
            price1 = 220;
            price2 = 660;
            price3 = 1120;
            price4 = 2300;
            price5 = 4800;
            price6 = 12200;
            price10 = 25000;
        }
        else
        {
            price1 = 110;
            price2 = 330;
            price3 = 560;
            price4 = 1150;
            price5 = 2400;
            price6 = 6100;
            price10 = 12500;
        }

        // Each entry takes desc1 filled with the amount and bonus, a name with the amount, and a
        // price with its own number. The numeric argument before the fixed amount is the value
        // chosen above. Clicking goes through registAndBuy, so a dialog can come before the
        // purchase.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 100, 10), string.Format(name, 100), string.Format(price, 10), price1, 100, delegate()
        {
            registAndBuy(Store.EProduct.P100001);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 300, 30), string.Format(name, 300), string.Format(price, 30), price2, 300, delegate()
        {
            registAndBuy(Store.EProduct.P100002);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 500, 60), string.Format(name, 500), string.Format(price, 50), price3, 500, delegate()
        {
            registAndBuy(Store.EProduct.P100003);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 1000, 150), string.Format(name, 1000), string.Format(price, 100), price4, 1000, delegate()
        {
            registAndBuy(Store.EProduct.P100004);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 2000, 400), string.Format(name, 2000), string.Format(price, 200), price5, 2000, delegate()
        {
            registAndBuy(Store.EProduct.P100005);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 5000, 1100), string.Format(name, 5000), string.Format(price, 500), price6, 5000, delegate()
        {
            registAndBuy(Store.EProduct.P100006);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 10000, 2500), string.Format(name, 10000), string.Format(price, 1000), price10, 10000, delegate()
        {
            registAndBuy(Store.EProduct.P100007);
        }));

        // Same row pass as the other lists: the index runs 1 to 7 here, and pay2 is passed as
        // null.
        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds six rows, P100001 through P100006, with amounts 60 to 6480. It follows the same
    /// pattern as the FH Android list, with a different value set and only one platform override.
    /// </summary>
    void CreateListFHAppStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        // Only this platform type changes the price template. Every other platform keeps
        // MLString.ChongZhiPrice.
        if (GameConfig.PlatformType == PlatformType.PP)
        {
            price = "{0} PP币";
        }
        int price1, price2, price3, price4, price5, price6;
        // The flagged set is double the unflagged one. The unflagged values are the amount plus
        // the bonus, for example 66 = 60 + 6 and 8100 = 6480 + 1620.
        if (isNotFirstRecharged)
        {
            price1 = 132;
            price2 = 660;
            price3 = 1560;
            price4 = 4740;
            price5 = 8000;
            price6 = 16200;
        }
        else
        {
            price1 = 66;
            price2 = 330;
            price3 = 780;
            price4 = 2370;
            price5 = 4000;
            price6 = 8100;
        }
        // For the first row, desc1 is filled with 60 and 6, the name with 60 and the price with 6.
        // The value argument is 66 or 132, depending on the recharge flag.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 60, 6), string.Format(name, 60), string.Format(price, 6), price1, 60, delegate()
        {
            registAndBuy(Store.EProduct.P100001);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 300, 30), string.Format(name, 300), string.Format(price, 30), price2, 300, delegate()
        {
            registAndBuy(Store.EProduct.P100002);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 680, 100), string.Format(name, 680), string.Format(price, 68), price3, 680, delegate()
        {
            registAndBuy(Store.EProduct.P100003);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 1980, 390), string.Format(name, 1980), string.Format(price, 198), price4, 1980, delegate()
        {
            registAndBuy(Store.EProduct.P100004);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 3280, 720), string.Format(name, 3280), string.Format(price, 328), price5, 3280, delegate()
        {
            registAndBuy(Store.EProduct.P100005);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 6480, 1620), string.Format(name, 6480), string.Format(price, 648), price6, 6480, delegate()
        {
            registAndBuy(Store.EProduct.P100006);
        }));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds six rows with product ids P100007 through P100012. Each click records an
    /// AppsFlyerHelper event tagged M-1 to M-6 before the purchase path runs.
    /// </summary>
    void CreateListFenveviaAppStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        string desc2 = string.Empty;

        // The first two rows use the one-argument desc template and pass the amount twice, so 120
        // and 120. From the third row on, desc1 takes a bonus and the first value adds it.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 120), string.Format(name, 120), string.Format(price, 60), 120, 120, delegate()
        {
            // The event is sent before registAndBuy, so the click is recorded even when
            // registAndBuy shows a dialog and no purchase follows.
            AppsFlyerHelper.TrackEvent("I_pay_click", "M-1");
            registAndBuy(Store.EProduct.P100007);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 300), string.Format(name, 300), string.Format(price, 150), 300, 300, delegate()
        {
            AppsFlyerHelper.TrackEvent("I_pay_click", "M-2");
            registAndBuy(Store.EProduct.P100008);
        }));
        // Worked value: desc1 gets 600 and 30, and the first numeric argument is 630 = 600 + 30.
        // The later rows follow the same sum: 1240 = 1180 + 60, 3280 = 2980 + 300, 6580 = 5980 +
        // 600.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 600, 30), string.Format(name, 600), string.Format(price, 300), 630, 600, delegate()
        {
            AppsFlyerHelper.TrackEvent("I_pay_click", "M-3");
            registAndBuy(Store.EProduct.P100009);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 1180, 60), string.Format(name, 1180), string.Format(price, 590), 1240, 1180, delegate()
        {
            AppsFlyerHelper.TrackEvent("I_pay_click", "M-4");
            registAndBuy(Store.EProduct.P100010);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 2980, 300), string.Format(name, 2980), string.Format(price, 1490), 3280, 2980, delegate()
        {
            AppsFlyerHelper.TrackEvent("I_pay_click", "M-5");
            registAndBuy(Store.EProduct.P100011);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 5980, 600), string.Format(name, 5980), string.Format(price, 2990), 6580, 5980, delegate()
        {
            AppsFlyerHelper.TrackEvent("I_pay_click", "M-6");
            registAndBuy(Store.EProduct.P100012);
        }));

        // Rows are indexed 1 to 6 in the order added above. pay2 is not passed here, unlike the
        // Pritadex list.
        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds five rows, P100007 through P100011. Every entry uses the one-argument desc template
    /// and passes its amount twice, so no bonus is shown.
    /// </summary>
    void CreateListEngStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        string desc2 = string.Empty;
        // The price is a float given to string.Format, so the decimal separator follows the
        // current culture. Under a comma-decimal culture, 0.99f prints as 0,99.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 60), string.Format(name, 60), string.Format(price, 0.99f), 60, 60, delegate()
        {
            registAndBuy(Store.EProduct.P100007);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 190), string.Format(name, 190), string.Format(price, 2.99f), 190, 190, delegate()
        {
            registAndBuy(Store.EProduct.P100008);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 390), string.Format(name, 390), string.Format(price, 5.99f), 390, 390, delegate()
        {
            registAndBuy(Store.EProduct.P100009);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 660), string.Format(name, 660), string.Format(price, 9.99f), 660, 660, delegate()
        {
            registAndBuy(Store.EProduct.P100010);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 2000), string.Format(name, 2000), string.Format(price, 29.99f), 2000, 2000, delegate()
        {
            registAndBuy(Store.EProduct.P100011);
        }));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }
    /// <summary>
    /// Builds six rows, P100007 through P100012. The first row uses the plain desc template, and
    /// the rest use desc1 with a bonus.
    /// </summary>
    void CreateListKRAndroidStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        string desc2 = string.Empty;
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 30), string.Format(name, 30), string.Format(price, 1200f), 30, 30, delegate()
        {
            registAndBuy(Store.EProduct.P100007);
        }));
        // Worked value: desc1 gets 150 and 5, and the first numeric argument is 155 = 150 + 5. The
        // same holds for the later rows: 315, 950, 1600 and 3300.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 150, 5), string.Format(name, 150), string.Format(price, 6000f), 155, 150, delegate()
        {
            registAndBuy(Store.EProduct.P100008);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 300, 15), string.Format(name, 300), string.Format(price, 12000), 315, 300, delegate()
        {
            registAndBuy(Store.EProduct.P100009);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 900, 50), string.Format(name, 900), string.Format(price, 36000), 950, 900, delegate()
        {
            registAndBuy(Store.EProduct.P100010);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 1500, 100), string.Format(name, 1500), string.Format(price, 60000), 1600, 1500, delegate()
        {
            registAndBuy(Store.EProduct.P100011);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 3000, 300), string.Format(name, 3000), string.Format(price, 120000), 3300, 3000, delegate()
        {
            registAndBuy(Store.EProduct.P100012);
        }));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds six rows with product ids P100001 through P100006. None of the rows carries a bonus,
    /// so both numeric arguments are equal.
    /// </summary>
    void CreateListKRAppStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        string desc2 = string.Empty;
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 55), string.Format(name, 55), string.Format(price, 1.99f), 55, 55, delegate()
        {
            registAndBuy(Store.EProduct.P100001);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 140), string.Format(name, 140), string.Format(price, 4.99f), 140, 140, delegate()
        {
            registAndBuy(Store.EProduct.P100002);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 340), string.Format(name, 340), string.Format(price, 11.99f), 340, 340, delegate()
        {
            registAndBuy(Store.EProduct.P100003);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 940), string.Format(name, 940), string.Format(price, 32.99f), 940, 940, delegate()
        {
            registAndBuy(Store.EProduct.P100004);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 1600), string.Format(name, 1600), string.Format(price, 54.99f), 1600, 1600, delegate()
        {
            registAndBuy(Store.EProduct.P100005);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 3000), string.Format(name, 3000), string.Format(price, 99.99f), 3000, 3000, delegate()
        {
            registAndBuy(Store.EProduct.P100006);
        }));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }
    /// <summary>
    /// Uses the same five amounts and product ids as the English list. It differs only in taking
    /// the price template from MLString.RechargePrice_Android.
    /// </summary>
    void CreateListTHAndroidStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.RechargePrice_Android;
        string desc2 = string.Empty;
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 60), string.Format(name, 60), string.Format(price, 0.99f), 60, 60, delegate()
        {
            registAndBuy(Store.EProduct.P100007);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 190), string.Format(name, 190), string.Format(price, 2.99f), 190, 190, delegate()
        {
            registAndBuy(Store.EProduct.P100008);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 390), string.Format(name, 390), string.Format(price, 5.99f), 390, 390, delegate()
        {
            registAndBuy(Store.EProduct.P100009);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 660), string.Format(name, 660), string.Format(price, 9.99f), 660, 660, delegate()
        {
            registAndBuy(Store.EProduct.P100010);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 2000), string.Format(name, 2000), string.Format(price, 29.99f), 2000, 2000, delegate()
        {
            registAndBuy(Store.EProduct.P100011);
        }));


        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Takes the price template from MLString.RechargePrice_IOS and uses product ids P100001
    /// through P100005.
    /// </summary>
    void CreateListTHAppStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.RechargePrice_IOS;
        string desc2 = string.Empty;
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 60), string.Format(name, 60), string.Format(price, 0.99f), 60, 60, delegate()
        {
            registAndBuy(Store.EProduct.P100001);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 190), string.Format(name, 190), string.Format(price, 2.99f), 190, 190, delegate()
        {
            registAndBuy(Store.EProduct.P100002);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 390), string.Format(name, 390), string.Format(price, 5.99f), 390, 390, delegate()
        {
            registAndBuy(Store.EProduct.P100003);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 660), string.Format(name, 660), string.Format(price, 9.99f), 660, 660, delegate()
        {
            registAndBuy(Store.EProduct.P100004);
        }));
        // This row formats desc and name with 1600 while passing 2000 for both numeric arguments.
        // The text and the numbers handed to SetData therefore differ.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 1600), string.Format(name, 1600), string.Format(price, 29.99f), 2000, 2000, delegate()
        {
            registAndBuy(Store.EProduct.P100005);
        }));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }
    /// <summary>
    /// Shared click path for most rows. A quick-registered account with the bind hint enabled
    /// always gets a dialog. The Amigo platform gets a dialog when the account is not bound. Every
    /// other case calls Store.Buy at once.
    /// </summary>
    void registAndBuy(Store.EProduct product)
    {
        // IsQuickRegister is checked first. An Amigo account that is quick-registered and hinted
        // takes this branch, not the Amigo branch below.
        if (LoginHistory.Instance().GetInfo().IsQuickRegister && GameConfig.EnableBangDingTiShi())
        {
            // For this third party and language, neither dialog callback buys. One calls the
            // platform Bind, and the other opens a RegisterPanel in front of this panel at z -10.
            if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language ==LanguageType.KR)
            {
                ComUICtrl.CreateDialog(gameObject, MLString.GT_ZhuCe, MLString.FB_BindAccount, delegate()
                {
                    PlatformFactory.getPlatformHelper().Bind();
                }, MLString.LI_JI_ZHU_CE, () =>
                {
                    MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0, 0, -10));
                }, -501f, false, string.Empty, true);
            }
            else if (GameConfig.PlatformType == PlatformType.He10086)
            {
                // Here the second callback just returns, so a quick-registered account never
                // reaches Store.Buy on this platform through registAndBuy.
                ComUICtrl.CreateDialog(gameObject, MLString.GT_ZhuCe, MLString.LI_JI_ZHU_CE, () =>
                {
                    MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0, 0, -10));
                }
                ,MLString.QU_XIAO,()=>
                    {
                        return;
                    });
            }
            else
            {
                // This is the only dialog that can still lead to a purchase. The second callback,
                // labelled with MLString.SHAO_HOU_ZAI_SHUO, calls Store.Buy with the captured
                // product.
                ComUICtrl.CreateDialog(gameObject, MLString.GT_ZhuCe, MLString.LI_JI_ZHU_CE, delegate()
                {
                    // On this platform type the first callback opens a RegisterPanel, and on all
                    // others it calls the platform Bind.
                    if (GameConfig.PlatformType == PlatformType.FHOppo)
                    {
                        MyPanelBase.CreatePanel<RegisterPanel>(transform, new Vector3(0, 0, -10));
                    }
                    else
                    {
                        PlatformFactory.getPlatformHelper().Bind();
                    }
                },
                MLString.SHAO_HOU_ZAI_SHUO
                , delegate() {
                    Store.Buy(product);
                    return;
                });
            }
        }
        else if (GameConfig.PlatformType == PlatformType.Amigo && GameConfig.EnableBangDingTiShi() && !PlatformFactory.getPlatformHelper().IsBind())
        {
            ComUICtrl.CreateDialog(gameObject, MLString.GT_ZhuCe, MLString.LI_JI_ZHU_CE, delegate()
            {
                PlatformFactory.getPlatformHelper().Bind();
            }, MLString.QU_XIAO, null);
        }
        else
        {
            // Direct purchase, taken when the account is not quick-registered or the bind hint is
            // off, and the Amigo condition does not hold.
            Store.Buy(product);
        }
    }
    /// <summary>
    /// Same amounts, values and product ids as the Fenvevia list. The tracked event name differs,
    /// and the rows also receive pay2.
    /// </summary>
    void CreateListPritadexStore()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        string desc2 = string.Empty;
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 120), string.Format(name, 120), string.Format(price, 60), 120, 120, delegate()
        {
            // The event fires before registAndBuy, so it counts clicks rather than completed
            // purchases.
            AppsFlyerHelper.TrackEvent("A_Pay_click", "M-1");
            registAndBuy(Store.EProduct.P100007);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 300), string.Format(name, 300), string.Format(price, 150), 300, 300, delegate()
        {
            AppsFlyerHelper.TrackEvent("A_Pay_click", "M-2");
            registAndBuy(Store.EProduct.P100008);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 600, 30), string.Format(name, 600), string.Format(price, 300), 630, 600, delegate()
        {
            AppsFlyerHelper.TrackEvent("A_Pay_click", "M-3");
            registAndBuy(Store.EProduct.P100009);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 1180, 60), string.Format(name, 1180), string.Format(price, 590), 1240, 1180, delegate()
        {
            AppsFlyerHelper.TrackEvent("A_Pay_click", "M-4");
            registAndBuy(Store.EProduct.P100010);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 2980, 300), string.Format(name, 2980), string.Format(price, 1490), 3280, 2980, delegate()
        {
            AppsFlyerHelper.TrackEvent("A_Pay_click", "M-5");
            registAndBuy(Store.EProduct.P100011);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc1, 5980, 600), string.Format(name, 5980), string.Format(price, 2990), 6580, 5980, delegate()
        {
            AppsFlyerHelper.TrackEvent("A_Pay_click", "M-6");
            registAndBuy(Store.EProduct.P100012);
        }));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, info.pay2);
            scrollList.AddItem(item);
            index++;
        }
    }
    /// <summary>
    /// Builds thirteen rows from the product, YuanBao and Amount constructor. The display strings
    /// and click handler are made in the loop, not stored in the entries.
    /// </summary>
    void CreateListMOLStore()
    {
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100070, 60, 3));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100071, 100, 5));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100072, 140, 7));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100073, 200, 10));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100074, 400, 20));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100075, 630, 30));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100076, 840, 40));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100077, 1000, 50));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100078, 2100, 100));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100079, 4200, 200));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100080, 5500, 250));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100081, 6600, 300));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100082, 11100, 500));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            // Rows share a level in pairs, capped at 6. Index 1 and 2 give 1, index 3 gives 2,
            // index 11 gives 6, and index 13 gives 7, which the next line caps to 6.
            int level = (index + 1) / 2;
            level = level > 6 ? 6 : level;
            // Copied into locals declared inside the loop body, so each delegate captures its own
            // product and row number, not one shared value.
            Store.EProduct productId = info.ProductId;
            int itemIndex = index;
            item.SetData(
                string.Format(MLString.ChongZhiDesc1, info.YuanBao),
                level,
                string.Format(MLString.ChongZhiName1, info.YuanBao),
                string.Format(MLString.MOL_Current, info.Amount),
                info.YuanBao,
                info.YuanBao,
                delegate()
                {
                    // The tag uses the row's position, so the first row sends M-1 and the
                    // thirteenth sends M-13.
                    AppsFlyerHelper.TrackEvent("A_Pay_click", "M-" + itemIndex);
                    registAndBuy(productId);
                },
                null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds five rows with the same loop shape as the MOL list. The level here runs 1, 1, 2, 2, 3
    /// and never reaches the cap.
    /// </summary>
    void CreateListGameViewStore()
    {
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100090, 100, 7));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100091, 1000, 70));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100092, 2000, 140));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100093, 5000, 350));
        ChongZhiItems.Add(new ChongZhiInfo(Store.EProduct.P100094, 10000, 700));

        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            int level = (index + 1) / 2;
            level = level > 6 ? 6 : level;
            Store.EProduct productId = info.ProductId;
            int itemIndex = index;
            item.SetData(
                string.Format(MLString.ChongZhiDesc1, info.YuanBao),
                level,
                string.Format(MLString.ChongZhiName1, info.YuanBao),
                string.Format(MLString.MOL_Current, info.Amount),
                info.YuanBao,
                info.YuanBao,
                delegate()
                {
                    AppsFlyerHelper.TrackEvent("A_Pay_click", "M-" + itemIndex);
                    registAndBuy(productId);
                },
                null);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Builds twenty rows, P100050 through P100069. Each amount is passed twice, with a price of a
    /// tenth of the amount.
    /// </summary>
    void CreateListHe10086Store()
    {
        string desc = MLString.ChongZhiDesc1;
        string desc1 = MLString.ChongZhiDesc2;
        string name = MLString.ChongZhiName1;
        string price = MLString.ChongZhiPrice;
        // The price value 0.1 is a double, so it is formatted using the current culture like the
        // float prices in other lists.
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 1), string.Format(name, 1), string.Format(price, 0.1), 1, 1, delegate()
        {
            registAndBuy(Store.EProduct.P100050);
        }));

        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 10), string.Format(name, 10), string.Format(price, 1), 10, 10, delegate()
        {
            registAndBuy(Store.EProduct.P100051);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 20), string.Format(name, 20), string.Format(price, 2), 20, 20, delegate()
        {
            registAndBuy(Store.EProduct.P100052);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 30), string.Format(name, 30), string.Format(price, 3), 30, 30, delegate()
        {
            registAndBuy(Store.EProduct.P100053);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 40), string.Format(name, 40), string.Format(price, 4), 40, 40, delegate()
        {
            registAndBuy(Store.EProduct.P100054);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 50), string.Format(name, 50), string.Format(price, 5), 50, 50, delegate()
        {
            registAndBuy(Store.EProduct.P100055);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 60), string.Format(name, 60), string.Format(price, 6), 60, 60, delegate()
        {
            registAndBuy(Store.EProduct.P100056);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 70), string.Format(name, 70), string.Format(price, 7), 70, 70, delegate()
        {
            registAndBuy(Store.EProduct.P100057);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 80), string.Format(name, 80), string.Format(price, 8), 80, 80, delegate()
        {
            registAndBuy(Store.EProduct.P100058);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 90), string.Format(name, 90), string.Format(price, 9), 90, 90, delegate()
        {
            registAndBuy(Store.EProduct.P100059);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 100), string.Format(name, 100), string.Format(price, 10), 100, 100, delegate()
        {
            registAndBuy(Store.EProduct.P100060);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 200), string.Format(name, 200), string.Format(price, 20), 200, 200, delegate()
        {
            registAndBuy(Store.EProduct.P100061);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 300), string.Format(name, 300), string.Format(price, 30), 300, 300, delegate()
        {
            registAndBuy(Store.EProduct.P100062);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 400), string.Format(name, 400), string.Format(price, 40), 400, 400, delegate()
        {
            registAndBuy(Store.EProduct.P100063);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 500), string.Format(name, 500), string.Format(price, 50), 500, 500, delegate()
        {
            registAndBuy(Store.EProduct.P100064);
        }));

        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 600), string.Format(name, 600), string.Format(price, 60), 600, 600, delegate()
        {
            registAndBuy(Store.EProduct.P100065);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 700), string.Format(name, 700), string.Format(price, 70), 700, 700, delegate()
        {
            registAndBuy(Store.EProduct.P100066);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 800), string.Format(name, 800), string.Format(price, 80), 800, 800, delegate()
        {
            registAndBuy(Store.EProduct.P100067);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 900), string.Format(name, 900), string.Format(price, 90), 900, 900, delegate()
        {
            registAndBuy(Store.EProduct.P100068);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(string.Format(desc, 1000), string.Format(name, 1000), string.Format(price, 100), 1000, 1000, delegate()
        {
            registAndBuy(Store.EProduct.P100069);
        }));

        // The index starts at 0 here, unlike the other lists, because it feeds the level formula
        // below rather than being passed as it is.
        int index = 0;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            int level = 1;
            // Row 0 gets level 1, and then each group of three rows raises the level by one.
            // Indexes 1 to 3 give 2, indexes 4 to 6 give 3, index 16 gives 15 / 3 + 2 = 7, and
            // index 19 would give 8 but is capped to 7.
            if(index >0)
            {
                level = (index - 1)/3+2;
                if(level >7)
                {
                    level = 7;
                }
            }
            // pay2 is passed here and in the Pritadex list. All the other lists pass null.
            item.SetData(info.Desc, level, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, info.pay2);
            scrollList.AddItem(item);
            index++;
        }
    }

    /// <summary>
    /// Wraps a text button in a new container and adds it as one list row. The button calls
    /// BackAction when pressed.
    /// </summary>
    void CreateBackBtn()
    {
        GameObject item = new GameObject("BackBtn");
        UIListItemContainer container = item.AddComponent<UIListItemContainer>();
        // The button is placed at z -2 in the container and uses the FAN_HUI label with the
        // button_H texture.
        ComUICtrl.CreateTexButton(container.gameObject, new Vector3(0, 0, -2), BackAction, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None);
        scrollList.AddItem(item);
    }

    /// <summary>
    /// Fallback list with six rows, built with the constructor that takes three MLString texts, one
    /// number and a handler. Its handlers call Store.Buy directly and skip registAndBuy.
    /// </summary>
    void CreatListObj() {
        ChongZhiItems.Add(new ChongZhiInfo(MLString.CHONG_ZHI60, MLString.CHONG_ZHI60_YUAN_BAO, MLString.CHONG_ZHI60_REN_MIN_BI, 66, delegate()
        {
           
             Store.Buy(Store.EProduct.P100001);
        
        }));
        ChongZhiItems.Add(new ChongZhiInfo(MLString.CHONG_ZHI330, MLString.CHONG_ZHI330_YUAN_BAO, MLString.CHONG_ZHI330_REN_MIN_BI, 330, delegate()
        {
            Store.Buy(Store.EProduct.P100002);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(MLString.CHONG_ZHI780, MLString.CHONG_ZHI780_YUAN_BAO, MLString.CHONG_ZHI780_REN_MIN_BI, 780, delegate()
        {
            Store.Buy(Store.EProduct.P100003);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(MLString.CHONG_ZHI2380, MLString.CHONG_ZHI2380_YUAN_BAO, MLString.CHONG_ZHI2380_REN_MIN_BI, 2380, delegate()
        {
            Store.Buy(Store.EProduct.P100004);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(MLString.CHONG_ZHI4130, MLString.CHONG_ZHI4130_YUAN_BAO, MLString.CHONG_ZHI4130_REN_MIN_BI, 4130, delegate()
        {
            Store.Buy(Store.EProduct.P100005);
        }));
        ChongZhiItems.Add(new ChongZhiInfo(MLString.CHONG_ZHI8480, MLString.CHONG_ZHI8480_YUAN_BAO, MLString.CHONG_ZHI8480_REN_MIN_BI, 8480, delegate()
        {
            Store.Buy(Store.EProduct.P100006);
        }));
        // Rows are indexed 1 to 6 and pay2 is passed as null, as in most of the other lists.
        int index = 1;
        foreach (var info in ChongZhiItems)
        {
            ChongZhiItem item = ComUICtrl.CreateComponent<ChongZhiItem>(transform, new Vector3(0, 0, -2));
            item.SetData(info.Desc, index, info.Name, info.Price, info.TotalYuanBao, info.YuanBao, info.pay1, null);
            scrollList.AddItem(item);
            index++;
        }
    }
    /// <summary>
    /// Stores where the panel was opened from. It must be called before Start, because Start reads
    /// pageFrom only once, to decide on the back button.
    /// </summary>
    public void PanelFrom(PageFromType pageFrom)
    {
        this.pageFrom = pageFrom;
    }
    /// <summary>
    /// Written only by PanelFrom and read only in Start.
    /// </summary>
    PageFromType pageFrom;

    /// <summary>
    /// Destroys the object two levels above this panel's transform, which removes this panel along
    /// with everything under that ancestor. It throws if the panel has fewer than two parents.
    /// </summary>
    void BackAction()
    {
         Destroy(transform.parent.parent.gameObject);
    }
}
