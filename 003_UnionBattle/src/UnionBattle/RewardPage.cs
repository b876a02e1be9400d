/*
 * Builds one scrolling list of battle rewards: a ranking-reward heading, then the champion, winner
 * and loser reward groups, a fixed 20 percent score bonus row, and, when the player's VIP level
 * has an entry, a VIP bonus section. Init supplies the Rewards and the panel to return to; Start
 * reads both, so Init must come first. addReward expands each group into one row per non-zero
 * field, while AddReward does the same for a reward made of card and item maps. Rows are appended
 * in call order, so the order of calls in Start is the on-screen order.
 */
using UnionBattle;
using UnityEngine;

namespace UnionBattle
{
    public class RewardInfo
    {
        public int CardID;
        public int TaoFaLingNum;
        public int UnionExp;
        public int PersonalScore;
        public int JinPai;
    }
    
    public class Rewards
    {
        public RewardInfo TopOne;
        public RewardInfo Win;
        public RewardInfo Lose;

        public string msgType;
    }

    public class RewardPage : UnionPageBase
    {
        private Rewards rewards;
        /// <summary>
        /// The panel BackCallback switches to, exactly as given to Init.
        /// </summary>
        private UnionPanel backPanel;

        private UIScrollList scrollList;

        /// <summary>
        /// Guards addRankTitle so the heading bar is added at most once per page.
        /// </summary>
        private bool isAddRankTitle;

        public void Init(Rewards rewards, UnionPanel backPanel)
        {
            this.rewards = rewards;
            this.backPanel = backPanel;
        }

        public override void Start()
        {
            base.Start();
            UnionPage.Inst.SetTitle(MLString.UnionBattle_Reward);
            UnionPage.Inst.SetLeftBtnText(null);

            float dy = 87.68409f;
            float y = -68.44799f;

            scrollList = CreateScrollList(dy, y, "list", 125f);

            // 冠军
            addRankTitle();
            AddTextItem(MLString.UnionBattle_Reward_TopOne);
            // TopOne, Win and Lose must be non-null, since addReward reads their fields without a
            // check.
            addReward(rewards.TopOne);
            // 胜者组
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.UnionBattle_Reward_Win);
            addReward(rewards.Win);
            // 败者组
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.UnionBattle_Reward_Lose);
            addReward(rewards.Lose);
            // 积分参与奬励
            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.UnionBattle_ScoreThreshold);
            AddScorePercent(scrollList, "DaoJu/gongxian", 20);
            // VIP奖励
            VipInfo vipInfo;
            // The VIP section appears only when the current VIP level has an entry in VipInfoList;
            // otherwise the list ends at the score bonus row.
            if (GameDataMng.GameInfo.VipInfoList.TryGetValue(GameDataMng.UserInfo.Vip, out vipInfo))
            {
                AddBarItem(scrollList, "CommonBg/tiaotiao_bg",string.Format(MLString.UnionBattle_VIPReward,GameDataMng.UserInfo.Vip));
                AddScorePercent(scrollList, "DaoJu/gongxian", vipInfo.UnionBattleScoreAdd);
                AddReward(vipInfo.UnionBattleAdd);
                
            }
        }

        private void AddReward(bagReward reward)
        {
            if (null ==reward)
                return;

            // Null or empty card and item maps are skipped; each card entry becomes a card row
            // that shows its value as the count.
            if (null != reward.Card && reward.Card.Count!=0)
            {
                foreach (var card in reward.Card)
                {
                    AddOneCardInfo(scrollList, card.Key, card.Value);
                }
            }
            if (null != reward.Item && reward.Item.Count != 0)
            {
                foreach (var item in reward.Item)
                {
                    OneItemInfo itemInfo;
                    // Item IDs missing from the item table are dropped without a row.
                    if(GameDataMng.GameInfo.Item.TryGetValue(item.Key, out itemInfo))
                    {
                        AddOneItemInfo(scrollList, "DaoJu/" + itemInfo.Image, itemInfo.Name, item.Value);
                    }

                }
            }
            if (reward.UnionExp != 0)
            {
                AddTextItem(string.Format(MLString.UnionBattle_Reward_Exp, reward.UnionExp));
            }
            if (reward.GongXian != 0)
            {
                AddOneItemInfo(scrollList, "DaoJu/gongxian", MLString.UnionBattle_Reward_GongXian, reward.GongXian);
            }
        }

        private void addReward(RewardInfo rewardInfo)
        {
            // Each field adds a row only when it is non-zero, so an all-zero RewardInfo adds
            // nothing; a card reward always shows a count of 1.
            if (rewardInfo.CardID != 0)
            {
                AddOneCardInfo(scrollList, rewardInfo.CardID, 1);
            }
            if (rewardInfo.TaoFaLingNum != 0)
            {
                AddOneItemInfo(scrollList, "DaoJu/taofaling", MLString.UnionBattle_Reward_TaoFaLing, rewardInfo.TaoFaLingNum);
            }
            if (rewardInfo.UnionExp != 0)
            {
                AddTextItem(string.Format(MLString.UnionBattle_Reward_Exp, rewardInfo.UnionExp));
            }
            if (rewardInfo.PersonalScore != 0)
            {
                // PersonalScore uses the same icon and label as the GongXian row in AddReward.
                AddOneItemInfo(scrollList, "DaoJu/gongxian", MLString.UnionBattle_Reward_GongXian, rewardInfo.PersonalScore);
            }
            if (rewardInfo.JinPai != 0)
            {
                AddOneItemInfo(scrollList, "DaoJu/jinpai", MLString.Union_JinPai, rewardInfo.JinPai);
            }
        }

        private void addRankTitle()
        {
            if (isAddRankTitle)
                return;

            AddBarItem(scrollList, "CommonBg/tiaotiao_bg", MLString.PAIMING_JIANGLI);
            isAddRankTitle = true;
        }

        /// <summary>
        /// Static, and takes the list as a parameter, so it depends on no page state; the container
        /// is created without a parent and then handed to the list.
        /// </summary>
        public static void AddBarItem(UIScrollList scrollList, string texName, string text)
        {
            UIListItemContainer uiItem =
                ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
            Goblin item = Goblin.CreateSimple(uiItem.transform, Vector3.zero, texName);

            ComUICtrl.CreatText(item.gameObject, new Vector3(0, 0, -1f), "Title", text, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100f, 0f);
            scrollList.AddItem(uiItem.gameObject);
        }

        private void AddOneItemInfo(UIScrollList scrollList, string texName, string itemName, int num)
        {
            GameObject item = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
            Goblin smallTextBg = Goblin.Create(item.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
            // The background is squashed to 60 percent of its height for a thin row.
            smallTextBg.transform.localScale = new Vector3(1f, .6f, 1f);
            ComUICtrl.CreateAsyncTextureSprite(item, new Vector3(-40f, 0f, -1f), texName);

            // The label is the name, " X ", then the count; for example, a count of 5 ends the
            // label with " X 5".
            ComUICtrl.CreatText(item.gameObject, new Vector3(5.216323f, 0, -1), "text", itemName + " X " + num, Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            scrollList.AddItem(item);
        }

        private void AddScorePercent(UIScrollList scrollList, string texName, int percent)
        {
            GameObject item = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
            Goblin smallTextBg = Goblin.Create(item.transform, "TiaoZhan/SeasionTextBG", Vector3.forward, gbd_TiaoZhan.SouYeItem);
            smallTextBg.transform.localScale = new Vector3(1f, .6f, 1f);
            ComUICtrl.CreateAsyncTextureSprite(item, new Vector3(-40f, 0f, -1f), texName);

            // The percent is inserted through the UnionBattle_ScoreAddPercent format string;
            // otherwise the row is built like AddOneItemInfo.
            ComUICtrl.CreatText(item.gameObject, new Vector3(5.216323f, 0, -1), "text", string.Format(MLString.UnionBattle_ScoreAddPercent,percent), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
            scrollList.AddItem(item);
        }

        public static void AddOneCardInfo(UIScrollList scrolllist, int cardOrgID, int num)
        {
            BossRewardCard cardInfoItem =
                ComUICtrl.CreateComponent<BossRewardCard>(null, Vector3.zero);
            // Shows the card's max-level info; cardOrgID is read from CardAllInfo with the
            // indexer, so it has to be present there.
            OneCardInfo cardInfo =
                GameInfoHelp.getMaxLevelOneCardInfo(GameDataMng.GameInfo.CardAllInfo[cardOrgID]);
            cardInfoItem.SetCardIDInfo(cardInfo, true);

            NumberSprite numberSprite = ComUICtrl.CreateNumSprite(cardInfoItem.gameObject, new Vector3(-15, 0, -15),
                "ImageNum/LevelNum", 35, NumberSprite.Align.Left);
            // The count is drawn as a number sprite prefixed with x, for example "x1".
            numberSprite.SetNumber("x" + num);
            scrolllist.AddItem(cardInfoItem);
        }

        private void AddTextItem(string text)
        {
            GameObject item = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;

            ComUICtrl.CreatText(item, new Vector3(0, 0, -1), "text", text, Color.yellow, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, 100f, 0f, true);
            scrollList.AddItem(item);
        }

        public override void BackCallback()
        {
            // Returns to whichever panel Init was given.
            UnionPage.Inst.SwitchPanel(backPanel);
        }

        public override bool isTopAll()
        {
            return false;
        }
    }
}
