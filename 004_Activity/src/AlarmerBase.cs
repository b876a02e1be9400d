/// <summary>
/// Abstract base for scheduling and cancelling alarms keyed by an action string. Subclasses do the
/// scheduling; the base only tracks an enable flag.
/// </summary>
public abstract class AlarmerBase
{
    public const string TILI = "Tili";
    public const string TAOFALING = "Junling";
    public const string lixian_time = "LixianTime";
    public const string OFFLINE = "OffLine";
    public const string UNIONBATTLE = "UnionBattle";
    private bool enable = false;

    public bool Enable
    {
        get { return this.enable; }
        set
        {
            this.enable = value;
            // Disabling cancels every pending alarm through cancelAll. Enabling schedules nothing
            // by itself.
            if (!this.enable)
            {
                this.cancelAll();
            }
        }
    }

    public abstract void alarm(string action, int delay);

    public abstract void cancel(string action);

    public abstract void cancelAll();
}
