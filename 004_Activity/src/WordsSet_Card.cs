/// <summary>
/// 言出必中中棋盘中的每个棋子（卡片奖励的领取状态）
/// </summary>
public class WordsSet_Card
{
    public int Turn
    {
        get { return turn; }
        set
        {
            // A zero turn is ignored, so the stored turn and the word's state stay as they were;
            // any other value also sets Word.State to 1.
            if (value != 0)
            {
                turn = value;
                Word.State = 1;
            }
        }
    }
    public WordsSet_Word Word = new WordsSet_Word();
    public bagReward Reward;

    private int turn;
}

/// <summary>
/// 言出必中中棋盘中的每个棋子属性字
/// </summary>
public class WordsSet_Word
{
    public int ID;
    public string Texture;
    public int State;
}
