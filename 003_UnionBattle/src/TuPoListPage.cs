/*
 * Lists cards to choose for breakthrough. The extra filter condition is true for null cards, cards
 * with ComN below 4 and cards already at their breakthrough maximum, and cards that can be broken
 * through sort first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

class TuPoListPage : ChooseWuJiangPage
{
    protected override string Title
    {
        get
        {
            return MLString.TuPo_XuanZeTuPo;
        }
    }

    /// <summary>
    /// Returns true when any one of the three conditions holds; a null card matches without the
    /// other checks being evaluated.
    /// </summary>
    protected override bool OtherFilterCondition(OneCardInfo cardInfo)
    {
        return cardInfo == null
            || cardInfo.ComN < 4
            || cardInfo.IsBreakThroughMax();
    }

    protected override WuJiangChooseNodeProxy CreateOneNodes(OneCardInfo cardInfo, ref IUIListObject imp)
    {
        // Whether the card can be broken through is passed as the item's last argument.
        var isSelected = OneCardExt.CanBeBrokenThrough(cardInfo);
        var result = WuJiangChooseNodeProxy.CreateItem(cardInfo, BtnCallback, ref imp, "", false, null, isSelected);

        return result;
    }

    public override Comparison<OneCardInfo> Comparer
    {
        get
        {
            // Breakthrough-ready cards rank ahead of the rest, for example a ready card compared
            // with a non-ready one returns -1; equal readiness falls back to the base ordering.
            return (OneCardInfo card1, OneCardInfo card2) =>
            {
                var canThrough1 = OneCardExt.CanBeBrokenThrough(card1);
                var canThrough2 = OneCardExt.CanBeBrokenThrough(card2);

                if (!canThrough1 && canThrough2)
                    return 1;

                if (canThrough1 && !canThrough2)
                    return -1;

                return base.Comparer(card1, card2);
            };
        }

        set
        {
            base.Comparer = value;
        }
    }
}
