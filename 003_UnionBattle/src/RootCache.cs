/*
 * Pools components by exact runtime type and parks released ones under the RootCache object. Inst
 * must be assigned before either static method is used.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RootCache : MonoBehaviour
{
	public static RootCache Inst;
	private Dictionary<Type, Queue<Component>> objArrayDic = new Dictionary<Type, Queue<Component>>();
	
	public static T Alloc<T>() where T : Component
	{
		Queue<Component> q;
		if (Inst.objArrayDic.TryGetValue(typeof(T), out q))
		{
			if (q.Count > 0)
			{
				T t = q.Dequeue() as T;
				// Detaching moves the pooled object from under the cache back to the scene root.
				t.transform.parent = null;
				return t;
			}
		}
        // On a miss, a new GameObject named after the type is created to hold the component.
        return new GameObject(typeof(T).Name).AddComponent<T>();
	}
	
	public static void ReleasetoCache(Component t)
	{
		Queue<Component> q;
		// The key is the runtime type, so a released subclass lands in its own queue and Alloc of
		// the base type never finds it.
		if (!Inst.objArrayDic.TryGetValue(t.GetType(), out q))
		{
			q = new Queue<Component>();
			Inst.objArrayDic.Add(t.GetType(), q);
		}

        const int cacheLimit = 256;
        // Beyond 256 per type, the released component is not queued or reparented and stays where
        // it is.
        if (q.Count < cacheLimit)
        {
            q.Enqueue(t);
            t.transform.parent = Inst.transform;
        }		
	}
	
	
	// Use this for initialization
	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{
	}
}
