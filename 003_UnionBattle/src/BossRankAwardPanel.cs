/*
 * Shows the season reward tiers of the boss ranking for one of two groups, with arrow buttons on
 * the title that switch between the groups. Start builds the title first and then the list. Each
 * switch rebuilds the scroll list, which fills from the GameInfo BossRankReward entries of the
 * current group: a header bar per tier, then its card, item, gold and yuanbao rows. Init has to
 * run before Start, because the back action is handed to the title when the title is built. The
 * three public static row builders take the target scroll list as a parameter.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

class BossRankAwardPanel : PageBase
{
    GameObject PanelsRoot;
    UIScrollList scrollList;
    SpriteText title;
    Action toHomepanel;
    /// <summary>
    /// Slot 0 is empty so that group numbers 1 and 2 index the array directly. Group 1 shows
    /// BossGroupLevel-1 and group 2 shows BossGroupLevel, and both strings are fixed once the
    /// object is constructed.
    /// </summary>
    string[] fenZuLevel = new string[]{
        string.Empty,
        MLString.XIN_BING_ZU + string.Format(MLString.XING_BING_ZU_DENG_JI, GameDataMng.GameInfo.BossGroupLevel-1),
        MLString.LAO_BING_ZU + string.Format(MLString.LAO_BING_ZU_DENG_JI, GameDataMng.GameInfo.BossGroupLevel)};
    Vector3 scale = new Vector3(1.2f, 1.2f, 1f);
    /// <summary>
    /// Selects which BossRankReward entry is listed. It starts from the user's own group and
    /// SelectFenZuLevel changes it.
    /// </summary>
    int bossGroup = GameDataMng.UserInfo.BossGroup;
    string mainPath = "TiaoZhan/";
    // Taken from BG_Top_Y (480) to put the list's top at 71, under the title and the tabs, as in
    // BossRankPage's reward view.
    private const float ScrollPos_Y = 409f;
    public override int BG_Top_Y
    {
        get
        {
            return PageBase.MAIN_TOP;
        }
    }
    /// <summary>
    /// The delegate is read once by CreateTopPanel, so calling Init after Start does not change the
    /// back button.
    /// </summary>
    public void Init(Action toHomepanel)
    {
        this.toHomepanel = toHomepanel;
    }
    public override void Start()
    {
        base.Start();
        CreateTopPanel();
        CreateNewPanel();
    }

    /// <summary>
    /// Only PanelsRoot is replaced here. The scroll list hangs off this.gameObject and is rebuilt
    /// separately by SelectList.
    /// </summary>
    void CreateNewPanel()
    {
        if (PanelsRoot)
        {
            GameObject.Destroy(PanelsRoot.gameObject);
        }
        PanelsRoot = new GameObject("PanelsRoot");
        PanelsRoot.transform.parent = this.transform;

        SelectList();
    }
    void SelectFenZuLevel()
    {
        // Both arrows call this, so with two groups either one flips 1↔2. Any value other than 1
        // becomes 1.
        bossGroup = bossGroup == 1 ? 2 : 1;
        title.Text = fenZuLevel[bossGroup];
        SelectList();
    }

    void SelectList()
    {
        if (scrollList)
        {
            GameObject.Destroy(scrollList.gameObject);
        }
        // The list's height runs from the top offset down to the page bottom converted into local
        // units. For example, top 71 and bot -200 give a centre of -64.5 and a height of 271.
        float top = BG_Top_Y - ScrollPos_Y;
        float bot = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
        scrollList = CreateScrollList(this.gameObject, new Vector3(0, (top + bot) / 2),
            "list", new Vector2(135, top - bot), true, UIScrollList.ORIENTATION.VERTICAL, 2f);
        CreateRewardList();
    }

    void CreateTopPanel()
    {
        float title_Y = -223f;
        title = ComUICtrl.CreateTitle2(this.gameObject, title_Y, fenZuLevel[bossGroup], string.Empty, null, MLString.FAN_HUI, toHomepanel);

        // The arrows are children of the title, so this inverse scale cancels the title's vertical
        // scale for them.
        float recroady = 1 / title.transform.localScale.y;
        ImageButton jiantou_left = ComUICtrl.CreateImageButton(title.gameObject, new Vector3(-32.5f, 0, -1f), mainPath + "jiantou", SelectFenZuLevel);
        // The same arrow texture is turned 180° so that it points left.
        jiantou_left.transform.Rotate(0, 0, 180);
        jiantou_left.transform.localScale = new Vector3(recroady, recroady, 1);
        ImageButton jiantou_right = ComUICtrl.CreateImageButton(title.gameObject, new Vector3(32.5f, 0, -1f), mainPath + "jiantou", SelectFenZuLevel);
        jiantou_right.transform.localScale = jiantou_left.transform.localScale;
    }





    /// <summary>
    /// Scans every group but only builds the one that matches bossGroup, in dictionary order. cnt%2
    /// alternates the header texture between tiao_0 and tiao_1.
    /// </summary>
    void CreateRewardList()
    {
        foreach (KeyValuePair<int, Dictionary<int, BossSeasionReward>> kvp in GameDataMng.GameInfo.BossRankReward)
        {
            if (kvp.Key == bossGroup)
            {
                int cnt = 0;
                foreach (KeyValuePair<int, BossSeasionReward> kvp_Buff in kvp.Value)
                {
                    AddOneGroupReward(kvp_Buff.Value, cnt % 2);
                    cnt++;
                }
            }
        }
    }


    public static void AddBarItem(UIScrollList scrollList, string texName, string text)
    {
        UIListItemContainer uiListItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        Goblin goblin = Goblin.CreateSimple(uiListItem.transform, Vector3.zero, texName);
        ComUICtrl.CreatText(goblin.gameObject, new Vector3(0, 0, -1), "Title", text, Color.white, FontSize.SML);
        scrollList.AddItem(uiListItem.gameObject);
    }

    void AddTextItem(string text)
    {
        GameObject item = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
        ComUICtrl.CreatText(item, Vector3.left * 63f,
            "text", text, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 125);
        scrollList.AddItem(item);
    }

    void AddOneGroupReward(BossSeasionReward info, int cnt)
    {
        // The header bar comes first, so each tier's rewards are listed under its name.
        AddBarItem(scrollList, mainPath + "tiao_" + cnt, info.Name);
        bagReward reward = info.Reward;
        if (reward.Card != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Card)
            {
                AddOneCardInfo(scrollList, kvp.Key, kvp.Value);
            }
        }
        if (reward.Item != null)
        {
            foreach (KeyValuePair<int, int> kvp in reward.Item)
            {
                // The item is read by indexer rather than TryGetValue, so every rewarded item id
                // must be present in the item table.
                OneItemInfo iteminfo = GameDataMng.GameInfo.Item[kvp.Key];
                AddOneItemInfo(scrollList, "DaoJu/" + iteminfo.Image, iteminfo.Name, kvp.Value);
            }
        }
        // Zero gold or yuanbao adds no row. Null card and item maps are skipped above.
        if (reward.Gold != 0)
        {
            AddOneItemInfo(scrollList, "DaoJu/TongQian", MLString.TONG_QIAN, reward.Gold);
        }
        if (reward.YuanBao != 0)
        {
            AddOneItemInfo(scrollList, "DaoJu/YuanBao", MLString.YUAN_BAO, reward.YuanBao);
        }
    }

    public static void AddOneItemInfo(UIScrollList scrollList, string texName, string itemName, int num)
    {
        GameObject uiListItem = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero).gameObject;
        // The background is squashed to 0.6 height, and the icon loads asynchronously at x -40.
        // The label reads, for example, "name X 5".
        Goblin background = Goblin.Create(uiListItem.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
        background.transform.localScale = new Vector3(1, 0.6f, 1);
        ComUICtrl.CreateAsyncTextureSprite(uiListItem, new Vector3(-40, 0, -1), texName, null);
        ComUICtrl.CreatText(uiListItem.gameObject, new Vector3(5.216323f, 0, -1), "text", itemName + " X " + num, Color.yellow, FontSize.SML);
        scrollList.AddItem(uiListItem);
    }

    public static void AddOneCardInfo(UIScrollList scrolllist, int cardOrgID, int num)
    {
        BossRewardCard card = ComUICtrl.CreateComponent<BossRewardCard>(null, Vector3.zero);
        // The card is shown with its max-level info. The count is drawn as a number sprite such as
        // "x3".
        OneCardInfo info = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
        card.SetCardIDInfo(info,true);
        NumberSprite numSprite = ComUICtrl.CreateNumSprite(card.gameObject, new Vector3(-15, 0, -15), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
        numSprite.SetNumber("x" + num);
        scrolllist.AddItem(card);
    }
}
