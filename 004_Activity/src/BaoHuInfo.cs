/// <summary>
/// Holds one player's protection state. The constructor and the Gold and Reward setters raise a
/// change flag that is cleared when read, and CanClick combines the fields into a single clickable
/// test.
/// </summary>
public class BaoHuInfo
{
	public int AlProtected;

	public int AlDay;

	public int TotalDay;

	public int SpyState;

	private int gold;

	private bool flag;

	private bagReward reward;

	public int TipType = 1;

	private CountdownTimer timer = new CountdownTimer();

	public BaoHuInfo()
	{
		Flag = true;
	}

	public int Gold
	{
		get
		{
			return gold;
		}
		set
		{
			gold = value;
			Flag = true;
		}
	}

	public bool Flag
	{
		get
		{
			// Only the first read after a change returns true.
			bool result = flag;
			flag = false;
			return result;
		}
		set
		{
			flag = value;
		}
	}

	public bagReward Reward
	{
		get
		{
			return reward;
		}
		set
		{
			reward = value;
			Flag = true;
		}
	}

	public int CountTime
	{
		get
		{
			return (int)timer.Seconds;
		}
		set
		{
			timer.Seconds = value;
		}
	}

	public bool CanClick()
	{
		// Clickable when AlProtected isn't 1, or when SpyState isn't 1 and either a reward exists
		// or the countdown has reached 0.
		bool result = AlProtected != 1;
		result = result || (SpyState != 1 && (Reward != null || CountTime == 0));
		return result;
	}
}
