/// <summary>
/// Pairs a cumulative YuanBao threshold with a received marker and a bagReward.
/// </summary>
public class LeiJiChongZhiConfig
{
	public int YuanBao;

	public int IsReceived;

	public bagReward Reward;
}
