
/// <summary>
/// Fixed numbers of the game.
/// </summary>
public class GameConst
{
	// 每个关卡可发现的数目：OneStageCrossingInfo 的 Find1 ~ Find3
	public const int COUNT_FIND = 3;
}
