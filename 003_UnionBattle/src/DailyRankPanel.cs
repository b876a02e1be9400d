/*
 * Builds a daily ranking page: a reward countdown row, a header row, and one scroll-list row per
 * ranked player. Init must run before Start, because Start's builders read the stored rank data
 * and the back action. Init copies the seconds until rewards are sent into a CountdownTimer.
 * Update redraws that value on a number sprite each frame. Once it reaches zero, Update removes
 * the sprite and swaps the tip text. Each row shows the rank badge, the name, the score and the
 * daily reward looked up by rank, with the current user's text prefixed in a highlight color.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System;
using System.Text;

/// <summary>
/// 每日排名奖惩数据
/// </summary>
public class DailyRankInfo
{
    public Dictionary<int, BossRankItemInfo> Rank;
    public int Stage;
    public string StartTime;
    /// <summary>
    /// 距离奖励发放时间（秒）
    /// </summary>
    public int sendRewardTime;
}

class DailyRankPanel : PageBase
{
    const int RANK_MAX = 10;
    NumberSprite cutdown;
    SpriteText tip;
    Action fanHuiAction;
    DailyRankInfo dailyRankInfo;
    /// <summary>
    /// Starts empty; Init sets its Seconds from the rank data before the page is built.
    /// </summary>
    CountdownTimer sendRewardTime = new CountdownTimer();
    /// <summary>
    /// Shared depth passed to every row and header this page creates.
    /// </summary>
    protected float z = -201f;
    protected string startTime = string.Empty;
    /// <summary>
    /// Only entries 0 and 1 are read here: the y of the countdown row and of the header row.
    /// </summary>
    protected float[] objPos = { 80.18024f, 67.46287f, -61.11219f, -73.5f};
    /// <summary>
    /// Column x positions for rank, name and score, shared by the header and the list rows.
    /// </summary>
    protected float[] x_Pos = { -57f, -23.34368f, 40f };
    Vector3 scale = new Vector3(1.25f, 1.25f, 1f);
    string mainPath = "TiaoZhan/";
    UIScrollList scrollList;
    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override string BG_Name { get { return "QiangHua/bg"; } }

    public void Init(DailyRankInfo dailyRankInfo, Action fanHuiAction)
    {
        this.dailyRankInfo = dailyRankInfo;
        this.fanHuiAction = fanHuiAction;
        // This must happen before Start, since CreateTimeInfo chooses the tip layout from this
        // value.
        this.sendRewardTime.Seconds = dailyRankInfo.sendRewardTime;
    }

    public override void Start()
    {
        base.Start();

        ComUICtrl.CreateTitle2(gameObject, z, MLString.MEI_RI_PAI_MING, string.Empty, null, MLString.FAN_HUI, this.fanHuiAction);

        // The countdown row is built before the rank list so that the tip and cutdown fields exist
        // by the time Update reads them.
        CreateTimeInfo();
        CreateTitle();       
        CreateRank(); 
    }

    protected override void Update()
    {
        base.Update();

        if (cutdown != null)
        {
            // The time string is reformatted every frame with colons turned into 'm' by
            // ResetNumberSprite before it reaches the number sprite.
            if (sendRewardTime.Seconds > 0)
            {
                cutdown.SetNumber(ResetNumberSprite(MyTime.GetTimeStr(((int)sendRewardTime.Seconds))));
                cutdown.SetFadeInTime(0f);
            }
            else
            {
                // Once no time is left, the countdown digits are removed and the same tip object
                // is reused to show the refresh message.
                UnityEngine.Object.Destroy(cutdown.gameObject);
                tip.Text = MLString.REFRESH_TIP;
            }
        }
    }

    protected virtual void CreateTimeInfo()
    {
        GameObject BottomObj = CreateObject("TimeInfo", new Vector3(0f, objPos[0], z));

        Goblin gl3 = Goblin.CreateSimple(BottomObj.transform, new Vector3(-17.8479f, 0f),
           mainPath + "msg_long", null);

        float x = 30;
        // The numeric argument given to the tip text is 30 while a countdown is pending and 100
        // when it is already at or below zero.
        if (sendRewardTime.Seconds <= 0)
        {
            x = 100;
        }

        tip = ComUICtrl.CreatText(gl3.gameObject, new Vector3(-45.14361f, 0f, -1f),
            "TimeLeft", MLString.FA_SONG_JIANG_LI_DAO_JI_SHI, Color.white,
           FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left,
           x, 0, true);

        cutdown = ComUICtrl.CreateNumSprite(gl3.gameObject, new Vector3(17.72676f, 0f), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
    }

    void CreateTitle()
    {
        GameObject IndexObj = CreateObject("Label", new Vector3(0f, objPos[1], z));

        ComUICtrl.CreatText(IndexObj, new Vector3(x_Pos[0], 0f), "Rank", MLString.RANK,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(IndexObj, new Vector3(x_Pos[1], 0f), "PlayerName", MLString.WAN_JIA,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

        ComUICtrl.CreatText(IndexObj, new Vector3(x_Pos[2], 0f), "Exploit", MLString.JI_FEN,
            Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }

    void CreateRank()
    {
        scrollList = CreateScrollList(63.13893f, BG_Botton_Y/ UIManager.ScreenPos2LocalPos, "list", 135f, true, 1.2f);

        Dictionary<int, BossRankItemInfo> rankList = dailyRankInfo.Rank;
        // Rows are added in the dictionary's enumeration order, and the keys themselves are not
        // read; each row's position label comes from rankInfo.Rank.
        foreach (KeyValuePair<int, BossRankItemInfo> item in rankList)
        {
            BossRankItemInfo rankInfo = item.Value;
            GameObject TextObj = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
               
            string Crown = string.Empty;
            string jiangBei = mainPath + "jiangli_";
            // Ranks up to 3 get their own background plus a crown overlay, and every other rank
            // shares background 4. For example, rank 2 uses "TiaoZhan/jiangli_2" with
            // "TiaoZhan/crown_2", while rank 7 uses "TiaoZhan/jiangli_4" and has no crown.
            if (rankInfo.Rank <= 3)
            {
                Crown = mainPath + "crown_" + rankInfo.Rank;
                jiangBei += rankInfo.Rank;
            }
            else
            {
                jiangBei += 4;
            }
            float yPos = 4.884777f;
            Goblin gl2 = Goblin.CreateSimple(TextObj.transform, Vector3.zero,
          jiangBei, null);
            if (!string.IsNullOrEmpty(Crown))
            {
                 Goblin gl3 = Goblin.CreateSimple(gl2.transform,
                     new Vector3(-52.7535f, -0.2108803f, -1f),
              Crown, null);
            }

            string indexCol = string.Empty;
            // Only the row whose ID equals the logged-in user's ID gets the color prefix on its
            // name and score; other rows keep an empty prefix.
            if (rankInfo.ID == GameDataMng.UserInfo.ID)
            {
                indexCol = MLString.COMMON_YELLOW;
            }
            NumberSprite Index = ComUICtrl.CreateNumSprite(gl2.gameObject, new Vector3(-52.87293f, -0.02086258f, -1f),
                "ImageNum/TiaoZhan", 32, NumberSprite.Align.Left);
            Index.transform.localScale = new Vector3(0.672f, 0.672f, 1f);

            Index.SetNumber(rankInfo.Rank.ToString());

            ComUICtrl.CreatText(gl2.gameObject, new Vector3(x_Pos[1], yPos, -1),
                "Name", indexCol + rankInfo.NickName, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);


            ComUICtrl.CreatText(gl2.gameObject, new Vector3(x_Pos[2], yPos, -1),
                "Intergral", indexCol + rankInfo.Intergral.ToString(), Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);  

            int rankReward = 0;
            string hasReward = string.Empty;
            // A score of 0 shows the "nothing" text. Otherwise the reward amount is looked up by
            // rank, and a rank with no configured reward leaves the text empty.
            if (rankInfo.Intergral == 0)
            {
                hasReward = MLString.NOTHING;
            }
            else if (GameDataMng.GameInfo.BossDayRankReward.TryGetValue(rankInfo.Rank, out rankReward))
            {
                hasReward = String.Format(MLString.ZHAN_YI_MEI_RI_JIANG_LI, rankReward);
            }
		
            // The y offset works out to about -3.51, which places the reward line below the name
            // and score line that sits at yPos.
            ComUICtrl.CreatText(gl2.gameObject, new Vector3(x_Pos[1], -12.513718f + 8.999999f, -1f),
                "JiangLi", string.Format(MLString.Taofa_JiangLi, string.Empty)+"  "+hasReward, Color.white, FontSize.SML,
                SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 88, 0, true);

            scrollList.AddItem(TextObj);
        }
    }

    /// <summary>
    /// Returns display text for one reward bag, or empty when isShowReward is false or the bag
    /// cannot be described. The categories are checked in a fixed priority of CShred, Card, Item,
    /// YuanBao, Gold, and only the first non-empty one is formatted. A CShred bag goes through the
    /// shred formatter with isHuFu set, so its text carries the extra suffix.
    /// </summary>
    string SetRewardInfo(GameObject parent, int rewardID, bool isShowReward, string color)
    {
        if (!isShowReward) return string.Empty;

        string ret = string.Empty;
        bagReward rewardBag = null;
        if (GameDataMng.GameInfo.BagReward.TryGetValue(rewardID, out rewardBag))
        {
            if (rewardBag.CShred != null && rewardBag.CShred.Count != 0)
            {
                ret = SetRewardInfoShred(parent, rewardBag.CShred, isShowReward, color, true);
            }
            else if (rewardBag.Card != null && rewardBag.Card.Count != 0)
            {
                ret = SetRewardInfoShred(parent, rewardBag.Card, isShowReward, color);
            }
            else if (rewardBag.Item != null && rewardBag.Item.Count != 0)
            {
                ret = SetRewardInfoItem(parent, rewardBag.Item, isShowReward, color);
            }
            else if (rewardBag.YuanBao > 0)
            {
                ret = SetRewardInfoYuanBao(parent, rewardBag.YuanBao, isShowReward, color);
            }
            else if (rewardBag.Gold > 0)
            {
                ret = SetRewardInfoYinLiang(parent, rewardBag.Gold, isShowReward, color);
            }
            else
            {
                MyDebug.LogError("Reward bag is empty or reward bag contains wrong reward");
            }
        }
        else
        {
            MyDebug.LogError("Wrong rewardID!");
        }

        return ret;
    }

    /// <summary>
    /// Formats as color + card name + optional suffix + " X " + count for the first entry
    /// enumerated, so a count of 5 ends in " X 5". An empty dictionary yields an empty string.
    /// </summary>
    string SetRewardInfoShred(GameObject parent, Dictionary<int, int> shred, bool isShowReward, string color, bool isHuFu = false)
    {
        foreach (KeyValuePair<int, int> item in shred)
        {
            CardOrgAttr cardAttr = GameDataMng.GameInfo.CardAllInfo[item.Key];
            return color + cardAttr.Name + (isHuFu ? MLString.HU_FU : string.Empty) + " X " + item.Value;
        }
        return string.Empty;
    }

    /// <summary>
    /// Same format as the shred version, but it names the entry from the item table instead of the
    /// card table.
    /// </summary>
    string SetRewardInfoItem(GameObject parent, Dictionary<int, int> items, bool isShowReward, string color)
    {
        foreach (KeyValuePair<int, int> item in items)
        {
            OneItemInfo itemInfo = GameDataMng.GameInfo.Item[item.Key];
            return color + itemInfo.Name + " X " + item.Value;
        }

        return string.Empty;
    }

    string SetRewardInfoYuanBao(GameObject parent, int yuanBao, bool isShowReward, string color)
    {
        return color + MLString.YUAN_BAO + " X " + yuanBao;
    }

    string SetRewardInfoYinLiang(GameObject parent,int yinLiang,bool isShowReward, string color)
    {
        return color + MLString.TONG_QIAN + " X " + yinLiang;
    }

    /// <summary>
    /// Creates an empty child of this page at a local position; every row and button group here
    /// hangs off such an object.
    /// </summary>
    protected GameObject CreateObject(string name, Vector3 pos)
    {
        GameObject obj = new GameObject(name);
        obj.transform.parent = transform;
        obj.transform.localPosition = pos;
        return obj;
    }

    /// <summary>
    /// Two buttons at x -34 and 34. The left one calls MainMenuMeths.Inst.SetBtnMainNeiZheng, and
    /// the right one destroys this page.
    /// </summary>
    protected virtual void CreateBtn()
    {
        GameObject BtnObj = CreateObject("BtnObj", new Vector3(0f, 0f, z));

        ComUICtrl.CreateTexButton(BtnObj, new Vector3(-34f, 0f),
                () =>
                {
                    MainMenuMeths.Inst.SetBtnMainNeiZheng();
                },
                MLString.QU_CHUANG_GUAN, "CommonBtnUI/button_H",
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                FontSize.None, 30);

        ComUICtrl.CreateTexButton(BtnObj, new Vector3(34f, 0f),
                DestroySelf,
                MLString.FAN_HUI, "CommonBtnUI/button_H",
                SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center,
                FontSize.None, 30);
    }

    /// <summary>
    /// Replaces each ':' with 'm' and keeps every other character; for example, "01:23:45" becomes
    /// "01m23m45".
    /// </summary>
    string ResetNumberSprite(string num)
    {
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < num.Length; i++)
        {
            if (num[i] == ':')
            {
                sb.Append('m');
            }
            else
            {
                sb.Append(num[i]);
            }
        }
        return sb.ToString();
    }
}
