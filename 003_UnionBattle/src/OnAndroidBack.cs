/*
 * Sends the Android back key (Escape) to the most recently pushed handler, and with none pushed
 * calls the Java activity's onUnityBack. Handlers live in a static stack shared by every instance,
 * so pushes and pops must pair.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class OnAndroidBack : MonoBehaviour
{
    private static Stack<Action> backActionStack = new Stack<Action>();

    public static void PushBackAction(Action backAction)
    {
        backActionStack.Push(backAction);
    }

    public static void PopBackAction()
    {
        // Must follow a matching push, since popping an empty Stack throws
        // InvalidOperationException.
        backActionStack.Pop();
    }

    void Update()
    {
        if (Application.platform != RuntimePlatform.Android)
            return;

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (backActionStack.Count == 0)
            {
                AndroidJavaClass unity = new AndroidJavaClass("com.lorberen.cardcore.CoreActivity");
                unity.CallStatic("onUnityBack");
            }
            else
            {
                // Peek leaves the handler in place, so it runs on each press until popped; a null
                // entry does nothing but still blocks the native fallback.
                Action backAction = backActionStack.Peek();
                if (backAction != null)
                {
                    backAction();
                }
            }
        }
    }
}
