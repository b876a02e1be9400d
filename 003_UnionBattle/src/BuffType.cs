
/// <summary>
/// Two members with explicit values, where Single is 0 and the default.
/// </summary>
public enum BuffType
{
	Single = 0, 
	Group = 1
}
