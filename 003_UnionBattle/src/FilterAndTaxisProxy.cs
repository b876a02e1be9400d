/*
 * Page that serves as the IFilterAndTaxis target. It exposes name as the storage-key prefix and
 * holds the Filter and Comparer a factory installs.
 */
using System;
using System.Collections.Generic;

public abstract class FilterAndTaxisProxy<T> : PageBase, IFilterAndTaxis<T>
{
    protected FilterAndTaxisProxy()
    {

    }
    public string Name
    {
        get { return name; }
    }
    public Predicate<T> Filter
    {
        get;
        set;
    }

    public virtual Comparison<T> Comparer { get; set; }
    protected virtual List<T> GetValidList(Dictionary<int, T> cardDic)
    {
        List<T> unUsedCardList = new List<T>();
        foreach (var card in cardDic)
        {
            // Filter must be installed, for example through SetFilterAndComparer, before this
            // method runs.
            if (!Filter(card.Value))
            {
                continue;
            }
            // Returning true here excludes an item that passed Filter. The default never excludes,
            // and the result is returned unsorted.
            if (OtherFilterCondition(card.Value))
            {
                continue;
            }
            unUsedCardList.Add(card.Value);
        }
        return unUsedCardList;
    }

    /// <summary>
    /// 其他过滤条件
    /// </summary>
    protected virtual bool OtherFilterCondition(T cardInfo)
    {
        return false;
    }
}
