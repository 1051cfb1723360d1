/*
 * On Start, shows or hides every listed UI object together, based on the app config boolean under
 * enableKey, with false as the fallback.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 打正式包，隐藏这些对象
/// </summary>
public class ReleaseDebugUICtrl : MonoBehaviour
{
    public bool isReleaseHide = true;
    public string enableKey;

    public List<Transform> UIList = new List<Transform>();

    private void Start()
    {
        var visible = AppDataModel.AppConfig_GetBool(enableKey, false);

        for (var i = 0; i < UIList.Count; i++)
        {
            UIList[i].gameObject.SetActive(visible);
        }
    }
}
