
/// <summary>
/// What the formation lacks, handed from MainMenuMeths to ZhenRongPage.FreeState: a team card
/// without a weapon, armour or shoes (the equip slots 0, 1, 2), or a free card slot with a new
/// card to fill it, for which ZhenRongPage makes the empty slots blink (4).
/// </summary>
public enum eZhenRongFreeState
{
	none = 0,
	needNewWeapon = 1,
	needNewArmor = 2,
	needNewShoe = 3,
	needNewCard = 4,
}
