/// <summary>
/// How a Goblin cell is drawn: one stretched quad, or a nine-grid whose borders keep their size.
/// </summary>
public enum GBE_DrawType
{
    Normal,
    NineGrid
}
