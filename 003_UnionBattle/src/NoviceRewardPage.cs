/*
 * Shows the current novice round's reward cards in a horizontal list that does not scroll by
 * touch, leaving out rewards whose ShowType is above IsOldPlayer. Picking one sets a static flag
 * and sends a claim request. The card id in the response opens a card gain page.
 */
using LitJson;
using UnityEngine;

class NoviceRewardPage : PageBase
{
    private UIScrollList _rewardList;

    /// <summary>
    /// Set as soon as a card is picked, before the request gets an answer.
    /// </summary>
    public static bool FirstCardReward = false;

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public int IsOldPlayer
    {
        get;
        set;
    }
    public override void Start()
    {
        base.Start();

        _rewardList = ComUICtrl.CreateScrollList(gameObject, new Vector3(0.4F, -1.293214F, -5), "RewardList", new Vector2(133.33f, 145), false, UIScrollList.ORIENTATION.Horizontal, 0f);
        _rewardList.touchScroll = false;

        NoviceInfo round;

        if (GameDataMng.GameInfo.TaskNovice.TryGetValue(GameDataMng.UserInfo.NoviceRound, out round))
        {
            foreach (var reward in round.Reward)
            {
                // IsOldPlayer acts as the highest ShowType shown. With its default of 0, only
                // rewards with a ShowType of 0 or below appear.
                if (reward.Value.ShowType > IsOldPlayer)//最大显示号码
                {
                    continue;
                }
                string id = reward.Key.ToString();
                SelectNode node = ComUICtrl.CreateComponent<SelectNode>(null, Vector3.zero);
                node.SetData(reward.Value, () => { SelectCallBack(id); });

                _rewardList.AddItem(node.gameObject);
            }
        }
    }

    private void SelectCallBack(string id)
    {
        FirstCardReward = true;
        WebRequest request = new WebRequest("TaskNovice", "awardTaskNovice", 
            msg=>
            {
                GainCardPage gain = CreatePage<GainCardPage>(true);
                // The card id comes back as a string and is parsed. The page opened here returns
                // through the main menu action assigned below.
                gain.AddOrgCard(int.Parse((string) msg["CardID"]));
                gain.ReturnAct = MainMenuMeths.Inst.SetBtnMainZhuYe;
            },
            new string[] { string.Empty, id });
    }
}
