
/// <summary>
/// Reports the game's events (registration, pay clicks) to the AppsFlyer install-tracking service.
/// The service is not here: an event is only logged.
/// </summary>
public class AppsFlyerHelper
{
	public static void TrackEvent(string eventName, string eventValue)
	{
		MyDebug.Log("AppsFlyerHelper.TrackEvent " + eventName + " " + eventValue);
	}
}
