/// <summary>
/// UpdateTimer reads and writes the shared GameDataMng.ToastTime, so every instance sees one timer.
/// </summary>
public class ToastUpdateTime
{
	public int ID;

	public float UpdateTimer
	{
		get
		{
			return GameDataMng.ToastTime.Seconds;
		}
		set
		{
			GameDataMng.ToastTime.Seconds = value;
		}
	}
}
