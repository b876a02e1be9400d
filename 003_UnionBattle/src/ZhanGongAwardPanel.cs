/*
 * Lists the points-reward tiers for the player's BossGroup in a vertical scroll list under a title
 * bar whose back button calls the Init callback with TiaoZhanPanel.Home. CreateRewardList keeps
 * only tiers whose Intergral appears among the values of BossIntergralRewardShow. For each kept
 * tier, AddOneGroupReward adds a header bar with the points, then one row per card, then one row
 * per item, and then gold and YuanBao rows when those amounts are nonzero. Every row is appended
 * to scrollList, so Start must create the list through SelectList before CreateRewardList runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class ZhanGongAwardPanel : PageBase
{
    private Vector3 scale = new Vector3(1.2f, 1.2f, 1);
    private string mainPath = "TiaoZhan/";

    private UIScrollList scrollList;
    private SpriteText title;
    /// <summary>
    /// Navigation callback supplied by Init. The back button invokes it, so Init must be called
    /// before that button is pressed.
    /// </summary>
    private Func<TiaoZhanPanel, MyPanelBase> toHomepanel;

    public ZhanGongAwardPanel()
    {

    }

    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }

    public void Init(Func<TiaoZhanPanel, MyPanelBase> toHomepanel)
    {
        this.toHomepanel = toHomepanel;
    }

    public override void Start()
    {
        base.Start();
        CreateTopPanel();
        SelectList();
    }

    void SelectList()
    {
        float top = 89.42387f;
        // Converts the page's bottom Y from screen space into local units so that it matches the
        // fixed top.
        float botton = BG_Botton_Y / UIManager.ScreenPos2LocalPos;
        // The list is centred between top and bottom and is as tall as the gap between them. For
        // example, a bottom of -100 gives a centre of about -5.29 and a height of about 189.42.
        scrollList = CreateScrollList(gameObject, new Vector3(0, (top + botton) / 2), "list", new Vector2(135, top - botton), true, UIScrollList.ORIENTATION.VERTICAL);
        CreateRewardList();
    }


    void CreateTopPanel()
    {
        ComUICtrl.CreateTitle2(this.gameObject, -200, MLString.JIFEN_JIANGLI, string.Empty, null, MLString.FAN_HUI, delegate { toHomepanel(TiaoZhanPanel.Home); }, FontSize.TITLE);
    }

    private void CreateRewardList()
    {
        foreach (var rewardlist in GameDataMng.GameInfo.BossIntergralReward)
        {
            // Only the tiers keyed by the player's own BossGroup are listed. The other groups are
            // skipped.
            if (rewardlist.Key != GameDataMng.UserInfo.BossGroup)
            {
            }
            else
            {
                int cnt = 0;
                foreach (KeyValuePair<int, BossSeasionReward> info in rewardlist.Value)
                {

                    if (GameDataMng.GameInfo.BossIntergralRewardShow.ContainsValue(info.Value.Intergral))
                    {
                        // Only shown tiers advance cnt, so cnt % 2 alternates between 0 and 1
                        // across the visible tiers.
                        AddOneGroupReward(info.Value, cnt % 2);
                        cnt++;
                    }
                }
            }
        }
    }

    void AddBarItem(string texName, string text)
    {
        // Each row is wrapped in a UIListItemContainer, because scrollList.AddItem takes these
        // containers.
        GameObject obj = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
        ImageButton item = ComUICtrl.CreateImageButton(obj, Vector3.zero, texName, null, text, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.CENTER, 100, 1.0f);
        item.transform.localScale = scale;
        scrollList.AddItem(obj);
    }

    void AddTextItem(string text)
    {
        GameObject obj = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
        ComUICtrl.CreatText(obj, Vector3.left * 63, "text", text, Color.yellow, FontSize.None, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.LEFT, 125, 0, true);
        scrollList.AddItem(obj);
    }

    void AddOneGroupReward(BossSeasionReward info, int cnt)
    {
        // The header bar reads as the tier's points followed by the localized points suffix.
        AddBarItem("CommonBg/tiaotiao_bg", info.Intergral + MLString.JI_FEN);
        bagReward reward = info.Reward;
        // Card and Item can be null and are checked. Gold and YuanBao rows are added only when
        // they are nonzero.
        if (reward.Card != null)
        {
            foreach (var item in reward.Card)
            {
                AddOneCardInfo(item.Key, item.Value);
            }
        }

        if (reward.Item != null)
        {
            foreach (var item in reward.Item)
            {
                // The indexer lookup requires each rewarded item ID to exist in GameInfo.Item.
                OneItemInfo oneItem = GameDataMng.GameInfo.Item[item.Key];
                AddOneItemInfo("DaoJu/" + oneItem.Image, oneItem.Name, item.Value);
            }
        }
        if (reward.Gold != 0)
        {
            AddOneItemInfo("DaoJu/TongQian", MLString.TONG_QIAN, reward.Gold);
        }
        if (reward.YuanBao != 0)
        {
            AddOneItemInfo("DaoJu/YuanBao", MLString.YUAN_BAO, reward.YuanBao);
        }
    }

    void AddOneItemInfo(string texName, string itemName, int num)
    {
        GameObject obj = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

        // The background is squashed to 60% height to fit a single list row.
        Goblin bg = Goblin.Create(obj.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
        bg.transform.localScale = new Vector3(1,0.6f,1);
        ComUICtrl.CreateAsyncTextureSprite(obj, new Vector3(-40, 0, -1), texName);
        ComUICtrl.CreatText(obj.gameObject, new Vector3(5.216323f, 0, -1), "text", itemName + " X " + num, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.LEFT, 100, 0, true);
        scrollList.AddItem(obj);
    }

    void AddOneCardInfo(int cardOrgID, int num)
    {
        BossRewardCard boss = ComUICtrl.CreateComponent<BossRewardCard>(transform, Vector3.zero);
        // The card is shown at its maximum level using the template from CardAllInfo, so cardOrgID
        // must be present there.
        OneCardInfo card = GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
        boss.SetCardIDInfo(card, true);

        NumberSprite num1 = ComUICtrl.CreateNumSprite(boss.gameObject, new Vector3(-15, 0, -15), "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
        // The count is drawn with a leading "x", for example "x3".
        num1.SetNumber("x" + num);
        scrollList.AddItem(boss);
    }
}
