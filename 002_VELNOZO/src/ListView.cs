using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// list view
/// please use "cell size" to decide the cell size,
/// create child as the item of list view!!
/// </summary>

public class ListView : GridLayoutGroup
{
    //list view operate type
    public enum ListViewOpearteType
    {
        ADD,
        REMOVE
    };

    /// <summary>
    /// Order matches the sibling order of the items under this transform; AddItemByIndex keeps the
    /// two in step.
    /// </summary>
    protected List<GameObject> mItemList = new List<GameObject>(); // item list
    private Vector2            mContentSize;
    private GameObject         mItemModel = null;               // default item to add. should be initialize first!!
    private bool               mInitSize  = false;              // if it is initialized? to get default size

    /////////////////////////////////////////////////////

    public void InitFullData(Vector2 parCellSize, Vector2 parSpacing, RectOffset parPadding, Constraint parConstraint,
                             int parConstraintCount, Axis parStartAxis, Corner parStartCorner,
                             TextAnchor parChildAlignment)
    {
        cellSize           = parCellSize;
        spacing            = parSpacing;
        padding            = parPadding;
        constraint         = parConstraint;
        constraintCount    = parConstraintCount;
        startAxis          = parStartAxis;
        startCorner        = parStartCorner;
        childAlignment     = parChildAlignment;
    }

    public void InitPartData(Vector2 parCellSize, Vector2 parSpacing, RectOffset parPadding, Constraint parConstraint,
                             int parConstraintCount = 1)
    {
        cellSize        = parCellSize;
        spacing         = parSpacing;
        padding         = parPadding;
        constraint      = parConstraint;
        constraintCount = parConstraintCount;
    }

    /// <summary>
    /// set item model, it should not be added to menu!!
    /// </summary>
    /// <param name="obj">new item model</param>
    public void SetItemModel(GameObject obj)
    {
        if (obj)
        {
            obj.SetActive(false);
            mItemModel = obj;
        }
        else
        {
            Debug.LogError("the item model is null!");
        }
    }

    /// <summary>
    ///  get all the item in the list view
    /// </summary>
    public List<GameObject> GetAllItems()
    {
        return mItemList;
    }

    /// <summary>
    ///  get the count of items
    /// </summary>
    public int GetItemCount()
    {
        return mItemList.Count;
    }

    /// <summary>
    ///  get the index of item
    /// </summary>
    public int GetItemIndex(GameObject obj)
    {
        return mItemList.IndexOf(obj);
    }

    /// <summary>
    ///  get item by index
    /// </summary>
    public GameObject GetItemByIndex(int idx)
    {
        return mItemList.Count > idx ? mItemList[idx] : null;
    }

    /// <summary>
    ///  add a defalut item to list view (use the item model)
    /// </summary>
    public GameObject PushBackDefaultItem()
    {
        if (mItemModel)
        {
            // The model stays inactive and is never parented here; only the clone is added and
            // activated.
            GameObject item = Instantiate(mItemModel);
            return AddItemByIndex(item, mItemList.Count);
        }
        else
        {
            Debug.LogError("the item model is null!");
            return null;
        }
    }

    /// <summary>
    ///  add an item by defalut
    /// </summary>
    public GameObject AddItem(GameObject obj)
    {
        if (obj)
        {
            // The passed object is cloned, so the caller's object stays as it was and the returned
            // copy is what the list tracks.
            GameObject item = Instantiate(obj);
            return AddItemByIndex(item, mItemList.Count);
        }
        else
        {
            Debug.LogError("the item obj is null!");
        }

        return null;
    }

    /// <summary>
    ///  add an item by index
    /// </summary>
    private GameObject AddItemByIndex(GameObject obj, int index)
    {
        // Insertion accepts index equal to Count (append), so the upper check is Count < index,
        // while removal needs Count <= index.
        if (0 > index || mItemList.Count < index)
        {
            Debug.LogError("add an invalid index item to list view!");
            return null;
        }

        //add item stuff
        mItemList.Insert(index, obj);
        // SetParent keeps the world position by default, so local position and scale are reset
        // afterwards; the grid then places the item by its sibling index.
        obj.transform.SetParent(transform);
        obj.transform.SetSiblingIndex(index);
        obj.gameObject.SetActive(true);
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale    = Vector3.one;

        //up to list
        UpdateViewSize(ListViewOpearteType.ADD);
        return obj;
    }

    /// <summary>
    ///  remove all the items
    /// </summary>
    public void RemoveAllItems()
    {
        // Walks backwards because each RemoveItem shrinks the list; every removal also runs
        // UpdateViewSize.
        for (int i = mItemList.Count - 1; i >= 0; --i)
        {
            RemoveItem(mItemList[i]);
        }
    }

    /// <summary>
    ///  remove on an item
    /// </summary>
    public void RemoveItem(GameObject obj)
    {
        RemoveItemByIndex(GetItemIndex(obj));
    }

    /// <summary>
    ///  remove on an item by index
    /// </summary>
    public void RemoveItemByIndex(int index)
    {
        if (0 > index || mItemList.Count <= index)
        {
            Debug.LogError("remove an invalid index item to list view!");
            return;
        }

        //remove item stuff
        Destroy(mItemList[index]);
        mItemList.RemoveAt(index);

        // set the list size
        UpdateViewSize(ListViewOpearteType.REMOVE);
    }

    /// <summary>
    ///  update the size of the view
    /// </summary>
    public void UpdateViewSize(ListViewOpearteType type)
    {
        //get the col/row count
        int col = m_Constraint == Constraint.Flexible ? 1 : constraintCount;
        // Lines along the growing axis. Example: 7 items with constraintCount 3 give ceil(7 / 3) =
        // 3. With FixedRowCount this counts columns; with Flexible it equals the item count.
        int row = (int)Mathf.Ceil((float)mItemList.Count / (float)col);

        //get default content view size
        if (!mInitSize)
        {
            // The first size seen becomes the minimum content size and is never refreshed
            // afterwards.
            mContentSize = GetComponent<RectTransform>().rect.size;
            mInitSize = true;
        }

        // cauculate the height

        if (Constraint.FixedRowCount == m_Constraint)
        {
            // n lines span n cells and n - 1 gaps. Example: 3 columns of width 100, spacing 10 and
            // padding 5 + 5 give 3 * 110 - 10 + 10 = 330.
            float width = (row * (cellSize.x + spacing.x)) - spacing.x + padding.left + padding.right;

            if ((int)ListViewOpearteType.ADD == (int)type)
            {
                width = Mathf.Max(width, mContentSize.x);
            }
            else if (ListViewOpearteType.REMOVE == type)
            {
                width = Mathf.Max(width, mContentSize.x);
            }

            // A size below the first recorded size is never applied.
            if (width >= mContentSize.x)
            {
                GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
            }
        }
        else
        {
            float height = (row * (cellSize.y + spacing.y)) - spacing.y + padding.top + padding.bottom;

            if ((int)ListViewOpearteType.ADD == (int)type)
            {
                height = Mathf.Max(height, mContentSize.y);
            }
            else if (ListViewOpearteType.REMOVE == type)
            {
                height = Mathf.Max(height, mContentSize.y);
            }

            if (height >= mContentSize.y)
            {
                GetComponent<RectTransform>().SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical,   height);
            }
        }
    }

    /// <summary>
    /// update content size on delay frame?
    /// please to do it in Coroutine
    ///
    /// </summary>
    public void UpdateViewSize(bool isDelay)
    {
        // The resize always waits for the end of the frame, so that layout of newly created
        // children is taken into account.
        StartCoroutine(UpdateViewSizeDelay());
    }

    //元素生成会延迟一帧 所以要延迟处理滑动条
    IEnumerator UpdateViewSizeDelay()
    {
        yield return new WaitForEndOfFrame();

        // in case the view size changed
        if (!mInitSize)
        {
            mContentSize = GetComponent<RectTransform>().rect.size;
            mInitSize = true;
        }

        if (Constraint.FixedRowCount == m_Constraint)
        {
            // minWidth and minHeight come from the grid's own layout calculation; a zero sizeDelta
            // makes the other axis match its anchor span.
            GetComponent<RectTransform>().sizeDelta = new Vector2(minWidth, 0);
        }
        else
        {
            GetComponent<RectTransform>().sizeDelta = new Vector2(0, minHeight);
        }
    }
}
