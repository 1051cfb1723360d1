using UnityEngine;

public class InstantiateSetting : MonoBehaviour
{
    //使用异步加载
    public bool useAsync = true;

    /// <summary>
    /// The manager needs this setting before any AddInstance call, since its async flag is read on
    /// every load.
    /// </summary>
    private void Awake()
    {
        InstantiateManager.Init(this);
    }

    
}
