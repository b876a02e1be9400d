/*
 * Builds a sprite sheet from FrameSheetName with FrameNum frames under the timeline's parent. It
 * applies Speed, scale, rotation and color, names it FrameSheetName plus ObjectId, and registers
 * it with the timeline.
 */
using UnityEngine;

public class BCCreateFrameSheet : BattleCommand
{
	public string FrameSheetName;
	public int FrameNum;
	public bool CanLoop;
	public int Speed;
	

	public BCCreateFrameSheet()
	{
	}

	public override void Execute()
	{
		SpriteSheet sheet = ComUICtrl.CreateSpriteSheet(Timeline.Parent, Position, FrameSheetName, FrameNum, CanLoop);
		sheet.speed = Speed;
		sheet.transform.localScale = Scale;
		sheet.transform.Rotate(Rotation);
		sheet.name = FrameSheetName + ObjectId;
		sheet.SetColor(Color);
		Timeline.RegistObject(ObjectId, sheet.gameObject);
	}
}
