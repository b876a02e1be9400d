/*
 * Base page holding the filter and taxis state buttons. Each Determine method reads every button's
 * state into an array in button order, saves it under the factory's key, and returns it. A factory
 * reads arrays back under the same keys, so saved states drive the next filter and comparer it
 * builds.
 */
using System.Collections.Generic;

public abstract class FilterAndTaxisPage<T> : PageBase
{
    protected FilterAndTaxisFactory<T> FilterAndTaxisFactory;


    protected abstract string[] TaxisArray { get; }

    protected abstract string[] FilterArray { get; }

    protected abstract void CreateFilterBtns(string[] array);

    protected abstract void CreateTaxisBtns(string[] array);



    protected List<StateButton> FilterBtns = new List<StateButton>();
    protected List<StateButton> TaxisBtns = new List<StateButton>();



    protected FilterAndTaxisPage()
    {

    }

    protected int[] DetermineFilterState(List<StateButton> filterBtns)
    {
        int[] filterArr = new int[filterBtns.Count];
        for (int i = 0; i < filterBtns.Count; i++)
        {
            // The array index is the button's list position, which the factory reads as a grade or
            // sort choice. Button order must therefore match that mapping.
            filterArr[i] = filterBtns[i].getState();
        }
        // FilterAndTaxisFactory must be assigned before this call, because the key comes from it.
        ComUICtrl.SaveArray(FilterAndTaxisFactory.FilterKey, filterArr);
        return filterArr;
    }

    protected int[] DetermineTaxisState(List<StateButton> paiBtns)
    {
        int[] paiArr = new int[paiBtns.Count];
        for (int i = 0; i < paiBtns.Count; i++)
        {
            paiArr[i] = paiBtns[i].getState();
        }
        ComUICtrl.SaveArray(FilterAndTaxisFactory.TaxisKey, paiArr);
        return paiArr;
    }
}
