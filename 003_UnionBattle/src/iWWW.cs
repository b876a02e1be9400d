/// <summary>
/// The parts of a WWW request that a web request reads.
/// </summary>
public interface iWWW
{
    string text { get; }

    string error { get; }

    string url { get; }

    bool isDone { get; }
}
