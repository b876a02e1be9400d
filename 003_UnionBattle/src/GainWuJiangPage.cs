/*
 * Plays the reveal shown when a card is gained. Grade 3 and up first gets a lightning intro. Then
 * a 3D card animation turns on its lights, stars and surface effects by timer, while a stats panel
 * slides in one step per frame. Init must come before Start, because Start reads cardInfo to
 * choose the intro. The intro runs thunder, thunder2, thunder3 and createCard through Invoke. Once
 * createCard has built the panel and the card, Update drives updateEffect and updateTextInfo each
 * frame. The static s_IsNormalDelay picks the short or long reveal, and OnDestroy sets it back to
 * true.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class GainWuJiangPage : PageBase
{
    /// <summary>
    /// Card image made by CreateImagePart. CreatStar, CreatCombinationInfo and CreateNewIco parent
    /// their sprites to it, so it must exist before they run.
    /// </summary>
    protected Card317 mBianKuangTex;
    protected OneCardInfo cardInfo;
    protected SpriteText gongJiLi;
    protected SpriteText fangYuLi;
    protected SpriteText shengMingZhi;
    protected SpriteText dengJi;
    /// <summary>
    /// Step length of the lightning intro. Each flash fades in over this time and the next step is
    /// invoked after it, so three steps (0.6 s) pass before createCard. destroyThunder also uses it
    /// to fade the background back to white.
    /// </summary>
    float thunder_time = 0.2f;
    /// <summary>
    /// True selects the short reveal and false the long one. It chooses the animation clips, the
    /// sound delay and the base timer offset. OnDestroy resets it to true, so a long reveal has to
    /// be requested again for each page.
    /// </summary>
    public static bool s_IsNormalDelay = true;

    /// <summary>
    /// Base offset that initTimeDelay adds to every effect timer. Long-reveal timers start at 0 and
    /// short-reveal timers at 1.2, so each effect appears 1.2 s sooner in the short reveal. For
    /// example, the card shows at 2.4 − 1.2 = 1.2 s after creation.
    /// </summary>
    private const float LONG_ANIM_DELAY = 0f;                                // 长动画

    private const float NORMAL_ANIM_DELAY = 1.2f;                            // 短动画
         
	/// <summary>
	/// The front light turns on when its timer reaches this value and off at 3.3, so it stays on
	/// for about one second.
	/// </summary>
	private const float BG_LIGHT_ONCE_DELAY = 2.3f;                          // 星光闪烁一次
	
	private const float BG_LIGHT_DELAY = 2.5f;                               // 星光存在

    private const float LOOP_EFFECT_DELAY = 1.2f;                            // 循环特效

    private const float SURFACE_ANIM_LV2_DELAY = 2.5f;                       // 表面动画1

    private const float SURFACE_ANIM_LV3_DELAY = 3.2f;                       // 表面动画2

    private const float SHOW_CARD_DELAY = 2.4f;                              // 卡片展示延时

    /// <summary>
    /// Values are written as colorGreen + value + colorWhite, so only the number is green and the
    /// label text after it returns to white.
    /// </summary>
    protected string colorWhite = "[#ffffff]";
    protected string colorGreen { get { return ComUICtrl.ColorTransform(93, 254, 56); } }

    public override int BG_Top_Y { get { return MAIN_TOP; } }
    public override int BG_Botton_Y { get { return MAIN_BOTTON; } }

    /// <summary>
    /// Threshold for textInfoDelay, which also starts at the base offset; in the short reveal the
    /// text slide begins after 2.16 − 1.2 = 0.96 s.
    /// </summary>
    private float TEXT_INFO_DELAY = 2.16f;
    /// <summary>
    /// Called when the page is dismissed, just before the page GameObject is destroyed.
    /// </summary>
    protected Action retAct;
    /// <summary>
    /// Run by playSound, 0.7 s (short) or 2.1 s (long) after createCard.
    /// </summary>
    protected Action before;
    private ImageButton blinkBtn;

    /// <summary>
    /// Stores the inputs only; nothing is built until Start, which reads cardInfo.Grade to choose
    /// the intro.
    /// </summary>
    public void Init(OneCardInfo cardInfo, Action retAct = null, Action before = null)
    {
        this.cardInfo = cardInfo;
        this.retAct = retAct;
        this.before = before;
    }

    //旋转缩放 位置
    float[] scales = new float[] { 0.25f, 0.3f, 0.3f, 0.5f, 0.25f, 0.5f };
    Vector3[] positions = new Vector3[] { new Vector3(36.68912f, 15.3328f, -5f), new Vector3(-34.22511f, -3.559406f, -5f), new Vector3(13.1424f, 37.51061f, -5f),
                                          new Vector3(32.5821f,  4.106915f, -5f), new Vector3(-7.666515f, -38.3321f, -5f), new Vector3(-14.78532f, -30.11819f, -5f) };
    /// <summary>
    /// Counts Update calls after the text timer fires; UpdateInfo maps it to a slide step, and 24
    /// reveals the close button.
    /// </summary>
    int frame = 0;
    Goblin textPart;
    Goblin thunder;
    GameObject lanGuangobj;
    GameObject languang;
    /// <summary>
    /// Grade 3 and up reaches createCard through the 0.6 s lightning chain; lower grades build the
    /// card at once.
    /// </summary>
    override public void Start()
    {
        base.Start();
        if (cardInfo.Grade >= 3) { createThunder(); }
        else { createCard(); }
        // FirstCardReward is used up once: the guide check runs and the flag is cleared so later
        // pages skip it.
        if(NoviceRewardPage.FirstCardReward)
        {
            GuidePage.CheckGuide(null, GuidePage.GuideType.FiveLevel_Reward);
            NoviceRewardPage.FirstCardReward = false;
        }

        // Chat stays unclickable until updateEffect's level-2 timer passes or the page is
        // destroyed.
        LiaoTianPage.IsLiaotianClickable = false;
        MyDebug.Log("liaotian clickable false!");
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        s_IsNormalDelay = true;

        LiaoTianPage.IsLiaotianClickable = true;
        MyDebug.Log("liaotian clickable true!");
    }

    void playSound()
    {
        if (null != before) { before(); }
    }

    /// <summary>
    /// Works even when no intro ran (thunder is null) and restores the white background that
    /// createThunder cleared.
    /// </summary>
    void destroyThunder()
    {
        if (null != thunder)
        {
            //关闭闪电背景
            PagesRoot.instance.SetBgColor(Color.white, thunder_time);
            Destroy(thunder);
        }
        thunder = null;
    }

    /// <summary>
    /// The chain continues through Invoke with method names as strings, so renaming thunder2,
    /// thunder3 or createCard breaks it. The background is cleared instantly so the lightning
    /// stands out.
    /// </summary>
    void createThunder()
    {
        thunder = Goblin.CreateSimple(transform, new Vector3(0f, 6.306732f, 0f), "GainCardInfo/lei");
        //开启闪电背景
        PagesRoot.instance.SetBgColor(Color.clear, 0f);

        thunder.transform.localScale = new Vector3(2.5f, 2.8f, 1f);
        thunder.SetFadeInTime(thunder_time);
        thunder.SetCellColor(Color.white, 0);
        SEManager.playSE("thunder2");
        Invoke("thunder2", thunder_time);
    }

    /// <summary>
    /// Each flash hides the sprite instantly, turns it 180° around Y and fades it in again, so
    /// successive flashes are mirrored.
    /// </summary>
    void thunder2()
    {
        thunder.SetFadeInTime(0f);
        thunder.SetCellColor(Color.clear, 0);
        thunder.transform.Rotate(0f, 180f, 0);
        thunder.SetFadeInTime(thunder_time);
        thunder.SetCellColor(Color.white, 0);

        Invoke("thunder3", thunder_time);
    }

    void thunder3()
    {
        thunder.SetFadeInTime(0f);
        thunder.SetCellColor(Color.clear, 0);
        thunder.transform.Rotate(0f, 180f, 0);
        thunder.SetFadeInTime(thunder_time);
        thunder.SetCellColor(Color.white, 0);

        Invoke("createCard", thunder_time);
    }


    /// <summary>
    /// Ends the intro and builds the panel and card in the same call, so Update's guards are
    /// satisfied from the next frame.
    /// </summary>
    void createCard()
    {
        destroyThunder();

        // The long reveal waits 2.1 s instead of 0.7 s before the sound callback.
        if (s_IsNormalDelay) { Invoke("playSound", 0.7f); }
        else
        {
            Invoke("playSound", 2.1f);
        }

        // Kept in textPart so UpdateInfo can move this panel.
        textPart = CreateTextPart();
        CreateOneCard();
    }

    /// <summary>
    /// Attaches a MoveUpDown component with the settings 2, 3 and 0.
    /// </summary>
    void AddMoveUpDown(GameObject obj)
    {
        MoveUpDown mud = obj.AddComponent<MoveUpDown>();
        mud.SetData(2f, 3f, 0f);
    }

    /// <summary>
    /// Root of the instantiated gainCard prefab; Update does nothing until both it and
    /// strengthenMainCard are set.
    /// </summary>
    GameObject m_animGainCard = null;
    Transform m_anim45UV = null;

    Goblin m_cardFrontLight = null;
    Goblin m_cardBgLight = null;

    Transform m_cardFaceTransform = null;
    Transform m_transBack1 = null;
    Transform m_transBack2 = null;

    Transform m_loopEffectTrans = null;

    /// <summary>
    /// Effect timers. Each starts at m_delayBase, grows by the frame time in updateTimeDelay and is
    /// compared with its constant in updateEffect.
    /// </summary>
    float m_delayBase = 0.0f;
    float m_bgLightOnceDelay = 0.0f;
    List<Transform> m_bgLightList = null;
    float m_bgLightDelay = 0.0f;
    List<Transform> m_loopEffectList = null;
    float m_loopEffectDelay = 0.0f;
    Transform m_surfaceAnimLv2 = null;
    float m_surfaceAnimLv2Delay = 0.0f;
    Transform m_surfaceAnimLv3 = null;
    float m_surfaceAnimLv3Delay = 0.0f;
    float m_showCardDelay = 0.0f;

    private float textInfoDelay = 0;
    /// <summary>
    /// Flags that keep the one-time actions in updateEffect (showing the card, flashing the front
    /// light) to a single run, even though their branches repeat every frame.
    /// </summary>
    bool m_isCardShow = false;
    bool m_isOnceLightShow = false;

    /// <summary>
    /// Every effect object for grade 3 and up, briefly switched on at creation and switched off
    /// when the front light flashes.
    /// </summary>
    List<Transform> m_preloadEffectList = null;

    bool m_isPreload = false;

    /// <summary>
    /// Builds the card animation. The front flash scales from 5 to 22 and fades out after 0.1 s,
    /// and the background glow spins 720° every 12 s in a loop. Both start inactive, and
    /// updateEffect switches them on by timer.
    /// </summary>
    void createGainCardAnim() 
    {
        m_animGainCard = GameObject.Instantiate(Resources.Load("Particles/gainCard")) as GameObject;
        m_animGainCard.transform.parent = transform;

        m_cardFrontLight = Goblin.CreateSimple(m_animGainCard.transform, new Vector3(0, 20, -150), "GainCardInfo/frontGuang");
        m_cardFrontLight.transform.localScale = Vector3.one * 22;
        m_cardFrontLight.SetTotalColor(Color.white);
        m_cardFrontLight.SetFadeInTime(0.05f);
        iTween.ScaleFrom(m_cardFrontLight.gameObject, iTween.Hash("scale", Vector3.one * 5, "time", 0.3f));
        iTween.FadeTo(m_cardFrontLight.gameObject, iTween.Hash("alpha", 0, "time", 0.3f,"delay",0.1f));
        m_cardFrontLight.gameObject.SetActive(false);

        m_cardBgLight = Goblin.CreateSimple(m_animGainCard.transform, new Vector3(0, 20, 0), "GainCardInfo/guang");
        m_cardBgLight.transform.localScale = Vector3.one * 3.6f;
        m_cardBgLight.transform.localRotation = new Quaternion(30, 0, 0, 0);
        iTween.RotateAdd(m_cardBgLight.gameObject, iTween.Hash("z", 720, "time", 12, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
        m_cardBgLight.gameObject.SetActive(false);

        // These child names must exist in the gainCard prefab; createCardBackImg returns early if
        // either back is missing.
        m_cardFaceTransform = m_animGainCard.transform.FindChild("card_face");
        m_transBack1 = m_animGainCard.transform.FindChild("card_back");
        m_transBack2 = m_animGainCard.transform.FindChild("card_back2");

        m_anim45UV = m_cardFaceTransform.FindChild("plane_uv45");

        Transform defaultKuang = m_cardFaceTransform.FindChild("kuang_one");
        m_loopEffectTrans = m_animGainCard.transform.FindChild("loopEffect");

        // Grade 3 and up switches on the whole preload list here; updateEffect switches it off
        // when the front light first shows.
        if (cardInfo.Grade >= 3) { m_isPreload = true; }
        if (m_isPreload) 
        { 
            initPreloadEffectList();
            activePreloadEffects(true);
        }

        // The close button starts hidden; updateTextInfo shows it at frame 24.
        createBlinkButton();
        
        // The short reveal also hides the default kuang_one frame. The long reveal instead drops
        // the whole card from y = 200 with an overshoot ease over 1.5 s.
        if (s_IsNormalDelay)
        {
            m_animGainCard.gameObject.animation.Play("GainCardShort");
            m_anim45UV.animation.Play("uv_45_2");
            defaultKuang.gameObject.SetActive(false);
        }
        else
        {
            m_anim45UV.animation.Play("uv_45");
            m_animGainCard.gameObject.animation.Play("GainCardLong");
            iTween.MoveFrom(m_animGainCard, iTween.Hash("position", new Vector3(0,200,-0.2438507f),"easetype", iTween.EaseType.easeOutBack,"time",1.5f));
        }
    }

    /// <summary>
    /// Both back faces get the same texture, chosen by grade and capped at 4: grade 2 loads
    /// fbx/cardbg_2, while grades 5 and 6 load fbx/cardbg_4.
    /// </summary>
    void createCardBackImg()
    {
        if (m_transBack1 == null || m_transBack2 == null) { return; }

        short _w = 0;
        short _h = 0;
        Renderer front = m_transBack1.GetComponent<Renderer>();
        Renderer back = m_transBack2.GetComponent<Renderer>();

        int type = cardInfo.Grade > 4 ? 4 : cardInfo.Grade;
        front.material.mainTexture = LPK_Manager.TryLoadExtTex("fbx/cardbg_" + type, ref _w, ref _h);
        back.material.mainTexture = LPK_Manager.TryLoadExtTex("fbx/cardbg_" + type, ref _w, ref _h);
    }

    /// <summary>
    /// Grade N from 1 to 6 gets x_star_1 to x_star_N. Grade 3 adds the level-2 surface. Grades 4–6
    /// add the level-3 surface and border pieces under bian_l1 to bian_l4; grades 5 and 6 also add
    /// point3_level3 to each border except bian_l3. Grade 4 therefore lists 16 objects, grade 5
    /// lists 20 and grade 6 lists 21. Grade 0 and grades outside 0–6 list none and leave both
    /// surface fields null.
    /// </summary>
    void initCardEffect(OneCardInfo info)
    {
        m_bgLightList = new List<Transform>();
        m_loopEffectList = new List<Transform>();

        Transform level1PiontList = m_loopEffectTrans.FindChild("p2_loop");

        switch (info.Grade)
        {
            case 0:
                break;
            case 1:
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_1"));
                break;
            case 2:
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_1"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_2"));
                break;
            case 3:
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_1"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_2"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_3"));

                m_surfaceAnimLv2 = m_loopEffectTrans.FindChild("uv_k_level2");
                break;
            case 4:
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_1"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_2"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_3"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_4"));

                m_surfaceAnimLv2 = m_loopEffectTrans.FindChild("uv_k_level2");
                m_surfaceAnimLv3 = m_loopEffectTrans.FindChild("uv_move_levle3");

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("xian1_level2"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("xian1_level2"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("xian1_level2"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("xian1_level2"));

                break;
            case 5:
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_1"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_2"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_3"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_4"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_5"));

                m_surfaceAnimLv2 = m_loopEffectTrans.FindChild("uv_k_level2");
                m_surfaceAnimLv3 = m_loopEffectTrans.FindChild("uv_move_levle3");

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("xian1_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point3_level3"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("xian1_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point3_level3"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("xian1_level2"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("xian1_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point3_level3"));


                break;
            case 6:

                m_loopEffectList.Add(level1PiontList.FindChild("x_star_1"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_2"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_3"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_4"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_5"));
                m_loopEffectList.Add(level1PiontList.FindChild("x_star_6"));

                m_surfaceAnimLv2 = m_loopEffectTrans.FindChild("uv_k_level2");
                m_surfaceAnimLv3 = m_loopEffectTrans.FindChild("uv_move_levle3");

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("xian1_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point3_level3"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("xian1_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point3_level3"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("xian1_level2"));

                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("star2_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("xian1_level2"));
                m_loopEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point3_level3"));
                break;
        }
    }

    /// <summary>
    /// Called once from CreateOneCard; each call shifts every timer by the base again.
    /// </summary>
    void initTimeDelay() 
    {
        if (s_IsNormalDelay) { m_delayBase = NORMAL_ANIM_DELAY; }
        else { m_delayBase = LONG_ANIM_DELAY; }

        m_bgLightOnceDelay += m_delayBase;
        m_bgLightDelay += m_delayBase;
        m_loopEffectDelay += m_delayBase;
        m_surfaceAnimLv2Delay += m_delayBase;
        m_surfaceAnimLv3Delay += m_delayBase;
        m_showCardDelay += m_delayBase;

        textInfoDelay += m_delayBase;
    }

    /// <summary>
    /// textInfoDelay is not advanced here; updateTextInfo advances it itself.
    /// </summary>
    void updateTimeDelay(float time) 
    {
        m_bgLightOnceDelay += time;
        m_bgLightDelay += time;
        m_loopEffectDelay += time;
        m_surfaceAnimLv2Delay += time;
        m_surfaceAnimLv3Delay += time;
        m_showCardDelay += time;
    }

    /// <summary>
    /// Once a timer reaches its constant, its block runs and clamps the timer to that constant.
    /// updateTimeDelay then adds the frame time, so the timer passes the threshold again and the
    /// block reruns every later frame. SetActive calls are therefore repeated, and the one-time
    /// actions are guarded by flags.
    /// </summary>
    void updateEffect()
    {
        // This timer is never clamped, so it keeps rising: the light shows from 2.3 and is hidden
        // from 3.3 on.
        if (m_bgLightOnceDelay >= BG_LIGHT_ONCE_DELAY)
        {
            if (m_cardFrontLight != null && !m_isOnceLightShow)
            {
                m_isOnceLightShow = true;
                m_cardFrontLight.gameObject.SetActive(true);
                // Switching the preload effects off undoes their z shift. Objects that are also in
                // this grade's loop list are switched back on by the loop block later in this same
                // call, because that block has run every frame since 1.2.
                if (m_isPreload) { activePreloadEffects(false); }
            }
            if (m_bgLightOnceDelay >= 3.3f) { m_cardFrontLight.gameObject.SetActive(false); }
        }

        if (m_bgLightDelay >= BG_LIGHT_DELAY)
        {
            m_cardBgLight.gameObject.SetActive(true);
            m_bgLightDelay = BG_LIGHT_DELAY;
        }
        
        if (m_loopEffectDelay >= LOOP_EFFECT_DELAY)
        {
            if (m_loopEffectList != null)
            {
                for (int i = 0; i < m_loopEffectList.Count; i++)
                {
                    m_loopEffectList[i].gameObject.SetActive(true);
                }
            }
            m_loopEffectDelay = LOOP_EFFECT_DELAY;
        }

        // Chat clicks are allowed only once this timer passes, for every grade, whether or not a
        // level-2 surface exists.
        if (m_surfaceAnimLv2Delay >= SURFACE_ANIM_LV2_DELAY)
        {
            if (m_surfaceAnimLv2 != null)
            {
                m_surfaceAnimLv2.gameObject.SetActive(true);
            }
            m_surfaceAnimLv2Delay = SURFACE_ANIM_LV2_DELAY;
            LiaoTianPage.IsLiaotianClickable = true;
        }
        else 
        {
            LiaoTianPage.IsLiaotianClickable = false; 
        }

        if (m_surfaceAnimLv3Delay >= SURFACE_ANIM_LV3_DELAY)
        {
            if (m_surfaceAnimLv3 != null)
            {
                m_surfaceAnimLv3.gameObject.SetActive(true);
            }
            m_surfaceAnimLv3Delay = SURFACE_ANIM_LV3_DELAY;
        }

        // The card was pushed 200 units along z in CreateOneCard; this moves it back once, undoing
        // that offset.
        if (m_showCardDelay >= SHOW_CARD_DELAY)
        {
            if (strengthenMainCard != null && !m_isCardShow)
            {
                m_isCardShow = true;

                Vector3 localPos = strengthenMainCard.transform.localPosition;
                localPos.z -= 200.0f;
                strengthenMainCard.transform.localPosition = localPos;
            }
            m_showCardDelay = SHOW_CARD_DELAY;
        }

        updateTimeDelay(Time.deltaTime);
    }

    /// <summary>
    /// The timers only run after CreateOneCard has built the card, so they do not advance during
    /// the 0.6 s lightning intro.
    /// </summary>
    override protected void Update()
    {
        base.Update();

        if (strengthenMainCard == null) { return; }
        if (m_animGainCard == null) { return; }

        updateEffect();

        updateTextInfo();
    }

    /// <summary>
    /// After 2.16 the timer is clamped, and the slide then advances one step per Update call, so it
    /// follows the frame count, not elapsed time. Past 999, frame alternates between 999 and 1000,
    /// so it cannot overflow.
    /// </summary>
    void updateTextInfo()
    {
        textInfoDelay += Time.deltaTime;
        if (textInfoDelay >= TEXT_INFO_DELAY)
        {
            UpdateInfo(frame);

            if (frame == 24)
            {
                blinkBtn.gameObject.SetActive(true);
            }
            textInfoDelay = TEXT_INFO_DELAY;
            if (frame++ > 999) { frame = 999; }
        }
    }

    /// <summary>
    /// Frames 0–6 hold still. Frames 7–19 raise the panel 7.05 each, 91.65 in all over 13 frames.
    /// Frames 20–21 lower it by 10 / ScreenPos2LocalPos each, frame 22 raises and frame 23 lowers
    /// it by 6 / ScreenPos2LocalPos, and later frames leave it still.
    /// </summary>
    void UpdateInfo(int frame)
    {
        if (null == textPart) { return; }

        // Shifts every frame bound by the same amount; at 0 the bounds apply as written.
        float frameOffset = 0f;
        if (frame <= 6f - frameOffset) { return; }

        if (frame <= 19f - frameOffset)
        {
            textPart.transform.localPosition += new Vector3(0f, 7.05f);
        }
        else if (frame <= 21f - frameOffset)
        {
            textPart.transform.localPosition -= new Vector3(0f, 10f / UIManager.ScreenPos2LocalPos);
        }
        else if (frame == 22f - frameOffset)
        {
            textPart.transform.localPosition += new Vector3(0f, 6f / UIManager.ScreenPos2LocalPos);
        }
        else if (frame == 23f - frameOffset)
        {
            textPart.transform.localPosition -= new Vector3(0f, 6f / UIManager.ScreenPos2LocalPos);
        }
    }

    /// <summary>
    /// Dismissal runs retAct first and then destroys the whole page, which triggers OnDestroy's
    /// resets.
    /// </summary>
    void createBlinkButton()
    {
        blinkBtn = ComUICtrl.CreateBlink(gameObject, null, -9.025664f, -100f);
        blinkBtn.ButtonCallBack = () =>
        {
            if (null != retAct) { retAct(); }
            Destroy(gameObject);
        };
        blinkBtn.gameObject.SetActive(false);
    }

    /// <summary>
    /// createGainCardAnim must come first: CreateImagePart parents the card to m_cardFaceTransform,
    /// and initCardEffect searches m_loopEffectTrans. The card is pushed 200 units along z here,
    /// and updateEffect pulls it back at SHOW_CARD_DELAY.
    /// </summary>
    void CreateOneCard()
    {
        if (null == cardInfo) { return; }
        createGainCardAnim();
        strengthenMainCard = CreateImagePart(m_cardFaceTransform);

        Vector3 localPos = strengthenMainCard.transform.localPosition;
        localPos.z += 200.0f;
        strengthenMainCard.transform.localPosition = localPos;

        createCardBackImg();
        initTimeDelay();

        initCardEffect(cardInfo);
    }

    private Card317 strengthenMainCard;

    /// <summary>
    /// Builds another text panel without storing it in textPart, then destroys languang if it is
    /// set.
    /// </summary>
    void DestroyLanGuang()
    {
        CreateTextPart();

        if (null != languang)
        {
            Destroy(languang.gameObject);
        }

    }

    /// <summary>
    /// Adds the title sprite with its text sprite as a child, offset slightly in front of it.
    /// </summary>
    void CreateTitlePart()
    {
        Goblin go = Goblin.Create(transform, "GainCardInfo/Title", new Vector3(0f, 83.27983f, -5f), gbd_GainCardInfo.Title_GainCard);
        Goblin child = Goblin.Create(go.transform, "GainCardInfo/txt", new Vector3(2.5f, -1.965454f, -1f), gbd_GainCardInfo.HuoDe);
    }

    /// <summary>
    /// Rotates the card to face forward on the 3D card face and records it in mBianKuangTex before
    /// CreateNewIco, which parents to that field.
    /// </summary>
    Card317 CreateImagePart(Transform parent)
    {
        mBianKuangTex = ComUICtrl.CreateComponent<Card317>(parent, new Vector3(0, 0, 0));
        mBianKuangTex.gameObject.transform.Rotate(new Vector3(270, 180, 0));
        mBianKuangTex.gameObject.transform.localScale = new Vector3(0.85f, 0.94f, 1f);
        mBianKuangTex.Init(cardInfo, true);

        CreateNewIco(cardInfo);
        return mBianKuangTex;
    }

    /// <summary>
    /// A glow that grows from zero size over 0.25 s and then turns −360° every 30 s in a loop.
    /// </summary>
    void CreateEffect()
    {
        Goblin bg = Goblin.CreateSimple(transform, new Vector3(0f, 40f), "GainCardInfo/guang");
        bg.transform.localScale = Vector3.one * 2.5f;
        iTween.ScaleFrom(bg.gameObject, iTween.Hash("x", 0, "y", 0, "easetype", iTween.EaseType.linear, "time", 0.25f));
        iTween.RotateAdd(bg.gameObject, iTween.Hash("z", -360, "time", 30, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }

    /// <summary>
    /// A 590 × 198 panel, 126.9 units below center, with a 20 % opaque overlay. Rows sit at y
    /// 10.87, 0.99 and −8.90 (steps of 9.88), and the columns at x −49.4, 0 and 49.0. Row one shows
    /// faction icon, name and level; row two attack, defence and HP; row three the skill.
    /// </summary>
    Goblin CreateTextPart()
    {
        Goblin textbg = Goblin.CreateSimple(transform, gbd_comm.TextBG1, new Rect(0, 0, 590, 198), "TextBg");
        textbg.transform.localPosition = new Vector3(0, -126.9166f, -5);

        Goblin bg = Goblin.CreateSimple(textbg.transform, gbd_CommonBg.singleColor, new Rect(0, 0, 590, 198), "_TextBg");
        bg.transform.localPosition = new Vector3(0, 0, 1);
        bg.SetCellColor(new Color(1, 1, 1, 0.2f));

        Goblin baixian = Goblin.CreateSimple(textbg.transform, new Vector3(0f, 5.629471f, -1f), "CommonBtnUI/baixian");
        baixian.transform.localScale = new Vector3(0.5514827f, 0.6488031f, 1f);

        float posX1 = -49.37936f;
        float posX2 = 0f;
        float posX3 = 48.98504f;

        float posY1 = 10.86631f;
        float posOffset = 9.881062f;
        float depthOffset = -5f;

        // Level is shown plus one, so a stored Level of 0 reads as 1.
        dengJi = ComUICtrl.CreatText(textbg.gameObject, new Vector3(posX3, posY1, depthOffset), "DengJi", string.Format(MLString.DENG_JI3, cardInfo.Level + 1), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right);

        Goblin zhengying = Goblin.CreateSimple(textbg.transform, new Vector3(posX1, posY1, depthOffset), "ListSource/" + cardInfo.ZhengYing, null, GBE_Anchor.MiddleRight);
        ComUICtrl.CreatText(zhengying.gameObject, new Vector3(10.47865f, 0, 0), "CardNameValue", cardInfo.Name, Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Left);

        gongJiLi = ComUICtrl.CreatText(textbg.gameObject, new Vector3(posX1, posY1 - posOffset, depthOffset), "GongJi", string.Format(MLString.GAIN_CARD_GONG, colorGreen + cardInfo.Attack + colorWhite));
        fangYuLi = ComUICtrl.CreatText(textbg.gameObject, new Vector3(posX2, posY1 - posOffset, depthOffset), "FangYu", string.Format(MLString.GAIN_CARD_FANG, colorGreen + cardInfo.Defence + colorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Center);
        shengMingZhi = ComUICtrl.CreatText(textbg.gameObject, new Vector3(posX3, posY1 - posOffset, depthOffset), "ShengMing", string.Format(MLString.GAIN_CARD_MING, colorGreen + cardInfo.HP + colorWhite), Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Middle_Right);

        // With a skill, the text reads name, then current level over LevelCap, for example 3/10;
        // without one, the SKILL_NULL text is used.
        string skillStr;
        OneSkillInfo skill1 = cardInfo.SkillInfo1;
        if (skill1 != null)
        {
            skillStr = skill1.Name + "  （" + cardInfo.SkillLevel1 + "/" + skill1.LevelCap + ")";
        }
        else
        {
            skillStr = MLString.SKILL_NULL;
        }

        SpriteText jiNeng = ComUICtrl.CreatText(textbg.gameObject, new Vector3(posX1, posY1 - posOffset * 2, depthOffset), "JiNeng", string.Format(MLString.GAIN_CARD_JI, colorGreen + skillStr + colorWhite));
        return textbg;
    }

    /// <summary>
    /// Scales the object up to 1 on X and Y with an exponential ease; callers start it small so it
    /// pops in.
    /// </summary>
    void TipAnimation(GameObject obj, float runTime, float delayVal)
    {
        iTween.ScaleTo(obj.gameObject, iTween.Hash("y", 1, "x", 1, "time", runTime, "EaseType", iTween.EaseType.easeInOutExpo, "LoopType", iTween.LoopType.none, "delay", delayVal));
    }

    /// <summary>
    /// C# evaluates the arguments left to right, so runTime gets delayVal before it grows. Tracing
    /// i = 0, 1, 2 and 3 gives time/delay pairs of 0/0, 0/0.1, 0.1/0.3 and 0.3/0.6. Stars step 5.47
    /// units right from x −28.61.
    /// </summary>
    void CreatStar(int num)
    {
        if (num <= 0) { return; }

        float posOffset = -28.61352f;
        float delayVal = 0f;

        for (int i = 0; i < num; ++i)
        {
            Vector3 vStart = new Vector3(posOffset, -32.01195f, -10f);

            Goblin goStar = Goblin.CreateSimple(mBianKuangTex.transform, vStart, "comm/Star");
            goStar.gameObject.AddComponent<LocalScaleChange>();
            goStar.transform.localScale = Vector3.one * 0.1f;
            TipAnimation(goStar.gameObject, delayVal, delayVal += 0.1f * i);

            posOffset += 5.4696f;
        }
    }

    /// <summary>
    /// Draws ComNMax slots 5.48 units apart. The first _comN slots use CombinationN_2 with z_A_
    /// digits and a pop-in delayed 0.5 + 0.1 × i; the rest use CombinationN_1 with z_P_ digits. For
    /// example, _comN = 2 with ComNMax = 5 gives two active and three passive slots.
    /// </summary>
    void CreatCombinationInfo(int _comN)
    {
        float posOffset = 12.06293f;
        for (int i = 0; i < GameDataMng.GameInfo.ComNMax; ++i)
        {
            Vector3 vStart = new Vector3(posOffset, -27.3983f, -10f);

            int comNidx = i;
            float delayS = 0.5f;

            Goblin goCombination = null;

            if (comNidx + 1 <= _comN)
            {
                goCombination = Goblin.Create(mBianKuangTex.transform, "comm/CombinationN_2", vStart, gbd_comm.Zi);
                goCombination.SetCellTexture("comm/CombinationN_2", 0, 0, 0.5f);
                goCombination.SetCellTexture("comm/z_A_" + (comNidx + 1), 1, 0, 0.5f);
                goCombination.transform.localScale = Vector3.one * 0.1f;
                TipAnimation(goCombination.gameObject, delayS, delayS += (0.1f * i));
            }
            else
            {
                goCombination = Goblin.Create(mBianKuangTex.transform, "comm/CombinationN_1", vStart, gbd_comm.Zi);
                goCombination.SetCellTexture("comm/z_P_" + (comNidx + 1), 1, 0, 0.5f);
            }

            goCombination.transform.localScale = new Vector3(0.9114078f, 0.9114078f, 1);
            posOffset += 5.48453f;

        }
    }

    /// <summary>
    /// The new icon is skipped only when the user's count for OrgCardID reaches ComN. A count of 2
    /// with ComN 3, or no entry at all, shows it.
    /// </summary>
    protected void CreateNewIco(OneCardInfo cardInfo)
    {
        int cnt = 0;
        if (GameDataMng.UserInfo.userHasBeenCards.TryGetValue(cardInfo.OrgCardID, out cnt) && cnt >= cardInfo.ComN)
        {
            return;
        }

        Goblin goIco = Goblin.CreateSimple(mBianKuangTex.transform, new Vector3(25.535f, 29.07061f, -1f), "comm/ico_new");
    }

    /// <summary>
    /// Lists the full grade-6 set plus both surfaces, 23 objects in all. The list is reused if it
    /// exists, so a second call adds duplicates that activePreloadEffects would shift twice.
    /// </summary>
    void initPreloadEffectList() 
    {
        if (m_preloadEffectList == null) { m_preloadEffectList = new List<Transform>(); }

        Transform level1PiontList = m_loopEffectTrans.FindChild("p2_loop");

        m_preloadEffectList.Add(level1PiontList.FindChild("x_star_1"));
        m_preloadEffectList.Add(level1PiontList.FindChild("x_star_2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("x_star_3"));
        m_preloadEffectList.Add(level1PiontList.FindChild("x_star_4"));
        m_preloadEffectList.Add(level1PiontList.FindChild("x_star_5"));
        m_preloadEffectList.Add(level1PiontList.FindChild("x_star_6"));

        m_preloadEffectList.Add(m_loopEffectTrans.FindChild("uv_k_level2"));
        m_preloadEffectList.Add(m_loopEffectTrans.FindChild("uv_move_levle3"));

        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("star2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("xian1_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l1").FindChild("point3_level3"));

        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("star2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("xian1_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l2").FindChild("point3_level3"));

        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("point2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("star2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l3").FindChild("xian1_level2"));

        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("star2_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("xian1_level2"));
        m_preloadEffectList.Add(level1PiontList.FindChild("bian_l4").FindChild("point3_level3"));
    }

    /// <summary>
    /// True moves each object −100 along z and switches it on; false moves it +100 and switches it
    /// off. Calls must therefore alternate or the offsets build up. Here true runs once in
    /// createGainCardAnim and false once when the front light first shows.
    /// </summary>
    void activePreloadEffects(bool isActive)
    {
        if (m_preloadEffectList != null)
        {
            for (int i = 0; i < m_preloadEffectList.Count; i++)
            {
                if (isActive) 
                {
                    Vector3 localPos = m_preloadEffectList[i].localPosition;
                    localPos.z -= 100.0f;
                    m_preloadEffectList[i].localPosition = localPos;
                }
                else
                {
                    Vector3 localPos = m_preloadEffectList[i].localPosition;
                    localPos.z += 100.0f;
                    m_preloadEffectList[i].localPosition = localPos;
                }
                m_preloadEffectList[i].gameObject.SetActive(isActive);
            }
        }
    }

    /// <summary>
    /// Same dismissal as the close button: the callback runs first, then the page is destroyed.
    /// </summary>
    void sf()
    {
        if (retAct != null) { retAct(); }
        Destroy(gameObject);
    }
}
