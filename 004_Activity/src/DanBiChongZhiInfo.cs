/*
 * Holds an ID, integer-keyed YuanBao values and a CanLing count.
 */
using System.Collections.Generic;

public class DanBiChongZhiInfo
{
	public int ID;

	public Dictionary<int, int> YuanBao;

	public int CanLing;
}
