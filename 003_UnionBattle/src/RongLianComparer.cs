/*
 * Sorts equipment by ascending Grade, then EquipID, then ID, so same-grade items group by
 * equipment kind.
 */
using System.Collections.Generic;
public class RongLianComparer : IComparer<OneEquipInfo>
{
	public int Compare(OneEquipInfo x, OneEquipInfo y)
	{
		int result;
		if (x.Grade != y.Grade)
		{
			result = x.Grade.CompareTo(y.Grade);
		}
		else if (x.EquipID != y.EquipID)
		{
			result = x.EquipID.CompareTo(y.EquipID);
		}
		else
		{
			result = x.ID.CompareTo(y.ID);
		}
		return result;
	}
}
