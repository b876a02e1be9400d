/*
 * Reactivates the object registered under ObjectId if one exists, then registers this command as
 * that object's motion on the timeline.
 */
using UnityEngine;

public class BCUpdate : BattleCommand
{
    public int FrameNum;

    public BCUpdate()
	{
	}

	public override void Execute()
	{
		GameObject targetObject = Timeline.getObjectById(ObjectId);
        if (targetObject != null)
        {
            targetObject.SetActive(true);
        }
		Timeline.RegistMotion(ObjectId, this);
	}
}
