/*
 * Init schedules destruction of this GameObject after a delay, running the optional end callback
 * just before destruction.
 */
using UnityEngine;
using System;

public class DestroyAtTime : MonoBehaviour
{
    Action end = null;
    
    private void DestroyObj()
    {
        if (end != null)
        {
            end();
        }

        Destroy(this.gameObject);
    }

    public void Init(float time, Action end = null)
    {
        this.end = end;
        // Invoke finds the method by its string name, so renaming DestroyObj would silently stop
        // the destruction.
        this.Invoke("DestroyObj", time);
    }
}
