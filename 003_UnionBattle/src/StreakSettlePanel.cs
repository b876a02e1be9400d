/*
 * Plays the result screen after a won streak battle: a dimmed backdrop, a win banner, a streak
 * counter built from digit sprites, the score rows and a tap-to-continue button. Init supplies the
 * battle data, the end callback and an optional reward, which are read later in the sequence.
 * Awake builds the first layer under m_Root, Start tweens the banner and schedules CreateLianSheng
 * and CreateCircle by name, and the SectorEffect end callback runs CreateScore, which adds the
 * continue button. Tapping it rebuilds m_Root and then either offers a gift that opens a BaoXiang
 * panel with the reward or calls endAction at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

internal class StreakSettlePanel : MyPanelBase
{
    private BattleInfo battleInfo;
    private Action endAction;
    private bagReward reward;
    private GameObject m_Root;
    private Goblin picWin;
    private Goblin scoreBG;
    private Goblin numBg;
    string mainPath = "TiaoZhan/";
    /// <summary>
    /// Starting displacement of the streak digits; CreateCircle moves each digit by the negated
    /// amount so it lands at its centred spot.
    /// </summary>
    Vector3 numdis = new Vector3(230, 130);
    private SectorEffect sectorEffect;
    /// <summary>
    /// Digit sprites, units digit first.
    /// </summary>
    List<Goblin> streakList;
    public StreakSettlePanel() { }
    /// <summary>
    /// Stores the data that CreateScore and the continue button read, so it has to be set before
    /// the timed sequence reaches them.
    /// </summary>
    public void Init(BattleInfo battleInfo, Action endAction, bagReward reward)
    {
        this.battleInfo = battleInfo;
        this.endAction = endAction;
        this.reward = reward;
    }
    /// <summary>
    /// numBg is created with a zero fade time and a clear colour so it stays invisible until
    /// CreateCircle turns it white.
    /// </summary>
    void Awake()
    {
        CreateRoot(Vector3.zero);
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);

        picWin = Goblin.CreateSimple(m_Root.transform, new Vector3(0, 60, -1), this.mainPath + "win");
        scoreBG = Goblin.CreateSimple(m_Root.transform, new Vector3(0, 50, -1), this.mainPath + "fire");
        numBg = Goblin.CreateSimple(scoreBG.transform, new Vector3(17.20442f, 0, -1), this.mainPath + "PVP/bg");
        numBg.SetFadeInTime(0);
        numBg.SetCellColor(Color.clear);
        sectorEffect = numBg.gameObject.AddComponent<SectorEffect>();
        // The streak count comes from the stored user info PVPWin, not from battleInfo.
        streakList = GetStreakNum(numBg.gameObject, GameDataMng.UserInfo.PVPWin);
    }
    public override void Start()
    {
        base.Start();
        //picWin SF
        iTween.ScaleFrom(picWin.gameObject, iTween.Hash("x", 3, "y", 3, "easeType", iTween.EaseType.spring, "time", 0.6f));
        // The banner first scales in over 0.6 s, then rises to y 120 after a 1.2 s delay.
        iTween.MoveTo(picWin.gameObject, iTween.Hash("y", 120, "time", 0.5f, "delay", 1.2f));
        Start2(1.4f);
    }
    private void Start2(float timeDelay)
    {
        // Invoke looks methods up by string, so renaming CreateLianSheng or CreateCircle stops
        // these calls without a compile error.
        Invoke("CreateLianSheng", timeDelay);//1.4f
        Invoke("CreateCircle", timeDelay + 0.2f);//1.6f
    }
    void CreateLianSheng()
    {
        Goblin lianSheng = Goblin.CreateSimple(scoreBG.transform, new Vector3(-32.95076f, 0, -1), mainPath + "PVP/liansheng");
        iTween.ScaleFrom(lianSheng.gameObject, iTween.Hash("x", 5f, "y", 5f, "time", 0.5f, "easetype", iTween.EaseType.spring));
    }
    /// <summary>
    /// The do-while places at least one digit, so a num of 0 still shows "0"; each further digit
    /// sits 15 units left of the one before.
    /// </summary>
    private List<Goblin> GetStreakNum(GameObject parent, int num)
    {
        List<Goblin> returnlist = new List<Goblin>();
        float offset = 15 * 0;
        float dis = 15;
        int count = 0;
        do
        {
            // Example for num 47: the 7 is placed at x 230, then the 4 at x 215; z moves 0.1
            // further for each digit.
            Goblin g = Goblin.CreateSimple(parent.transform, new Vector3(offset - dis * count + numdis.x, numdis.y, -count * 0.1f - 1), "ImageNum/PVP/" + (0 + num % 10), anchor: GBE_Anchor.MiddleLeft);
            ComUICtrl.SetGoblinSkewing(g, 0.3926991f);
            returnlist.Add(g);
            count++;
        }
        while ((num = num / 10) > 0);

        float minX = 20.625f;
        float count0 = (count - 1);
        // minX cancels out of the shift below, which is 7.5 for each digit after the first.
        float first = minX + count0 * dis;
        float third = (first - minX) * 0.5f;

        for (int i = 0; i < returnlist.Count; i++)
        {
            // Moves every digit right by half the row span; for 47, count is 2, first is 35.625
            // and the shift is 7.5, giving x 237.5 and 222.5.
            returnlist[i].transform.localPosition = returnlist[i].transform.localPosition + new Vector3((first - minX) * 0.5f, (0));
        }

        return returnlist;
    }
    /// <summary>
    /// Shows the number background and starts the sector effect, whose completion triggers
    /// CreateScore.
    /// </summary>
    void CreateCircle()
    {
        numBg.SetCellColor(Color.white);
        sectorEffect.BeStart = true;
        sectorEffect.EndAct = delegate
        {
            CreateScore();
        };
        for (int i = 0; i < streakList.Count; i++)
        {
            Goblin stnum = streakList[i];
            // Each digit slides back by numdis and shrinks from 6x scale, staggered 0.1 s apart
            // with the units digit first.
            iTween.MoveBy(stnum.gameObject, iTween.Hash("x", -numdis.x, "y", -numdis.y, "time", 0.3f, "delay", i * 0.1f));
            iTween.ScaleFrom(stnum.gameObject, iTween.Hash("x", 6, "y", 6, "time", 0.3f, "delay", i * 0.1f));
        }

    }
    void CreateScore()
    {
        GameObject scoreObj = new GameObject("scoreObj");
        scoreObj.transform.parent = m_Root.transform;
        scoreObj.transform.localPosition = Vector3.zero;
        float scoreOffsetX = -60;
        float scoreOffsetY = 0f;
        float scoreDis = 50f;
        float dis = -9;
        //连战积分

        ComUICtrl.CreatText(scoreObj, new Vector3(scoreOffsetX, scoreOffsetY), "shanghai", MLString.TiaoZhan_LianShengZhanGong, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        ComUICtrl.CreatText(scoreObj, new Vector3(scoreOffsetX + scoreDis, scoreOffsetY), "shanghai", battleInfo.PvPIntergral.ToString(), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        //评价积分

        ComUICtrl.CreatText(scoreObj, new Vector3(scoreOffsetX, scoreOffsetY + dis), "pingjia", MLString.TiaoZhan_PingJiaZhanGong, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        // Example: harm 30 plus time 20 gives an evaluation score of 50; with a PvP score of 120
        // the total below is 170.
        int score = battleInfo.HarmSorceIntergral + battleInfo.TimeSorceIntergral;
        ComUICtrl.CreatText(scoreObj, new Vector3(scoreOffsetX + scoreDis, scoreOffsetY + dis), "pingjia", score.ToString(), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left, SpriteText.Alignment_Type.Left);
        //综合积分==========
        int all = battleInfo.PvPIntergral + score;
        Goblin jinDu = Goblin.CreateSimple(m_Root.transform, new Vector3(30, -20, 0), "DownLoad/jindu", anchor: GBE_Anchor.MiddleLeft);
        ComUICtrl.CreateTextDJ(jinDu.gameObject, new Vector3(0f, 0, -1), "total", string.Format(MLString.TiaoZhan_ZongZhanGong, all), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 0f);
        // Tilts the total bar and its text 30 degrees.
        jinDu.transform.Rotate(0f, 0f, 30);
        //结束的块区域
        CreateFullScreenBtn();
    }

    /// <summary>
    /// Builds one row under m_Root: a sprite from mainPath plus texPath, and a right-anchored value
    /// text whose name is texPath plus "_Value".
    /// </summary>
    GameObject CreateOneItem(Vector3 pos, string texPath, string value)
    {
        GameObject oneitem = ComUICtrl.CreateObj(m_Root, pos, "OneItem");
        Vector3 fz = new Vector3(1.6f, 1.6f, 1);
        float value_item = 25.95575f;
        float value_Y = 0.775f;
        Goblin.CreateSimple(oneitem.transform, new Vector3(-30, 0, -1), mainPath + texPath, anchor: GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(oneitem.gameObject, new Vector3(value_item, value_Y, -1), texPath + "_Value", value, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Left);
        return oneitem;
    }
    /// <summary>
    /// Three rows start at x 104 and y -3, -16 and -29, then spring to x 0 with a 0.2 s stagger;
    /// when the last one finishes, the continue button is created by name.
    /// </summary>
    void CreateRank(float timeDelay)
    {
        float offsetY = -3.0f;
        float dis = -13;

        GameObject zongZhanGong = CreateOneItem(new Vector3(104f, offsetY, -1), "zi_zongzhangong", "[#fdee3e]" + GameDataMng.UserInfo.BossIntergral);

        offsetY += dis;
        GameObject meiRiPaiHang = CreateOneItem(new Vector3(104f, offsetY, -1), "zi_meirizhangongpaiming", "[#00fcf4]" + GameDataMng.UserInfo.DailyRank);

        offsetY += dis;
        GameObject zongZhanHang = CreateOneItem(new Vector3(104f, offsetY, -1), "zi_zongzhangongpaiming", "[#fe9601]" + GameDataMng.UserInfo.BossRank);
        iTween.MoveTo(zongZhanGong, iTween.Hash("x", 0, "time", 1, "easeType", iTween.EaseType.spring, "delay", (timeDelay)));
        iTween.MoveTo(meiRiPaiHang, iTween.Hash("x", 0, "time", 1, "delay", (timeDelay + 0.2f), "easeType", iTween.EaseType.spring));
        iTween.MoveTo(zongZhanHang, iTween.Hash("x", 0, "time", 1, "onComplete", "CreateFullScreenBtn", "onCompleteTarget", this.gameObject, "easeType", iTween.EaseType.spring, "delay", (timeDelay + 0.4f)));
    }
    /// <summary>
    /// Ranks 1 to 7 map to ss down to e, and any other value, including 0 or negative ones, maps to
    /// f; for example, 3 gives "TiaoZhan/level_a".
    /// </summary>
    string DetermineLevel(int level)
    {
        string nameLevel = string.Empty;
        switch (level)
        {
            case 1:
                nameLevel = "ss";
                break;
            case 2:
                nameLevel = "s";
                break;
            case 3:
                nameLevel = "a";
                break;
            case 4:
                nameLevel = "b";
                break;
            case 5:
                nameLevel = "c";
                break;
            case 6:
                nameLevel = "d";
                break;
            case 7:
                nameLevel = "e";
                break;
            default:
                nameLevel = "f";
                break;
        }
        return mainPath + "level_" + nameLevel;
    }
    void CreateFullScreenBtn()
    {
        ImageButton fullBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 0f, 1f, "[#fdfd7f]" + MLString.DIAN_JI_JI_XU, new Vector3(1f, 1f, 1f), -100, -45);
        fullBtn.ButtonCallBack = delegate
        {
            // Clears the result layer and the button before building the reward or finish layer.
            Destroy(m_Root);
            Destroy(fullBtn.gameObject);
            CreateRoot(new Vector3(0, 16.86469f, -10f));
            if (reward != null)
            {
                ComUICtrl.CreateLiBao(m_Root, mainPath + "libao", Vector3.zero, null);
                ComUICtrl.CreateBlinkBase(m_Root, delegate
                {
                    // The parent page is found before this panel is destroyed, so the BaoXiang
                    // panel hangs under the page and is handed endAction to call later.
                    PageBase pa = PageBase.getParentPage(gameObject);
                    Destroy(this.gameObject);
                    BaoXiang baoxiang = CreatePanel<BaoXiang>(pa.transform, new Vector3(0f, 0f, -30f));
                    baoxiang.SetData(reward, endAction);
                }, 1f, 1f, MLString.DIAN_JI_DA_KAI_LI_BAO, new Vector3(1f, 1f, 1f), -100, -43);
            }
            else
            {
                // With no reward, the panel hands control straight back to the caller.
                endAction();
            }
        };
    }


    /// <summary>
    /// Replaces any existing root, so each layer of the screen is built under a fresh m_Root.
    /// </summary>
    private void CreateRoot(Vector3 pos)
    {
        if (m_Root != null)
        {
            GameObject.Destroy(m_Root);
        }
        m_Root = new GameObject("Root");
        m_Root.transform.parent = this.transform;
        // The new root sits at this panel's own local position plus pos, not at pos alone.
        m_Root.transform.localPosition = this.transform.localPosition + pos;
    }
}
