/*
 * Holds the result string read from the server reply to a trap-setting request.
 */
using UnityEngine;

public class SetFuBingMsg
{
	public string result;
}
