/*
 * Two orderings for sorting FriendInfo lists. The first puts higher intimacy first and breaks ties
 * by higher level. The second first places friends whose Toast is HaoYou or SuanBangDing ahead of
 * all others, then uses the same intimacy-then-level descending order inside each group.
 */
using System;
using System.Collections.Generic;

public class IntimacyFirstComparer : IComparer<FriendInfo>
{
    public int Compare(FriendInfo x, FriendInfo y)
    {
        if (x.Intimacy == y.Intimacy)
        {
            // Negating CompareTo reverses the natural order, so the order is descending. For
            // example, intimacy 5 against 3 gives -(1) = -1, so the friend with 5 sorts first.
            return -x.Level.CompareTo(y.Level);
        }
        return -x.Intimacy.CompareTo(y.Intimacy);
    }
}

public class ToastTypeComparer : IComparer<FriendInfo>
{
    public int Compare(FriendInfo lhs, FriendInfo rhs)
    {

        // Rank 0 goes to the two toast types listed below and rank 1 to every other type, so
        // rank-0 friends sort earlier.
        int toastA = 1;
        int toastB = 1;

        if (lhs.Toast == ToastType.HaoYou || lhs.Toast == ToastType.SuanBangDing)
        {
            toastA = 0;
        }

        if (rhs.Toast == ToastType.HaoYou || rhs.Toast == ToastType.SuanBangDing)
        {
            toastB = 0;
        }

        if (toastA < toastB)
        {
            return -1;
        }
        else if (toastA > toastB)
        {
            return 1;
        }
        else
        {
            if (lhs.Intimacy == rhs.Intimacy)
            {
                return -lhs.Level.CompareTo(rhs.Level);
            }
            return -lhs.Intimacy.CompareTo(rhs.Intimacy);
        }
    }
}
