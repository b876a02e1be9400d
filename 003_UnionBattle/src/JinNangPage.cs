/*
 * Empty page type that only runs the base page start.
 */
using LitJson;
using UnityEngine;

internal class JinNangPage : PageBase
{
	public override void Start()
	{
		base.Start();
	}
}
