// Stand-in for the UnityEngine.UI layout interfaces, LayoutElement, LayoutUtility and
// LayoutRebuilder. A rebuild first computes the sizes of a subtree (children before parents, on
// each axis), then lets the controllers place and size it (parents before children). Layouts
// marked for rebuild are rebuilt once in the frame's late update.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public partial interface ILayoutElement
    {
        void CalculateLayoutInputHorizontal();
        void CalculateLayoutInputVertical();
        float minWidth { get; }
        float preferredWidth { get; }
        float flexibleWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        float flexibleHeight { get; }
        int layoutPriority { get; }
    }

    public partial interface ILayoutController
    {
        void SetLayoutHorizontal();
        void SetLayoutVertical();
    }

    public partial interface ILayoutGroup : ILayoutController { }

    public partial interface ILayoutSelfController : ILayoutController { }

    public partial class LayoutElement : UIBehaviour, ILayoutElement
    {
        [SerializeField] bool m_IgnoreLayout;
        [SerializeField] float m_MinWidth = -1f;
        [SerializeField] float m_MinHeight = -1f;
        [SerializeField] float m_PreferredWidth = -1f;
        [SerializeField] float m_PreferredHeight = -1f;
        [SerializeField] float m_FlexibleWidth = -1f;
        [SerializeField] float m_FlexibleHeight = -1f;

        public virtual bool ignoreLayout { get { return m_IgnoreLayout; } set { m_IgnoreLayout = value; SetDirty(); } }
        public virtual float minWidth { get { return m_MinWidth; } set { m_MinWidth = value; SetDirty(); } }
        public virtual float minHeight { get { return m_MinHeight; } set { m_MinHeight = value; SetDirty(); } }
        public virtual float preferredWidth { get { return m_PreferredWidth; } set { m_PreferredWidth = value; SetDirty(); } }
        public virtual float preferredHeight { get { return m_PreferredHeight; } set { m_PreferredHeight = value; SetDirty(); } }
        public virtual float flexibleWidth { get { return m_FlexibleWidth; } set { m_FlexibleWidth = value; SetDirty(); } }
        public virtual float flexibleHeight { get { return m_FlexibleHeight; } set { m_FlexibleHeight = value; SetDirty(); } }
        /// <summary>
        /// This stub fixes the priority at 1. Unity's LayoutElement has a settable layoutPriority
        /// whose default is 1.
        /// </summary>
        public virtual int layoutPriority { get { return 1; } }

        public virtual void CalculateLayoutInputHorizontal() { }
        public virtual void CalculateLayoutInputVertical() { }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetDirty();
        }

        protected override void OnDisable()
        {
            SetDirty();
            base.OnDisable();
        }

        void SetDirty()
        {
            if (IsActive())
                LayoutRebuilder.MarkLayoutForRebuild(transform as RectTransform);
        }
    }

    public static partial class LayoutUtility
    {
        public static float GetMinSize(RectTransform rect, int axis)
        {
            return axis == 0 ? GetMinWidth(rect) : GetMinHeight(rect);
        }

        public static float GetPreferredSize(RectTransform rect, int axis)
        {
            return axis == 0 ? GetPreferredWidth(rect) : GetPreferredHeight(rect);
        }

        public static float GetFlexibleSize(RectTransform rect, int axis)
        {
            return axis == 0 ? GetFlexibleWidth(rect) : GetFlexibleHeight(rect);
        }

        static float GetMinWidth(RectTransform rect)
        {
            return GetLayoutProperty(rect, e => e.minWidth, 0f);
        }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return Mathf.Max(GetLayoutProperty(rect, e => e.minWidth, 0f), GetLayoutProperty(rect, e => e.preferredWidth, 0f));
        }

        static float GetFlexibleWidth(RectTransform rect)
        {
            return GetLayoutProperty(rect, e => e.flexibleWidth, 0f);
        }

        static float GetMinHeight(RectTransform rect)
        {
            return GetLayoutProperty(rect, e => e.minHeight, 0f);
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            return Mathf.Max(GetLayoutProperty(rect, e => e.minHeight, 0f), GetLayoutProperty(rect, e => e.preferredHeight, 0f));
        }

        static float GetFlexibleHeight(RectTransform rect)
        {
            return GetLayoutProperty(rect, e => e.flexibleHeight, 0f);
        }

        // The value of the enabled layout elements with the highest priority (the largest among
        // equals); negative values are "not set".
        static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
        {
            if (rect == null)
                return 0f;
            float result = defaultValue;
            int maxPriority = int.MinValue;
            foreach (ILayoutElement element in LayoutRebuilder.Enabled<ILayoutElement>(rect))
            {
                int priority = element.layoutPriority;
                if (priority < maxPriority)
                    continue;
                float value = property(element);
                if (value < 0f)
                    continue;
                if (priority > maxPriority)
                {
                    result = value;
                    maxPriority = priority;
                }
                else if (value > result)
                {
                    result = value;
                }
            }
            return result;
        }
    }

    public partial class LayoutRebuilder
    {
        static readonly List<RectTransform> s_Pending = new List<RectTransform>();
        static bool s_Rebuilding;

        internal static bool rebuilding
        {
            get { return s_Rebuilding; }
        }

        // The components of type T on the object that are not disabled behaviours.
        internal static List<T> Enabled<T>(Component rect) where T : class
        {
            var list = new List<T>();
            foreach (Component component in rect.GetComponents<Component>())
            {
                var item = component as T;
                if (item == null)
                    continue;
                var behaviour = component as Behaviour;
                if (behaviour != null && !behaviour.isActiveAndEnabled)
                    continue;
                list.Add(item);
            }
            return list;
        }

        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot)
        {
            Rebuild(layoutRoot, true, true);
        }

        public static void ForceRebuildLayoutHorizontalImmediate(RectTransform layoutRoot)
        {
            Rebuild(layoutRoot, true, false);
        }

        public static void ForceRebuildLayoutVerticalImmediate(RectTransform layoutRoot)
        {
            Rebuild(layoutRoot, false, true);
        }

        static void Rebuild(RectTransform root, bool horizontal, bool vertical)
        {
            if (root == null)
                return;
            bool was = s_Rebuilding;
            s_Rebuilding = true;
            try
            {
                if (horizontal)
                {
                    Calculate(root, e => e.CalculateLayoutInputHorizontal());
                    Control(root, c => c.SetLayoutHorizontal());
                }
                if (vertical)
                {
                    Calculate(root, e => e.CalculateLayoutInputVertical());
                    Control(root, c => c.SetLayoutVertical());
                }
            }
            finally
            {
                s_Rebuilding = was;
            }
        }

        static void Calculate(RectTransform rect, Action<ILayoutElement> action)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy)
                return;
            List<ILayoutElement> elements = Enabled<ILayoutElement>(rect);
            if (elements.Count == 0 && rect.GetComponent<ILayoutGroup>() == null)
                return;
            for (int i = 0; i < rect.childCount; i++)
                Calculate(rect.GetChild(i) as RectTransform, action);
            foreach (ILayoutElement element in elements)
                action(element);
        }

        static void Control(RectTransform rect, Action<ILayoutController> action)
        {
            if (rect == null || !rect.gameObject.activeInHierarchy)
                return;
            List<ILayoutController> controllers = Enabled<ILayoutController>(rect);
            if (controllers.Count == 0)
                return;
            foreach (ILayoutController controller in controllers)
            {
                if (controller is ILayoutSelfController)
                    action(controller);
            }
            foreach (ILayoutController controller in controllers)
            {
                if (!(controller is ILayoutSelfController))
                    action(controller);
            }
            for (int i = 0; i < rect.childCount; i++)
                Control(rect.GetChild(i) as RectTransform, action);
        }

        // Marks the layout that contains rect: the topmost of the unbroken chain of layout groups
        // above it (or rect itself when it controls its own layout).
        public static void MarkLayoutForRebuild(RectTransform rect)
        {
            // This stub drops marks made while any rebuild runs. Unity's MarkLayoutForRebuild has
            // no such check.
            if (rect == null || s_Rebuilding)
                return;
            RectTransform root = rect;
            while (true)
            {
                var parent = root.parent as RectTransform;
                if (parent == null || Enabled<ILayoutGroup>(parent).Count == 0)
                    break;
                root = parent;
            }
            if (root == rect && Enabled<ILayoutController>(rect).Count == 0)
                return;
            if (!s_Pending.Contains(root))
                s_Pending.Add(root);
        }

        // Rebuilds the marked layouts (called from the layout components' late update).
        internal static void RebuildPending()
        {
            if (s_Rebuilding)
                return;
            // Roots are rebuilt in the order they were marked. Unity rebuilds its queued layout
            // roots from CanvasUpdateRegistry just before canvases render, and sorts them so that
            // roots with fewer parents go first.
            while (s_Pending.Count > 0)
            {
                RectTransform root = s_Pending[0];
                s_Pending.RemoveAt(0);
                if (root != null)
                    ForceRebuildLayoutImmediate(root);
            }
        }
    }

    public static partial class CanvasUpdateRegistry
    {
        public static bool IsRebuildingLayout()
        {
            // This is true during ForceRebuildLayoutImmediate too. In Unity, IsRebuildingLayout is
            // true only inside the registry's own layout pass, not during a forced rebuild.
            return LayoutRebuilder.rebuilding;
        }

        // No graphic rebuild pass runs (nothing is drawn).
        public static bool IsRebuildingGraphics()
        {
            // Unity's version returns true while its graphic rebuild pass runs.
            return false;
        }
    }
}
