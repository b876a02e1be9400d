/// <summary>
/// Plain record of a store purchase awaiting handling, with a delay value.
/// </summary>
public class PendingOrder
{
	public string ProductId;

	public string OrderId;

	public int StoreType;

	public double Delay;
}
