/*
 * Builds the daily PVP ranking screen: a reward countdown strip, a column header, and a scrolling
 * list with one row per ranked player. A title bar switches tabs through the selector callback.
 * Init must run before Start, because Start builds everything from the DailyRankInfo and
 * selectAction that Init stores; TiaoZhanPage calls Init right after creating the panel. Each
 * frame, Update then shows the remaining seconds from sendRewardTime. Once they reach zero, it
 * replaces the number sprite with a refresh message in the tip label.
 */
using System;
using UnityEngine;

class DailyRankPVPPanel : PageBase
{
    private const int RANK_MAX = 10;
    /// <summary>
    /// Depth given to the title bar and to every container made through CreateObject.
    /// </summary>
    protected float z = -201;

    /// <summary>
    /// Vertical positions of the fixed rows: index 0 is the countdown strip and index 1 the column
    /// header.
    /// </summary>
    protected float[] objPos = new float[] {
        80.18024f,													
        67.46287f,											
        -61.11219f,											
        -73.5f
    };
    /// <summary>
    /// Column x positions for rank, player name and score in the header. Each list row also uses
    /// indexes 1 and 2 for name and score, so they sit under their headers.
    /// </summary>
    protected float[] x_Pos = new float[] {
        -57f,											
        -23.34368f,											
        40f
    };

    private Vector3 scale = new Vector3(1.25f, 1.25f, 1f);

    protected string startTime = String.Empty;
    NumberSprite cutdown;
    SpriteText tip;

    /// <summary>
    /// Seeded by Init from dailyRankInfo.sendRewardTime. CreateTimeInfo and Update read its
    /// Seconds.
    /// </summary>
    private CountdownTimer sendRewardTime = new CountdownTimer();
    /// <summary>
    /// Tab selector from the owning page: called with a TiaoZhanPanel value, it builds that tab and
    /// returns the panel it reports.
    /// </summary>
    Func<TiaoZhanPanel, MyPanelBase> selectAction;
    private string mainPath = "TiaoZhan/";

    DailyRankInfo dailyRankInfo;

    public override int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public void Init(DailyRankInfo dailyRankInfo, Func<TiaoZhanPanel, MyPanelBase> selectAction)
    {
        this.dailyRankInfo = dailyRankInfo;
        this.selectAction = selectAction;
        sendRewardTime.Seconds = dailyRankInfo.sendRewardTime;
    }

    public override void Start()
    {
        base.Start();

        // The first title button opens the JunXian tab and gives that panel a back callback that
        // reselects DailyRank_PVP, so going back lands here again. The cast expects the selector
        // to return a JunXianPanel for JunXian. The FAN_HUI button goes to Home.
        ComUICtrl.CreateTitle2(gameObject, z, MLString.MEI_RI_PAI_MING, String.Format(MLString.PVP_JunXian, String.Empty), () =>
        {
            MyPanelBase myPanel = selectAction(TiaoZhanPanel.JunXian);
            (myPanel as JunXianPanel).Init(()=>
            {
                selectAction(TiaoZhanPanel.DailyRank_PVP);
            });
        }, MLString.FAN_HUI, () =>
        {
            selectAction(TiaoZhanPanel.Home);
        }, FontSize.TITLE);


        // CreateTimeInfo sets tip and cutdown, which Update depends on.
        CreateTimeInfo();
        CreateTitle();
        CreateRank();
    }

    protected override void Update()
    {
        base.Update();
        // Skipped while cutdown is null. Once its GameObject is destroyed, Unity reports cutdown
        // as null, so the switch to REFRESH_TIP2 happens only once.
        if (cutdown != null)
        {
            if (sendRewardTime.Seconds > 0)
            {
                // Example: if GetTimeStr yields "01:05:09", the sprite receives "01m05m09".
                cutdown.SetNumber(ResetNumberSprite(MyTime.GetTimeStr((int)sendRewardTime.Seconds)));
                cutdown.SetFadeInTime(0);
            }
            else
            {
                GameObject.Destroy(cutdown.gameObject);
                Vector3 tipPos = tip.transform.localPosition;
                // With the number sprite gone, the tip is moved to a fixed x and its text is
                // replaced.
                tipPos.x = -39.92097f;
                tip.transform.localPosition = tipPos;
                tip.Text = MLString.REFRESH_TIP2;
            }
        }
    }


    protected virtual void CreateTimeInfo()
    {
        GameObject obj = CreateObject("TimeInfo", new Vector3(0, objPos[0], z));
        Goblin gob = Goblin.CreateSimple(obj.transform, new Vector3(-17.8479f, 0), mainPath + "msg_long", anchor: GBE_Anchor.MiddleCenter);
        // The last CreatText argument is 30 while the countdown is positive and 100 if it had
        // already run out when the strip was built.
        float fSize = 30;
        if (sendRewardTime.Seconds <= 0)
        {
            fSize = 100;
        }
        tip = ComUICtrl.CreatText(gob.gameObject, new Vector3(-45.14361f, 0, -1), "TimeLeft", MLString.FA_SONG_JIANG_LI_DAO_JI_SHI, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, fSize);
        cutdown = ComUICtrl.CreateNumSprite(gob.gameObject, new Vector3(17.72676f, 0), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Center);
    }

    void CreateTitle()
    {
        GameObject obj = CreateObject("Label", new Vector3(0, objPos[1], z));
        ComUICtrl.CreatText(obj, new Vector3(x_Pos[0], 0), "Rank", MLString.RANK, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(obj, new Vector3(x_Pos[1], 0), "PlayerName", MLString.WAN_JIA, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
        ComUICtrl.CreatText(obj, new Vector3(x_Pos[2], 0), "Exploit", MLString.JI_FEN, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);
    }


    private UIScrollList scrollList;
    void CreateRank()
    {
        scrollList = CreateScrollList(63.13893f, BG_Botton_Y / UIManager.ScreenPos2LocalPos, "list", 135, true, 1.2f);

        var rankDict = dailyRankInfo.Rank;
        // One row per dictionary entry, in the dictionary's enumeration order. The entry's Rank
        // field, not its key, chooses the crown and the number shown.
        foreach (var kvp in rankDict)
        {
            BossRankItemInfo bossRankItem = kvp.Value;
            GameObject itemObj = ComUICtrl.CreateComponent<UIListItemContainer>(transform, Vector3.zero).gameObject;
            string imageStr = String.Empty;
            string bgPath = mainPath + "jiangli_";
            // Ranks of 3 or lower get crown_N and background jiangli_N; every other rank uses
            // jiangli_4 with no crown. Rank 2 gives crown_2 and jiangli_2; rank 7 gives jiangli_4.
            // A rank of 0 or below would also take this branch.
            if (bossRankItem.Rank <= 3)
            {
                imageStr = mainPath + "crown_" + bossRankItem.Rank;
                bgPath += bossRankItem.Rank;
            }
            else
            {
                bgPath += 4;
            }

            float posY = 4.884777f;
            Goblin Bg = Goblin.CreateSimple(itemObj.transform, Vector3.zero, bgPath, anchor: GBE_Anchor.MiddleCenter);
            if (!String.IsNullOrEmpty(imageStr))
            {
                Goblin.CreateSimple(Bg.transform, new Vector3(-52.7535f, -0.2108803f, -1), imageStr, anchor: GBE_Anchor.MiddleCenter);
            }

            string color = String.Empty;
            // The signed-in user's row gets a COMMON_YELLOW prefix on name and score. All other
            // rows get an empty prefix.
            if (bossRankItem.ID == GameDataMng.UserInfo.ID)
            {
                color = MLString.COMMON_YELLOW;
            }

            NumberSprite m_num = ComUICtrl.CreateNumSprite(Bg.gameObject, new Vector3(-52.87293f, -0.02086258f, -1), "ImageNum/TiaoZhan", 32, NumberSprite.Align.Left);
            m_num.transform.localScale = new Vector3(0.672f, 0.672f, 1);
            m_num.SetNumber(bossRankItem.Rank.ToString());

            ComUICtrl.CreatText(Bg.gameObject, new Vector3(x_Pos[1], posY, -1), "Name", color + bossRankItem.NickName, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            ComUICtrl.CreatText(Bg.gameObject, new Vector3(x_Pos[2], posY, -1), "Intergral", color + bossRankItem.Intergral, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            // The rating text is the PvpList entry at the index CheckPingJi picks, formatted into
            // PVP_PingJi.
            int pingJiIndex = CheckPingJi(bossRankItem.PingJi);
            String pingJiStr = MLString.PvpList[pingJiIndex];
            ComUICtrl.CreatText(Bg.gameObject, new Vector3(x_Pos[1], -3.513718f, -1), "JiangLi", String.Format(MLString.PVP_PingJi,pingJiStr), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left, 100, 0, true);

            scrollList.AddItem(itemObj);
        }
    }

    /// <summary>
    /// Maps the server rating to a PvpList index: -1 gives 0, 1 gives 2, 2 gives 3, and any other
    /// value, including 0 or 3, gives 1.
    /// </summary>
    private int CheckPingJi(int pingJi)
    {
        switch (pingJi)
        {
            case -1:
                return 0;
            case 1:
                return 2;
            case 2:
                return 3;
            default:
                return 1;
        }
    }

    protected GameObject CreateObject(string name, Vector3 pos)
    {
        // Creates a new GameObject named name, parented to this panel at local position pos. Each
        // fixed row is built inside one.
        return new GameObject(name) { transform = { parent = this.transform, localPosition = pos } };
    }


    /// <summary>
    /// Two-button bar: the left button calls SetBtnMainNeiZheng and the right button destroys this
    /// panel.
    /// </summary>
    protected virtual void CreateBtn()
    {
        GameObject obj = CreateObject("BtnObj", new Vector3(0, 0, z));
        ComUICtrl.CreateTexButton(obj, new Vector3(-34, 0), () =>
        {
            MainMenuMeths.Inst.SetBtnMainNeiZheng();
        }, MLString.QU_CHUANG_GUAN, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);

        ComUICtrl.CreateTexButton(obj, new Vector3(34, 0), DestroySelf, MLString.FAN_HUI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center);
    }


    /// <summary>
    /// Returns num with every ':' replaced by 'm' and all other characters kept in order. Empty
    /// input gives an empty string.
    /// </summary>
    private string ResetNumberSprite(string num)
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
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
