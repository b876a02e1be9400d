/// <summary>
/// UpdateTimer reads and writes the shared GameDataMng.StreakTime, so every instance sees one
/// timer.
/// </summary>
public class StreakUpdateTime
{
	public int ID;

	public float UpdateTimer
	{
		get
		{
			return GameDataMng.StreakTime.Seconds;
		}
		set
		{
			GameDataMng.StreakTime.Seconds = value;
		}
	}
}
