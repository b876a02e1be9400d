using UnityEngine;

/// <summary>
/// One row of the message page: a background that grows with the message text, a title row at
/// y -6.39 (made by the subclass), the text below it from ContentPos, and how long ago it happened.
/// The subclass builds the row in Start2 through setContent and showHappenTime.
/// </summary>
class MsgItemBase : UIListItemContainer
{
    /// <summary>Top left corner of the message text, under the title row.</summary>
    public static readonly Vector3 ContentPos = new Vector3(-52.5f, -11.5f, -2f);

    private const float BG_WIDTH = 631f;
    // Space below the text for the row's buttons, and under them, in local units.
    private const float BUTTON_SPACE = 6f;
    private const float BOTTOM_SPACE = 6f;

    /// <summary>Marks a message that has come since the page was last opened.</summary>
    public bool IsNew;
    /// <summary>The message text; MsgPage may make it before the row starts.</summary>
    public SpriteText Content;

    protected Goblin GB_Bg;

    private MsgPage _parent;

    protected MsgPage Parent
    {
        get
        {
            if (_parent == null)
            {
                _parent = PageBase.GetParent<MsgPage>(gameObject);
            }
            return _parent;
        }
    }

    /// <summary>
    /// Shows the message text (unless Content is already made), sizes the background to it, and
    /// returns how far below the row's top the buttons go.
    /// </summary>
    protected float setContent(string content)
    {
        if (Content == null)
        {
            Content = ComUICtrl.CreatText(gameObject, ContentPos, "Content", content, Color.white, FontSize.BETWEEN, SpriteText.Anchor_Pos.Upper_Left, SpriteText.Alignment_Type.Left, 107f, 0f, true);
        }
        float txtH = -ContentPos.y + Content.boundary.y + BUTTON_SPACE;

        if (GB_Bg == null)
        {
            GB_Bg = Goblin.Create(transform, "Msg/bg_Msg", Vector3.zero, gbd_Msg.bg_Msg);
        }
        float height = (txtH + BOTTOM_SPACE) / Goblin.kPixelToWorld;
        GB_Bg.SetCellSizeRect(new Rect(-BG_WIDTH / 2f, -height, BG_WIDTH, height));

        if (IsNew)
        {
            Goblin.CreateSimple(GB_Bg.transform, new Vector3(-60f, -3f, -3f), "comm/ico_new");
        }
        return txtH;
    }

    /// <summary>
    /// How long ago the message came, at the right end of the title row.
    /// </summary>
    protected void showHappenTime(int time, float y)
    {
        ComUICtrl.CreatText(gameObject, new Vector3(58f, y, -2f), "HappenTime", MyTime.getHappenTime(time), Color.white, FontSize.SML, SpriteText.Anchor_Pos.Middle_Right, SpriteText.Alignment_Type.Right, 100f, 0f, true);
    }
}
