/*
 * Keeps one root panel that owns a stack of UI pages and the background drawn behind them. The
 * static CreatePage helpers add a new PageBase component under the root and push it. The top of
 * the stack is the current page, and the page under it is disabled or destroyed as each helper
 * decides. SetBG builds a 640 by 960 backdrop from three vertical slices, with optional dimming,
 * clouds and animated title art. Each title routine ends in CheckVersion, which opens
 * CheckVersionUpdatePage at the root. CreatePageRoot must run first, because it sets the static
 * instance and its stack, and every static helper reads them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PagesRoot : UIPanel {
    /// <summary>
    /// Pages in display order, with the top as CurPage. The stack is only created in
    /// CreatePageRoot, so every stack method assumes that call has already run.
    /// </summary>
    private Stack<PageBase> pageStack;

    /// <summary>
    /// Set once by CreatePageRoot, and every static page helper goes through it.
    /// </summary>
    public static PagesRoot instance = null;

    #region 主界面 左侧部分 修改与创建
    /// <summary>
    /// Arguments of the last SetBG call that was applied. A repeat call with the same name, bounds
    /// and dim flag returns early and rebuilds nothing.
    /// </summary>
    private int m_BG_Top_Y;
    private int m_BG_Botton_Y;
    private string m_BG_Name;

    /// <summary>
    /// Top and bottom slices of the shared loading texture. They are created on first need and are
    /// later reused or hidden. The Black sprites are their dark overlays, parented at local z -0.1
    /// so they sit just in front.
    /// </summary>
    private AsyncTextureSprite m_bgTop;
    private Goblin m_bgCenter;
    private AsyncTextureSprite m_bgBottom;
    private Goblin m_BlackCenter;
    private Goblin m_BlackTop;
    private Goblin m_BlackBottom;

    /// <summary>
    /// Scale and position for the six blinking stars that Star creates, paired by index. Star reads
    /// the first six entries of each array.
    /// </summary>
    private float[] scales = { 0.25f, 0.3f, 0.3f, 0.5f, 0.25f, 0.5f };
    private Vector3[] positions = { new Vector3(-49.42161f, 61.73288f, -50), new Vector3(-22.9771f, 48.63315f, -50), new Vector3(11.59046f, 47.83836f, -50), new Vector3(20.16925f, 57.70792f, -50), new Vector3(27.24266f, 55.22224f, -50), new Vector3(43.78518f, 54.39001f, -50) };
    /// <summary>
    /// Clouds are only built while this is true. cloud_Slow and cloud_Fast are created and
    /// destroyed together.
    /// </summary>
    private bool cloudEnabled = false;
    private Goblin cloud_Slow;
    private Goblin cloud_Fast;

    private bool m_Black_Flag = false;
    /// <summary>
    /// Vertical bounds use a space 960 units high centred on 0, so top_y and bottom_y run from -480
    /// to 480 and are scaled by 0.2083333 into local units. Texture rects are measured from the top
    /// edge. With top_y 200 and bottom_y -200, the top slice takes rows 0-280, the centre 280-680
    /// and the bottom 680-960, covering all 960 rows.
    /// </summary>
    public void SetBG(string BGName, int top_y, int bottom_y, bool black_Flag) {
        // A null name always returns. Because && binds tighter than ||, any other name returns
        // only when all four values match the cached ones.
        if (BGName == null || BGName.Equals(m_BG_Name) && m_BG_Top_Y == top_y && m_BG_Botton_Y == bottom_y && m_Black_Flag == black_Flag) {
            return;
        }
        string bgPath = "CommonBg/LoadingUIBG";
        string qqPath = "Union/bg";


        m_BG_Name = BGName;
        m_BG_Top_Y = top_y;
        m_BG_Botton_Y = bottom_y;
        m_Black_Flag = black_Flag;
        #region 背景图上部分
        // At top_y 480 or more the top slice would be empty, so it is hidden instead. Its y is the
        // midpoint of top_y and 480: for top_y 200 that is 340 * 0.2083333, about 70.8.
        if (top_y < 480) {
            Vector3 pos = new Vector3(0, (480 + top_y) / 2f * 0.2083333f, -190);
            Rect rect = new Rect(0, 0, 640, 480 - top_y);
            if (m_bgTop != null) {
                m_bgTop.gameObject.SetActive(true);
                m_bgTop.setDynamicTexture(bgPath, rect);
                m_bgTop.transform.localPosition = pos;
            } else {
                m_bgTop = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos, bgPath, rect);
                m_bgTop.setColor(Color.white, 0);
                m_bgTop.name = "BG_Top";

                // The overlay is created in the same branch as m_bgTop, so whenever the sprite
                // exists the dim flag below can reach it.
                m_BlackTop = Goblin.CreateSimple(m_bgTop.transform, gbd_CommonBg.singleColor, rect, "BlackTop");
                m_BlackTop.transform.localPosition = new Vector3(0, 0, -0.1f);
                m_BlackTop.SetFadeInTime(0);
            }
            if (m_Black_Flag) {
                m_BlackTop.SetCellColor(new Color(0, 0, 0, 0.4f), 0, 0);
            } else {
                m_BlackTop.SetCellColor(Color.clear, 0, 0);
            }
        } else {
            if (m_bgTop != null)
                m_bgTop.gameObject.SetActive(false);
        }
        #endregion

        #region 背景图下部分
        // Mirrors the top slice. For bottom_y -200 the centre y is -340 * 0.2083333, about -70.8,
        // and the rect starts at row 680 with height 280, ending at row 960.
        if (bottom_y > -480) {
            Vector3 pos = new Vector3(0, (-480 + bottom_y) / 2f * 0.2083333f, -290);
            Rect rect = new Rect(0, 480 - bottom_y, 640, bottom_y - -480);
            if (m_bgBottom != null) {
                m_bgBottom.gameObject.SetActive(true);
                m_bgBottom.setDynamicTexture(bgPath, rect);
                m_bgBottom.transform.localPosition = pos;
            } else {
                m_bgBottom = ComUICtrl.CreateAsyncTextureSprite(gameObject, pos, bgPath, rect);
                m_bgBottom.setColor(Color.white, 0);
                m_bgBottom.name = "BG_Bottom";

                m_BlackBottom = Goblin.CreateSimple(m_bgBottom.transform, gbd_CommonBg.singleColor, rect, "BlackBottom");
                m_BlackBottom.transform.localPosition = new Vector3(0, 0, -0.1f);
                m_BlackBottom.SetFadeInTime(0);
            }
            if (m_Black_Flag) {
                m_BlackBottom.SetCellColor(new Color(0, 0, 0, 0.4f), 0, 0);
            } else {
                m_BlackBottom.SetCellColor(Color.clear, 0, 0);
            }
        } else {
            if (m_bgBottom != null)
                m_bgBottom.gameObject.SetActive(false);
        }
        #endregion

        #region 中间大图
        // The centre image spans from top_y down to bottom_y and is rebuilt on every applied call.
        // Destroying the old one also removes its overlay and any title objects parented under it.
        Vector3 CPos = new Vector3(0, (top_y + bottom_y) / 2f * 0.2083333f, 20);
        Rect CRect = new Rect(0, 480 - top_y, 640, top_y - bottom_y);
        if (m_bgCenter) {
            Destroy(m_bgCenter.gameObject);
        }
        m_bgCenter = Goblin.CreateSimple(transform, CPos, m_BG_Name, CRect);
        m_BlackCenter = Goblin.CreateSimple(m_bgCenter.transform, gbd_CommonBg.singleColor, CRect, "BlackBottom");
        m_BlackCenter.transform.localPosition = new Vector3(0, 0, -0.1f);
        m_BlackCenter.SetFadeInTime(0);
        // Clouds belong only to the two shared backgrounds, and any other name destroys them.
        if (m_BG_Name.Equals(bgPath) || m_BG_Name.Equals(qqPath)) {
            if (cloudEnabled) {
                if (cloud_Slow == null) {
                    // Both clouds start at x 130.5 and loop linearly to -130.5. The slow one moves
                    // at speed 7 and the fast one at 10, each slightly in front of the centre
                    // image.
                    cloud_Slow = Goblin.CreateSimple(transform, new Vector3(130.5409f, 69.77838f, CPos.z - 0.06f), "CommonBg/cloud");
                    cloud_Slow.SetCellColor(new Color(1, 1, 1, 0.8f), 0, 0);
                    iTween.MoveTo(cloud_Slow.gameObject, iTween.Hash("x", -130.5409f, "speed", 7, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));


                    cloud_Fast = Goblin.CreateSimple(transform, new Vector3(130.5409f, 36.66375f, CPos.z - 0.04f), "CommonBg/cloud");
                    cloud_Fast.SetCellColor(new Color(1, 1, 1, 0.6f), 0, 0);
                    iTween.MoveTo(cloud_Fast.gameObject, iTween.Hash("x", -130.5409f, "speed", 10, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
                }
            }
        } else {
            if (cloud_Slow != null) {
                Destroy(cloud_Slow.gameObject);
                Destroy(cloud_Fast.gameObject);
            }

            // The home background gets title art chosen by third-party channel, language and
            // curConfig, and every branch leads to the version check.
            if (m_BG_Name == "ShouYe/shouyeBg") {
                if (GameConfig.ThirdParty == ThirdPartyType.Fenvevia && GameConfig.Language == LanguageType.TW) {
                    QunXionTianXia();
                }
                else if (GameConfig.ThirdParty == ThirdPartyType.FH) {
                    GameObject fontObj = new GameObject("font");
                    fontObj.transform.parent = m_bgCenter.transform;
                    fontObj.transform.localPosition = new Vector3(0, 0, 0);
                    
                    Goblin font = null;
                    if (GameConfig.curConfig == 57)
                    {
                        font = Goblin.CreateSimple(fontObj.transform, new Vector3(0, -21.66586f, -2), "ShouYe/yiqizhansanguo");
                    }
                    else {
                        font = Goblin.CreateSimple(fontObj.transform, new Vector3(0, -36, -2), "ShouYe/yiqichuangsanguo");
                    }                    
                    if (null != font) {
                        iTween.ScaleFrom(font.gameObject, new Vector3(3, 3, 1), 0.6f);
                    }
                    // The 0.6 s delay matches the scale-in, so the check opens after the title has
                    // settled.
                    Invoke("CheckServerMaintenance", 0.6f);
                }
                else if (GameConfig.curConfig == 26 || GameConfig.curConfig == 25)
                {
                    DynastyKingdoms();
                }else {
                    ZhangShangMingJiang();
                }
            }
        }
        #endregion
        m_bgCenter.SetFadeInTime(0);

        if (m_Black_Flag) {
            m_BlackCenter.SetCellColor(new Color(0, 0, 0, 0.4f), 0, 0);
        } else {
            m_BlackCenter.SetCellColor(Color.clear, 0, 0);
        }
    }
    /// <summary>
    /// Adds no title art and only schedules the version check.
    /// </summary>
    private void YiQiChuangSanGuo() {
        Invoke("CheckServerMaintenance", 0.6f);
        
    }
    /// <summary>
    /// iTween calls this when each title glyph lands, passing that glyph as obj. Only the glyph
    /// whose local x is within 0.5 of 32.23159, the landing x of the last glyph, also gets a glow
    /// that fades in and stretches to 8 by 2 over one second. Every glyph then shakes for 0.2 s.
    /// </summary>
    private void ShakeUP(GameObject obj) {
        if (Math.Abs(obj.transform.localPosition.x - 32.23159f) < 0.5f) {
            Goblin guang = Goblin.CreateSimple(obj.transform, new Vector3(-35f, 0, 5), "ShouYe/guang");
            guang.gameObject.AddComponent<FadeIn>().FadeInTime = 1.0f;
            iTween.ScaleTo(guang.gameObject, iTween.Hash("scale", new Vector3(8, 2, 1), "time", 1));
        }
        iTween.ShakePosition(obj, new Vector3(2f, 2f, 2f), 0.2f);
    }
    /// <summary>
    /// Adds an empty holder under the centre image and opens the version check after 0.6 s, with no
    /// further art.
    /// </summary>
    private void ZhangShangMingJiang() {
        GameObject fontObj = new GameObject("font");
        fontObj.transform.parent = m_bgCenter.transform;
        fontObj.transform.localPosition = new Vector3(0, 0, 0);
        Invoke("CheckVersion", 0.6f);
    }

    /// <summary>
    /// 角色主页显示 创建
    /// </summary>
    private void DynastyKingdoms() {
        GameObject fontObj = new GameObject("font");
        Transform trans = fontObj.transform;
        trans.parent = m_bgCenter.transform;
        trans.localPosition = new Vector3(0, 0, 0);
        Goblin font = Goblin.CreateSimple(trans, new Vector3(0, -20, -10f), "ShouYe/DynastyKingdoms");
        Invoke("CheckServerMaintenance", 0.6f);
    }

    /// <summary>
    /// The title drops from y 100 and shrinks from triple size over 0.6 s, and the version check is
    /// timed to follow it.
    /// </summary>
    private void SanGuoZhiHaoHua() {
        GameObject fontObj = new GameObject("font");
        fontObj.transform.parent = m_bgCenter.transform;
        fontObj.transform.localPosition = new Vector3(0, 0, 0);
        Goblin font = Goblin.CreateSimple(fontObj.transform, new Vector3(0, 70, -2f), "ShouYe/sanguozi1");
        iTween.MoveFrom(font.gameObject, iTween.Hash("position", new Vector3(0, 100, -1), "time", 0.6f));
        iTween.ScaleFrom(font.gameObject, new Vector3(3, 3, 1), 0.6f);
        Invoke("CheckServerMaintenance", 0.6f);
    }
    private void SanGuoZhi() {
        GameObject fontObj = new GameObject("font");
        fontObj.transform.parent = m_bgCenter.transform;
        fontObj.transform.localPosition = new Vector3(0, 0, 0);
        Goblin font = Goblin.CreateSimple(fontObj.transform, new Vector3(0, 70, -2f), "ShouYe/sanguozi2");
        iTween.MoveFrom(font.gameObject, iTween.Hash("position", new Vector3(0, 100, -1), "time", 0.6f));
        iTween.ScaleFrom(font.gameObject, new Vector3(3, 3, 1), 0.6f);
        Invoke("CheckServerMaintenance", 0.6f);
    }
    /// <summary>
    /// Only the separate glyph is animated, moving from y 50 and shrinking from triple width. The
    /// rest of the title stays still.
    /// </summary>
    private void ShaSanGuo() {
        GameObject fontObj = new GameObject("font");
        fontObj.transform.parent = m_bgCenter.transform;
        fontObj.transform.localPosition = new Vector3(0, 0, 0);
        Goblin font = Goblin.CreateSimple(fontObj.transform, new Vector3(13, 70, -1.5f), "ShouYe/font");

        Goblin sha = Goblin.CreateSimple(fontObj.transform, new Vector3(-22, 70 + 9, -2f), "ShouYe/sa");

        iTween.MoveFrom(sha.gameObject, iTween.Hash("position", new Vector3(0, 50, -1), "time", 0.6f));
        iTween.ScaleFrom(sha.gameObject, new Vector3(3, 1, 1), 0.6f);
        Invoke("CheckServerMaintenance", 0.6f);
    }

    /// <summary>
    /// 群雄天下 创建
    /// </summary>
    private void QunXionTianXia() {
        // The holder is offset by (0, 7, 10) under the centre image, and the positions of its
        // children below are relative to it.
        GameObject fontObj = new GameObject("font");
        fontObj.transform.parent = m_bgCenter.transform;
        fontObj.transform.localPosition = new Vector3(0, 7, 10);

        //繁體(字體 : 43)85 
        Goblin qunxiongtianxia1 = Goblin.CreateSimple(fontObj.transform, new Vector3(0, 82f, -31.5f), "ShouYe/fanti_font");
        // The banner drops in after 1.2 s, once the four glyphs have landed at 0.8 s.
        iTween.MoveFrom(qunxiongtianxia1.gameObject, iTween.Hash("position", new Vector3(0, 150, -1), "time", 0.4f, "delay", 1.2f));

        // Configs 102 and 103 show only the banner.
        if (GameConfig.curConfig != 102
            && GameConfig.curConfig != 103
            ) {
            //繁體(字體 : malgun bold 45)
            Goblin qun = Goblin.CreateSimple(fontObj.transform, new Vector3(-108.2038f, 175f, -1.5f), "ShouYe/fanti_qun");
            Goblin xiong = Goblin.CreateSimple(fontObj.transform, new Vector3(-33.06581f, 175f, -1.5f), "ShouYe/fanti_xiong");
            Goblin tian = Goblin.CreateSimple(fontObj.transform, new Vector3(32.6788f, 175f, -1.5f), "ShouYe/fanti_tian");
            Goblin xia = Goblin.CreateSimple(fontObj.transform, new Vector3(89.03187f, 175f, -1.5f), "ShouYe/fanti_xia");

            // Glyphs start above the screen at y 175 and land one after another, 0.2 s apart, with
            // each move taking 0.2 s. Each completion calls ShakeUP on this object with the glyph
            // that landed.
            iTween.MoveTo(qun.gameObject, iTween.Hash(
                "position", new Vector3(-33.51362f, 62.4f, -40f),
                "islocal", true,
                "oncomplete", "ShakeUP", "onCompleteTarget", gameObject, "oncompleteparams", qun.gameObject,
                "time", 0.2f)
                );

            iTween.MoveTo(xiong.gameObject, iTween.Hash(
                "position", new Vector3(-9.362316f, 62.4f, -40f),
                "islocal", true,
                "oncomplete", "ShakeUP", "onCompleteTarget", gameObject, "oncompleteparams", xiong.gameObject,
                "time", 0.2f, "delay", 0.2f)
                );
            iTween.MoveTo(tian.gameObject, iTween.Hash(
                "position", new Vector3(13.44725f, 62.4f, -40f),
                "islocal", true,
                "oncomplete", "ShakeUP", "onCompleteTarget", gameObject, "oncompleteparams", tian.gameObject,
                "time", 0.2f, "delay", 0.4f)
                );
            iTween.MoveTo(xia.gameObject, iTween.Hash(
                "position", new Vector3(32.23159f, 62.4f, -40f),
                "islocal", true,
                "oncomplete", "ShakeUP", "onCompleteTarget", gameObject, "oncompleteparams", xia.gameObject,
                "time", 0.2f, "delay", 0.6f)
                );

            // Scale-ins share the move delays but last 0.4 s, so each glyph is still shrinking
            // from 6x when it lands and shakes.
            iTween.ScaleFrom(qun.gameObject, iTween.Hash("scale", new Vector3(6, 6, 1), "time", 0.4f, "delay", 0.0f));
            iTween.ScaleFrom(xiong.gameObject, iTween.Hash("scale", new Vector3(6, 6, 1), "time", 0.4f, "delay", 0.2f));
            iTween.ScaleFrom(tian.gameObject, iTween.Hash("scale", new Vector3(6, 6, 1), "time", 0.4f, "delay", 0.4f));
            iTween.ScaleFrom(xia.gameObject, iTween.Hash("scale", new Vector3(6, 6, 1), "time", 0.4f, "delay", 0.6f));
        }

        // Stars and the version check come at 2 s, after the banner drop ends at 1.6 s.
        Invoke("Star", 2);
    }
    private void Star() {
        GameObject starObj = new GameObject("star");
        starObj.transform.parent = m_bgCenter.transform;
        starObj.transform.localPosition = new Vector3(0, 0, 10);
        // 1.6 * pi squared is about 15.79, the blink speed given to every star.
        float speed = 1.6f * (float)Math.Pow(3.14159265359, 2);
        for (int i = 0; i < 6; i++) {
            Goblin s = Goblin.CreateSimple(starObj.transform, positions[i], "QiangHua/light_star");
            LocalScaleChange blink = s.gameObject.AddComponent<LocalScaleChange>();
            blink.setBlinkTime(speed,scales[i]);
            blink.OrgScale = scales[i];
        }
        // Called directly, so the check opens as soon as the stars exist.
        CheckServerMaintenance();
    }
    private void CheckVersion() {
        // Opens the update page at the root, which clears the whole page stack, unless login has
        // already started.
        if (!LoadingUIMeths.starLogin) {
            PagesRoot.CreatePageAtRoot<CheckVersionUpdatePage>();
        }
    }

    // 检查服务器维护
    private void CheckServerMaintenance()
    {
        // The Invoke targets in this file use this name, and it only forwards the call.
        CheckVersion();
    }
    #endregion

    /// <summary>
    /// Needs SetBG to have built m_bgCenter first. The centre fades to color over time while the
    /// clouds change at once.
    /// </summary>
    public void SetBgColor(Color color, float time)
    {
        m_bgCenter.SetFadeInTime(time);
		m_bgCenter.SetCellColor(color, 0, 0);
        if (cloud_Fast != null) {
            cloud_Fast.SetCellColor(color, 0, 0);
            cloud_Fast.SetFadeInTime(0);
        }
        if (cloud_Slow != null) {
            cloud_Slow.SetCellColor(color, 0, 0);
            cloud_Slow.SetFadeInTime(0);
        }
    }

    public PageBase CurPage {
        get {
            // Null when the stack is empty.
            return this.pageStack.Count > 0 ? pageStack.Peek() : null;
        }
    }

    /// <summary>
    /// Keeps only the top page. It is popped, the rest are destroyed, and pushing it back onto the
    /// empty stack calls its OnPageEnable again.
    /// </summary>
    public void DelOtherStack() {
        if (pageStack.Count > 0) {
            PageBase lastPage = pageStack.Pop();
            ClearStack();
            PushPage(lastPage);
        } else {
            MyDebug.LogError("No page in Stack");
        }
    }

    /// <summary>
    /// The previous top is disabled but not destroyed, so pages pile up and PopPage can bring the
    /// previous one back.
    /// </summary>
    public void PushPage(PageBase page) {
        if (pageStack.Count > 0) {
            PageBase top = pageStack.Peek();
            top.OnPageDisable();
        }
        pageStack.Push(page);
        page.OnPageEnable();
    }

    /// <summary>
    /// Returns the popped page without destroying it, so the caller must destroy it. On an empty
    /// stack it logs an error and returns null.
    /// </summary>
    public PageBase PopPage() {
        if (pageStack.Count <= 0) {
            Debug.LogError("No Page to pop now!");
            return null;
        }
        PageBase page = this.pageStack.Pop();
        if (this.pageStack.Count > 0) {
            PageBase top = pageStack.Peek();
            top.OnPageEnable();
        }
        return page;
    }

    /// <summary>
    /// Pops and destroys every page above the given one and then the page itself, then re-enables
    /// the new top. A page not in the stack is ignored, and pages removed this way get no
    /// OnPageDisable.
    /// </summary>
    public void RemovePage(PageBase page) {
        if (pageStack.Contains(page)) {
            PageBase subPage = pageStack.Pop();
            while (subPage != page) {
                subPage.DestroySelf();
                subPage = pageStack.Pop();
            }
            subPage.DestroySelf();
            if (this.pageStack.Count > 0) {
                PageBase top = pageStack.Peek();
                top.OnPageEnable();
            }
        }
    }

    /// <summary>
    /// Destroys every page without disabling it first.
    /// </summary>
    public void ClearStack() {
        while (pageStack.Count > 0) {
            PageBase page = pageStack.Pop();
            page.DestroySelf();
        }
    }

    #region UtilityFunc
    /// <summary>
    /// Replaces the whole stack with one new page. Opening the loading page also destroys the
    /// in-game UI first.
    /// </summary>
    public static T CreatePageAtRoot<T>() where T : PageBase {
        if (typeof(T) == typeof(LoadingUIMeths)) {
            MainMenuMeths.Inst.DestroyInGameUI();
        }
        instance.ClearStack();
        return CreatePage<T>(true);
    }
    /// <summary>
    /// With bReplace, the current top is popped and destroyed before the new page is built. With
    /// false it stays below and PushPage only disables it. Unused assets are unloaded before the
    /// new page is built.
    /// </summary>
    public static T CreatePage<T>(bool bReplace = true) where T : PageBase {
        if (bReplace && instance.pageStack.Count > 0) {
            instance.PopPage().DestroySelf();
        }
        Resources.UnloadUnusedAssets();
        MyDebug.Log(":::::::::::CreatePage::::::::::::::::" + typeof(T).Name);
        GameObject pageNew = new GameObject();
        pageNew.name =typeof(T).Name;
        pageNew.transform.parent = instance.transform;
        pageNew.transform.localPosition = Vector3.zero;
        pageNew.transform.localRotation = Quaternion.identity;
        pageNew.transform.localScale = Vector3.one;
        // The page is a component on a fresh child of the root, with an identity local transform
        // and named after its type. PushPage then enables it.
        T page = pageNew.AddComponent<T>();
        instance.PushPage(page);
        return page;
    }
    /// <summary>
    /// Builds the root only once. Later calls return the existing instance and ignore parent and T.
    /// </summary>
    public static PagesRoot CreatePageRoot<T>(GameObject parent) where T : PageBase {
        if (instance == null) {
            // The root component is a MainMenuMeths, stored in both MainMenuMeths.Inst and
            // instance.
            MainMenuMeths.Inst = new GameObject() {
                name = "PagesRoot",
                transform = {
                    parent = parent.transform,
                    localPosition = new Vector3(0, 0, 0),
                    localRotation = Quaternion.identity,
                    localScale = Vector3.one,
                }
            } .AddComponent<MainMenuMeths>();
            instance = MainMenuMeths.Inst;
            // The stack must exist before CreatePage runs, because CreatePage reads it.
            instance.pageStack = new Stack<PageBase>();
            CreatePage<T>();
            createBlackRect();
        }
        return instance;
    }

    /// <summary>
    /// Masks the area outside the 640 by 960 play area within a 960 by 1280 frame, using four
    /// background buttons whose sizes are divided by UIManager.ScreenPos2LocalPos. Rects read as
    /// left, top, width, height. The top band starts at y 640 and the bottom at -480, each 160
    /// high. The side bands are 160 wide and 1280 high, at x -480 and 320.
    /// </summary>
    private static void createBlackRect() {
        float beginx = 960;
        float beginy = 1280;

        GameObject blackRectobj = new GameObject("BlackRect");
        // Parented to the main camera, 50 units past its near plane, so the mask moves with the
        // camera and not with any page.
        blackRectobj.transform.parent = Camera.mainCamera.transform;
        blackRectobj.transform.localPosition = Vector3.forward * (Camera.mainCamera.nearClipPlane + 50);


        #region 上边
        UIButton blackblock = ComUICtrl.CreateBGButton(blackRectobj,
            new Rect(-beginx * 0.5f / UIManager.ScreenPos2LocalPos, beginy / 2f / UIManager.ScreenPos2LocalPos, beginx / UIManager.ScreenPos2LocalPos,
                (beginy - 960) / 2f / UIManager.ScreenPos2LocalPos));

        // Edge strips sit on the inner borders. The bottom and left copies are the same sprites
        // rotated 180 degrees.
        Goblin xianHeidown = Goblin.CreateSimple(blackRectobj.transform, new Vector3(0, 111.632f, -2), "comm/extra_top");

        blackblock = ComUICtrl.CreateBGButton(blackRectobj,
            new Rect(-beginx * 0.5f / UIManager.ScreenPos2LocalPos, -960 / 2f / UIManager.ScreenPos2LocalPos, beginx / UIManager.ScreenPos2LocalPos,
                (beginy - 960) / 2f / UIManager.ScreenPos2LocalPos));
        Goblin xianHeiup = Goblin.CreateSimple(blackRectobj.transform, new Vector3(0, -111.632f, -2), "comm/extra_top");
        xianHeiup.transform.Rotate(0, 0, 180);
        #endregion
        #region 两侧
        //left

        blackblock = ComUICtrl.CreateBGButton(blackRectobj,
            new Rect(-beginx / 2f / UIManager.ScreenPos2LocalPos, beginy / 2f / UIManager.ScreenPos2LocalPos, (beginx - 640) / 2f / UIManager.ScreenPos2LocalPos,
                beginy / UIManager.ScreenPos2LocalPos));
        Goblin xianHeileft = Goblin.CreateSimple(blackRectobj.transform, new Vector3(-71.23732f, 0, -2), "comm/extra_side");
        xianHeileft.transform.Rotate(0, 0, 180);
        //right
        blackblock = ComUICtrl.CreateBGButton(blackRectobj,
            new Rect(640 / 2f / UIManager.ScreenPos2LocalPos, beginy / 2f / UIManager.ScreenPos2LocalPos, (beginx - 640) / 2f / UIManager.ScreenPos2LocalPos,
            beginy / UIManager.ScreenPos2LocalPos));
        Goblin xianHeiright = Goblin.CreateSimple(blackRectobj.transform, new Vector3(71.23732f, 0, -2), "comm/extra_side");
        #endregion


    }
    #endregion
    private void OnDestroy() {
        MyDebug.Log("PagesRoot.OnDestroy");
    }
}

/// <summary>
/// A frame-counted intro. Over ten Update calls the two side sprites slide in, the middle one
/// drops, and endAction fires once.
/// </summary>
public class ShouYeMove : MyPanelBase {
    private Goblin mid;
    private Goblin left;
    private Goblin right;

    private Action endAction;
    private int cnt = 0;
    /// <summary>
    /// Must be called before the first Update, which uses all three sprites and calls end.
    /// </summary>
    public void Init(Goblin mid, Goblin left, Goblin right, Action end) {
        this.mid = mid;
        this.left = left;
        this.right = right;
        this.endAction = end;
    }
    protected override void Update() {
        base.Update();
        // cnt stops at 11, so cnt == 10 is seen on exactly one frame and endAction runs once.
        if (cnt <= 10) {
            cnt++;
        }
        // On frames 1-7, left moves from x 90 in steps of 6.9 to 41.7, and right moves from -90 in
        // steps of 7.22 to about -39.5. Both take the middle sprite's z.
        if (cnt <= 7) {
            int move = cnt;
            left.transform.localPosition = new Vector3(90 - move * 6.9f, left.transform.localPosition.y, mid.transform.localPosition.z);
            right.transform.localPosition = new Vector3(-90 + move * 7.22f, right.transform.localPosition.y, mid.transform.localPosition.z);
        }
        // On frames 3-9, the middle sprite is lowered from y 165 in steps of 19.428 to about 29.0.
        if (cnt <= 9 && cnt > 2) {
            int cntUp = cnt - 2;
            mid.transform.localPosition = new Vector3(mid.transform.localPosition.x, 165 - cntUp * 19.428f, mid.transform.localPosition.z);
        }
        if (cnt == 10) {
            endAction();
        }
    }
}
