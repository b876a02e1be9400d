// Stand-in for the Partytrack ad-tracking SDK (the plug-in through which the game reports payments to the ad network).
// There is no ad network here: a reported payment is only written to the log.
public static class Partytrack
{
	public static void sendPayment(string itemName, int itemNum, string currency, double price)
	{
		UnityEngine.Debug.Log("Partytrack.sendPayment " + itemName + " " + itemNum + " " + currency + " " + price);
	}
}
