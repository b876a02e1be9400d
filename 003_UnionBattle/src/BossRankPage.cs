/*
 * Shows the boss ranking page in two modes held in indexRA. Mode 1 builds four rank tabs;
 * SetTabState requests each tab's list from the server and OnUpdateListInfo fills it. Mode 2 lists
 * the season rewards stored in GameInfo.BossRankReward for the viewed group. Start builds the
 * title with two group arrows, the player's rank bar and a mode button, then the list under a
 * PanelsRoot object that is rebuilt on each mode change. bossGroup and indexRA persist across
 * rebuilds and pick the title, the rank display and the list contents. Init has to run before
 * Start, and the file also holds the rank row data, a reward card list item and reward popups.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class BossRankPage : PageBase
{
    /// <summary>
    /// Number of rank tabs; their indices 0 to 3 are sent as the list index of the rank request.
    /// </summary>
    private const int RANK_LIST_COUNT = 4;
    private const int RANK_LIST_LEN = 25;

    private TexButton qieHuanBtn;
    private SpriteText paiMing;
    private string rankInfoText;
    private GameObject PanelsRoot;

    private GameObject MyRankObj;
    private UIScrollList scrollList;
    private SpriteText title;

    private System.Action toHomepanel;

    /// <summary>
    /// Passed unchanged as the rank type of every rank request.
    /// </summary>
    public int RankType = 2;

    /// <summary>
    /// Group labels indexed by bossGroup, with index 0 unused; they are built once when the page is
    /// created, so group 1 shows BossGroupLevel minus one and group 2 shows BossGroupLevel, e.g. 30
    /// gives 29 and 30.
    /// </summary>
    private string[] fenZuLevel = new string[] { string.Empty, MLString.XIN_BING_ZU + string.Format(MLString.XING_BING_ZU_DENG_JI, GameDataMng.GameInfo.BossGroupLevel - 1), MLString.LAO_BING_ZU + string.Format(MLString.LAO_BING_ZU_DENG_JI, GameDataMng.GameInfo.BossGroupLevel) };
    /// <summary>
    /// Mode button captions indexed by indexRA, which is 1 or 2.
    /// </summary>
    private string[] fenZuRA = new string[] { string.Empty, MLString.PAI_MING_JIANG_LI, MLString.ZHAN_GONG_PAI_HANG };
    private string[] fenZuTitle = new string[] { string.Empty, string.Empty, string.Empty, MLString.RANK, MLString.PHOTO_CONDITION_REWARD };
    private Vector3 scale = new Vector3(1.2f, 1.2f, 1f);
    /// <summary>
    /// Starts at the player's own group; ChangeTopInfo shows the player's rank number only while
    /// the viewed group equals it.
    /// </summary>
    private int bossGroup = GameDataMng.UserInfo.BossGroup;
    /// <summary>
    /// 1 shows the rank tabs and their list, 2 shows the reward list; QieHuanFenZu toggles it.
    /// </summary>
    private int indexRA = 1;
    private string mainPath = "TiaoZhan/";
    /// <summary>
    /// Kept across group switches so the same tabs are reused, and emptied on a mode switch because
    /// the tabs are destroyed with the old PanelsRoot.
    /// </summary>
    private List<TexStateButton> TabButtons = new List<TexStateButton>();

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override string BG_Name { get { return "QiangHua/bg"; } }

    #region 工具
    /// <summary>
    /// Stores the back action that CreateTopPanel hands to the title, so it has to be called before
    /// Start.
    /// </summary>
    public void Init(System.Action toHomepanel)
    {
        this.toHomepanel = toHomepanel;
    }

    #endregion

    #region UI基础

    public override void Start()
    {
        base.Start();

        // The top panel comes first so that title exists when ChangeTopInfo writes to it; the list
        // then uses the current bossGroup and indexRA.
        CreateTopPanel();

        CreateNewPanel();
    }
    #endregion

    #region 列表

    /// <summary>
    /// Destroying the old root removes every tab and list object under it; the new root is parented
    /// to the page before SelectList fills it for the current mode.
    /// </summary>
    private void CreateNewPanel()
    {
        if (PanelsRoot)
        {
            GameObject.Destroy(PanelsRoot.gameObject);
        }

        PanelsRoot = new GameObject("PanelsRoot");
        PanelsRoot.transform.parent = transform;

        SelectList();
    }

    /// <summary>
    /// Both arrow buttons call this, so with two groups either arrow flips the view; ChangeTopInfo
    /// rebuilds the rank display and title, and SelectList reloads the list with the first tab
    /// selected.
    /// </summary>
    private void SelectFenZuLevel()
    {
        // Any value other than 1 becomes 1, so an unexpected group value falls back to group 1.
        bossGroup = bossGroup == 1 ? 2 : 1;

        ChangeTopInfo();
        SelectList();
    }

    private void SelectList()
    {
        if (scrollList)
        {
            GameObject.Destroy(scrollList.gameObject);
        }

        // Reward mode: the list runs from local y 71 down to the screen bottom converted to local
        // units and is centred between them; a bottom of -100 gives height 171 and centre 71 -
        // 85.5 = -14.5.
        if (indexRA == 2)
        {
            var startPos = 71f;
            var bottom = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
            var height = startPos - bottom;
            var pos = startPos - height / 2;

            scrollList = CreateScrollList(PanelsRoot.gameObject, new Vector3(0, pos), "list", new Vector2(135, height), true, UIScrollList.ORIENTATION.VERTICAL, 2f);

            CreateRewardList();
        }
        else
        {

            // Rank mode uses the overload that takes the top and bottom edges directly.
            var start = 57.34227f;
            var bot = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
            scrollList = CreateScrollList(PanelsRoot.gameObject, start, bot, "list", 135, true, 1.2f);

            // Tabs are built only when none exist, which happens on first show and after
            // QieHuanFenZu clears the list.
            if (TabButtons.Count == 0)
                CreateRankTabs();

            // Selecting tab 0 also sends the first rank request for the current group.
            SetTabState(0);

        }
    }
    #endregion

    #region 界面创建

    private void CreateTopPanel()
    {
        var top = -223f;

        title = ComUICtrl.CreateTitle2(gameObject, top, fenZuLevel[bossGroup] + fenZuTitle[indexRA], string.Empty, null, MLString.FAN_HUI, toHomepanel, FontSize.TITLE);
        // This local hides the scale field; it is the inverse of the title's y scale, so arrows
        // parented to the title keep their own size, e.g. a title scale of 2 gives arrows scaled
        // 0.5.
        var scale = 1 / title.transform.localScale.y;

        var left = ComUICtrl.CreateImageButton(title.gameObject, new Vector3(-32.5f, 0f, -1), mainPath + "jiantou", SelectFenZuLevel, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 100, 1);
        // Both arrows use the same image; turning the left one 180 degrees makes it point the
        // other way.
        left.transform.Rotate(0, 0, 180f);
        left.transform.localScale = new Vector3(scale, scale, 1);
        var right = ComUICtrl.CreateImageButton(title.gameObject, new Vector3(32.5f, 0, -1), mainPath + "jiantou", SelectFenZuLevel, string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 100, 1);
        right.transform.localScale = left.transform.localScale;

        // Has to follow the title creation, because ChangeTopInfo at the end of CreateMyInfo sets
        // title.Text.
        CreateMyInfo(new Vector3(0, 80f, top));
    }

    private void CreateMyInfo(Vector3 pos)
    {
        GameObject mi = new GameObject("MyInfoObj");
        mi.transform.parent = transform;
        mi.transform.localPosition = pos;

        // The background sprite is made fully transparent with Color.clear, and the labels are
        // parented to it.
        var e = Goblin.CreateSimple(mi.transform, new Vector3(-36.86546f, 0f), mainPath + "msg_short", null, GBE_Anchor.MiddleLeft);
        e.SetCellColor(Color.clear);
        paiMing = ComUICtrl.CreatText(e.gameObject, new Vector3(-21.68674f, 3.4f, -1), "PaiMing", MLString.WODE_PAIMING);
        var ypos = 0f;
        var posY = -3.4f;
        // English and Korean get their own offsets or text overload; other languages keep the
        // defaults.
        if (GameConfig.Language == LanguageType.EN)
        {
            ypos = -2f;
            posY = -4.394402f;
        }

        if (GameConfig.Language == LanguageType.KR)
        {
            ComUICtrl.CreatText(e.gameObject, new Vector3(-27.29834f, posY, -1), "ShuaXinShiJian", MLString.SEASON_REFRESH_TIME, Color.white, FontSize.None);
        }
        else
        {
            ComUICtrl.CreatText(e.gameObject, new Vector3(-21.68674f, posY, -1), "ShuaXinShiJian", MLString.SEASON_REFRESH_TIME, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 50, ypos);
        }
        qieHuanBtn = ComUICtrl.CreateTexButton(mi, new Vector3(45.8f, 0f), QieHuanFenZu, fenZuRA[indexRA], "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, FontSize.None);

        ChangeTopInfo();
    }

    private void ChangeTopInfo()
    {
        float posX = 22.51157f;
        if (GameConfig.Language == LanguageType.EN)
        {
            posX = 25.78235f;
        }
        // CreateObj first destroys an existing object named MyRankObj, so repeated calls replace
        // the rank display instead of stacking another one.
        MyRankObj = CreateObj(paiMing.gameObject, "MyRankObj", new Vector3(posX, 0f));
        // For the other group the player has no rank, so the NOTHING text is shown instead of
        // BossRank.
        if (bossGroup == GameDataMng.UserInfo.BossGroup)
        {
            var num = ComUICtrl.CreateNumSprite(MyRankObj, new Vector3(5f, -0.3446045f), "ImageNum/TiaoZhan", 32);
            if (GameConfig.Language == LanguageType.TH)
            {
                num.transform.localPosition = new Vector3(9.7511f, -0.3446045f);
            }
            num.transform.localScale = new Vector3(0.6176446f, 0.6176446f, 1);
            num.SetNumber(GameDataMng.UserInfo.BossRank.ToString());
        }
        else
        {
            ComUICtrl.CreatText(MyRankObj, new Vector3(3f, 0f), "MyRank", MLString.NOTHING);
        }

        title.Text = fenZuLevel[bossGroup] + fenZuTitle[indexRA];
    }

    private void QieHuanFenZu()
    {
        // Flips between 1 and 2: rank mode 1 becomes reward mode 2 and back.
        indexRA = indexRA == 1 ? 2 : 1;
        qieHuanBtn.Text = fenZuRA[indexRA];
        // Clearing before CreateNewPanel matters: the old buttons die with the old root, and
        // SelectList only builds new tabs when the list is empty, so keeping them would make
        // SetTabState act on destroyed buttons.
        TabButtons.Clear();
        CreateNewPanel();
        ChangeTopInfo();
    }
    #endregion

    #region 列表

    private void CreateRankTabs()
    {
        var startX = -225F;
        var gb = ComUICtrl.CreateObj(PanelsRoot.gameObject, new UnityEngine.Vector3(0, 64f, -205), "TabObj");

        // Tabs sit 33 units apart from x -50, giving -50, -17, 16 and 49, and tab i shows texture
        // paihang_i.
        for (int i = 0; i < RANK_LIST_COUNT; i++)
        {
            int index = i; //loop闭包
            var btn = ComUICtrl.CreateTexStateButton(gb.gameObject, new Vector3(-50 + (33) * i, 0, -1), "CommonBtnUI/Tab", () => SetTabState(index), "paihang_" + i, FontSize.None);
            TabButtons.Add(btn);
        }
    }

    private void SetTabState(int index)
    {
        // Every tab is reset to normal before the chosen one is marked, so only one shows as
        // clicked; the request then carries the tab index, RankType and bossGroup, and
        // OnUpdateListInfo handles the reply.
        foreach (var item in TabButtons)
        {
            item.SetButtonState((int)StateButton.EBtnState.normal);
        }
        TabButtons[index].SetButtonState((int)StateButton.EBtnState.click);
        WebRequestHelper.ApplyBossRankInfo(index, RankType, bossGroup, OnUpdateListInfo);
    }

    private void CreateRewardList()
    {
        // Only the entry whose key equals bossGroup is listed, and its reward groups are added in
        // enumeration order.
        foreach (var rankSeasiohn in GameDataMng.GameInfo.BossRankReward)
        {
            if (rankSeasiohn.Key == bossGroup)
            {
                var cnt = 0;
                foreach (var reward in rankSeasiohn.Value)
                {
                    // cnt % 2 alternates the header texture between tiao_0 and tiao_1, e.g. the
                    // third group gets tiao_0.
                    AddOneGroupReward(reward.Value, cnt % 2);
                    cnt++;
                }
            }
        }
    }

    /// <summary>
    /// Header row: an image button with no click action that carries the group name, scaled by the
    /// scale field.
    /// </summary>
    private void AddBarItem(string texName, string text)
    {
        var go = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

        var bar = ComUICtrl.CreateImageButton(go, Vector3.zero, texName, null, text, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 100, 1);
        bar.transform.localScale = scale;

        scrollList.AddItem(go);
    }

    /// <summary>
    /// Row holding one left-aligned yellow line of text shifted 63 units left.
    /// </summary>
    private void AddTextItem(string text)
    {
        var go = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

        ComUICtrl.CreatText(go, Vector3.left * 63f, "text", text, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 125f);

        scrollList.AddItem(go);
    }



    /// <summary>
    /// Adds a header bar, then rows in a fixed order: cards, items, gold when non-zero and YuanBao
    /// when non-zero; a null Card or Item dictionary adds no rows.
    /// </summary>
    private void AddOneGroupReward(BossSeasionReward info, int cnt)
    {
        AddBarItem(mainPath + "tiao_" + cnt, info.Name);

        var bagReward = info.Reward;
        if (bagReward.Card != null)
        {
            foreach (var reward in bagReward.Card)
            {
                AddOneCardInfo(reward.Key, reward.Value);
            }
        }

        if (bagReward.Item != null)
        {
            foreach (var reward in bagReward.Item)
            {
                // Item name and image come from GameInfo.Item by the reward key; the icon path is
                // DaoJu/ plus that image.
                var item = GameDataMng.GameInfo.Item[reward.Key];
                AddOneItemInfo("DaoJu/" + item.Image, item.Name, reward.Value);
            }
        }

        if (bagReward.Gold != 0)
        {
            AddOneItemInfo("DaoJu/TongQian", MLString.TONG_QIAN, bagReward.Gold);
        }

        if (bagReward.YuanBao != 0)
        {
            AddOneItemInfo("DaoJu/YuanBao", MLString.YUAN_BAO, bagReward.YuanBao);
        }
    }




    /// <summary>
    /// One row: a background bar squashed to 0.6 height, an icon loaded asynchronously at x -40,
    /// and text such as "Name X 500".
    /// </summary>
    private void AddOneItemInfo(string texName, string itemName, int num)
    {
        var root = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

        var bar = Goblin.Create(root.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
        bar.transform.localScale = new Vector3(1f, 0.6f, 1f);
        ComUICtrl.CreateAsyncTextureSprite(root, new Vector3(-40, 0, -1), texName);

        ComUICtrl.CreatText(root.gameObject, new Vector3(5.216323f, 0f, -1), "text", itemName + " X " + num, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100f);

        scrollList.AddItem(root);
    }

    private void AddOneCardInfo(int cardOrgID, int num)
    {
        // SetCardIDInfo stores what BossRewardCard.Start2 reads to draw the card, so it has to be
        // set before Start2 runs.
        var root = ComUICtrl.CreateComponent<BossRewardCard>(transform, Vector3.zero);

        var info = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
        root.SetCardIDInfo(info);

        var level = ComUICtrl.CreateNumSprite(root.gameObject, new Vector3(-15, 0f, -15), "ImageNum/LevelNum", 35);
        // The count is drawn as a number sprite prefixed with x, e.g. x3.
        level.SetNumber("x" + num);

        scrollList.AddItem(root);
    }

    #endregion

    private void OnUpdateListInfo(JsonData msg)
    {
        // The reply is read as int-keyed rank rows; old rows are cleared and one BossRankListItem
        // is added per entry, in the dictionary's enumeration order.
        Dictionary<int, BossRankItemInfo> info = GameDataMng.JsonToObject<Dictionary<int, BossRankItemInfo>>(msg);
        scrollList.ClearList(true);
        foreach (var item in info)
        {
            var root = ComUICtrl.CreateComponent<BossRankListItem>(transform, Vector3.zero);
            root.setItemInfo(item.Value);

            int rank = item.Value.Rank;
            Vector3 pos = new Vector3(-56, -2.3f, 0);
            // Ranks 1 to 3 get the extra sprite comm/1, comm/2 or comm/3 at the row's left; other
            // ranks get none.
            switch (rank)
            {
                case 1:
                    Goblin.CreateSimple(root.transform, pos, "comm/1", null, GBE_Anchor.MiddleLeft);
                    break;
                case 2:
                    Goblin.CreateSimple(root.transform, pos, "comm/2", null, GBE_Anchor.MiddleLeft);
                    break;
                case 3:
                    Goblin.CreateSimple(root.transform, pos, "comm/3", null, GBE_Anchor.MiddleLeft);
                    break;
                default:
                    break;
            }

            scrollList.AddItem(root);
        }
    }

    /// <summary>
    /// 优化:会有NGUI警告,内存泄漏, 清理未删除节点
    /// </summary>
    private GameObject CreateObj(GameObject parent, string name, Vector3 pos)
    {
        // GameObject.Find searches the whole scene by name and returns one match; Destroy takes
        // effect only at the end of the frame, so old and new objects briefly share the name.
        var go = GameObject.Find(name);
        if (go != null)
        {
            GameObject.Destroy(go);
        }

        GameObject obj = new GameObject(name);
        obj.transform.parent = parent.transform;
        obj.transform.localPosition = pos;
        return obj;
    }







}


/// <summary>
/// One row of the rank reply that OnUpdateListInfo deserializes; Rank selects the extra sprite for
/// the top three.
/// </summary>
public class BossRankItemInfo
{
    public int ID;
    public string NickName;
    public int Level;
    public int Soul;
    public int Rank;
    public int Intergral;
    public int MainCardID;
    public int Vip;
    public int PingJi;
}



/// <summary>
/// List item for one reward card: SetCardIDInfo stores the card data and background choice, and
/// Start2 builds the background, the card and its stat lines from them.
/// </summary>
public class BossRewardCard : UIListItemContainer
{
    private OneCardInfo cardInfo;
    private bool needBg = true;

    private Vector3 scale = new Vector3(1.2f, 1.2f, 1f);

    public override void Start2()
    {
        base.Start2();
        if (needBg)
            Goblin.Create(transform, "TiaoZhanBGWuJiang", new Vector3(0, 0, 1), gbd_TiaoZhan.SouYeWuJiang);
        var card = ComUICtrl.CreateComponent<CardCommon>(transform, new Vector3(-40f, 0f, 1f));
        card.Init(cardInfo, true, false);
        card.transform.localScale = new Vector3(1.2f, 1.2f, 1f);

        // Text lines start at y 19.5 and step by -7.5: name 19.5, attack 12, defence 4.5, HP -3
        // and skill -10.5.
        var x = 5f;
        var y = 19.5f;
        var z = -4f;
        var interval = -7.5f;

        // The text from getColorName is followed by a white color tag, so the card name after it
        // is drawn in white.
        ComUICtrl.CreatText(gameObject, new Vector3(x, y + interval * 0, z), "Name", ZhenYing.getColorName(cardInfo.ZhengYing) + "[#ffffff]" + cardInfo.Name);
        ComUICtrl.CreatText(gameObject, new Vector3(x, y + interval * 1, z), "attack", MLString.WUJIANG_INFO2 + cardInfo.Attack);
        ComUICtrl.CreatText(gameObject, new Vector3(x, y + interval * 2, z), "defence", MLString.WUJIANG_INFO3 + cardInfo.Defence);
        ComUICtrl.CreatText(gameObject, new Vector3(x, y + interval * 3, z), "HP", MLString.WUJIANG_INFO4 + cardInfo.HP);

        // The skill line is added only when SkillInfo1 is set.
        if (cardInfo.SkillInfo1 != null)
            ComUICtrl.CreatText(gameObject, new Vector3(x, y + interval * 4, z), "skillName", MLString.WUJIANG_INFO5 + cardInfo.SkillInfo1.Name);
    }

    public void SetCardIDInfo(OneCardInfo cardInfo, bool needBg = true)
    {
        this.cardInfo = cardInfo;
        this.needBg = needBg;
    }

}


/// <summary>
/// Popup with a full-screen dark backdrop and a frame; SetData has to run before Start, which reads
/// the title, description, button text and actions, and kuang is protected so subclasses can add
/// lines after base.Start.
/// </summary>
class BossRewardPanelBase : MyPanelBase
{
    private System.Action btnAction;

    private System.Action endAction;
    private string title;
    private string descr;
    private string btnText;
    protected Goblin kuang;

    public void SetData(string title, string descr, string btnText, System.Action btnAction, System.Action endAction)
    {
        this.title = title;
        this.descr = descr;
        this.btnText = btnText;
        this.endAction = endAction;
        this.btnAction = btnAction;
    }

    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(gameObject, Vector3.zero);

        kuang = Goblin.Create(transform, "Kuang", new Vector3(0, 0, -1), gbd_PopWin.bg_small);

        // The title string is used as a sprite texture name, not as text.
        Goblin.CreateSimple(kuang.transform, new Vector3(0f, 33.21194f, -1), title, null, GBE_Anchor.MiddleLeft);

        ComUICtrl.CreatText(kuang.gameObject, new Vector3(0f, 11.8815f, -1), "Descr", descr, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 1000f);

        // The main button only runs btnAction and leaves the popup open.
        ComUICtrl.CreateTexButton(kuang.gameObject, new Vector3(0f, -16.01855f, -1), btnAction, btnText, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, FontSize.None);

        // The close button runs endAction when it is set, then destroys the popup.
        ComUICtrl.CreateImageButton(kuang.gameObject, new Vector3(51.13687f, 29.34812f, -1), "CommonBtnUI/x_big", () =>
        {
            if (endAction != null)
                endAction();
            DestroySelf();
        }
        , string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CenterJustified, 100);
    }
}

class BossRewardPanel : BossRewardPanelBase
{

    public override void Start()
    {
        base.Start();
        // Adds a red line inside the frame once base.Start has built it.
        ComUICtrl.CreatText(kuang.gameObject, new Vector3(0f, -4.046616f, -1), "FaFang", MLString.JIANG_LI_YI_TONG_GUO_YOU_JIAN, Color.red, FontSize.None,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }


}

class BossRewardPVPPanel : BossRewardPanelBase
{

    /// <summary>
    /// Compared with the player's current Military: equal gives the Keep text and STABLE type, a
    /// larger value gives Del and DOWN, a smaller one Add and UP; e.g. 5 against a current 4 gives
    /// DOWN.
    /// </summary>
    public int MiliTary = 0;

    public override void Start()
    {
        base.Start();
        var text = string.Empty;

        if (MiliTary == GameDataMng.UserInfo.Military)
        {
            text = MLString.PVP_JunXian_Keep;
            MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -50)).PanelType = JunXianChangePanel.ChangeType.STABLE;
        }
        else
        {
            // The rank entry for the current Military supplies the name used in both the Del and
            // Add texts.
            var xinJunXianInfo = GameDataMng.GameInfo.MILITARYRANK[GameDataMng.UserInfo.Military];
            if (MiliTary > GameDataMng.UserInfo.Military)
            {
                text = string.Format(MLString.PVP_JunXian_Del, ComUICtrl.ColorMilitaryRank(GameDataMng.UserInfo.Military) + xinJunXianInfo.Name);
                MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -50)).PanelType = JunXianChangePanel.ChangeType.DOWN;
            }
            else
            {
                text = string.Format(MLString.PVP_JunXian_Add, ComUICtrl.ColorMilitaryRank(GameDataMng.UserInfo.Military) + xinJunXianInfo.Name);
                MyPanelBase.CreatePanel<JunXianChangePanel>(transform, new Vector3(0, 0, -50)).PanelType = JunXianChangePanel.ChangeType.UP;
            }
        }

        ComUICtrl.CreatText(kuang.gameObject, new Vector3(0f, -4.046616f, -1), "FaFang", text, Color.white, FontSize.SML,
            SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
    }
}
