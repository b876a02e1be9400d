/*
 * Instantiates the prefab at resourcePath under the timeline's parent and registers it under
 * ObjectId. It places the prefab by localPosition, so Position is relative to that parent rather
 * than in world space.
 */
using UnityEngine;

public class BCCreateParticles : BattleCommand
{
	public string resourcePath;
    public int FrameNum;

	public BCCreateParticles()
	{
	}

	public override void Execute()
	{
		GameObject particle = Object.Instantiate(Resources.Load(resourcePath)) as GameObject;
		particle.transform.parent = Timeline.Parent.transform;
		particle.transform.localPosition = Position;
        particle.transform.localScale = Scale;
        particle.transform.Rotate(Rotation);
		Timeline.RegistObject(ObjectId, particle);
	}
}
