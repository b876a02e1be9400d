/// <summary>
/// Common cells that GBHelpler.CreateCommCell builds.
/// </summary>
public enum GBE_ComCellId
{
    Cell_TextBG1,
    Cell_TextBG2
}
