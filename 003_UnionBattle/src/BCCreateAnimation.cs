/*
 * Loads the prefab named AnimationName from Resources and instantiates it under the timeline's
 * parent. It applies the command's world position, scale, rotation and color, names it
 * AnimationName plus ObjectId, and registers it under ObjectId.
 */
using UnityEngine;

public class BCCreateAnimation : BattleCommand
{
	public string AnimationName;
	public BCCreateAnimation()
	{
		
	}

	public override void Execute()
	{
		Transform parent = Timeline.Parent.transform;
		Object pre = Resources.Load(AnimationName);
		GameObject instance = Object.Instantiate(pre) as GameObject;
		instance.transform.parent = parent;
		instance.transform.position = Position;
		instance.transform.localScale = Scale;
		instance.transform.Rotate(Rotation);
		instance.name = AnimationName + ObjectId;
		setColor(instance, Color);		
		Timeline.RegistObject(ObjectId, instance);
	}
}
