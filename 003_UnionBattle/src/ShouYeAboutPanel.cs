/*
 * Builds a scrolling about screen in Start: a title, a frame sprite with a dim backing, a snapping
 * vertical list fitted inside the frame, ten localized paragraphs, and a close button that calls
 * DestroySelf. The CreateScrollList overloads can also paint a background from the list's top up
 * to MAIN_TOP. The BG_Black property decides whether a dark overlay covers it.
 */
using System.Runtime.InteropServices;
using UnityEngine;
public class ShouYeAboutPanel : MyPanelBase
{
    private UIScrollList scrollList;

    public const int MAIN_WIDTH = 640;
    public const int MAIN_HEIGHT = 960;
    public const int MAIN_TOP = 480;
    public const int MAIN_BOTTON = -480;

    public int BG_Top_Y
    {
        get
        {
            return MAIN_TOP;
        }
    }

    public int BG_Botton_Y
    {
        get
        {
            return MAIN_BOTTON;
        }
    }

    public string BG_Name
    {
        get
        {
            return "CommonBg/LoadingUIBG";
        }
    }

    /// <summary>
    /// Virtual so a subclass can return false and keep the background without the dark overlay in
    /// CreateScrollList.
    /// </summary>
    public virtual bool BG_Black
    {
        get
        {
            return true;
        }
    }

    public override void Start()
    {
        ComUICtrl.CreatText(base.gameObject, new Vector3(0f, 66f, -30f), "Title", MLString.CMCC_About, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 120, 0, true);

        Goblin kuang = Goblin.CreateSimple(base.transform, new Vector3(0, 0), "CommonBg/gonggongkuang_2", null);
        // The list band is measured from the frame's position. With the frame at y 0 it runs from
        // 57.08 down to -45.208, so the list is centred at 5.936 and is 102.288 high.
        Vector2 tl = new Vector2(-100, kuang.transform.localPosition.y + 57.08f);
        Vector2 br = new Vector2(100, kuang.transform.localPosition.y - 45.208f);

        float top_y = tl.y;
        float bottom_y = br.y;
        ComUICtrl.CreatBlackBg(kuang.gameObject, new Vector3(0f, 5.954407f, -1f), 18.03125f, 16.5f, 0.3f, true);

        float width = MAIN_WIDTH / UIManager.ScreenPos2LocalPos;

        // b_ListBG is false here, so no background is painted above the list.
        scrollList = this.CreateScrollList(new Vector3(0f, (top_y + bottom_y) / 2, -5), "ScrollList", new Vector2(width, (top_y - bottom_y)), false, UIScrollList.ORIENTATION.Vertical, 2f);
        scrollList.snap = true;
        // Each call adds one list item, so the paragraphs appear in call order from the top.
        addText(MLString.CMCC_About_Text1);
        addText(MLString.CMCC_About_Text2);
        addText(MLString.CMCC_About_Text3);
        addText(MLString.CMCC_About_Text4);
        addText(MLString.CMCC_About_Text5);
        addText(MLString.CMCC_About_Text6);
        addText(MLString.CMCC_About_Text7);
        addText(MLString.CMCC_About_Text8);
        addText(MLString.CMCC_About_Text9);
        addText(MLString.CMCC_About_Text10);

        // z -45 puts the button ahead of the title at -30 and the list at -5.
        TexButton closeBtn = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(0, -56.63547f, -45), this.DestroySelf, MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
    }

    private void addText(string text)
    {
        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-56f, 0f, -1f), "Content", text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 114, 0, true);
        scrollList.AddItem(item);
    }


    public UIScrollList CreateScrollList(Vector3 pos, string name, Vector2 viewableArea, [DefaultParameterValue(true)][Optional]bool b_ListBG, [Optional][DefaultParameterValue(UIScrollList.ORIENTATION.Vertical)]UIScrollList.ORIENTATION orientation, float itemSpacing = 0)
    {
        return this.CreateScrollList(base.gameObject, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    public UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, [Optional][DefaultParameterValue(true)]bool b_ListBG, [DefaultParameterValue(UIScrollList.ORIENTATION.Vertical)][Optional]UIScrollList.ORIENTATION orientation, float itemSpacing = 0)
    {
        // The top edge is divided by 0.208333328 and truncated. A fill is added only when that is
        // below MAIN_TOP: y 240 gives a rect 240 high, centred at 360 × 0.208333328 = 75.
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
        return ComUICtrl.CreateScrollList(parent, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }
}
