/*
 * Applies a sorting layer and order to this object. A UI object gets its own Canvas with sorting
 * override, and anything else has every Renderer in its hierarchy set.
 */
using UnityEngine;

public class RenderOrder : MonoBehaviour
{
    public string sortingLayerName;

    public int sortingOrder;

    public bool isUI;

    void Start()
    {
        Init();
    }

    /// <summary>
    /// 资池加载需要改layer和layerOrder，就没有用start了，用了会越池
    /// </summary>
    public void Init()
    {
        if (isUI)
        {
            Canvas tmpCanvas = GetComponent<Canvas>();
            if (tmpCanvas == null)
            {
                // A Canvas is added when none exists, so calling Init repeatedly reuses the same
                // Canvas.
                tmpCanvas = gameObject.AddComponent<Canvas>();
            }
            tmpCanvas.overrideSorting = true;
            tmpCanvas.sortingOrder = sortingOrder;
            tmpCanvas.sortingLayerName = sortingLayerName;
        }
        else
        {
            // GetComponentsInChildren without arguments skips inactive objects, so renderers that
            // are inactive at this point keep their old sorting.
            Renderer[] tmps = gameObject.GetComponentsInChildren<Renderer>();
            for (int i = 0; i < tmps.Length; i++)
            {
                tmps[i].sortingLayerName = sortingLayerName;
                tmps[i].sortingOrder = sortingOrder;
            }
        }
    }
}
