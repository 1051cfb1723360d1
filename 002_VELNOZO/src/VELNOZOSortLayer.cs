/*
 * On Awake, gives this object its own Canvas with sorting overridden and set relative to the
 * nearest parent Canvas, and optionally adds a GraphicRaycaster so it still receives clicks.
 * Settings are read only this once, in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


/// <summary>
/// 设置生成时的层级，勿用于已经生成的窗口
/// </summary>
public class VELNOZOSortLayer : MonoBehaviour
{
    public string sortingLayerName = "ITUI";

    public bool autoLayer; //自动识别父级窗口层级

    public bool addOnParent;//相对与父节点增加层级

    public bool addGraphicRaycaster = true;

    public int sortingOrder; //显示层级


    void Awake()
    {
        var myCanvas = GetComponent<Canvas>();
        var parentCanvasList = new List<Canvas>();
        // The list includes this object's own Canvas, if it has one, and inactive parents. After
        // that Canvas is removed, the first entry is the nearest ancestor Canvas.
        GetComponentsInParent<Canvas>(true, parentCanvasList);
        //去掉自己
        parentCanvasList.Remove(myCanvas);

        Canvas parentCanvas = parentCanvasList.Count > 0 ? parentCanvasList[0] : null;

        if (parentCanvas != null)
        {
            //比父级高一个层级
            var order = sortingOrder;
            // With autoLayer the parent's layer is copied; with addOnParent as well, the order
            // becomes relative, for example parent order 10 plus sortingOrder 2 gives 12. Without
            // autoLayer, sortingOrder is used as it is.
            if (autoLayer)
            {
                sortingLayerName = parentCanvas.sortingLayerName;
                if (addOnParent)
                {
                    order = parentCanvas.sortingOrder + sortingOrder;
                }
            }

            if (myCanvas == null)
            {
                myCanvas = gameObject.AddComponent<Canvas>();
            }

            myCanvas.overrideSorting = true;
            myCanvas.sortingLayerName = sortingLayerName;
            myCanvas.sortingOrder = order;
            // The parent's additional shader channels are copied so this canvas provides the same
            // vertex data.
            myCanvas.additionalShaderChannels = parentCanvas.additionalShaderChannels;

            if (addGraphicRaycaster)
            {
                gameObject.AddComponent<GraphicRaycaster>();
            }
        }

        else
        {
            Debug.LogError("设置SortLayer必须有父节点Canvas " + gameObject.name);
        }
    }
}
