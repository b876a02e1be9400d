
/// <summary>
/// Item IDs (GameInfo.Item, UserInfo.userItem) of items the guild pages use: the guild rename
/// card, next to the player's rename card (14, DaoJuID.DaoJuIDZhiyinFu).
/// </summary>
public enum eHyItemType
{
	ITEM__UNION__CHANGENAME = 15,
}
