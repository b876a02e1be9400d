/*
 * Spreads one object's position, scale, rotation and color change evenly over FrameNum frames.
 * Each Execute counts a frame and pushes 1/FrameNum of every nonzero delta to the timeline.
 * CanRemove lets the timeline drop the motion once all frames have run.
 */
using UnityEngine;

public class BattleMotion
{
    public BattleTimeline Timeline;
    public int ObjectId;

    public int FrameCount;
    public int FrameNum;

    public Vector3 Position;
    public Vector3 Scale;
    public Vector3 Rotation;
    public Color Color;

    public void Execute()
    {
        FrameCount++;
        // For example, with FrameNum 4 and Position (8,0,0), each call adds (2,0,0), so after four
        // calls the object has moved 8 in total.
        float factor = 1.0f / FrameNum;
        if (Position != Vector3.zero)
        {
            Vector3 add = Position * factor;
            Timeline.UpdatePosition(ObjectId, add);
        }
        if (Scale != Vector3.zero)
        {
            Vector3 add = Scale * factor;
            Timeline.UpdateScale(ObjectId, add);
        }
        if (Rotation != Vector3.zero)
        {
            Vector3 add = Rotation * factor;
            Timeline.UpdateRotation(ObjectId, add);
        }
        // Color.clear is all-zero, so a motion with no color delta leaves the materials untouched.
        if (Color != Color.clear)
        {
            Color add = Color * factor;
            Timeline.UpdateColor(ObjectId, add);
        }
    }

    /// <summary>
    /// Uses exact equality, so the timeline must stop calling Execute once FrameCount reaches
    /// FrameNum, which its loop does.
    /// </summary>
    public static bool CanRemove(BattleMotion motion)
    {
        return motion.FrameCount == motion.FrameNum;
    }
}
