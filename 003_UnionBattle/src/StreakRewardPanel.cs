/*
 * Shows the winning-streak rewards: a title bar whose back button passes TiaoZhanPanel.Home to
 * BackAct, then, for each PVPWinReward entry, a header bar labelled with the entry's key followed
 * by its rewards.
 */
using UnityEngine;

class StreakRewardPanel : PageBase
{
    /// <summary>
    /// Must be set before the back button is pressed, because invoking a null delegate throws.
    /// </summary>
    public System.Func<TiaoZhanPanel, MyPanelBase> BackAct;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(gameObject, -(62.5f * UIManager.ScreenPos2LocalPos),
                               MLString.LianSheng_JiangLi,
                               string.Empty,
                               null,
                               MLString.FAN_HUI, delegate
                               {
            this.BackAct(TiaoZhanPanel.Home);
        } ,
                               FontSize.TITLE);

        var scrollList = CreateScrollList(90, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "ScrollList", 135, true, 1.2f);
        foreach (var one in GameDataMng.GameInfo.PVPWinReward)
        {
            BossRankAwardPanel.AddBarItem(scrollList, "CommonBg/tiaotiao_bg", string.Format(MLString.LIAN_SHENG, one.Key));
            AddOneLevel(one.Value, scrollList);
        }
    }

    /// <summary>
    /// Adds cards, then items, then gold, then YuanBao; null collections and zero amounts are
    /// skipped. Item keys must exist in GameInfo.Item, since the indexer is used directly.
    /// </summary>
    void AddOneLevel(bagReward reward, UIScrollList scrollList)
    {
        if (reward.Card != null)
        {
            foreach (var one in reward.Card)
            {
                BossRankAwardPanel.AddOneCardInfo(scrollList, one.Key, one.Value);
            }
        }

        if (reward.Item != null)
        {
            foreach (var one in reward.Item)
            {
                var oneItem = GameDataMng.GameInfo.Item[one.Key];
                BossRankAwardPanel.AddOneItemInfo(scrollList, "DaoJu/" + oneItem.Image,
                                                  oneItem.Name, one.Value);
            }
        }

        if (reward.Gold != 0)
        {
            BossRankAwardPanel.AddOneItemInfo(scrollList, "DaoJu/TongQian",
                                              MLString.TONG_QIAN, reward.Gold);
        }
        if (reward.YuanBao != 0)
        {
            BossRankAwardPanel.AddOneItemInfo(scrollList, "DaoJu/YuanBao",
                                              MLString.YUAN_BAO, reward.YuanBao);
        }
    }
}
