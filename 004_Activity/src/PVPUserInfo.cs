/*
 * Plain record of a PVP opponent: rank, level, card group keyed by integer, VIP, wins, gold and
 * exploit totals.
 */
using System.Collections.Generic;

public class PVPUserInfo
{
	public int ID;

	public int MilitaryRank;

	public string NickName;

	public int Level;

	public int Soul;

	public int MainCardID;

	public Dictionary<int, int> CardGroupID;

	public int FriendCount;

	public int Vip;

	public int Exp;

	public int PVPWin;

	public int Gold;

	public int ZuiJiu;

	public int winExploit;

	public int allExploit;
}
