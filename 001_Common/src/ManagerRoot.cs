/*
 * Creates and exposes one persistent root object for managers.
 */
using UnityEngine;

/// <summary>
/// Updater管理器， 存常驻的管理器
/// 其他类型的管理器都是ＧＯ
/// 所有需要存在的Manager都挂载在这个GO上
/// </summary>
public class ManagerRoot : MonoBehaviour
{
    static Transform _root;
	void Start () {
	
	}

    /// <summary>
    /// Returns null until Create has been called.
    /// </summary>
    public static Transform GetRoot()
    {
        return _root;
    }

    /// <summary>
    /// The object survives scene loads. Calling Create again builds another root and repoints _root
    /// at it.
    /// </summary>
    public static ManagerRoot Create()
    {
        GameObject go = new GameObject("[Runtime]ManagerRoot");
        DontDestroyOnLoad(go);
        _root = go.transform;
        return go.AddComponent<ManagerRoot>();  
    }
}
