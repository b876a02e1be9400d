/*
 * Shows an agreement panel. CreateEulaPanel makes the GameObject, attaches the component and
 * stores tl and br; a later initContent call builds a dim background, title, agreement label,
 * checkbox-style state button and a vertical scroll list holding the content. initContent must
 * follow creation, because the list's centre and height come from tl.y and br.y. addText also
 * needs the scrollList that initContent assigns. The checkbox flips hasCheck, which callers can
 * read.
 */
using System;
using System.Runtime.InteropServices;
using UnityEngine;
public class EulaPanel : MonoBehaviour
{
    private UIScrollList scrollList;
    private StateButton checkButton;

    public const int MAIN_WIDTH = 640;
    public const int MAIN_HEIGHT = 960;
    public Vector3 tl = Vector3.zero;
    public Vector3 br = Vector3.zero;
    /// <summary>
    /// Starts true to match state 2, which initContent gives the button.
    /// </summary>
    public bool hasCheck = true;

    public string BG_Name
    {
        get
        {
            return "CommonBg/LoadingUIBG";
        }
    }

    public void initContent(string title, string content)
    {
        // A null or empty title or content is replaced with a fixed default string.
        if (string.IsNullOrEmpty(title))
            title = "标题";
        if (string.IsNullOrEmpty(content))
            content = "亲爱的玩家，我是你爹。";
        ComUICtrl.CreatBlackBg(base.gameObject, new Vector3(0.0f, 0.0f, -1f), 18.705f, 12f, 0.3f, true);
        ComUICtrl.CreatText(base.gameObject, new Vector3(0.0f, 36.13981f, -2f), "eula title", title, Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 150, 0, true);
        ComUICtrl.CreatText(base.gameObject, new Vector3(-26.28959f, -34.83232f, -2f), "eula check", "동의합니다", Color.white, FontSize.ENMIDTOONE, SpriteText.Anchor_Pos.Middle_Center, SpriteText.Alignment_Type.Left, 150, 0, true);
        checkButton = ComUICtrl.CreateStateButton(base.gameObject, new Vector3(-50.76434f, -34.89543f, -5f), "CardGroupItem/ListSelect", new Action(this.setBtnState), string.Empty, FontSize.None, 100, 1f, 1f);
        checkButton.SetButtonState(2, 0);

        float width = MAIN_WIDTH / UIManager.ScreenPos2LocalPos;
        float top = tl.y;
        float bottom = br.y;
        // The list fills the band between the two corners: with tl.y 40 and br.y -30 it is centred
        // at y 5 and is 70 high. Passing false for b_ListBG skips the background fill.
        scrollList = this.CreateScrollList(new Vector3(0f, (top + bottom) / 2, -5), "ScrollList", new Vector2(width, (top - bottom)), false, UIScrollList.ORIENTATION.Vertical, 2f);

        this.addText(content);
    }

    public UIScrollList CreateScrollList(Vector3 pos, string name, Vector2 viewableArea, [DefaultParameterValue(true)][Optional]bool b_ListBG, [Optional][DefaultParameterValue(UIScrollList.ORIENTATION.Vertical)]UIScrollList.ORIENTATION orientation, float itemSpacing = 0)
    {
        return this.CreateScrollList(base.gameObject, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    public UIScrollList CreateScrollList(GameObject parent, Vector3 pos, string name, Vector2 viewableArea, [Optional][DefaultParameterValue(true)]bool b_ListBG, [DefaultParameterValue(UIScrollList.ORIENTATION.Vertical)][Optional]UIScrollList.ORIENTATION orientation, float itemSpacing = 0)
    {
        // y is the list's top edge divided by 0.208333328, then truncated. Below 480, a background
        // covers the gap: a top edge of 50 gives y 240, a rect 240 high, centred at (480 + 240) /
        // 2 × 0.208333328 = 75.
        int y = (int)((pos.y + (viewableArea.y / 2)) / 0.208333328f);
        if (b_ListBG && (y < 480))
        {
            Vector3 pos2 = new Vector3(0f, (480 + y) / 2f * 0.208333328f, -190f);
            Rect rectPos = new Rect(0f, 0f, 640f, (float)(480 - y));
            Goblin goblin = Goblin.CreateSimple(parent.transform, pos2, this.BG_Name, rectPos, GBE_Anchor.MiddleCenter);
            goblin.SetFadeInTime(0f);
            Goblin goblin2 = Goblin.CreateSimple(goblin.transform, gbd_CommonBg.singleColor, rectPos, "BlackTop", GBE_Anchor.MiddleCenter);
            // The black cell at 40% alpha is offset 0.1 along z from the background image it
            // darkens.
            goblin2.transform.localPosition = new Vector3(0f, 0f, -0.1f);
            goblin2.SetFadeInTime(0f);
            goblin2.SetCellColor(new Color(0f, 0f, 0f, 0.4f), 0);
        }
        return ComUICtrl.CreateScrollList(parent, pos, name, viewableArea, b_ListBG, orientation, itemSpacing);
    }

    private void addText(string text)
    {
        // The item is created with no parent; AddItem places it in the list.
        UIListItemContainer item = ComUICtrl.CreateComponent<UIListItemContainer>(null, Vector3.zero);
        ComUICtrl.CreatText(item.gameObject, new Vector3(-56f, 0f, -1f), "Content", text, Color.white, FontSize.None, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 114, 0, true);
        scrollList.AddItem(item);
    }

    public static EulaPanel CreateEulaPanel(Transform parent, Vector3 localWorldPosition, Vector3 tl, Vector3 br)
    {
        GameObject obj = new GameObject("Eula Panel");
        obj.transform.parent = parent;
        obj.transform.localRotation = Quaternion.identity;
        obj.transform.localScale = Vector3.one;
        obj.transform.localPosition = localWorldPosition;
        EulaPanel eula = obj.AddComponent<EulaPanel>();
        eula.tl = tl;
        eula.br = br;
        return eula;
    }

    private void setBtnState()
    {
        // Alternates between state 1 with hasCheck false and state 2 with hasCheck true.
        if(this.hasCheck){
            this.checkButton.SetButtonState(1, 0);
            this.hasCheck = false;
        }
        else{
            this.checkButton.SetButtonState(2, 0);
            this.hasCheck = true;
        }
    }
}
