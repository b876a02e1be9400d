/*
 * Holds a prefab and its label text as one serializable inspector entry.
 */
using UnityEngine;

[System.Serializable]
public class PrefabListItem {
	public GameObject item;
	public string itemText;
}
