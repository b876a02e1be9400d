/*
 * Builds a tabbed shop page with a title bar, a tip bar showing the player's gold and yuanbao, a
 * row of four tab buttons, and a container object for the panel of the selected tab. Init should
 * run before Start, because Start opens the tab stored by Init. Each tab click goes through
 * SetTabState, which rebuilds the container, restyles the tabs and creates the matching panel with
 * the shared start, end and width values. Update polls the user-info change counter and, only when
 * it reports a change, refreshes the tip bar and the badge icons on the recharge and item tabs.
 */
using UnityEngine;
using System.Collections.Generic;


public class BazaarPage : PageBase
{
    /// <summary>
    /// Labels in tab order. Start casts each index to PanelType, so the order must match the enum
    /// values 0 to 3, and the array length sets how many buttons are built.
    /// </summary>
    string[] tabNames = new string[]{ MLString.ZhaoMu_2,
            MLString.ShangCheng_2, 
            MLString.LiBao_2,
            MLString.ChongZhi_2,};

    List<TexStateButton> tabButtons = new List<TexStateButton>();

    private Goblin shouchong;
    private Goblin daZeIco;

    public enum PanelType
    {
        Recruit = 0,
        Item = 1,
        Libao = 2,
        Recharge = 3,
    }

    /// <summary>
    /// Scroll range and width passed unchanged to every panel's SetData.
    /// </summary>
    float start = 65.75826f;
    float end = -67.79402f;
    float width = 420;

    /// <summary>
    /// Forwarded only to the Item and Libao panels.
    /// </summary>
    float scrollTo;

    private GameObject panelsRoot;

    private PanelType startPanel;

    private PageFromType pageFrom;

    /// <summary>
    /// Counter snapshot taken when the page is constructed. Update passes it by ref to
    /// CheckValueChanged each frame, and the refresh runs only when that call returns true.
    /// </summary>
    int check = GameDataMng.UserInfo.UpdateCnt;

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    /// <summary>
    /// Only stores the values. Opening the tab happens in Start, so calling Init after Start has no
    /// effect on the first tab shown.
    /// </summary>
    public void Init(PanelType startPanel, float scrollTo = 0, PageFromType pagefrom = PageFromType.Nothing)
    {
        this.startPanel = startPanel;
        this.scrollTo = scrollTo;
        this.pageFrom = pagefrom;
    }

    public override void Start()
    {
        base.Start();
        // 创建Title
        ComUICtrl.CreateTitle2(gameObject, -200f, MLString.SHI_JI, string.Empty, null, MLString.BAO_GUO,
            MainMenuMeths.Inst.SetBtnBaoGuo
            );

        createTipBar();
        createTabPanelsRoot();

        var tabObj = ComUICtrl.CreateObj(gameObject, new Vector3(0, 83.57558f, -200)
             , "TabObj");
        // 创建Tabs
        for (int i = 0; i < tabNames.Length; ++i)
        {
            // Copied to a local on each pass because a for-loop variable is shared across
            // iterations. Capturing i directly would make every button open index 4.
            PanelType panelType = (PanelType)i;
            int fontSize = 100;
            if (GameConfig.Language == LanguageType.VN)
            {
                fontSize = 30;
            }
            // The buttons are spaced 33.176 apart from -49.945, giving x = -49.945, -16.769,
            // 16.407 and 49.583 for the four tabs.
            TexStateButton tabBtn = ComUICtrl.CreateTexStateButton(tabObj.gameObject, new Vector3(-49.945f + 33.176f * i, 0, -1), "CommonBtnUI/Tab", () => {
                SetTabState(panelType);
            }, tabNames[i], FontSize.None, fontSize);
            if (GameConfig.Language == LanguageType.VN)
            {
                tabBtn.spriteText.st.SetLineSpacing(1f);
                tabBtn.spriteText.st1.SetLineSpacing(1f);
            }
            tabButtons.Add(tabBtn);
        }

        // The Libao tab is hidden but kept in the list, so button indexes still match PanelType
        // values.
        if (GameConfig.DisableVIP())
        {
            tabButtons[2].gameObject.SetActive(false);
        }

        // The badges attach to tab buttons by index, so they must be created after the loop has
        // filled tabButtons.
        updateShouChong();

        DaZeIco();

        // If Init was never called, startPanel holds the enum default, Recruit.
        SetTabState(startPanel);
    }

    private void createTipBar()
    {
        // 提示条背景
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0, 71.09102f, -200), "CommonBg/tiaotiao_bg");

        // 创建银两数量
        txtYinLiang = ComUICtrl.CreatText(bg.gameObject, new Vector3(-35, 0, -1), "YinLiang", MLString.DANGQIAN_TONGQIAN + GameDataMng.UserInfo.Gold, Color.white, FontSize.SML);

        // 创建元宝数量
        txtYuanBao = ComUICtrl.CreatText(bg.gameObject, new Vector3(35, 0, -1), "YinLiang", MLString.DANGQIAN_YUANBAO + GameDataMng.UserInfo.YuanBao, Color.white, FontSize.SML);

        // Records the values the tip bar now shows, for comparison in updateTipBar.
        prevYinLiang = GameDataMng.UserInfo.Gold;
        prevYuanBao = GameDataMng.UserInfo.YuanBao;
    }

    SpriteText txtYinLiang;
    SpriteText txtYuanBao;
    int prevYinLiang;
    int prevYuanBao;

    /// <summary>
    /// Rewrites a label only when the live value differs from the recorded one, adding the tip
    /// colour prefix.
    /// </summary>
    void updateTipBar()
    {
        if (prevYinLiang != GameDataMng.UserInfo.Gold)
        {
            txtYinLiang.Text = MLString.COMMON_TIP_COLOR + MLString.DANGQIAN_TONGQIAN + GameDataMng.UserInfo.Gold;
        }
        if (prevYuanBao != GameDataMng.UserInfo.YuanBao)
        {
            txtYuanBao.Text = MLString.COMMON_TIP_COLOR + MLString.DANGQIAN_YUANBAO + GameDataMng.UserInfo.YuanBao;
        }
    }

    protected override void Update()
    {
        base.Update();
        if (GameDataMng.UserInfo.CheckValueChanged(ref check))
        {
            updateTipBar();
            updateShouChong();
            DaZeIco();
        }
    }

    /// <summary>
    /// Puts the recharge badge on the last tab, index tabNames.Length - 1 = 3, while
    /// IsNotFirstRecharged is true. It is created at most once, and its x offset depends on the
    /// third-party setting.
    /// </summary>
    void updateShouChong()
    {
        if (UserInfoUtils.IsNotFirstRecharged())
        {
            if (shouchong == null)
            {
                if (GameConfig.ThirdParty == ThirdPartyType.TheAppsGames)
                {
                    shouchong = Goblin.CreateSimple(tabButtons[tabNames.Length - 1].transform, new Vector3(1.667053f, 5.845871f, -2), "ZhaoMuUI/shouchong", null);

                }else
                {
                     shouchong = Goblin.CreateSimple(tabButtons[tabNames.Length - 1].transform, new Vector3(0, 5.845871f, -2), "ZhaoMuUI/shouchong", null);

                }
            }
        }
        else
        {
            if (shouchong != null)
            {
                GameObject.Destroy(shouchong);
            }
        }
    }

    /// <summary>
    /// Shows a sale badge on the Item tab (index 1) while activity 13 is open and its
    /// DaojuDazheInfo list has entries. In every other case the early return is skipped and an
    /// existing badge is destroyed.
    /// </summary>
    void DaZeIco()
    {
        if (UserInfoUtils.IsActivityOpen(13))
        {
            var DaojuDazheInfo = GameDataMng.UserInfo.Activity.Config.DaojuDazheInfo;
            if (DaojuDazheInfo != null && DaojuDazheInfo.Count > 0)
            {
                if (daZeIco == null)
                {
                    daZeIco = Goblin.CreateSimple(tabButtons[1].transform, new Vector3(10.5111f, 5.845871f, -2), "comm/sale", null);
                }
                return;
            }
        }
        if (daZeIco)
        {
            GameObject.Destroy(daZeIco.gameObject);
        }
    }

    /// <summary>
    /// Destroys the previous container together with the panel under it, then builds a fresh one at
    /// local z = 10 under the page. Unity runs Destroy at the end of the frame, so the old panel
    /// lingers until then.
    /// </summary>
    void createTabPanelsRoot()
    {
        if (panelsRoot != null)
        {
            GameObject.Destroy(panelsRoot);
        }

        panelsRoot = new GameObject("PanelsRoot");
        panelsRoot.transform.parent = this.transform;
        panelsRoot.transform.localPosition = new Vector3(0, 0, 10);
        panelsRoot.transform.localRotation = Quaternion.identity;
        panelsRoot.transform.localScale = Vector3.one;

    }

    private void SetTabState(PanelType photoType)
    {
        // In this store mode the Recharge tab starts a purchase instead of opening a panel. It
        // returns before any tab state changes, so the previously highlighted tab stays selected.
        if (photoType == PanelType.Recharge && GameConfig.StoreType == StoreType.GaoQStore)
        {
            Store.Buy(Store.EProduct.P100001);
            return;
        }
        createTabPanelsRoot();

        // Every tab is set to state 1, then only the chosen tab is set to state 2.
        foreach (var tabBtn in tabButtons)
            tabBtn.SetButtonState(1);

        tabButtons[(int)photoType].SetButtonState(2);

        switch (photoType)
        {
            case PanelType.Recruit:
                var zmui = MyPanelBase.CreatePanel<ZhaoMuInfoUI>(panelsRoot.transform, Vector3.zero);
                zmui.SetData(start, end, width);
                // The first three tabs clear pageFrom through DelPage. A later switch to Recharge
                // then passes Nothing, while an initial Recharge keeps the value given to Init.
                DelPage();
                break;
            case PanelType.Item:
                var shopPanel = MyPanelBase.CreatePanel<ShopPanel>(panelsRoot.transform, Vector3.zero);
                shopPanel.SetData(start, end, width, scrollTo);
                DelPage();
                break;
            case PanelType.Libao:
                var libaoPanel = MyPanelBase.CreatePanel<LibaoPanel>(panelsRoot.transform, Vector3.zero);
                libaoPanel.SetData(start, end, width, scrollTo);
                DelPage();
                break;
            case PanelType.Recharge:
                var rechargePanel = MyPanelBase.CreatePanel<RechargePanel>(panelsRoot.transform, Vector3.zero);
                rechargePanel.SetData(start, end, width);
                rechargePanel.PanelFrom(pageFrom);
                break;
            default:
                MyDebug.Assert(false, "Assert error!");
                break;
        }
    }

    /// <summary>
    /// Requires this page's parent to carry a PagesRoot component, and asks it to drop its other
    /// stacked pages.
    /// </summary>
    private void DelPage()
    {
        pageFrom = PageFromType.Nothing;
        var page = this.transform.parent.gameObject.GetComponent<PagesRoot>();
        page.DelOtherStack();
    }
}
