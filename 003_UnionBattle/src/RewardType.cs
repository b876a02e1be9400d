/// <summary>
/// Null is 0 and the default; the two others are 1 and 2.
/// </summary>
public enum RewardType
{
	Null,
	MysticalShopType,
	VIPWelfareType
}
