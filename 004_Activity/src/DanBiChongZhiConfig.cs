/// <summary>
/// Pairs a YuanBao threshold with a received marker and a bagReward.
/// </summary>
public class DanBiChongZhiConfig
{
	public int YuanBao;

	public int IsReceived;

	public bagReward Reward;
}
