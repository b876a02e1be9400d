/*
 * Shows the player's owned items as a scrolling list, one row per item, with use buttons that send
 * requests to the server. The page's Start builds the title bar, a mall button and a DaoJuPanel,
 * handing it the list's vertical span and the scroll position given to Init. The panel builds one
 * DaoJuNode per owned item and hands each a refresh callback. When a use request returns, the node
 * calls that callback with the current scroll position, so the panel rebuilds the whole list in
 * place. Each node decides at start whether use is allowed; a blocked use gets a gray button that
 * shows a tip instead of sending a request.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

//道具页面
public class DaoJuPage : PageBase{
    /// <summary>
    /// SetTabState uses these values as indexes into tabButtons, so the button order must follow
    /// this order; MAX equals the number of entries before it.
    /// </summary>
    public enum PanelType{
        Item, 
        Bazaar, 
        MAX
    };

    private GameObject panelsRoot;
    private PanelType startPanel;
    /// <summary>
    /// Scroll position handed to the item panel so a rebuilt page can reopen at the row the user
    /// was viewing.
    /// </summary>
    private float scrollTo;
    private string[] tabNames = new string[] { MLString.MAINMENU_DAOJU, MLString.JIN_RU_SHANG_DIAN};
    private List<TexStateButton> tabButtons = new List<TexStateButton>();
    /// <summary>
    /// Y of the divider line drawn in Start, also used as the top edge of the item list.
    /// </summary>
    private float y_Start = 63.98709f;

    /// <summary>
    /// Call this right after creating the page and before Unity runs Start, because Start reads
    /// scrollTo when it builds the panel.
    /// </summary>
    public void Init(PanelType startPanel, float scrollTo = 0)
    {
        this.startPanel = startPanel;
        this.scrollTo = scrollTo;
    }

    /// <summary>
    /// Awake runs before Start, so input is already held off while the page builds its UI.
    /// </summary>
    private void Awake()
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(1);
    }

    public override void Start()
    {
        base.Start();
        createTabPanelsRoot();

        Goblin goTop = ComUICtrl.CreateTitleWithCloseBtn(gameObject, new Vector3(0f,69.158f,-200f), MLString.BAO_GUO, MainMenuMeths.Inst.SetBtnMainZhuYe, FontSize.MID);
        // The mall button opens BazaarPage at the root on its Item panel rather than inside this
        // page.
        ComUICtrl.CreateTexButton(goTop.gameObject,new Vector3(-55.1627f,0f,-1f),()=>{PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item);},MLString.Mall, "CommonBtnUI/small_botton", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center, FontSize.MID);

        Goblin.CreateSimple(transform, new Vector3(0f, y_Start, -200), "CommonBtnUI/bg_xian");

        // 创建道具界面
        DaoJuPanel daoJuPanel = MyPanelBase.CreatePanel<DaoJuPanel>(panelsRoot.transform, Vector3.zero);
        // end is the page bottom BG_Botton_Y divided by ScreenPos2LocalPos, so the list runs from
        // the divider down to the bottom edge.
        daoJuPanel.SetData(y_Start, BG_Botton_Y / UIManager.ScreenPos2LocalPos, scrollTo);
    }


    /// <summary>
    /// Destroys any earlier root first, so each call leaves exactly one PanelsRoot, and panels made
    /// for a previous tab go with the old root.
    /// </summary>
    private void createTabPanelsRoot()
    {
        if (panelsRoot != null) {
            Destroy(panelsRoot);
        }
        panelsRoot = new GameObject("PanelsRoot");
        panelsRoot.transform.parent        = transform;
        panelsRoot.transform.localPosition = new Vector3(0, 0, 10);
        panelsRoot.transform.localRotation = Quaternion.identity;
        panelsRoot.transform.localScale    = Vector3.one;
    }

    /// <summary>
    /// Rebuilds the root, then resets every tab to state 1 and clickable, and sets the chosen tab
    /// to state 2 and not clickable so it cannot be pressed again.
    /// </summary>
    private void SetTabState(PanelType photoType)
    {
        createTabPanelsRoot();
        //设置对应的子panel显示状态
        foreach(TexStateButton otton in tabButtons){
            otton.SetButtonState(1);
               otton.controlIsEnabled = true;
        }
        tabButtons[(int)photoType].SetButtonState(2);
           tabButtons[(int)photoType].controlIsEnabled = false;

        switch (photoType){
            case PanelType.Item:
                // 创建道具界面
                DaoJuPanel daoJuPanel = MyPanelBase.CreatePanel<DaoJuPanel>(panelsRoot.transform, Vector3.zero);
                daoJuPanel.SetData(y_Start, BG_Botton_Y / UIManager.ScreenPos2LocalPos, scrollTo);
                break;
            case PanelType.Bazaar:
       
                // 创建商店界面
                PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item);
                break;
            default:
           
                // Reached only for MAX or an out-of-range cast, because only Item and Bazaar have
                // content.
                MyDebug.Assert(false, "Assert error!");
                break;
        }
    }
}

/// <summary>
/// Holds the scroll list of item rows, sets its span from SetData, and rebuilds all the rows
/// whenever a node reports a use.
/// </summary>
public class DaoJuPanel : MyPanelBase{
    //	界面开始的结束两个点
    UIEffectList scrollList;
    float start;
    float end;
    bool isFromRenWu = false;
    bool isFromTaoFa = false;
    /// <summary>
    /// Chosen once in Start and given to every node. Its float argument is a scroll position.
    /// Depending on the flags, it reopens a stage page, closes this panel, or rebuilds the list.
    /// </summary>
    private System.Action< float > theUpdateCallBack;
    private float scrollToItemPos;

    /// <summary>
    /// Called by DaoJuPage before Start runs; Start and CreatItemList depend on these three values.
    /// </summary>
    public void SetData(float start, float end, float scrollTo)
    {
        this.start = start;
        this.end = end;
        this.scrollToItemPos = scrollTo;
    }

    public override void Start(){
        base.Start();
        if (isFromRenWu)
        {
            theUpdateCallBack = theGoRenWu;
        }
        else if (isFromTaoFa)
        {
            theUpdateCallBack = theGoTaoFa;
        }
        else
        {
            theUpdateCallBack = theUpdateData;
        }

        // The list must exist before CreatItemList adds rows to it and before showEffect animates
        // it.
        CreatListObj();
        CreatBtns();
        CreatItemList( scrollToItemPos);
      
        // Rows slide in from the left once the list has been filled.
        scrollList.showEffect(UIEffectList.MOVE_TYPE.FromLeft, 0.1f, 0.5f);
        CreatPageBG();
    }

    //背景
    void CreatPageBG(){
        Goblin.Create(transform, "CommonBg/lvbg", new Vector3(0, start, 3), gbd_CommonBg.chose_BG);
    }

    //主界面列表
    void CreatListObj(){
        // Created through the parent page, then reparented under this panel so it is destroyed
        // together with the panel.
        scrollList = PageBase.getParentPage(gameObject).CreateScrollEffectList<UIEffectList>(start, end, "list", 420, true, 1.2f);    //创建list的body
        scrollList.transform.parent = transform;
    }

    void CreatBtns()
    {
    }

    private void DoShopBtn()
    {
        PagesRoot.CreatePageAtRoot<BazaarPage>().Init(BazaarPage.PanelType.Item);
    }

    private void CreatItemList(float scrollTo = 0){
        // Clearing first matters because theUpdateData calls this again after every use; without
        // it the rows would be duplicated.
        scrollList.ClearList(true);
        int hasItem = 0;
        // Walks every item definition rather than the user's inventory, so the row order follows
        // GameInfo.Item.
        foreach (KeyValuePair<int, OneItemInfo> pair in GameDataMng.GameInfo.Item)
        {
            OneItemInfo tempItemInfo = pair.Value;
            // VIP gift items are never listed here, whatever the count.
            if (tempItemInfo.Type == ItemType.VIP_LI_BAO || tempItemInfo.Type == ItemType.VIP_FU_DAI)
                continue;
            int itemNum;
            // TryGetValue leaves itemNum at 0 when the user has no entry, so items the user never
            // owned are skipped along with used-up ones.
            GameDataMng.UserInfo.userItem.TryGetValue(tempItemInfo.ID, out itemNum);
            if (itemNum <= 0)
                continue;
            hasItem++;

            // 首先先实例化或获取节点，添加到列表中才能获取其包含的组件的引用
            DaoJuNode daoJu = ComUICtrl.CreateComponent<DaoJuNode>(transform, new Vector3(0, 0, -2));
            // 给节点设置属性值
            daoJu.SetCardIDInfo(pair.Value, itemNum, theUpdateCallBack);
            scrollList.AddItem(daoJu.gameObject);
        }

        // With no rows, a "no items" tip is placed in the list instead.
        if (hasItem <= 0)
        {
            ComUICtrl.CreatListNoItemTip(MLString.DANG_QIAN_MEI_DAO_JU, scrollList, 0, false," ", null);
        }

       

        // Scrolling happens after all rows are added so the saved position maps onto the rebuilt
        // content.
        scrollList.ScrollListTo(scrollTo);


    }

    void theGoRenWu(float x)
    {
        // Opens ChuangGuanPage for MainMenuMeths.curBigMapID only while the parent page is the
        // active one; the scroll value is ignored.
        if (PageBase.getParentPage(gameObject).CheckifActivePage())
        {
            PagesRoot.CreatePage<ChuangGuanPage>(true).setBigMapID(MainMenuMeths.curBigMapID, false);
        }
    }

    void theGoTaoFa(float x)
    {
        DestroySelf();
    }

    /// <summary>
    /// Default callback: rebuilds the list and restores the scroll position x reported by the node.
    /// </summary>
    void theUpdateData(float x)
    {
        CreatItemList( x);
    }
}

/// <summary>
/// One item row. It adds the held count, and a use button plus an optional multi-use button whose
/// actions depend on item type, ID and player state.
/// </summary>
public  class DaoJuNode : DaoJuNodeBase
{
    //军令重置所需要的锭数
    public const int JunLingResumeNum = 3;
    //讨伐重置所需要的锭数
    public const int TaoFaResumeNum = 3;
    //讨伐上限
    public const int TaoFaMaxNum = 6;

    //通过道具ID获取需要从服务器获取那个数据（确定拥有的数量）
    private static Dictionary<DaoJuID, DaoJuID> daoJuMatchDic;

    /// <summary>
    /// Refresh callback from DaoJuPanel; the node calls it with the list's scroll position after a
    /// use or a blocked press.
    /// </summary>
    private System.Action<float> UpdateData;
    /// <summary>
    /// Held count set by SetCardIDInfo; CreatLianxuShiYongBtn may lower it to the number of uses
    /// actually possible.
    /// </summary>
    private int itemNum;
    private TexButton ShiYongBtn;
    //连续使用按钮位置
    private Vector3 leftBtnPos = new Vector3(-2.15592f, -11.71451f, -1f);
  
    /// <summary>
    /// Built lazily on first access and then shared by every node as a static.
    /// </summary>
    public static Dictionary<DaoJuID, DaoJuID> DaoJuMatchDic
    {
        get
        {
            if (daoJuMatchDic == null)
            {
                daoJuMatchDic = new Dictionary<DaoJuID, DaoJuID>();
                daoJuMatchDic.Add(DaoJuID.DaoJuIDQinNaiZhidaBaoXiang, DaoJuID.YaoShiIDKey);
                daoJuMatchDic.Add(DaoJuID.DaoJuIDYingZhaoZhidaBaoXiang, DaoJuID.YaoShiIDLine);
                daoJuMatchDic.Add(DaoJuID.DaoJuIDShenWangZhidaBaoXiang, DaoJuID.YaoShiIDDiamond );
            }
            return daoJuMatchDic;
        }
    }

    public override void Start2()
    {
        base.Start2();

        // Colour tags in the text show green when the item is held and red otherwise. The label is
        // made before CreatLianxuShiYongBtn can lower itemNum, so it shows the full count.
        ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(x2,y1,-1), "num", string.Format(MLString.HoldNum, ((itemNum > 0) ? "[#00ff00]" : "[#ff0000]") + itemNum), Color.white, FontSize.None, SpriteText.Anchor_Pos.Right, SpriteText.Alignment_Type.Left, 100, 0f, true);

        //条件
        if (itemNum > 0 && itemInfo.Uses > 0)
        {
            System.Action btnCallBack = null;
            VipInfo vipInfo = GameDataMng.UserInfo.getVipInfo(false);
            switch (itemInfo.Type)
            {
                case ItemType.BAO_XIANG:
                    //显示“使用”按钮
                    btnCallBack = ConditionsOfBaoXiang();
                    break;
                case ItemType.ZHAO_MU_LING:
                    //显示“使用”按钮
                    btnCallBack = ConditionsOfZhaoMuLing();
                    break;
                default:
                    switch ((DaoJuID)itemInfo.ID)
                    {
                        case DaoJuID.DaoJuIDTiLi:
                            // Energy already at its maximum blocks the energy item.
                            if (GameDataMng.UserInfo.Energy >= GameDataMng.UserInfo.EnergyMax)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.DAO_JU_TI_LI_MAN,2.5f);
                                };
                            }
                            break;
                        case DaoJuID.DaoJuIDYongBing:
                            // Blocked when three more would pass the cap: AttackNum 8 and
                            // AttackNumMax 10 give 8+3 = 11 > 10, so the item is blocked.
                            if (GameDataMng.UserInfo.AttackNum + 3 > GameDataMng.UserInfo.AttackNumMax)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.DAO_JU_JUN_LING_MAN,2.5f);
                                };
                            }
                            break;
                        case DaoJuID.DaoJuIDTiaoZhan:
                            // The cap is the game-wide TiaozhanHuifuMax plus the VIP bonus. It is
                            // checked before BP; when the cap is not hit, a full BP blocks the
                            // item instead.
                            int maxzhenqijilianmeicishangxian = GameDataMng.GameInfo.TiaozhanHuifuMax + vipInfo.TiaozhanHuifuMaxAddend;
                            if (GameDataMng.UserInfo.TiaozhanHuifu >= maxzhenqijilianmeicishangxian)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(string.Format(MLString.JING_JI_ZHUANG_DAO_SHANG_XIAN,GameDataMng.UserInfo.BPMax),2.5f);
                                    theUpdateData();
                                };
                            }
                            else if (GameDataMng.UserInfo.BP >= GameDataMng.UserInfo.BPMax)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(string.Format(MLString.JING_JI_CHANG_MAX_BP,GameDataMng.UserInfo.BPMax),2.5f);
                                    theUpdateData();
                                };
                            }
                            break;
                        case DaoJuID.DaoJuIDTaoFaLing:
                            // Blocked when three more would exceed TaoFaMaxNum: a FightNum of 4
                            // gives 7 > 6, so the item is blocked, while the TaoFaFu check below
                            // blocks only at 6 or more.
                            if (GameDataMng.UserInfo.FightNum + 3 > TaoFaMaxNum)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.TAO_FA_MAN,2.5f);
                                    theUpdateData();
                                };
                            }
                            break;
                        case DaoJuID.DaoJuIDTaoFaFu:
                            if (GameDataMng.UserInfo.FightNum >= TaoFaMaxNum)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.TAO_FA_MAN,2.5f);
                                    theUpdateData();
                                };
                            }
                            break;
                        case DaoJuID.DaoJuIDZhiyinFu:

                            // A real action, not a block: it opens ChangeNamePage and refreshes
                            // the list when that page ends. CreatShiYongBtn special-cases this ID
                            // so the button is not grayed.
                            btnCallBack = delegate ()
                            {
                                MyPanelBase.CreatePanel<ChangeNamePage>(
                                    PageBase.getParentPage(gameObject).transform,
                                    new Vector3(0, 0, -290)).EndAction = delegate ()
                                    {
                                        theUpdateData();
                                    };
                            };
                            break;
                        case DaoJuID.DaoJuIDYueDuZhuanShiBaoXiang:
                        case DaoJuID.DaoJuIDYueDuZhuanShi2BaoXiang:
                        case DaoJuID.DaoJuIDYueDuZhuanShi888BaoXiang:
                            // These chests are blocked once the user's VIP level is at least the
                            // item's Params value.
                            if (GameDataMng.UserInfo.Vip >= itemInfo.Params)
                            {
                                btnCallBack = delegate ()
                                {
                                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.YiJing_Shi_VIP,2.5f);
                                    theUpdateData();
                                };
                            }
                            break;
                        default:
                            break;
                    }
                    break;
            }
            // Both buttons get the same callback, so a blocked single use also blocks the
            // multi-use button.
            CreatShiYongBtn(btnCallBack);
            if (itemInfo.LianxuUse == 1)
            {
                CreatLianxuShiYongBtn(btnCallBack);
            }
        }
    }

    //使用
    private void CreatShiYongBtn(System.Action btnCallBack)
    {
        // A callback here normally means the use is blocked, so the button is grayed; ZhiyinFu is
        // excluded because its callback is its real action.
        if (btnCallBack != null && (DaoJuID)itemInfo.ID != DaoJuID.DaoJuIDZhiyinFu)
        {
            ShiYongBtn = ComUICtrl.CreateTexButton(GB_BG.gameObject, btnPos, btnCallBack, MLString.SHI_YONG, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
            ShiYongBtn.SetGray();
        }
        else
        {
            if (btnCallBack == null)
            {
                btnCallBack = delegate () {
                    // A usable item asks the server to use exactly one, and ShiYongBtnCallBack
                    // handles the reply.
                    WebRequestHelper.ItemShiyongBtn(itemInfo.ID, 1, ShiYongBtnCallBack);
                };
            }

            ShiYongBtn = ComUICtrl.CreateTexButton(GB_BG.gameObject, btnPos, btnCallBack, MLString.SHI_YONG, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
        }
    }
    //连续使用
    private void CreatLianxuShiYongBtn(System.Action btnCallBack)
    {
        // The multi-use count is capped three ways. Chests are capped by their keys: 25 chests
        // with 7 keys give 7. Recruit items are capped by free card slots. Any result is then
        // capped at 10: 15 chests with 20 keys give 10.
        int itemNumUsed  ;
        //连续使用需要的数量
        switch (itemInfo.Type)
        {
            case ItemType.BAO_XIANG:
                int yaoshinum;
                DaoJuID yaoShiId;
                if (DaoJuMatchDic.TryGetValue((DaoJuID)itemInfo.ID, out yaoShiId))
                {
                    // A user with no key entry gets 0 keys, which lowers itemNum to 0.
                    GameDataMng.UserInfo.userItem.TryGetValue((int)yaoShiId, out yaoshinum);
                    if (yaoshinum < itemNum)
                    {
                        itemNum = yaoshinum;
                    }
                }
                break;
            case ItemType.ZHAO_MU_LING:
                // Free card slots are MaxCardNum minus the cards already owned.
                int kong = GameDataMng.UserInfo.MaxCardNum - GameDataMng.UserInfo.ownCards.Count;
                if (itemNum > kong)
                {
                    itemNum = kong;
                }
                break;
            default:
                break;
        }
        if (itemNum >= 10)
        {
            itemNumUsed = 10;
        }
        else
        {
            itemNumUsed = itemNum;
        }

        // Same rule as the single button: null means usable and builds a request for itemNumUsed;
        // otherwise the button is grayed and keeps the blocking callback.
        if(btnCallBack == null)
        {
            btnCallBack = delegate () {
                WebRequestHelper.ItemShiyongBtn(itemInfo.ID, itemNumUsed, ShiYongBtnCallBack);
            };

            ComUICtrl.CreateTexButton(GB_BG.gameObject, leftBtnPos, btnCallBack, string.Format(MLString.LIANXU_SHIYONG, itemNumUsed.ToString()), "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
          
        }
        else
        {
            TexButton tb = ComUICtrl.CreateTexButton(GB_BG.gameObject, leftBtnPos, btnCallBack, string.Format(MLString.LIANXU_SHIYONG, itemNumUsed.ToString()), "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle, SpriteText.Alignment_Type.Center);
            tb.SetGray();
         
        }

      

        return;
    }

    /// <summary>
    /// Must be called before Start2 runs, since Start2 and the button builders read all three
    /// values.
    /// </summary>
    public void SetCardIDInfo(OneItemInfo itemInfo, int itemNum, System.Action<float> UpdateData)
    {
        this.itemInfo = itemInfo;
        this.itemNum = itemNum;
        this.UpdateData = UpdateData;
    }

    /// <summary>
    /// Returns 0 when the user holds none of that key.
    /// </summary>
    private int YaoShiNum(int yaoShiId)
    {
        int yaoShiCount = 0;
        GameDataMng.UserInfo.userItem.TryGetValue(yaoShiId, out yaoShiCount);
        return yaoShiCount;

    }

    /// <summary>
    /// Handles the server's reply to a use request. The list is refreshed before the reply is read,
    /// so counts update even if parsing fails. After that, the reply picks a tip, a chest panel, a
    /// chain of reward panels, or a card page.
    /// </summary>
    private void ShiYongBtnCallBack(JsonData msg)
    {
        int count;
        GameDataMng.UserInfo.userItem.TryGetValue(itemInfo.ID, out count);
        PageBase tt = PageBase.getParentPage(gameObject);
        UpdateData((float)GetScrollList().ScrollPosition);
        try
        {
            // Only a result of "Succeed" shows a follow-up; any other result shows nothing more
            // beyond the refresh.
            if (((string)msg["result"]).Equals("Succeed"))
            {
                //弹出来已经开过宝箱了
                switch ((DaoJuID)itemInfo.ID)
                {
                    case DaoJuID.DaoJuIDTiLi:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.TI_LI_SHI_YONG_TIP,2.5f);
                        UpdateData((float)GetScrollList().ScrollPosition);
                        break;
                    case DaoJuID.DaoJuIDYongBing:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.JUN_LING_SHI_YONG_TIP,2.5f);
                        UpdateData((float)GetScrollList().ScrollPosition);
                        break;
                    case DaoJuID.DaoJuIDTiaoZhan:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.JUN_LING_ZHUANG_SHI_YONG_TIP,2.5f);
                        UpdateData((float)GetScrollList().ScrollPosition);
                        break;
                    case DaoJuID.DaoJuIDTaoFaLing:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.TAO_FA_LING_SHI_YONG_TIP,2.5f);
                        UpdateData((float)GetScrollList().ScrollPosition);
                        break;
                    case DaoJuID.DaoJuIDTaoFaFu:
                        MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.TAO_FA_FU_SHI_YONG_TIP,2.5f);
                        UpdateData((float)GetScrollList().ScrollPosition);
                        break;
                    case DaoJuID.DaoJuIDTongBaoXiang:
                    case DaoJuID.DaoJuIDYinBaoXiang:
                    case DaoJuID.DaoJuIDJinBaoXiang:
                    case DaoJuID.DaoJuIDXingHunBaoXiang:
                    case DaoJuID.DaoJuIDZiCaiBaoXiang:
                    case DaoJuID.DaoJuIDNvWuXiaBaoXiang:
                    case DaoJuID.DaoJuIDShuiGuoBaoXiang:
                    case DaoJuID.DaoJuIDMiaoShuBaoXiang:
                    case DaoJuID.DaoJuIDMiaoShuBaoXiangGood:
                    case DaoJuID.DaoJuIDYueDuXingaoBaoXiang:
                    case DaoJuID.DaoJuIDYueDuZhuanShiBaoXiang:
                    case DaoJuID.DaoJuIDYueDuZhuanShi2BaoXiang:
                    case DaoJuID.DaoJuIDYueDuZhuanShi888BaoXiang:
                        // These chests carry a single reward object in UpdateMsg, shown in one
                        // BaoXiang panel over the parent page.
                        BaoXiang par = MyPanelBase.CreatePanel<BaoXiang>(tt.transform, new Vector3(0, 0, -365));
                        par.SetData(GameDataMng.JsonToObject<bagReward>(msg["UpdateMsg"], true));
                        break;
                    default:

                        // Other items return several rewards keyed by int; their keys are copied
                        // into a list and shown one after another by CreateCBaoXiang.
                        Dictionary<int, bagReward> theDictionary = GameDataMng.JsonToObject<Dictionary<int, bagReward>>(msg["UpdateMsg"]);
                        List<int> buffer = new List<int>(theDictionary.Keys);

                        CreateCBaoXiang(tt.gameObject, buffer, theDictionary);

                        break;
                }
            }
        }
        catch (KeyNotFoundException)
        {
            if (itemInfo.Type == ItemType.ZHAO_MU_LING)
            {
                Dictionary<int, int> theDictionary = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["ID"]);
                GainCardPage gainCP = PagesRoot.CreatePageAtRoot<GainCardPage>();
                List<int> buffer = new List<int>(theDictionary.Values);
                for (int len = 0; len < buffer.Count; len++)
                {
                    gainCP.AddOneCard(buffer[len]);
                }
                // When GainCardPage returns, the item page is reopened through SetBtnDaoJu at the
                // list's scroll position.
                gainCP.ReturnAct = delegate ()
                {
                    MainMenuMeths.Inst.SetBtnDaoJu((float)GetScrollList().ScrollPosition);
                };
            }
            else
            {
                Dictionary<int, int> theDictionary = GameDataMng.JsonToObject<Dictionary<int, int>>(msg["ID"]);
                GainCardPage gainCP = PagesRoot.CreatePageAtRoot<GainCardPage>();
                List<int> buffer = new List<int>(theDictionary.Values);
                for (int len = 0; len < buffer.Count; len++)
                {
                    // Each value is added as one charm with a count of 1.
                    gainCP.AddOneHuFu(buffer[len], 1);
                }
                gainCP.ReturnAct = delegate ()
                {
                    MainMenuMeths.Inst.SetBtnDaoJu((float)GetScrollList().ScrollPosition);
                };
            }

        }
    }

    // 使用后，依次弹出奖励窗口，关闭一个再弹下一个
    public static void CreateCBaoXiang(GameObject parent, List<int> buffer, Dictionary<int, bagReward> bagRewardList)
    {
        if (buffer.Count > 0)
        {
            bagReward theBagReward = bagRewardList[buffer[0]];

            // 宝箱一次打开多个，每次打开会有装备碎片和将魂，需要生成新的字段来记录数量
            Dictionary<int, int> equipScrapQuantity = new Dictionary<int, int>();
            if (theBagReward.EquipScrap != null)
            {
                foreach (KeyValuePair<int, int> item in theBagReward.EquipScrap)
                {
                    int num = 0;
                    // Starts at 1, so the counts come only from the rewards still waiting after
                    // this one. With buffer [5,7,9], where 7 gives scrap 101×3 and 9 gives 101×1
                    // and 102×4, key 101 gets 4; key 102 is dropped because reward 5 has no 102.
                    for (int i = 1; i < buffer.Count; i++)
                    {
                        bagReward otherBagReward = bagRewardList[buffer[i]];
                        if (otherBagReward.EquipScrap != null)
                        {
                            foreach (KeyValuePair<int, int> other in otherBagReward.EquipScrap)
                            {
                                if (other.Key == item.Key)
                                {
                                    num += other.Value;
                                }
                            }
                        }
                    }
                    // Each key comes once from a single reward's dictionary, so Add cannot hit a
                    // duplicate here.
                    equipScrapQuantity.Add(item.Key, num);
                }
            }

            // Charm shreds follow the same rule: counts summed from the later rewards, keyed only
            // by this reward's keys.
            Dictionary<int, int> cShredQuantity = new Dictionary<int, int>();
            if (theBagReward.CShred != null)
            {
                foreach (KeyValuePair<int, int> item in theBagReward.CShred)
                {
                    int num = 0;
                    for (int i = 1; i < buffer.Count; i++)
                    {
                        bagReward otherBagReward = bagRewardList[buffer[i]];
                        if (otherBagReward.CShred != null)
                        {
                            foreach (KeyValuePair<int, int> other in otherBagReward.CShred)
                            {
                                if (other.Key == item.Key)
                                {
                                    num += other.Value;
                                }
                            }
                        }
                    }
                    cShredQuantity.Add(item.Key, num);
                }
            }

            BaoXiang par = MyPanelBase.CreatePanel<BaoXiang>(parent.transform, new Vector3(0, 0, -365));
            par.EquipScDel = equipScrapQuantity;
            par.HuFuDel = cShredQuantity;
            // The callback reuses the same buffer list object, so it sees the RemoveAt below as
            // long as SetData only stores it for later.
            par.SetData(theBagReward, delegate () { CreateCBaoXiang(parent, buffer, bagRewardList); });

            buffer.RemoveAt(0);
        }
    }

    #region 使用按钮触发条件
    private System.Action ConditionsOfBaoXiang()
    {
        // The key icon's sprite name is the chest image name followed by "YaoShi".
        Goblin symbol = Goblin.CreateSimple(GB_BG.transform, new Vector3(-53.78172f,-15.35846f,-1f), "DaoJu/" + itemInfo.Image + "YaoShi");
        symbol.transform.localScale = new Vector3(0.5422721f,0.5422721f,1);

        // Starts as "0" and is updated only when the user holds at least one key.
        SpriteText number = ComUICtrl.CreatText(GB_BG.gameObject, new Vector3(-48.91311f,-15.13354f,-2), "numYaoShiText", "0", Color.white, FontSize.None, SpriteText.Anchor_Pos.Left, SpriteText.Alignment_Type.Left,100f,0f,true);

        try
        {                                 //开打道具ID找到对应钥匙ID    从服务器获取的钥匙数量
            // The indexer throws KeyNotFoundException for a chest not listed in DaoJuMatchDic,
            // which sends control to the catch below.
            int yaoShiNum = YaoShiNum((int)DaoJuMatchDic[(DaoJuID)itemInfo.ID]);
            if (yaoShiNum > 0)
            {
                number.Text = yaoShiNum.ToString();
            }
            else
            {
                // With no keys, the button is blocked; pressing it shows a shortage tip and
                // refreshes the list.
                return delegate ()
                {
                    MyPanelBase.CreatePopTip<Tip>(new Vector3(0, 50, 0),null).SetData(MLString.YAO_SHI_BU_ZU,2.5f);
                    UpdateData((float)GetScrollList().ScrollPosition);
                };
            }
        }
        catch (KeyNotFoundException)
        {
            MyDebug.LogError("Wrong itemType.Please try to add its ID and its key's ID in DaoJuMatchDic");
        }



        // Null, meaning usable, is returned both when keys are held and when the chest has no
        // mapping.
        return null;
    }

    private System.Action ConditionsOfZhaoMuLing()
    {
        // When the card roster is full, the button is blocked; pressing it shows the full-roster
        // notice on the parent page.
        if (GameDataMng.UserInfo.ownCards.Count >= GameDataMng.UserInfo.MaxCardNum)
        {
            return   delegate ()
            {
                ComUICtrl.CreateWuJiangYiMan(PageBase.getParentPage(gameObject).gameObject);
            };
        }
        return null;
    }

    #endregion 使用按钮触发条件

    /// <summary>
    /// Refreshes the list through the panel's callback at the current scroll position; several
    /// blocking callbacks use it after showing their tip.
    /// </summary>
    private void theUpdateData()
    {
        UpdateData((float)GetScrollList().ScrollPosition);
    }



}
