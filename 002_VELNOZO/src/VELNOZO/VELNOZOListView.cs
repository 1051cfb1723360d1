/*
 * List view built on the clipper that creates, inserts, removes and lays out items from prefabs
 * inside a ScrollRect content. Repositioning stacks items end to end and sets the content size,
 * then flags a clip pass. The clip pass activates visible items and fires the refresh callback
 * only for items marked IsDirty, so data is rebound only when marked. Scrolling only flags a pass,
 * and the work then happens in the clipper's LateUpdate.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace VELNOZO
{
public class VELNOZOListView : VELNOZOListClipper, IBeginDragHandler, IEndDragHandler
{
    /// <summary>
    /// When this callback is set, OnItemClipped calls it instead of toggling the item's active
    /// state.
    /// </summary>
    public delegate void OnItemClippedDelegate(VELNOZOListItem item, int index, bool result);
    public delegate void OnItemRefreshDelegate(VELNOZOListItem item, int index);
    
    [SerializeField]
    public GameObject[] ItemPrefab;
    public ScrollRect ScrollRect;
    public Scrollbar VScrollbar;
    public float Gap;
    public int Index;
    
    /// <summary>
    /// Assigning either callback changes clip behaviour: the refresh callback also turns on dirty
    /// marking in InsertItem and GetActiveItem.
    /// </summary>
    public OnItemClippedDelegate OnItemClippedCallback;
    public OnItemRefreshDelegate OnItemRefreshCallback;
    
    public VELNOZOListItem CreateItemAppend(int prefabIndex, float scrollPostion = 1f, bool reposition = true)
    {
        // A prefab without a VELNOZOListItem component leaves InsertItem with a null item.
        var go = UnityEngine.Object.Instantiate(ItemPrefab[prefabIndex].gameObject);
        return InsertItem(go, -1, scrollPostion, reposition);
    }

    /// <summary>
    /// Inserts at the position held in the Index field; List.Insert throws when that value is
    /// negative or larger than ItemList.Count.
    /// </summary>
    public VELNOZOListItem CreateItemPrepend(int prefabIndex, float scrollPostion = 1f, bool reposition = true)
    {
        var go = UnityEngine.Object.Instantiate(ItemPrefab[prefabIndex].gameObject);
        return InsertItem(go, Index, scrollPostion, reposition);
    }

    public void CreateItems(int prefabIndex, int count, float scrollPostion = -1f, bool reposition = false)
    {
        for (int i = 0; i < count; i++)
        {
            // Each item is created without layout or scrolling so that both happen once, after the
            // loop.
            CreateItemAppend(prefabIndex, -1f, false);
        }
        
        if (reposition)
        {
            RepositionItems();
        }

        if (scrollPostion >= 0f)
        {
            ScrollRect.verticalNormalizedPosition = scrollPostion;
        }
    }

    /// <summary>
    /// Destroys every item at once and empties the list, then zeroes the content size and scrolls
    /// to 0.
    /// </summary>
    public void ClearItems()
    {
        for (var i = 0; i < ItemList.Count; i++)
        {
            var item = ItemList[i];
            UnityEngine.Object.DestroyImmediate(item.gameObject);
        }
        
        ItemList.Clear();
        Content.sizeDelta = Vector2.zero;
        ScrollRect.verticalNormalizedPosition = 0f;
    }

    public VELNOZOListItem InsertItem(GameObject go, int index, float scrollPostion = -1f, bool reposition = false)
    {
        var item = go.GetComponent<VELNOZOListItem>();

        // Items are marked dirty only when a refresh callback exists, so they are not flagged when
        // nothing would consume the flag.
        if (OnItemRefreshCallback != null)
        {
            item.IsDirty = true;
        }

        // Stores the index exactly as passed, so appended items carry -1; indices of other items
        // are not shifted.
        item.Index = index;
        go.transform.SetParent(Content, false);
        
        // A negative index appends to the end; any other value inserts at that position in
        // ItemList.
        if (index < 0)
        {
            ItemList.Add(go.GetComponent<RectTransform>());
        }
        else
        {
            ItemList.Insert(index, go.GetComponent<RectTransform>());
        }

        if (reposition)
        {
            RepositionItems();
        }

        if (scrollPostion >= 0f)
        {
            ScrollRect.verticalNormalizedPosition = scrollPostion;
        }

        return item;
    }

    public void SetScrollRectPosition(float p)
    {
        ScrollRect.verticalNormalizedPosition = p;
    }

    /// <summary>
    /// With the default argument the list scrolls to 0 after a removal; pass a negative value to
    /// keep the current scroll position.
    /// </summary>
    public void RemoveItem(int index, float scrollPostion = 0f)
    {
        var item = ItemList[index];
        ItemList.RemoveAt(index);
        // The item is removed from ItemList before its object is destroyed, so relayout never sees
        // a destroyed transform.
        UnityEngine.Object.DestroyImmediate(item.gameObject);

        RepositionItems();

        if (scrollPostion >= 0f)
        {
            ScrollRect.verticalNormalizedPosition = scrollPostion;
        }
    }

    public GameObject GetItem(int index)
    {
        return ItemList[index].gameObject;
    }

    /// <summary>
    /// Returns null for indices out of range and for items that are currently clipped; a clipped
    /// item can be flagged so that it refreshes when it next becomes visible.
    /// </summary>
    public VELNOZOListItem GetActiveItem(int index, bool markDirty)
    {
        if (index < 0 || index >= ItemList.Count)
        {
            return null;
        }

        var item = ItemList[index];

        if (item.gameObject.activeSelf)
        {
            return item.GetComponent<VELNOZOListItem>();
        }

        if (markDirty && OnItemRefreshCallback != null)
        {
            item.GetComponent<VELNOZOListItem>().IsDirty = true;
        }

        return null;
    }

    public void MarkItemDirty(int index)
    {
        if (index < 0 || index >= ItemList.Count)
        {
            return;
        }

        var item = ItemList[index];
        item.GetComponent<VELNOZOListItem>().IsDirty = true;
    }

    public int GetItemCount()
    {
        return ItemList.Count;
    }

    public void RepositionItems()
    {
        if (IsVertical)
        {
            RepositionVertical();
        }
        else
        {
            RepositionHorizontal();
        }
    }

    /// <summary>
    /// Heights 100, 50 and 80 give y positions 0, -100 and -150 and a content height of 230.
    /// </summary>
    private void RepositionVertical()
    {
        float contentHigh = 0;

        for (int i = 0; i < ItemList.Count; i++)
        {
            var item = ItemList[i];
            var itemPos = item.anchoredPosition;
            itemPos.y = contentHigh;
            item.anchoredPosition = itemPos;

            // The running offset grows more negative, so each item sits directly below the one
            // before it, with no spacing.
            contentHigh -= item.sizeDelta.y;
        }

        var contentSize = Content.sizeDelta;
        contentSize.y = -contentHigh;
        Content.sizeDelta = contentSize;

        // Layout changes which items overlap the viewport, so a clip pass is requested for the
        // next LateUpdate.
        NeedUpdateClip = true;
    }

    /// <summary>
    /// Works like RepositionVertical along x: items get x positions 0, -w1, -(w1+w2), and so on,
    /// and the content width becomes the total width.
    /// </summary>
    private void RepositionHorizontal()
    {
        float contentHigh = 0;

        for (int i = 0; i < ItemList.Count; i++)
        {
            var item = ItemList[i];
            var itemPos = item.anchoredPosition;
            itemPos.x = contentHigh;
            item.anchoredPosition = itemPos;

            contentHigh -= item.sizeDelta.x;
        }

        var contentSize = Content.sizeDelta;
        contentSize.x = -contentHigh;
        Content.sizeDelta = contentSize;

        NeedUpdateClip = true;
    }

    protected override void Awake()
    {
        base.Awake();
        // Takes the ScrollRect from this GameObject, overriding the inspector field, so the
        // component must sit next to a ScrollRect.
        ScrollRect = GetComponent<ScrollRect>();
        ScrollRect.onValueChanged.AddListener(OnScroll);
    }

    public override void OnItemClipped(RectTransform rect, int index, bool result)
    {
        var item = rect.GetComponent<VELNOZOListItem>();

        // An item is refreshed just as it becomes visible, before the clipped callback sees it.
        if (result && OnItemRefreshCallback != null)
        {
            _OnItemRefresh(item, index);
        }

        if (OnItemClippedCallback != null)
        {
            OnItemClippedCallback(item, index, result);
        }
        else
        {
            rect.gameObject.SetActive(result);
        }
    }

    public override void OnItemRefresh(RectTransform rect, int index)
    {
        if (OnItemRefreshCallback != null)
        {
            var item = rect.GetComponent<VELNOZOListItem>();
            _OnItemRefresh(item, index);
        }
    }

    /// <summary>
    /// Clearing IsDirty before the callback means a callback that marks the item dirty again gets
    /// it refreshed on a later pass.
    /// </summary>
    private void _OnItemRefresh(VELNOZOListItem item, int index)
    {
        if (item.IsDirty)
        {
            item.IsDirty = false;
            OnItemRefreshCallback(item, index);
        }
    }

    /// <summary>
    /// Runs a clip pass right away instead of waiting for LateUpdate.
    /// </summary>
    public void ForceUpdateClip()
    {
        NeedUpdateClip = true;
        UpdateClip();
    }

    public void OnScroll(Vector2 position)
    {
        NeedUpdateClip = true;
    }

    protected bool IsDrag = false;
    protected Coroutine EndDragCoroutine;

    public void OnBeginDrag(PointerEventData eventData)
    {
        IsDrag = true;
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (IsDrag)
        {
        }
    }

    public float LastScrollValue = -1f;
    public float LowestItemY = float.MaxValue;
}
}
