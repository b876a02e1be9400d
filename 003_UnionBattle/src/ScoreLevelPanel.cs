/*
 * Shows the end-of-battle result panel, then hands off to the reward panel. Init stores the battle
 * data, two callbacks and the reward, and must run before Start, because the later steps read
 * battleInfo. Start builds the container, backdrop and an animated win image, and Start2 slides in
 * two rating rows. The last tween of Start2 calls CreateScore by name; CreateScore prints the
 * merit lines and the total, then adds a full-screen continue button. Pressing that button swaps
 * the content for a gift pack whose button destroys this panel and opens BaoXiang.
 */
using UnityEngine;
using System;

/// <summary>
/// 战斗信息结算
/// </summary>
class ScoreLevelPanel : MyPanelBase
{
    /// <summary>
    /// 战斗信息
    /// </summary>
    BattleInfo battleInfo;
    /// <summary>
    /// Not called here; it is passed on to BaoXiang together with reward.
    /// </summary>
    System.Action endAction;
    /// <summary>
    /// Invoked when the first continue button is pressed; a null value would throw at that point.
    /// </summary>
    System.Action desUserInfo;
    bagReward reward;

    /// <summary>
    /// Texture path prefix for most images on this panel, including the level icons built by
    /// DetermineLevel.
    /// </summary>
    string mainPath = "TiaoZhan/";

    /// <summary>
    /// Container for all visible content; CreateRoot replaces it, so everything under it is removed
    /// together.
    /// </summary>
    GameObject m_Root;
    Goblin picWin;
    Goblin scoreBG;

    public ScoreLevelPanel()
        : base()
    {
        
    }

    /// <summary>
    /// 界面参数
    /// </summary>
    public void Init(BattleInfo battleInfo,Action endAction, Action desUserInfo, bagReward reward)
    {
        this.battleInfo = battleInfo;
        this.endAction = endAction;
        this.desUserInfo = desUserInfo;
        this.reward = reward;

    }
    // Use this for initialization
    public override void Start()
    {
        base.Start();
        CreateRoot(Vector3.zero);

        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, Vector3.zero, 0.4f);
      
        // ScaleFrom starts the image at three times its size and springs back to normal size over
        // 0.6s; the next tween lifts it to y 120 after 1.2s.
        picWin = Goblin.CreateSimple(m_Root.transform, new Vector3(0, 60, -1), mainPath + "win", null, GBE_Anchor.TopCenter);

        iTween.ScaleFrom(picWin.gameObject, iTween.Hash("x",3,"y",3,"easeType",iTween.EaseType.spring,"time",0.6f));
        iTween.MoveTo(picWin.gameObject, iTween.Hash("y", 120, "time", 0.5f, "delay", 1.2f));


        // The rating rows begin sliding in 1.4s after Start.
        Start2(1.4f);
    }

    /// <summary>
    /// 刷新
    /// </summary>
    void Start2(float timeDelay)
    {

        scoreBG = Goblin.CreateSimple(m_Root.transform, new Vector3(0, 50, -1), mainPath + "fire", null, GBE_Anchor.TopCenter);
        
        // Each row is created off to the right (x 130 and 150) and tweened to x 0 and 20, so it
        // slides into place.
        GameObject scoreObj = ComUICtrl.CreateObj(scoreBG.gameObject, new Vector3(130, 16, -1), "HarmObj",false);
        Goblin.CreateSimple(scoreObj.transform, new Vector3(-33.51525f, 0), mainPath + "zi_shanghaipingjia", null, GBE_Anchor.TopCenter);
        Goblin.CreateSimple(scoreObj.transform, new Vector3(7.244728f, 0, -1), DetermineLevel(battleInfo.HarmSorce), null, GBE_Anchor.TopCenter);


        GameObject scoreObj2 = ComUICtrl.CreateObj(scoreBG.gameObject, new Vector3(150, -16, -1), "TimeObj",false);
        Goblin.CreateSimple(scoreObj2.transform, new Vector3(-33.51525f, 0), mainPath + "zi_shijianpingjia", null, GBE_Anchor.TopCenter);
        Goblin.CreateSimple(scoreObj2.transform, new Vector3(7.244728f, 0, -2), DetermineLevel(battleInfo.TimeSorce), null, GBE_Anchor.TopCenter);

        float moveOutTime = 0.1f;
        iTween.MoveTo(scoreObj, iTween.Hash("x", 0, "easeType", iTween.EaseType.spring, "time", moveOutTime, "delay", timeDelay));
        // iTween calls CreateScore by its name string on this object, so renaming that method
        // breaks this step. With moveOutTime 0.1 and a delay of timeDelay + 0.1, the call comes
        // about 1.6s after Start.
        iTween.MoveTo(scoreObj2, iTween.Hash("x", 20, "onComplete", "CreateScore", "onCompleteTarget", base.gameObject, "easeType", iTween.EaseType.spring, "time", moveOutTime, "delay", timeDelay + 0.1f));



    }
    

    //创建战功积分
    void CreateScore()
    {
        GameObject root = new GameObject("scoreObj");
        root.transform.parent = m_Root.transform;
        root.transform.localPosition = Vector3.zero;

        // Labels sit at x -60 and values 50 units to their right; each of the three rows is 9
        // units below the previous one.
        float moveX = -60;
        float posY = 0;
        float valueMOveX = 50;
        float moveY = -9;

        //战功积分
        ComUICtrl.CreatText(root, new Vector3(moveX, posY, 0), "shanghai", MLString.TiaoZhan_ShangHaiZhanGong, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(root, new Vector3(moveX + valueMOveX, posY, 0), "shanghai", battleInfo.intergral.ToString(), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

        ComUICtrl.CreatText(root, new Vector3(moveX, posY + moveY, 0), "pingjia", MLString.TiaoZhan_PingJiaZhanGong, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        // The evaluation merit is the sum of the harm and time integrals.
        int pingjiaScore = battleInfo.HarmSorceIntergral + battleInfo.TimeSorceIntergral;
        ComUICtrl.CreatText(root, new Vector3(moveX + valueMOveX, posY + moveY, 0), "pingjia", pingjiaScore.ToString(), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

        ComUICtrl.CreatText(root, new Vector3(moveX, posY + moveY * 2, 0), "jisha", MLString.TiaoZhan_JiShaZhanGong, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);
        ComUICtrl.CreatText(root, new Vector3(moveX + valueMOveX,  posY + moveY * 2, 0), "jisha", battleInfo.killIntergral.ToString(), Color.yellow, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

        // Worked example: intergral 100, killIntergral 20, harm 30 and time 10 give a pingjiaScore
        // of 40 and a total of 160.
        int totalScore = battleInfo.intergral + battleInfo.killIntergral + pingjiaScore;

        // This image path does not use mainPath; the bar and its text are tilted 30 degrees.
        Goblin Line = Goblin.CreateSimple(m_Root.transform, new Vector3(30, -20, 0), "DownLoad/jindu", null, GBE_Anchor.TopCenter);
        ComUICtrl.CreateTextDJ(Line.gameObject, new Vector3(0, 0, -1), "total", string.Format(MLString.TiaoZhan_ZongZhanGong,totalScore), Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left);
        Line.transform.Rotate(0, 0, 30);


        CreateFullScreenBtn();
    }

    /// <summary>
    /// Builds one row: an icon at x -30 and a right-anchored value whose name is the texture key
    /// plus "_Value".
    /// </summary>
    GameObject CreateOneItem(Vector3 pos, string texPath, string value)
    {
        GameObject obj = ComUICtrl.CreateObj(m_Root, pos, "OneItem",false);

        float txtAddX = 25.95575f;
        float txtMoveY = 0.775f;

        Goblin.CreateSimple(obj.transform, new Vector3(-30, 0, -1), mainPath + texPath, null, GBE_Anchor.MiddleCenter);
        ComUICtrl.CreatText(obj.gameObject, new Vector3(txtAddX, txtMoveY, -1), texPath + "_Value", value, Color.white, FontSize.BIG, SpriteText.Anchor_Pos.Middle_Right);

        return obj;
    }

    /// <summary>
    /// Rows sit at y -3, -16 and -29, start at x 104 and slide to 0 at 0.2s intervals; the last
    /// tween calls CreateFullScreenBtn by name.
    /// </summary>
    void CreateRank(float timeDelay)
    {
        float pinY = -3;
        float movePinY = -13;

        //战功级别
        GameObject lvObj = CreateOneItem(new Vector3(104, pinY, -1), "zi_zongzhangong", "[#fdee3e]" + GameDataMng.UserInfo.BossIntergral);


        pinY += movePinY;
        GameObject day = CreateOneItem(new Vector3(104, pinY, -1), "zi_meirizhangongpaiming", "[#00fcf4]" + GameDataMng.UserInfo.DailyRank);


        pinY += movePinY;
        GameObject boss = CreateOneItem(new Vector3(104, pinY, -1), "zi_zongzhangongpaiming", "[#fe9601]" + GameDataMng.UserInfo.BossRank);

        iTween.MoveTo(lvObj, iTween.Hash("x", 0, "time", 1, "easeType", iTween.EaseType.spring, "delay", timeDelay));
        iTween.MoveTo(day, iTween.Hash("x", 0, "time", 1, "delay", timeDelay + 0.2f, "easeType", iTween.EaseType.spring));
        iTween.MoveTo(boss, iTween.Hash("x", 0, "time", 1, "onComplete", "CreateFullScreenBtn", "onCompleteTarget", base.gameObject, "easeType", iTween.EaseType.spring, "delay", timeDelay + 0.4f));
    }

    /// <summary>
    /// Codes 1 to 7 map to ss, s, a, b, c, d and e; any other value, including 0 or a negative,
    /// gives f. For example, 3 returns "TiaoZhan/level_a".
    /// </summary>
    string DetermineLevel(int level)
    {
        string pingji = string.Empty;

        switch (level)
        {
            case 1:pingji = "ss" ;break;
            case 2:pingji = "s";break;
            case 3:pingji = "a";break;
            case 4:pingji = "b";break;
            case 5:pingji = "c";break;
            case 6:pingji = "d";break;
            case 7:pingji = "e";break;
            default:pingji = "f";break;

        }

        return mainPath + "level_" + pingji;
    }

    void CreateFullScreenBtn()
    {

        //创建点击其他继续
        ImageButton fullBtn = ComUICtrl.CreateBlinkBase(this.gameObject, null, 0, 1, "[#fdfd7f]" + MLString.DIAN_JI_JI_XU, new Vector3(1, 1, 1), -100, -45);

        // Clears the result content and this button, calls desUserInfo, then rebuilds the
        // container at a new offset for the gift pack.
        fullBtn.ButtonCallBack = delegate()
        {
            Destroy(m_Root);
            Destroy(fullBtn.gameObject);

            desUserInfo();

            //创建下面的动画移动与查看礼包的按钮
            CreateRoot(new Vector3(0, 16.86469f, -10));
            ComUICtrl.CreateLiBao(m_Root, mainPath + "libao", Vector3.zero);

            ComUICtrl.CreateBlinkBase(m_Root, delegate()
            {
                // The parent page is read before this object is destroyed, because the new panel
                // is attached to it.
                PageBase parentPage = PageBase.getParentPage(this.gameObject);
                Destroy(this.gameObject);
                
                // The reward and endAction are handed to the new panel, which is placed at z -30
                // under the parent page.
                MyPanelBase.CreatePanel<BaoXiang>(parentPage.transform,new Vector3(0,0,-30)).SetData(reward,endAction);

            }, 1, 1, MLString.DIAN_JI_DA_KAI_LI_BAO, new Vector3(1, 1, 1), -100, -43);

        };
    }

    /// <summary>
    /// Destroys any existing container before creating a fresh one, so only one root is kept.
    /// </summary>
    void CreateRoot(Vector3 pos)
    {
        // 持有对这个可见的层(容器)
        if (m_Root != null)
        {
            UnityEngine.Object.Destroy(m_Root);
        }
        m_Root = new GameObject("Root");
        m_Root.transform.parent = this.transform;
        // The offset is added to this panel's own local position, not applied on its own.
        m_Root.transform.localPosition = this.transform.localPosition + pos;
    }
}
