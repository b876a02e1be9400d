using UnityEngine;

/// <summary>
/// Stand-in for the 91 SDK bridge (the 91 platform is not here). login answers as the 91 user of
/// this device having signed in: the SDK's login notice (OnLogin) goes to SNSCardApp, and the
/// getters give that user, whom NdPlatformHelper then logs in to the game server with. A payment
/// always answers unpaid; the user centre, forum and feedback pages do nothing.
/// </summary>
public class NdPlatform
{
	static bool logined = false;

	public static void login()
	{
		logined = true;
		SNSCardApp.instance.SendMessage("OnLogin", string.Empty);
	}

	public static void logout()
	{
		logined = false;
	}

	public static bool isLogined()
	{
		return logined;
	}

	public static void enter91()
	{
	}

	public static void enterBBS()
	{
	}

	public static void userFeedBack()
	{
	}

	public static string getPlayerID()
	{
		return logined ? SystemInfo.deviceUniqueIdentifier : string.Empty;
	}

	public static string getSession()
	{
		return logined ? "session_" + SystemInfo.deviceUniqueIdentifier : string.Empty;
	}

	public static string getNickname()
	{
		return logined ? SystemInfo.deviceUniqueIdentifier : string.Empty;
	}

	public static void switchAccount()
	{
	}

	/// <summary>
	/// Answers unpaid: the payment result goes to the Store object as OnFailed.
	/// </summary>
	public static void uniPay(
		string cooOrderSerial,
		string productId,
		string productName,
		double productPrice,
		double productOriginalPrice,
		int productCount,
		string payDescription
		)
	{
		GameObject.Find("Store").SendMessage("OnFailed", string.Empty);
	}

	/// <summary>
	/// An order left open is checked again; it is still unpaid (OnCheckFailed).
	/// </summary>
	public static void checkPaySuccess(string orderID)
	{
		GameObject.Find("Store").SendMessage("OnCheckFailed", orderID);
	}
}
