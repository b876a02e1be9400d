/*
 * Builds the equipment list filter and sort order from button-state arrays. ComUICtrl.GetArray
 * reads each array under a key built from the target's Name, or falls back to a default.
 * SetFilterAndComparer merges a grade filter with an attribute-type filter read under SortKey. It
 * installs that merged predicate and an EquipComparer on the IFilterAndTaxis target.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EquipFilterAndTaxisFactory : FilterAndTaxisFactory<OneEquipInfo>
{

    /// <summary>
    /// SortKey is a third stored array, alongside the base class's Filter and Taxis keys. It holds
    /// the attribute-type button states.
    /// </summary>
    public string SortKey { get { return FilterAndTaxis.Name + "Sort"; } }
    public EquipFilterAndTaxisFactory(IFilterAndTaxis<OneEquipInfo> iFilterAndTaxis)
    {
        FilterAndTaxis = iFilterAndTaxis;
    }

    public override int[] DefaultFilter
    {
        // Six grade buttons, all in state 2, so grades 0 to 5 pass by default.
        get { return new[] { 2, 2, 2, 2, 2, 2 }; }
    }

    public override int[] DefaultTaxis
    {
        // Only the first taxis button is in state 4, so the default order is Grade then Level,
        // high to low.
        get { return new[] { 4, 1, 1, 1 }; }
    }

    public int[] DefaultSort
    {
        // Three attribute buttons, all in state 4, so attribute types 1 to 3 pass by default.
        get { return new int[] { 4, 4, 4 }; }
    }
    public virtual Predicate<OneEquipInfo> GetFilter()
    {
        return GetFilter(ComUICtrl.GetArray(FilterKey, DefaultFilter));
    }

    protected override Predicate<OneEquipInfo> GetFilter(int[] array)
    {
        var filterListTemp = new List<int>();
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == 2)
            {
                filterListTemp.Add(i);
            }
        }
        // The index of each state-2 button is taken as a grade. For example, {2,1,2,1,1,1} keeps
        // only grades 0 and 2. If no button is in state 2, nothing passes.
        return equipInfo => (filterListTemp.Contains(equipInfo.Grade));
    }

    /// <summary>
    /// 装备排序
    /// </summary>
    public virtual Comparison<OneEquipInfo> GetComparer()
    {
        return GetComparer(ComUICtrl.GetArray(TaxisKey, DefaultTaxis));
    }

    public override void SetFilterAndComparer()
    {
        var func = GetFilter();
        var sortFunc = GetSort();
        // An item must pass both the grade filter and the attribute filter.
        FilterAndTaxis.Filter = equipInfo => (func(equipInfo) && sortFunc(equipInfo));
        FilterAndTaxis.Comparer = GetComparer();
    }

    protected override Comparison<OneEquipInfo> GetComparer(int[] array)
    {
        string first = string.Empty;
        string second = string.Empty;
        bool isHighToLow = true;
        for (var i = 0; i < array.Length; i++)
        {
            // Only the first button in state 4 sets the order. If none is, first and second stay
            // empty and isHighToLow stays true.
            if (array[i] == 4)
            {
                if (i == 0 || i == 1)
                {
                    first = "Grade";
                    second = "Level";
                }
                else
                {
                    first = "Level";
                    second = "Grade";
                }
                // Even index sorts high to low, odd low to high; e.g. index 3 sorts by Level then
                // Grade, low to high.
                isHighToLow = i % 2 == 0; break;
            }
        }
        // Attribute is always passed as the third key, after the two keys chosen above.
        EquipComparer comparer = new EquipComparer(isHighToLow, new[] { first, second, "Attribute" });
        return comparer.Compare;
    }


    public Predicate<OneEquipInfo> GetSort()
    {
        return GetSort(ComUICtrl.GetArray(SortKey, DefaultSort));
    }

    protected Predicate<OneEquipInfo> GetSort(int[] array)
    {
        var list = new List<int>();
        for (int i = 0; i < array.Length; i++)
        {
            if (array[i] == 4)
            {
                list.Add(i);
            }
        }
        // Button indexes start at 0, while attribute types are compared one higher. For example,
        // states {4,1,4} keep types 1 and 3.
        return cardInfo => (list.Contains((int)cardInfo.GetAttrType() - 1));
    }

}
