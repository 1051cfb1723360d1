/*
 * Sets the sorting layer or order on every SortingGroup under this object, including one on the
 * object itself. The list is gathered on first use and cached, so groups added later are not
 * affected.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Rendering;

public class UISetChildSortingGroup : MonoBehaviour
{
    /// <summary>
    /// Filled once by Init and then reused by every setter.
    /// </summary>
    SortingGroup[] rglist = null;

    void Init()
    {
        if (rglist == null)
        {
            rglist = transform.GetComponentsInChildren<SortingGroup>();
        }
    }

    public void SetSortingLayerID(int layer)
    {
        Init();

        if (rglist != null && rglist.Length > 0)
        {
            for (int i = 0; i < rglist.Length; i++)
            {
                rglist[i].sortingLayerID = layer;
            }
        }
    }

    public void SetSortingOrder(int order)
    {
        Init();

        if (rglist != null && rglist.Length > 0)
        {
            for (int i = 0; i < rglist.Length; i++)
            {
                rglist[i].sortingOrder = order;
            }
        }
    }

    public void SetSortingOrder(int order, int add)
    {
        Init();

        if (rglist != null && rglist.Length > 0)
        {
            int order0 = order;
            for (int i = 0; i < rglist.Length; i++)
            {
                rglist[i].sortingOrder = order0;
                // For example, order 10 and add 5 over three groups gives 10, 15 and 20, in the
                // order GetComponentsInChildren returns them.
                order0 += add;
            }
        }
    }
}
