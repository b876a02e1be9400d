

/*
 * Runs a callback after a frame countdown: each Execute call decrements StartFrame, and once it is
 * below zero, Execute invokes Action on that call and every later one and returns true.
 */
using UnityEngine;
using System;

/// <summary>
/// 一个action,记录了开始时间,以及接下来该执行的事件
/// </summary>
public class BattleAction
{

	/// <summary>
	/// 该action开始的帧数
	/// </summary>
	public int StartFrame;


	public Action Action;

	public BattleAction(int startFrame, Action action)
	{
		StartFrame = startFrame;
		Action = action;
	}
	/// <summary>
	/// 执行单帧,当该action可以执行时
	/// </summary>
	public bool Execute()
	{
		bool ret = false;
		// With StartFrame 2, the third call fires Action.
		StartFrame--;
		if (StartFrame < 0 && Action != null)
		{
			Action();
			ret = true;
		}
		return ret;
	}


	public static bool CanRemove(BattleAction ba)
	{
		return ba.StartFrame < 0;
	}

}
