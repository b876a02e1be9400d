/*
 * A named set of exchange entries keyed by integer.
 */
using System.Collections.Generic;

public class DuiHuanInfo
{
	public string Name;

	public Dictionary<int, DuiHuanConfig> DuiHuan;
}
