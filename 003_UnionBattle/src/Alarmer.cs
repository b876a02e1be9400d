/*
 * Forwards scheduling and cancelling of named alarm actions to a static Java helper on Android;
 * the user's alarm preference is captured at construction and gates only scheduling.
 */
using UnityEngine;

public class Alarmer : AlarmerBase
{
	public	Alarmer()
	{
		// A copied bool, so later changes to the preference do not affect this instance.
		Enable = UserPrefsSetting.EnableAlarm;
	}

	public override void alarm(string action, int delay)
	{
		if (!Enable)
			return;
		AndroidJavaClass jClass= new AndroidJavaClass("com.lorberen.utils.Alarmer");
		jClass.CallStatic("alarm", action, delay);
	}
	
	public override void cancel(string action)
	{
		AndroidJavaClass jClass= new AndroidJavaClass("com.lorberen.utils.Alarmer");
		jClass.CallStatic("cancel", action);
	}
	
	public override void cancelAll()
	{
		// Covers only these four action names.
		cancel("Tili");
		cancel("Junling");
		cancel("OffLine");
		cancel("UnionBattle");
	}
}
