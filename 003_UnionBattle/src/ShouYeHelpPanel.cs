/*
 * Builds a help screen in Start with the same layout as the about screen: a title, a frame with a
 * dim backing, and a snapping vertical list fitted inside the frame. It then adds four heading and
 * description pairs and a close button calling DestroySelf. CreateScrollList can add a background
 * between the list top and MAIN_TOP, with a dark overlay when BG_Black returns true.
 */
using System.Runtime.InteropServices;
using UnityEngine;
public class ShouYeHelpPanel : MyPanelBase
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
    /// Read only in CreateScrollList's background branch; returning false keeps the background but
    /// drops the 40% black cell.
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


        ComUICtrl.CreatText(base.gameObject, new Vector3(0f, 66f, -30f), "Title", MLString.MAINMENU_BANGZHU, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 120, 0, true);

        Goblin kuang = Goblin.CreateSimple(base.transform, new Vector3(0, 0), "CommonBg/gonggongkuang_2", null);
        Vector2 tl = new Vector2(-100, kuang.transform.localPosition.y + 57.08f);
        // The band is offset from the frame's own y, so moving the frame moves the list: at frame
        // y 0 the top is 57.08 and the bottom -45.208.
        Vector2 br = new Vector2(100, kuang.transform.localPosition.y - 45.208f);

        float top_y = tl.y;
        float bottom_y = br.y;
        ComUICtrl.CreatBlackBg(kuang.gameObject, new Vector3(0f, 5.954407f, -1f), 18.03125f, 16.5f, 0.3f, true);



        float width = MAIN_WIDTH / UIManager.ScreenPos2LocalPos;

        // Width is MAIN_WIDTH divided by UIManager.ScreenPos2LocalPos. b_ListBG is false, so the
        // background branch does not run.
        scrollList = this.CreateScrollList(new Vector3(0f, (top_y + bottom_y) / 2, -5), "ScrollList", new Vector2(width, (top_y - bottom_y)), false, UIScrollList.ORIENTATION.Vertical, 2f);
        scrollList.snap = true;
        // Each heading comes just before its description, in the order 5, 2, 3, 4; list order
        // follows call order.
        addText(MLString.JUN_SHI_JIN_NANG_5);
        addText(MLString.JUN_SHI_JIN_NANG_Desc_5);
        addText(MLString.JUN_SHI_JIN_NANG_2);
        addText(MLString.JUN_SHI_JIN_NANG_Desc_2);
        addText(MLString.JUN_SHI_JIN_NANG_3);
        addText(MLString.JUN_SHI_JIN_NANG_Desc_3);
        addText(MLString.JUN_SHI_JIN_NANG_4);
        addText(MLString.JUN_SHI_JIN_NANG_Desc_4);

        TexButton closeBtn = ComUICtrl.CreateTexButton(base.gameObject, new Vector3(0, -56.63547f, -45), this.DestroySelf, MLString.GUAN_BI, "CommonBtnUI/button_H", SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Center, FontSize.None, 30, false, 1f, -1.5f);
    }

     private void addText(string text)
     {
         UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
         ComUICtrl.CreatText(item.gameObject, new Vector3(-56f, 0f, -1f), "Content", text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 114, 0, true);
         // scrollList is assigned in Start, so items can be added only after the list exists.
         scrollList.AddItem(item);
     }


    public UIScrollList CreateScrollList(Vector3 pos, string name, Vector2 viewableArea, [DefaultParameterValue(true)][Optional]bool b_ListBG, [Optional][DefaultParameterValue(UIScrollList.ORIENTATION.Vertical)]UIScrollList.ORIENTATION orientation, float itemSpacing = 0)
    {
        return this.CreateScrollList(base.gameObject, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    public UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, [Optional][DefaultParameterValue(true)]bool b_ListBG, [DefaultParameterValue(UIScrollList.ORIENTATION.Vertical)][Optional]UIScrollList.ORIENTATION orientation, float itemSpacing = 0)
    {
        // The fill spans MAIN_TOP − y units, so a list whose converted top reaches MAIN_TOP or
        // above gets no background.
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
                // Offset 0.1 along z from the background image it darkens.
                goblin2.transform.localPosition = new Vector3(0f, 0f, -0.1f);
                goblin2.SetFadeInTime(0f);
                goblin2.SetCellColor(new Color(0f, 0f, 0f, 0.4f), 0);
            }
        }
        return ComUICtrl.CreateScrollList(parent, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }
}
