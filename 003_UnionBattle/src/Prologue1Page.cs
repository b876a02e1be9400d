/*
 * Plays an opening sequence of verses over an animated card scene, then hands off to the main
 * menu. Prologue1Page does one of two things: when GameConfig.ThirdParty is one of two listed
 * values it switches to the menu at once, and otherwise it adds a skip button. In both cases it
 * creates a ProloguePanel, and once its own clock passes 29 seconds it calls the menu switch and
 * destroys the panel's loaded scene object m_prolObj. ProloguePanel loads that scene in act 0 and
 * textures its cards, then steps through six timed acts, each adding a holder object that carries
 * ProloguePoem components. Each ProloguePoem lays out one column of hidden single characters and
 * reveals them one by one with a fade and scale tween.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class Prologue1Page : PageBase
{
    /// <summary>
    /// Total run time in seconds before Update forces the hand-off. The panel's six act delays add
    /// up to 27 seconds (4.5+4+4+4.5+5.5+4.5), so the last act gets about 2 extra seconds before
    /// the jump.
    /// </summary>
    private const float PROLOGUE_TIME = 29f;
    private SpriteText txtMessage;
    private Goblin dongzhuo;
    private Goblin lvbu;
    private string curMessage;
    private int step;
    private int frameCnt;
    private int messageCnt;
    protected float percent;
    private bool oneRound = false;
    private ProloguePanel downloadPanel;
    private TexStateButton btnStart;
    private ImageButton skipBtn;
    /// <summary>
    /// Seconds accumulated by Update since the page started running, compared against
    /// PROLOGUE_TIME.
    /// </summary>
    private float prologueTime;

    /// <summary>
    ///  背景图顶部底部位置
    /// </summary>
    public override int BG_Top_Y
    {
        get { return MAIN_TOP; }
    }
    public override int BG_Botton_Y
    {
        get { return MAIN_BOTTON; }
    }
    public override string BG_Name
    {
        get { return LordConstants.PATH_PROLOGUE_1 + "blackwhite/black"; }
    }

    public Prologue1Page() { }

    /// <summary>
    /// For the two listed third-party values, the menu switch happens immediately and no skip
    /// button is made. Otherwise a skip button at a fixed position runs the same switch and
    /// destroys the loaded scene object. The panel is then created in either case, but only if none
    /// exists yet.
    /// </summary>
    public override void Start()
    {
        base.Start();
        if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia ||
            GameConfig.ThirdParty == ThirdPartyType.YmTelecom)
        {
            gotoMainMenu();
        }
        else
        {
            skipBtn = ComUICtrl.CreateImageButton(gameObject,
                              new Vector3(54.80971f, -90.30642f, -63.06f),
                    "BtnTexture/tiaoguo", new Action(() =>
                    {
                        gotoMainMenu();
                        // The lambda reads downloadPanel when the button is pressed, not when it
                        // is built, so the assignment further down is in place by then. The null
                        // check covers a press before the panel's Start has loaded the scene.
                        if (this.downloadPanel.m_prolObj != null)
                        {
                            GameObject.Destroy(this.downloadPanel.m_prolObj);
                        }
                    }), string.Empty, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 100, 1f);
        }

        if (this.downloadPanel == null)
        {
            downloadPanel = MyPanelBase.CreatePanel<ProloguePanel>(this.transform, Vector3.back);
        }
    }

    /// <summary>
    /// Adds each frame's time. Once the total exceeds PROLOGUE_TIME it switches to the menu and
    /// destroys the loaded scene object. For example, a frame taking the total from 28.98 to 29.01
    /// triggers it.
    /// </summary>
    protected override void Update()
    {
        prologueTime += Time.deltaTime;
        if (prologueTime > PROLOGUE_TIME)
        {
            gotoMainMenu();
            GameObject.Destroy(this.downloadPanel.m_prolObj);
        }
    }

    /// <summary>
    /// Shared by the skip button, the timeout and the third-party shortcut. It asks MainMenuMeths
    /// to create a temporary input-disabling button for 2 seconds, then calls SetBtnMainZhuYe.
    /// </summary>
    private void gotoMainMenu()
    {
        MainMenuMeths.Inst.CreateTempDisableInputBtn(2f);
        MainMenuMeths.Inst.SetBtnMainZhuYe();
    }

    /// <summary>
    /// Same sequence as the skip button's action: menu switch, then destroy the loaded scene object
    /// only if it exists.
    /// </summary>
    private void afy()
    {
        gotoMainMenu();
        if (this.downloadPanel.m_prolObj != null)
        {
            GameObject.Destroy(this.downloadPanel.m_prolObj);
        }
    }
}

class ProloguePanel : MyPanelBase
{
    /// <summary>
    /// Number of acts. ACT_DELAY must hold at least this many entries, because updateText indexes
    /// it with m_actIdx while that index is below ACT_MAX.
    /// </summary>
    private const int ACT_MAX = 6;
    public int delta;
    public bool isStop;
    private int cnt;
    public bool isFinish = false;
    /// <summary>
    /// One holder object per act played, kept so that all holders created so far can be faded
    /// together.
    /// </summary>
    private List<GameObject> m_poemList;
    private int m_actIdx;
    private float m_actTimer;
    /// <summary>
    /// Seconds each act stays on screen before the next begins, indexed by act number.
    /// </summary>
    private float[] ACT_DELAY = new float[] { 4.5f, 4f, 4f, 4.5f, 5.5f, 4.5f };

    private Vector3[] m_poemPositions;
    /// <summary>
    /// Instance of the prologue prefab loaded in act 0. It is public because Prologue1Page destroys
    /// it on skip or timeout, and it stays null until act 0 has played.
    /// </summary>
    public GameObject m_prolObj;
    private int m_curActId;
    public ProloguePanel() { }

    public void SetData(float percent, string output)
    {
    }

    /// <summary>
    /// Builds a full-screen black backdrop at z 1 behind the panel and starts act 0 right away;
    /// later acts are started from updateText.
    /// </summary>
    public override void Start()
    {
        base.Start();
        ComUICtrl.CreatBlackBgFullScreen(this.gameObject, new Vector3(0, 0, 1), 1f);
        m_poemList = new List<GameObject>();

        m_actIdx = 0;
        PlayAct(m_actIdx);
    }

    /// <summary>
    /// Each act gets a new holder object, scaled 1.1 in x and y and parented to the panel. The
    /// position is picked by m_actIdx and the poems by actId; both callers pass m_actIdx, so the
    /// two always match.
    /// </summary>
    private void PlayAct(int actId)
    {
        if (actId == 0)
        {
            loadPrologueAnim();
        }

        GameObject actText = new GameObject("actText");
        actText.transform.parent = this.transform;
        actText.transform.localScale = new Vector3(1.1f, 1.1f, 1);

        Vector3[] pos = null;
        // Each act's anchor is its listed point minus pos0. For act 0, (44,-45,-50) - (1,7,-30)
        // gives (43,-52,-20). Only pos[0] is used to place the holder.
        Vector3 pos0 = new Vector3(1f, 7f, -30f);

        switch (m_actIdx)
        {
            case 0:
                pos = new Vector3[] { new Vector3(44f, -45f, -50f) - pos0,
                                     new Vector3(0f, 0f, 5f),
                                    new Vector3(0f, 0f, 5f)};

                break;
            case 1:
                pos = new Vector3[] { new Vector3(14.6f, -45f, -50f) - pos0,
                                     new Vector3(0f, 0f, 5f),
                    };

                break;
            case 2:
                pos = new Vector3[] { new Vector3(-7f, -45f, -50f) - pos0,
                                     new Vector3(0f, 0f, 5f),
                    };

                break;
            case 3:
                pos = new Vector3[] { new Vector3(-31f, -45f, -50f) - pos0,
                                     new Vector3(0f, 0f, 5f),
                                    new Vector3(0f, 0f, 5f),
                };

                break;
            case 4:
                pos = new Vector3[] { new Vector3(24f, -45f, -50f) - pos0,
                                     new Vector3(0f, 0f, 5f),
                                     new Vector3(0f, 0f, 5f),
                };

                break;
            case 5:
                pos = new Vector3[] { new Vector3(2f, -45f, -50f) - pos0,
                                     new Vector3(0f, 0f, 5f),
                    new Vector3(0f, 0f, 5f),
                 };
                break;
            default:
                pos = new Vector3[] { Vector3.zero, Vector3.zero, Vector3.zero, Vector3.zero };
                break;
        }


        m_poemPositions = pos;



        // The holder goes to pos[0], and the column offsets below are passed on to CreatText with
        // the holder as parent.
        actText.transform.position = pos[0];
        m_poemList.Add(actText);
        // Passed to init as lineSpace, so each character in a column sits 5.8 units lower in y
        // than the one before. _deltaX spaces the columns 6 units apart in x, and _deltaTime adds
        // a 0.4 second pause between columns.
        float _endBlankTime = 5.8f;
        float _deltaX = 6;
        float _deltaTime = 0.4f;
        switch (actId)
        {
            case 0:
                // Columns start at offset (0,0,-6) and step left, to (-6,0,-6) and then
                // (-12,0,-6). Column 1 starts at 0 s with a character every 1/3 s. Column 2 starts
                // at 1 + 0.32 + 0.4 = 1.72 s with 0.2 s steps, and column 3 at 1.72 + 0.8 + 0.4 =
                // 2.92 s.
                Vector3 deltaV0 = _deltaX * new Vector3(0, 0, -1);
                float deltaT0 = 0;

                ProloguePoem p0_0 = actText.AddComponent<ProloguePoem>();
                p0_0.init(actText, deltaV0, "pianTouText", MLString.act1Text0, Color.white, FontSize.BIG, _endBlankTime, deltaT0, 1 / 3F, true);
                deltaT0 += 1 + 0.32f + _deltaTime;

                deltaV0.x -= _deltaX;

                ProloguePoem p0_1 = actText.AddComponent<ProloguePoem>();
                p0_1.init(actText, deltaV0, "pianTouText", MLString.act1Text1, Color.white, FontSize.BIG, _endBlankTime, deltaT0, 0.2f, true);
                deltaT0 += 0.8f + _deltaTime;

                deltaV0.x -= _deltaX;
                ProloguePoem p0_2 = actText.AddComponent<ProloguePoem>();
                p0_2.init(actText, deltaV0, "pianTouText", MLString.act1Text2, Color.white, FontSize.BIG, _endBlankTime, deltaT0, 0.2f, true);

                break;
            case 1:

                Vector3 deltaV1 = _deltaX * new Vector3(0, 0, -1);
                float deltaT1 = 0;

                ProloguePoem p1_0 = actText.AddComponent<ProloguePoem>();
                p1_0.init(actText, deltaV1, "pianTouText", MLString.act2Text0, Color.white, FontSize.BIG, _endBlankTime, deltaT1, 1 / 3F, true);
                deltaT1 += 1 + 0.32f + _deltaTime;

                deltaV1.x -= _deltaX;

                ProloguePoem p1_1 = actText.AddComponent<ProloguePoem>();
                p1_1.init(actText, deltaV1, "pianTouText", MLString.act2Text1, Color.white, FontSize.BIG, _endBlankTime, deltaT1, 0.2f, true);

                break;
            case 2:

                Vector3 deltaV2 = _deltaX * new Vector3(0, 0, -1);
                float deltaT2 = 0;

                ProloguePoem p2_0 = actText.AddComponent<ProloguePoem>();
                // This act reveals its first column at one character every 0.3 s; the second
                // column starts at 0.9 + 0.3 + 0.4 = 1.6 s.
                p2_0.init(actText, deltaV2, "pianTouText", MLString.act3Text0, Color.white, FontSize.BIG, _endBlankTime, deltaT2, 3f / 10f, true);
                deltaT2 += 0.9f + 0.3f + _deltaTime;

                deltaV2.x -= _deltaX;

                ProloguePoem p2_1 = actText.AddComponent<ProloguePoem>();
                p2_1.init(actText, deltaV2, "pianTouText", MLString.act3Text1, Color.white, FontSize.BIG, _endBlankTime, deltaT2, 0.2f, true);
                break;
            case 3:

                Vector3 deltaV3 = _deltaX * new Vector3(0, 0, -1);
                float deltaT3 = 0;

                ProloguePoem p3_0 = actText.AddComponent<ProloguePoem>();
                p3_0.init(actText, deltaV3, "pianTouText", MLString.act4Text0, Color.white, FontSize.BIG, _endBlankTime, deltaT3, 1 / 3F, true);
                deltaT3 += 1 + 0.32f + _deltaTime;


                deltaV3.x -= _deltaX;

                ProloguePoem p3_1 = actText.AddComponent<ProloguePoem>();
                p3_1.init(actText, deltaV3, "pianTouText", MLString.act4Text1, Color.white, FontSize.BIG, _endBlankTime, deltaT3, 0.2f, true);
                deltaT3 += 0.8f + _deltaTime;

                deltaV3.x -= _deltaX;

                ProloguePoem p3_2 = actText.AddComponent<ProloguePoem>();
                p3_2.init(actText, deltaV3, "pianTouText", MLString.act4Text2, Color.white, FontSize.BIG, _endBlankTime, deltaT3, 0.2f, true);
                break;
            case 4:
                Vector3 deltaV4 = _deltaX * new Vector3(0, 0, -1);
                // Starting at 1 instead of 0 delays every column of this act by a second, so its
                // columns start at 1, 2.72 and 3.72 s.
                float deltaT4 = 1;

                ProloguePoem p4_0 = actText.AddComponent<ProloguePoem>();
                p4_0.init(actText, deltaV4, "pianTouText", MLString.act5Text0, Color.white, FontSize.BIG, _endBlankTime, deltaT4, 1 / 3F, true);
                deltaT4 += 1 + 0.32f + _deltaTime;

                deltaV4.x -= _deltaX;

                ProloguePoem p4_1 = actText.AddComponent<ProloguePoem>();
                p4_1.init(actText, deltaV4, "pianTouText", MLString.act5Text1, Color.white, FontSize.BIG, _endBlankTime, deltaT4, 0.2f, true);
                deltaT4 += 0.6f + _deltaTime;

                deltaV4.x -= _deltaX;

                ProloguePoem p4_2 = actText.AddComponent<ProloguePoem>();
                p4_2.init(actText, deltaV4, "pianTouText", MLString.act5Text2, Color.white, FontSize.BIG, _endBlankTime, deltaT4, 0.2f, true);
                break;
            case 5:

                Vector3 deltaV5 = _deltaX * new Vector3(0, 0, -1);
                float deltaT5 = 0;

                ProloguePoem p5_0 = actText.AddComponent<ProloguePoem>();
                // Here all three columns step every 0.3 s and start at 0, 0.6 + 0.29 + 0.4 = 1.29
                // and 1.29 + 0.8 + 0.4 + 0.4 = 2.89 s.
                p5_0.init(actText, deltaV5, "pianTouText", MLString.act6Text0, Color.white, FontSize.BIG, _endBlankTime, deltaT5, 0.3f, true);
                deltaT5 += 0.6f + 0.29f + _deltaTime;

                deltaV5.x -= _deltaX;

                ProloguePoem p5_1 = actText.AddComponent<ProloguePoem>();
                p5_1.init(actText, deltaV5, "pianTouText", MLString.act6Text1, Color.white, FontSize.BIG, _endBlankTime, deltaT5, 0.3f, true);
                deltaT5 += 0.8f + 0.4f + _deltaTime;

                deltaV5.x -= _deltaX;
                ProloguePoem p5_2 = actText.AddComponent<ProloguePoem>();
                p5_2.init(actText, deltaV5, "pianTouText", MLString.act6Text2, Color.white, FontSize.BIG, _endBlankTime, deltaT5, 0.3f, true);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Text is checked before the timer grows, so an act switch decided in this frame sees only the
    /// time accumulated up to the previous frame.
    /// </summary>
    protected override void Update()
    {
        base.Update();

        updateText();
        updateTimer();
    }

    void updateTimer()
    {
        m_actTimer += Time.deltaTime;
    }

    /// <summary>
    /// When the current act's delay is exceeded, the timer resets to 0, which drops any overshoot,
    /// and the index advances. Reaching ACT_MAX sets isFinish instead of playing another act, and
    /// the early return then keeps ACT_DELAY from being read at index 6.
    /// </summary>
    void updateText()
    {
        if (isFinish) return;
        if (m_actTimer > ACT_DELAY[m_actIdx])
        {
            // Leaving act index 3 fades every holder created so far (acts 0 to 3) to alpha 0 over
            // 1 second with iTween, which clears the screen before acts 4 and 5 add new text.
            if (m_actIdx == 3)
            {
                for (int i = 0; i < m_poemList.Count; i++)
                {
                    iTween.FadeTo(m_poemList[i], 0, 1);
                }
            }
            m_actTimer = 0;
            m_actIdx++;
            if (m_actIdx >= ACT_MAX)
            {
                isFinish = true;
            }
            else
            {
                PlayAct(m_actIdx);
            }
        }
    }

    /// <summary>
    /// Loads the prologue prefab from Resources and replaces textures on its named children with
    /// images from LPK_Manager.TryLoadExtTex. Only top-level children named card, girl and
    /// piantou_bg are touched. Under card, card_0 to card_3 each get one texture, and s holds three
    /// groups of three nested cards.
    /// </summary>
    void loadPrologueAnim()
    {
        string _dongzhuoPath = LordConstants.PATH_PROLOGUE_1 + "Cards/dongzhuo";
        string _caocaoPath = LordConstants.PATH_PROLOGUE_1 + "Cards/caocao";
        string _lubuPath = LordConstants.PATH_PROLOGUE_1 + "Cards/liubei";
        string _sunquanPath = LordConstants.PATH_PROLOGUE_1 + "Cards/sunquan";
        string _caorenPath = LordConstants.PATH_PROLOGUE_1 + "Cards/caoren";
        string _xiahoudunPath = LordConstants.PATH_PROLOGUE_1 + "Cards/xiahoudun";
        string _xuhuoPath = LordConstants.PATH_PROLOGUE_1 + "Cards/xuchu";
        string _zhangfeiPath = LordConstants.PATH_PROLOGUE_1 + "Cards/zhangfei";
        string _guanyuPath = LordConstants.PATH_PROLOGUE_1 + "Cards/guanyu";
        string _zhugePath = LordConstants.PATH_PROLOGUE_1 + "Cards/zhugeliang";
        string _ganningPath = LordConstants.PATH_PROLOGUE_1 + "Cards/ganning";
        string _huanggaiPath = LordConstants.PATH_PROLOGUE_1 + "Cards/huanggai";
        string _zhouyuPath = LordConstants.PATH_PROLOGUE_1 + "Cards/zhouyu";
        string _ganfurenPath = LordConstants.PATH_PROLOGUE_1 + "Cards/ganfuren";
        string _diaochanPath = LordConstants.PATH_PROLOGUE_1 + "Cards/diaochan";
        string _kongkongPath = LordConstants.PATH_PROLOGUE_1 + "Cards/kongkong";
        string _lvlinyiPath = LordConstants.PATH_PROLOGUE_1 + "Cards/lvlinyi";
        string _mayunluPath = LordConstants.PATH_PROLOGUE_1 + "Cards/mayunlu";
        string _wuguotaiPath = LordConstants.PATH_PROLOGUE_1 + "Cards/wuguotai";
        string _mapPath = LordConstants.PATH_PROLOGUE_1 + "RenWu/map";

        m_prolObj = Instantiate(Resources.Load(LordConstants.PATH_PROLOGUE + "piantou")) as GameObject;
        m_prolObj.transform.parent = transform;

        // These receive each texture's size through ref. Every call overwrites them, and nothing
        // here reads them afterwards.
        short s_width = 0;
        short s_height = 0;
        foreach (Transform child in m_prolObj.transform)
        {
            if (child.name == "card")
            {
                foreach (Transform child1 in child)
                {

                    if (child1.name == "card_0")
                    {
                        child1.GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_dongzhuoPath, ref s_width, ref s_height);
                    }
                    else if (child1.name == "card_1")
                    {
                        child1.GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_caocaoPath, ref s_width, ref s_height);
                    }
                    else if (child1.name == "card_2")
                    {
                        child1.GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_lubuPath, ref s_width, ref s_height);
                    }
                    else if (child1.name == "card_3")
                    {
                        child1.GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_sunquanPath, ref s_width, ref s_height);
                    }
                    else if (child1.name == "s")
                    {
                        // Every name in these chains must exist in the prefab, because FindChild
                        // returns null for a missing name and the next call in the chain would
                        // then throw.
                        child1.FindChild("s1").FindChild("s11").FindChild("card_s11").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_caorenPath, ref s_width, ref s_height);
                        child1.FindChild("s1").FindChild("s12").FindChild("card_s12").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_xuhuoPath, ref s_width, ref s_height);
                        child1.FindChild("s1").FindChild("s13").FindChild("card_s13").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_xiahoudunPath, ref s_width, ref s_height);
                        child1.FindChild("s2").FindChild("s21").FindChild("card_s21").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_zhangfeiPath, ref s_width, ref s_height);
                        child1.FindChild("s2").FindChild("s22").FindChild("card_s22").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_guanyuPath, ref s_width, ref s_height);
                        child1.FindChild("s2").FindChild("s23").FindChild("card_s23").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_zhugePath, ref s_width, ref s_height);
                        child1.FindChild("s3").FindChild("s31").FindChild("card_s31").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_ganningPath, ref s_width, ref s_height);
                        child1.FindChild("s3").FindChild("s32").FindChild("card_s32").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_huanggaiPath, ref s_width, ref s_height);
                        child1.FindChild("s3").FindChild("s33").FindChild("card_s33").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_zhouyuPath, ref s_width, ref s_height);
                    }
                }
            }
            else if (child.name == "girl")
            {
                child.FindChild("gril1").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_ganfurenPath, ref s_width, ref s_height);
                child.FindChild("gril2").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_diaochanPath, ref s_width, ref s_height);
                child.FindChild("gril3").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_mayunluPath, ref s_width, ref s_height);
                child.FindChild("gril4").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_wuguotaiPath, ref s_width, ref s_height);
                child.FindChild("gril5").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_lvlinyiPath, ref s_width, ref s_height);
                child.FindChild("gril6").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_kongkongPath, ref s_width, ref s_height);
            }
            else if (child.name == "piantou_bg")
            {
                child.FindChild("Plane_bg_map1").GetComponent<Renderer>().material.mainTexture = LPK_Manager.TryLoadExtTex(_mapPath, ref s_width, ref s_height);
            }
        }
    }

}

/// <summary>
///  片头诗／对联
/// </summary>
public class ProloguePoem : MonoBehaviour
{
    /// <summary>
    /// Seconds startTimer must exceed before the first character shows, set by init or initTimer.
    /// </summary>
    private float startDelay = 1f;
    /// <summary>
    /// Seconds delayTimer must exceed between one revealed character and the next.
    /// </summary>
    private float eachDelay = 1f;

    private float startTimer = 0;
    private float delayTimer = 0;

    private bool isTextActive = false;
    private int textIdx = 0;

    public List<SpriteText> m_textList;

    public void Start()
    {
        isTextActive = false;
    }

    /// <summary>
    /// Does nothing until init has built m_textList. Once startTimer passes startDelay, it shows
    /// character 0 and returns early, which skips this frame's timer update. After that, each time
    /// delayTimer passes eachDelay it shows the next character, until the list runs out. With
    /// startDelay 0 the first character still waits one frame, because startTimer is 0 on the first
    /// call and the comparison is strict.
    /// </summary>
    public void Update()
    {
        if (m_textList == null) return;

        if (startTimer > startDelay && !isTextActive)
        {
            isTextActive = true;
            delayTimer = 0;
            textIdx = 0;
            // Index 0 is read directly here, so textInfo passed to init must have had at least one
            // character.
            if (m_textList[textIdx] != null)
            {
                m_textList[textIdx].gameObject.SetActive(true);
                // Alpha is set to 0 instantly and tweened to 1 over 0.5 s. At the same time the
                // scale starts at 3 times in x and y and eases back over the same 0.5 s.
                iTween.FadeFrom(m_textList[textIdx].gameObject, 0, 0);
                iTween.FadeTo(m_textList[textIdx].gameObject, 1, 0.5f);
                iTween.ScaleFrom(m_textList[textIdx].gameObject, iTween.Hash("x", 3f, "y", 3f, "z", 1, "time", 1f / 2, "easetype", iTween.EaseType.easeInOutSine));
                textIdx++;
                return;
            }
        }

        if (isTextActive && delayTimer > eachDelay && textIdx < m_textList.Count)
        {
            delayTimer = 0;
            m_textList[textIdx].gameObject.SetActive(true);
            iTween.FadeFrom(m_textList[textIdx].gameObject, 0, 0);
            iTween.FadeTo(m_textList[textIdx].gameObject, 1, 0.5f);
            iTween.ScaleFrom(m_textList[textIdx].gameObject, iTween.Hash("x", 3f, "y", 3f, "z", 1, "time", 1f / 2, "easetype", iTween.EaseType.easeInOutSine));
            textIdx++;
        }

        updateTimer();
    }

    /// <summary>
    /// Stores the timing, then, for vertical text, creates one hidden SpriteText per character of
    /// textInfo under parent. The first sits at localWorldPos and each next one is lineSpace lower:
    /// with lineSpace 5.8 and a start y of 0, the characters sit at y 0, -5.8 and -11.6. With
    /// isVertical false nothing is created.
    /// </summary>
    public void init(GameObject parent, Vector3 localWorldPos, string debugName, string textInfo, Color theColor, FontSize theSize, float lineSpace, float _startTime = 0, float _delayTime = 1, bool isVertical = true)
    {
        startDelay = _startTime;
        eachDelay = _delayTime;

        m_textList = new List<SpriteText>();

        Vector3 thePos = localWorldPos;

        if (isVertical)
        {
            for (int j = 0; j < textInfo.Length; j++)
            {
                string s = string.Empty;
                s += textInfo[j];
                SpriteText textNameObj = (SpriteText)ComUICtrl.CreatText(parent, thePos, debugName, s, theColor, theSize);
                textNameObj.gameObject.SetActive(false);
                m_textList.Add(textNameObj);
                thePos.y -= lineSpace;
            }
        }
        else
        {

        }
    }

    /// <summary>
    /// Changes only the two delays; the running timers and reveal progress stay as they are.
    /// </summary>
    public void initTimer(float _startTime = 0, float _delayTime = 1)
    {
        startDelay = _startTime;
        eachDelay = _delayTime;
    }

    /// <summary>
    /// delayTimer only grows after the first character has shown, so the gap to each next character
    /// is measured from the previous reveal.
    /// </summary>
    void updateTimer()
    {
        startTimer += Time.deltaTime;

        if (isTextActive)
        {
            delayTimer += Time.deltaTime;
        }
    }

}
