using System.Runtime.InteropServices;
using UnityEngine;

/// <summary>
/// Base of every menu page held in PagesRoot's stack. A page names its background (image, top and
/// bottom edges in design pixels, black dimming) and its music; PagesRoot enables the top page,
/// which then hands these to PagesRoot.SetBG and BgmManager.
/// </summary>
public class PageBase : MyPanelBase
{
    /// <summary>Top and bottom edges of the 960-high design screen, in pixels.</summary>
    public const int MAIN_TOP = 480;
    public const int MAIN_BOTTON = -480;
    /// <summary>Local units per design pixel divided by 10 (1 / 48).</summary>
    public const float UI_RATE = 0.020833333f;
    /// <summary>Depth of the title bars that pages lay over their lists.</summary>
    public const int BG_Z = -200;

    // Edges of the space left between the player info bar and the bottom menu bar, in pixels.
    private const int PAGE_TOP = 353;
    private const int PAGE_BOTTON = -325;

    #region background
    public virtual string BG_Name
    {
        get { return "CommonBg/LoadingUIBG"; }
    }

    public virtual int BG_Top_Y
    {
        get { return PAGE_TOP; }
    }

    public virtual int BG_Botton_Y
    {
        get { return PAGE_BOTTON; }
    }

    public virtual bool BG_Black
    {
        get { return true; }
    }

    /// <summary>
    /// An empty name keeps whatever music is playing.
    /// </summary>
    public virtual string BGM_Name
    {
        get { return "BGM_Main"; }
    }
    #endregion

    #region page life
    /// <summary>
    /// Called by PagesRoot when this page becomes the top of the stack: shows it and applies its
    /// background and music.
    /// </summary>
    public virtual void OnPageEnable()
    {
        gameObject.SetActive(true);
        if (PagesRoot.instance != null)
        {
            PagesRoot.instance.SetBG(BG_Name, BG_Top_Y, BG_Botton_Y, BG_Black);
        }
        string bgm = BGM_Name;
        if (!string.IsNullOrEmpty(bgm) && bgm != BgmManager.curBGMName)
        {
            BgmManager.SetBgm(bgm);
        }
    }

    /// <summary>
    /// Called by PagesRoot when another page is pushed over this one.
    /// </summary>
    public virtual void OnPageDisable()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// However the page goes (DestroySelf, a replacing CreatePage, or a plain Destroy of its
    /// object), it leaves the stack here: RemovePage drops it and any page above it and re-enables
    /// the page below. A page already popped is not in the stack and nothing happens.
    /// </summary>
    public virtual void OnDestroy()
    {
        if (PagesRoot.instance != null)
        {
            PagesRoot.instance.RemovePage(this);
        }
    }

    public bool CheckifActivePage()
    {
        return PagesRoot.instance != null && PagesRoot.instance.CurPage == this;
    }

    public T CreatePage<T>(bool bReplace = false) where T : PageBase
    {
        return PagesRoot.CreatePage<T>(bReplace);
    }

    /// <summary>
    /// The nearest T on the object or its parents, or null.
    /// </summary>
    public static T GetParent<T>(GameObject go) where T : Component
    {
        Transform t = go.transform;
        while (t != null)
        {
            T comp = t.GetComponent<T>();
            if (comp != null)
            {
                return comp;
            }
            t = t.parent;
        }
        return null;
    }

    public static PageBase getParentPage(GameObject go)
    {
        return GetParent<PageBase>(go);
    }
    #endregion

    #region scroll lists
    public UIScrollList CreateScrollList(Vector3 pos, string name, Vector2 viewableArea, [Optional, DefaultParameterValue(true)] bool b_ListBG, [Optional, DefaultParameterValue(UIScrollList.ORIENTATION.VERTICAL)] UIScrollList.ORIENTATION orientation, float itemSpacing = 0f)
    {
        return CreateScrollList(gameObject, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    /// <summary>
    /// With b_ListBG, the band from the list's top edge up to MAIN_TOP is covered with this page's
    /// background (dimmed when BG_Black), in front of the list, so items scrolled out of the top
    /// are hidden.
    /// </summary>
    public UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, [Optional, DefaultParameterValue(true)] bool b_ListBG, [Optional, DefaultParameterValue(UIScrollList.ORIENTATION.VERTICAL)] UIScrollList.ORIENTATION orientation, float itemSpacing = 0f)
    {
        CreateListTopBG(parent, pos, viewableArea, b_ListBG);
        return ComUICtrl.CreateScrollList(parent, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    /// <summary>
    /// A vertical list spanning top to bottom (local units), width wide, centred on x 0.
    /// </summary>
    public UIScrollList CreateScrollList(float top, float bottom, string name, float width = 135f, bool b_ListBG = true, float itemSpacing = 0f)
    {
        return CreateScrollList(gameObject, top, bottom, name, width, b_ListBG, itemSpacing);
    }

    public UIScrollList CreateScrollList(GameObject parent, float top, float bottom, string name, float width = 135f, bool b_ListBG = true, float itemSpacing = 0f)
    {
        return CreateScrollList(parent, new Vector3(0f, (top + bottom) / 2f, -5f), name, new Vector2(width, top - bottom), b_ListBG, UIScrollList.ORIENTATION.VERTICAL, itemSpacing);
    }

    public T CreateScrollEffectList<T>(float top, float bottom, string name, float width = 135f, bool b_ListBG = true, float cfgNeedScrollCall = 0f) where T : UIScrollList
    {
        return CreateScrollEffectList<T>(gameObject, top, bottom, name, width, b_ListBG, cfgNeedScrollCall);
    }

    public T CreateScrollEffectList<T>(GameObject parent, float top, float bottom, string name, float width = 135f, bool b_ListBG = true, float cfgNeedScrollCall = 0f) where T : UIScrollList
    {
        Vector3 pos = new Vector3(0f, (top + bottom) / 2f, -5f);
        Vector2 viewableArea = new Vector2(width, top - bottom);
        CreateListTopBG(parent, pos, viewableArea, b_ListBG);
        return ComUICtrl.CreateScrollEffectList<T>(parent, pos, name, viewableArea, b_ListBG, UIScrollList.ORIENTATION.VERTICAL, cfgNeedScrollCall);
    }

    private void CreateListTopBG(GameObject parent, Vector3 pos, Vector2 viewableArea, bool b_ListBG)
    {
        // The list's top edge in design pixels, at 0.2083 local units per pixel.
        int y = (int)((pos.y + (viewableArea.y / 2)) / 0.208333328f);
        if (b_ListBG && (y < MAIN_TOP))
        {
            Vector3 pos2 = new Vector3(0f, (MAIN_TOP + y) / 2f * 0.208333328f, -190f);
            Rect rectPos = new Rect(0f, 0f, 640f, (float)(MAIN_TOP - y));
            Goblin goblin = Goblin.CreateSimple(parent.transform, pos2, this.BG_Name, rectPos, GBE_Anchor.MiddleCenter);
            goblin.SetFadeInTime(0f);
            if (BG_Black)
            {
                Goblin goblin2 = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.singleColor, rectPos, "BlackTop", GBE_Anchor.MiddleCenter);
                goblin2.transform.localPosition = new Vector3(0f, 0f, -0.1f);
                goblin2.SetFadeInTime(0f);
                goblin2.SetCellColor(new Color(0f, 0f, 0f, 0.4f), 0);
            }
        }
    }
    #endregion
}
