/*
 * Forwards ActionName for ObjectId to the timeline's DoCardAction when executed.
 */
using UnityEngine;

public class BCCardAction : BattleCommand
{
	public string ActionName;

	public BCCardAction()
	{
	}

	public override void Execute()
	{
		Timeline.DoCardAction(ObjectId, ActionName);
	}
}
