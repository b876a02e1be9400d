/// <summary>
/// Placeholder for the 91 SDK bridge: calls do nothing and getters return empty, so LogInNd sends
/// empty ids.
/// </summary>
public class NdPlatform
{
	public static void login()
	{
	}

	public static void logout()
	{
	}

	public static bool isLogined()
	{
		return false;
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
		return string.Empty;
	}

	public static string getSession()
	{
		return string.Empty;
	}

	public static string getNickname()
	{
		return string.Empty;
	}

	public static void switchAccount()
	{
	}

	/// <summary>
	/// Does nothing; no payment starts and no callback follows.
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
	}

	public static void checkPaySuccess(string orderID)
	{
	}
}
