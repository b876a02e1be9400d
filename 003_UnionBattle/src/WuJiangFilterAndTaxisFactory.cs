/*
 * Builds the card list filter and sort order from stored button arrays. Unlike the equipment
 * factory, it installs only the grade filter, with no attribute filter. Its WuJiangComparer always
 * receives InCardGroup ahead of the keys chosen from the taxis buttons.
 */
using System;
using System.Collections.Generic;

public class WuJiangFilterAndTaxisFactory : FilterAndTaxisFactory<OneCardInfo>
{
    public WuJiangFilterAndTaxisFactory(IFilterAndTaxis<OneCardInfo> iFilterAndTaxis)
    {
        FilterAndTaxis = iFilterAndTaxis;
    }

    public override int[] DefaultFilter
    {
        // Seven grade buttons, all in state 2, so grades 0 to 6 pass by default.
        get { return new[] { 2, 2, 2, 2, 2, 2, 2 }; }
    }

    public override int[] DefaultTaxis
    {
        // Only button 0 is in state 4, so the default order is Grade then Attack_Defence_HP, high
        // to low.
        get { return new[] { 4, 1, 1, 1 }; }
    }

    public override void SetFilterAndComparer()
    {
        FilterAndTaxis.Filter = GetFilter();
        FilterAndTaxis.Comparer = GetComparer();
    }

    public virtual Predicate<OneCardInfo> GetFilter()
    {
        return GetFilter(ComUICtrl.GetArray(FilterKey, DefaultFilter));
    }

    protected override Predicate<OneCardInfo> GetFilter(int[] array)
    {
        var filterListTemp = new List<int>();
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == 2)
            {
                filterListTemp.Add(i);
            }
        }
        // The index of each state-2 button is taken as a grade. For example, states
        // {1,1,2,1,1,1,1} keep only grade 2 cards. If no button is in state 2, nothing passes.
        return cardInfo => (filterListTemp.Contains(cardInfo.Grade));
    }
    public virtual Comparison<OneCardInfo> GetComparer()
    {
        return GetComparer(ComUICtrl.GetArray(TaxisKey, DefaultTaxis));
    }

    protected override Comparison<OneCardInfo> GetComparer(int[] array)
    {
        string first = string.Empty;
        string second = string.Empty;
        bool isHighToLow = true;
        for (var i = 0; i < array.Length; i++)
        {
            // Only the first button in state 4 counts. If no button is in state 4, both keys stay
            // empty and the order stays high to low.
            if (array[i] == 4)
            {
                // Button pairs map to keys: 0–1 Grade, 2–3 Level, 4–5 Soul; even index means high to
                // low, odd low to high.
                if (i / 2 == 0)
                {
                    first = "Grade";
                    second = "Attack_Defence_HP";
                }
                else if (i / 2 == 1)
                {
                    first = "Level";
                    second = "Grade";
                }
                else if (i / 2 == 2)
                {
                    first = "Soul";
                    second = "Grade";
                }
                // An index of 6 or more matches no pair, so the keys stay empty but the direction
                // is still set. For example, index 5 gives Soul then Grade, low to high.
                isHighToLow = i % 2 == 0; break;
            }
        }
        // InCardGroup is always the first key passed, placed before the two keys chosen above.
        WuJiangComparer comparer = new WuJiangComparer(isHighToLow, new[] { "InCardGroup", first, second });
        return comparer.Compare;
    }

}
