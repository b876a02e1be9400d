/*
 * Holds one board's win conditions, reward, level, state and description text.
 */
using System.Collections.Generic;

/// <summary>
/// 言出必中 配置中每个棋盘的属性
/// </summary>
public class WordsMatch
{
    public Dictionary<int, Dictionary<int, int>> Condition;
    public bagReward Reward;
    public int Level;
    public int State;
    public string Descr;

}
