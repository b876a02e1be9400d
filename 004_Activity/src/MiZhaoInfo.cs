/// <summary>
/// A bagReward paired with its received marker.
/// </summary>
public class MiZhaoInfo
{
	public bagReward Reward;

	public int IsReceived;
}
