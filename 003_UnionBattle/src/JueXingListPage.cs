/*
 * Decides which cards this selection list flags through the extra filter, and sorts cards that
 * pass OneCardExt.CanBeAwaked ahead of the rest, with the inherited comparer ordering cards within
 * each group.
 */
using System;

internal class JueXingListPage : ChooseWuJiangPage
{
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        // True when OrgCardID is 5001 through 5019, Grade is below 1, or ComN is 4 or more; for
        // example, ComN 4 alone makes it true.
        return cardInfo.OrgCardID < 5020 && cardInfo.OrgCardID >= 5001 || cardInfo.Grade < 1 || !(cardInfo.ComN < 4);
    }

    public override Comparison<OneCardInfo> Comparer
    {
        get
        {
            return (OneCardInfo card1, OneCardInfo card2) =>
            {
                if (OneCardExt.CanBeAwaked(card2) && !OneCardExt.CanBeAwaked(card1))
                {
                    return 1;
                }
                if (!OneCardExt.CanBeAwaked(card2) && OneCardExt.CanBeAwaked(card1))
                {
                    return -1;
                }

                return base.Comparer(card1, card2);
            };
        }
        set { base.Comparer = value; }
    }
}
