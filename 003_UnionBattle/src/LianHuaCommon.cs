/*
 * Four static helpers each open a LianHua choose page for one category (WuJiang, WuQi, FangJu,
 * BaoWu) and route the pick back to the open LianHuaLuPage. All four follow the same steps. Each
 * returns at once when no LianHuaLuPage exists, otherwise it creates the page. It then gives the
 * page a callback that pushes the chosen item into LianHuaLuPage.UpdateUI and destroys the choose
 * page. The helpers are used both as the tab callbacks of the choose pages and by
 * LianHuaLuPage.add.
 */
using UnityEngine;

public class LianHuaCommon: ScriptableObject
{
    public static void GotoWuJiangPage()
    {
        LianHuaLuPage lianHuaLuPage = LianHuaLuPage.Instance;
        // Instance is only set while a LianHuaLuPage is alive, from Awake to OnDestroy; without
        // one the pick has nowhere to go, so nothing is opened.
        if(lianHuaLuPage == null)
        {
            return;
        }
        // popCurPage is true unless the current page is LianHuaLuPage itself. Switching from the
        // WuQi tab to another tab passes true, while opening from LianHuaLuPage passes false.
        bool popCurPage = true;
        if (PagesRoot.instance.CurPage is LianHuaLuPage)
        {
            popCurPage = false;
        }
        LianHuaWuJiangPage page = PagesRoot.CreatePage<LianHuaWuJiangPage>(popCurPage);
        // The lambda captures lianHuaLuPage and page. Destroy runs after UpdateUI, so the choose
        // page is removed only once the pick has been handed over.
        page.Init((mainCard) => {
            lianHuaLuPage.UpdateUI(mainCard);
            UnityEngine.Object.Destroy(page.gameObject);
        });
    }

    public static void GotoWuQiPage()
    {
        LianHuaLuPage lianHuaLuPage = LianHuaLuPage.Instance;
        if (lianHuaLuPage == null)
        {
            return;
        }
        bool popCurPage = true;
        if (PagesRoot.instance.CurPage is LianHuaLuPage)
        {
            popCurPage = false;
        }
        LianHuaWuQiPage page = PagesRoot.CreatePage<LianHuaWuQiPage>(popCurPage);
        page.Init((mainCard) => {
            lianHuaLuPage.UpdateUI(mainCard);
            UnityEngine.Object.Destroy(page.gameObject);
        });

    }

    public static void GotoFangJuPage()
    {
        LianHuaLuPage lianHuaLuPage = LianHuaLuPage.Instance;
        if (lianHuaLuPage == null)
        {
            return;
        }
        bool popCurPage = true;
        if (PagesRoot.instance.CurPage is LianHuaLuPage)
        {
            popCurPage = false;
        }
        LianHuaFangJuPage page = PagesRoot.CreatePage<LianHuaFangJuPage>(popCurPage);
        page.Init((mainCard) => {
            lianHuaLuPage.UpdateUI(mainCard);
            UnityEngine.Object.Destroy(page.gameObject);
        });

    }

    public static void GotoBaoWuPage()
    {
        LianHuaLuPage lianHuaLuPage = LianHuaLuPage.Instance;
        if (lianHuaLuPage == null)
        {
            return;
        }
        bool popCurPage = true;
        if (PagesRoot.instance.CurPage is LianHuaLuPage)
        {
            popCurPage = false;
        }
        LianHuaBaoWuPage page = PagesRoot.CreatePage<LianHuaBaoWuPage>(popCurPage);
        page.Init((mainCard) => {
            lianHuaLuPage.UpdateUI(mainCard);
            UnityEngine.Object.Destroy(page.gameObject);
        });
    }
}
