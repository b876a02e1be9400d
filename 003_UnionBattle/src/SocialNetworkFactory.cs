/// <summary>
/// Creates on first call the helper matching GameConfig.SocialNetwork and caches it statically, so
/// all callers share one instance. An unmatched value logs an error and returns null, and the next
/// call retries.
/// </summary>
public class SocialNetworkFactory
{
	static SocialNetworkHelper socialNetworkHelper;

	public SocialNetworkFactory()
	{
	}

	public static SocialNetworkHelper getSocialNetworkHelper()
	{
		if (socialNetworkHelper == null)
		{
			switch (GameConfig.SocialNetwork)
			{
			case SocialNetworkType.SinaWeibo:
				socialNetworkHelper = new SinaWeiboHelper();
				break;
			case SocialNetworkType.Facebook:
				socialNetworkHelper = new FacebookHelper();
				break;
			case SocialNetworkType.None:
				socialNetworkHelper = new SocialNetworkHelper();
				break;
			default:
				MyDebug.LogError("GameConfig.SocialNetwork not found");
				break;
			}
		}
		
		return socialNetworkHelper;
	}
}
