
/// <summary>
/// IDs of the items in GameInfo.Item that the pages read by name.
/// </summary>
public class ItemConfigParser
{
	// 大喇叭：聊天喊话用的道具 (DaLaBaChatPanel reads it as item 12)
	public const int DaLaBa = 12;
}
