/// <summary>
/// Texture folders and buttons shared by the battle screens.
/// </summary>
public class Globle
{
    public const string PATH_BATTLE_PAGE = "BattlePage/";
    public const string PATH_CARDS_IMAGE = "Cards/";
    public const string PATH_BLACK_WHITE = "blackwhite/";
    /// <summary>The arrow button pointing right (skip).</summary>
    public const string BTN_RIGHT = "CommonBtnUI/jiantou";
}
