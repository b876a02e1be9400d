/// <summary>
/// Holds an ID, a YuanBao total and a CanLing count.
/// </summary>
public class LeiJiChongZhiInfo
{
	public int ID;

	public int YuanBao;

	public int CanLing;
}
