/// <summary>
/// Store of its channel. Its payment code is not among the game's files, so it keeps StoreHelper's
/// defaults: no product list, and a payment answers unpaid.
/// </summary>
public class UCStoreHelper : StoreHelper
{
}
