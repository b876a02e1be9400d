/// <summary>
/// Pairs a level with a YuanBao amount and a received marker.
/// </summary>
public class MianFeiYuanBaoInfo
{
	public int Level;

	public int YuanBao;

	public int IsReceived;
}
