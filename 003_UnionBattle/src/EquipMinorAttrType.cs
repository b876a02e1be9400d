/// <summary>
/// Kinds of an equipment's minor attribute, as the type number from the game tables: hit, critical
/// strike, dodge and toughness.
/// </summary>
public enum EquipMinorAttrType
{
    Handsome = 1,
    Rare = 2,
    Computer = 3,
    Swordsman = 4,
}
