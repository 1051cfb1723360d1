// Stand-in for SuperScrollView's item pools: the prefabs a view makes its items from (set on the
// component, as in the inspector), the pool of hidden items per prefab name, and the bases that the
// list and the grid, and their items, share.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace SuperScrollView
{
    [Serializable]
    public partial class ItemPrefabConfData
    {
        public GameObject mItemPrefab;
        public float mPadding;
    }

    // What the list's and the grid's items share: the index of the data shown (-1 when none) and the
    // prefab the item was made from.
    public abstract partial class LoopItemBase : MonoBehaviour
    {
        public int ItemIndex = -1;
        public string ItemPrefabName;

        public RectTransform CachedRectTransform
        {
            get { return transform as RectTransform; }
        }
    }

    // What the list and the grid share: their ScrollRect and content, the scroll position along
    // their axis, dragging, and the start callback.
    [RequireComponent(typeof(ScrollRect))]
    public abstract partial class LoopViewBase : MonoBehaviour, IBeginDragHandler, IEndDragHandler
    {
        public List<ItemPrefabConfData> ItemPrefabDataList = new List<ItemPrefabConfData>();

        public Action OnListViewStart;

        bool started;
        bool dragging;
        ScrollRect scrollRect;

        public bool IsDraging
        {
            get { return dragging; }
        }

        protected ScrollRect Scroll
        {
            get
            {
                if (scrollRect == null)
                {
                    scrollRect = GetComponent<ScrollRect>();
                }
                return scrollRect;
            }
        }

        protected RectTransform Content
        {
            get { return Scroll != null ? Scroll.content : null; }
        }

        // 1 for y, 0 for x.
        protected abstract int Axis { get; }

        // Whether the items run towards -y or -x.
        protected abstract bool Backward { get; }

        protected abstract float MaxScroll { get; }

        protected float ViewSize
        {
            get
            {
                RectTransform view = Scroll != null && Scroll.viewport != null ? Scroll.viewport : (RectTransform)transform;
                return Axis == 1 ? view.rect.height : view.rect.width;
            }
        }

        protected float ScrollPos
        {
            get { return Content == null ? 0f : (Backward ? 1f : -1f) * Content.anchoredPosition[Axis]; }
            set
            {
                Vector2 p = Content.anchoredPosition;
                p[Axis] = (Backward ? 1f : -1f) * Mathf.Clamp(value, 0f, MaxScroll);
                Content.anchoredPosition = p;
            }
        }

        // Calls OnListViewStart, the first time only.
        protected void StartOnce()
        {
            if (!started)
            {
                started = true;
                if (OnListViewStart != null)
                {
                    OnListViewStart();
                }
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            dragging = true;
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            dragging = false;
        }
    }

    internal sealed class ItemPool<T> where T : LoopItemBase
    {
        readonly Dictionary<string, List<T>> hidden = new Dictionary<string, List<T>>();

        // A hidden item of that prefab, the one for which `match` holds if any, else a new copy
        // made under `parent`; null when the prefab is unknown.
        public T Get(List<ItemPrefabConfData> prefabs, string name, Transform parent, Func<T, bool> match)
        {
            List<T> list;
            if (hidden.TryGetValue(name, out list) && list.Count > 0)
            {
                int found = list.Count - 1;
                if (match != null)
                {
                    int i = list.FindIndex(x => match(x));
                    if (i >= 0)
                    {
                        found = i;
                    }
                }
                T item = list[found];
                list.RemoveAt(found);
                item.gameObject.SetActive(true);
                return item;
            }
            ItemPrefabConfData conf = Find(prefabs, name);
            if (conf == null)
            {
                Debug.LogError("SuperScrollView: no item prefab named " + name);
                return null;
            }
            GameObject go = UnityEngine.Object.Instantiate(conf.mItemPrefab, parent, false);
            go.name = name;
            go.SetActive(true);
            T made = go.GetComponent<T>();
            return made != null ? made : go.AddComponent<T>();
        }

        public void Hide(T item)
        {
            item.gameObject.SetActive(false);
            List<T> list;
            if (!hidden.TryGetValue(item.ItemPrefabName, out list))
            {
                list = new List<T>();
                hidden.Add(item.ItemPrefabName, list);
            }
            list.Add(item);
        }

        // Takes the item at shownIndex out of the view's shown items and hides it; a stale item (its
        // data gone) forgets its index.
        public void Hide(List<T> shown, int shownIndex, bool stale)
        {
            T item = shown[shownIndex];
            shown.RemoveAt(shownIndex);
            if (stale)
            {
                item.ItemIndex = -1;
            }
            Hide(item);
        }

        public void DestroyHidden()
        {
            foreach (List<T> list in hidden.Values)
            {
                foreach (T item in list)
                {
                    UnityEngine.Object.Destroy(item.gameObject);
                }
            }
            hidden.Clear();
        }

        public void ForEachHidden(Action<T> action)
        {
            foreach (List<T> list in hidden.Values)
            {
                list.ForEach(action);
            }
        }

        public static ItemPrefabConfData Find(List<ItemPrefabConfData> prefabs, string name)
        {
            if (prefabs == null)
            {
                return null;
            }
            if (name == null)
            {
                return prefabs.Count > 0 ? prefabs[0] : null;
            }
            return prefabs.Find(p => p.mItemPrefab != null && p.mItemPrefab.name == name);
        }
    }
}
