/*
 * A platform helper whose overrides all do nothing, so login, logout and account actions have no
 * effect.
 */
using UnityEngine;

public class MyPlatformHelper : PlatformHelper
{
	public override void OnLogin(string data)
	{
		//no impl
	}

	public override void Init ()
	{
		
	}

	public override void Login()
	{
		//no impl
	}

	public override void Logout()
	{
		//no impl
	}

	public override void SwitchAccount ()
	{
		
	}

	public override void EnterUserCenter ()
	{
		
	}
}
