using System;
using UnityEngine;

/// <summary>
/// Holder of the pop-up windows (message boxes and the windows the server asks for); one instance,
/// created by SNSCardApp.GameStart in front of the pages.
/// </summary>
public class PopWindowRoot : MonoBehaviour
{
    public static PopWindowRoot instance = null;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// A message box. With no cancel text it has one button, which closes it and runs actOK;
    /// otherwise it has both buttons, even when actOK is null.
    /// </summary>
    public GameObject MsgBox(string msg, string txtOK = null, Action actOK = null, string txtCancel = null, Action actCancel = null, string title = "")
    {
        if (string.IsNullOrEmpty(txtCancel))
        {
            return ComUICtrl.CreateDialog(gameObject, msg, null, actOK, null, null, -501f, false, title);
        }
        return ComUICtrl.CreateDialog(gameObject, msg, txtOK, actOK ?? delegate { }, txtCancel, actCancel, -501f, false, title);
    }

    /// <summary>
    /// Opens the pop-up window prefab named boxName and hands it param through its initWithParam.
    /// </summary>
    public GameObject CreatPopWin(string boxName, params object[] param)
    {
        GameObject prefab = Resources.Load(boxName) as GameObject;
        if (prefab == null)
        {
            MyDebug.LogError("PopWindow not found: " + boxName);
            return null;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        go.name = boxName;
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;
        go.SendMessage("initWithParam", param, SendMessageOptions.DontRequireReceiver);
        return go;
    }

    public void DestroyAllChildren()
    {
        foreach (Transform child in transform)
        {
            Destroy(child.gameObject);
        }
    }
}
