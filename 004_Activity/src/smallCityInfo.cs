/// <summary>
/// Holds a PentAll value and an Ambush value for a small city.
/// </summary>
public class smallCityInfo
{
	public int PentAll;

	public int Ambush;
}
