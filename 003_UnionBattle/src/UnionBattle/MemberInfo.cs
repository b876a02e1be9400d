/*
 * Holds one union battle member's figures, which ListItem reads to fill a row. Level is stored one
 * lower than shown.
 */
namespace UnionBattle
{
    public class MemberInfo
    {
        public int ID;
        public int UnionID;
        public string NickName;
        public int CardID;
        public int Level;
        public int Rank;
        public int WinNum;
        public int LoseNum;
        public int VictoryPoint;
        public int ShuxingLow;
    }
}
