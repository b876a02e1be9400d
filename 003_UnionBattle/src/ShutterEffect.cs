/*
 * A MonoBehaviour with no fields or behavior.
 */
using UnityEngine;

public class ShutterEffect : MonoBehaviour
{
}
