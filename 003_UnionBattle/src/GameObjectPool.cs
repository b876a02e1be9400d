/*
 * Keeps a list of inactive, hidden copies of one prefab. Each Update call creates at most one new
 * copy until poolSize is reached, which spreads the instantiation cost over frames. GetOneObject
 * hands out the oldest copy after clearing its hide flags and activating it, or instantiates a
 * fresh one when the list is empty. Copies that are handed out leave the list, so later Update
 * calls refill it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectPool {
    private GameObject prefab;
    private int poolSize;
    private LinkedList<GameObject> mAllObject = new LinkedList<GameObject>();

    public GameObjectPool(GameObject prefab, int poolSize)
    {
        this.prefab = prefab;
        this.poolSize = poolSize;
    }

    public void Update()
    {
        if (mAllObject.Count < poolSize)
        {
            GameObject newObj = (GameObject)GameObject.Instantiate(prefab);
            newObj.SetActive(false);
            newObj.hideFlags = HideFlags.HideAndDontSave;
            mAllObject.AddLast(newObj);
        }
    }

    public GameObject GetOneObject()
    {
        GameObject obj = null;
        if (mAllObject.Count > 0)
        {
            obj = mAllObject.First.Value;
            obj.hideFlags = HideFlags.None;
            obj.SetActive(true);
            mAllObject.RemoveFirst();
        }
        else
        {
            obj = GameObject.Instantiate(prefab) as GameObject;
        }
        return obj;
    }
}
