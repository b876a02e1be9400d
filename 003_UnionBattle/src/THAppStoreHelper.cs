/// <summary>
/// App Store of its channel. Its own product list is not among the game's files, so it keeps
/// AppStoreHelper's.
/// </summary>
public class THAppStoreHelper : AppStoreHelper
{
}
