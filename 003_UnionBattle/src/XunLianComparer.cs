/*
 * Orders cards ascending by Grade, then by OrgCardID when grades match, and finally by ID as the
 * last tie-breaker.
 */
using System;
using System.Collections.Generic;

public class XunLianComparer : IComparer<OneCardInfo>
{
    public int Compare(OneCardInfo x, OneCardInfo y)
    {
        if (x.Grade != y.Grade)
        {
            return x.Grade.CompareTo(y.Grade);
        }
        if (x.OrgCardID != y.OrgCardID)
        {
            return x.OrgCardID.CompareTo(y.OrgCardID);
        }
        return x.ID.CompareTo(y.ID);
    }
}
