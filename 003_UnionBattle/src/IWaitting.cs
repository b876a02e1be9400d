/// <summary>
/// Something the Waitting overlay waits for: null while there is nothing to wait for, else the
/// seconds waited so far.
/// </summary>
public interface IWaitting
{
    float? getWaitTime();
}
