/*
 * Holds one union's ranking entry parsed from the transport rank JSON.
 */
using LitJson;

public class UnionTransRankInfo
{
    public int ID;

    public string Name;

    public string MainName;

    public int CardID;

    public int Level;

    public int CreateUID;

    public int Score;
    
    public int Rank;
}
