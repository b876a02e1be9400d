/*
 * Creates a Goblin from TextureName under the timeline's parent and registers it under ObjectId.
 */
using UnityEngine;

public class BCCreateGoblin : BattleCommand
{
	public string TextureName;

	public BCCreateGoblin()
	{

	}

	public override void Execute()
	{
		Transform parent = Timeline.Parent.transform;
		Goblin goblin = Goblin.CreateSimple(parent,Position, TextureName);
		goblin.transform.localScale = Scale;
		// Tilts by -BattleField.RotationX instead of using the command's Rotation, and the zero
		// fade-in makes the sprite show at once.
		goblin.transform.Rotate(-BattleField.RotationX, 0, 0);
        goblin.SetFadeInTime(0);
		goblin.SetCellColor(Color);
        goblin.name = TextureName + ObjectId;
        Timeline.RegistObject(ObjectId, goblin.gameObject);
	}

}
