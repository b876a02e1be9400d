/*
 * Abstract base that turns stored button-state arrays into a predicate and a comparison for an
 * IFilterAndTaxis target. Both storage keys are built from the target's Name.
 */
using System;

public abstract class FilterAndTaxisFactory<T>
{
    /// <summary>
    /// Subclass constructors set this field. TaxisKey and FilterKey read its Name, so it must be
    /// assigned first.
    /// </summary>
    protected IFilterAndTaxis<T> FilterAndTaxis;

    public abstract int[] DefaultTaxis { get; }

    public abstract int[] DefaultFilter { get; }

    public abstract void SetFilterAndComparer();

    protected abstract Comparison<T> GetComparer(int[] array);
    protected abstract Predicate<T> GetFilter(int[] array);

    protected FilterAndTaxisFactory()
    {

    }

    public string TaxisKey { get { return FilterAndTaxis.Name + "Taxis"; } }
    public string FilterKey { get { return FilterAndTaxis.Name + "Filter"; } }
}
