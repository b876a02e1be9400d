/// <summary>
/// Base for timed battle actions. Each command carries the timeline it belongs to, a start frame, a
/// target object id, and transform and color values. Subclasses define what Execute does.
/// </summary>
public abstract class BattleCommand
{
    public BattleTimeline Timeline;
    public int StartFrame;
    public int ObjectId;

    public UnityEngine.Vector3 Position;

    public UnityEngine.Vector3 Scale;
    public UnityEngine.Vector3 Rotation;
    public UnityEngine.Color Color;

    public abstract void Execute();

    public static bool CanRemove(BattleCommand cmd)
    {
        // A negative start frame marks the command as removable.
        return cmd.StartFrame < 0;
    }


    protected void setColor(UnityEngine.GameObject go, UnityEngine.Color color)
    {
        // This searches the object itself and its children, and tints every material on each
        // renderer it finds.
        var meshs = go.GetComponentsInChildren<UnityEngine.MeshRenderer>();

        foreach (var mesh in meshs)
        {
            foreach (var material in mesh.materials)
            {
                material.color = color;
            }
        }
    }
}
