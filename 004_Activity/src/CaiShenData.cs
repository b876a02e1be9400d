/*
 * Plain data holder for a reward value, a remaining count and integer-keyed messages.
 */
using System.Collections.Generic;

public class CaiShenData
{
	public int Reward;

	public int LessNum;

	public Dictionary<int, string> Message;
}
