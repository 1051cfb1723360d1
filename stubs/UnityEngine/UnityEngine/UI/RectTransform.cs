// Stand-in for UnityEngine.RectTransform: a Transform with a rectangle laid out in its parent's
// rectangle by anchors, pivot, sizeDelta and anchoredPosition. The rectangle is computed from the
// parent's; when a rectangle changes, the children keep their anchored positions (so they follow
// their anchors) and the UI behaviours on the changed objects are told.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public partial class RectTransform : Transform
    {
        public enum Axis { Horizontal = 0, Vertical = 1 }

        public delegate void ReapplyDrivenProperties(RectTransform driven);

        Vector2 m_AnchorMin = new Vector2(0.5f, 0.5f);
        Vector2 m_AnchorMax = new Vector2(0.5f, 0.5f);
        Vector2 m_SizeDelta = new Vector2(100f, 100f);
        Vector2 m_Pivot = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMin
        {
            get { return m_AnchorMin; }
            set { ChangeLayout(() => m_AnchorMin = value); }
        }

        public Vector2 anchorMax
        {
            get { return m_AnchorMax; }
            set { ChangeLayout(() => m_AnchorMax = value); }
        }

        public Vector2 sizeDelta
        {
            get { return m_SizeDelta; }
            set { ChangeLayout(() => m_SizeDelta = value); }
        }

        public Vector2 pivot
        {
            get { return m_Pivot; }
            set { ChangeLayout(() => m_Pivot = value); }
        }

        // The size and the lower-left corner of the parent's rectangle, in the parent's space.
        Rect ParentRect()
        {
            var parentRect = parent as RectTransform;
            return parentRect != null ? parentRect.rect : new Rect(0f, 0f, 0f, 0f);
        }

        // Where anchoredPosition (0,0) lies in the parent's space: the point between the anchors
        // given by the pivot.
        Vector2 AnchorReference()
        {
            Rect p = ParentRect();
            return new Vector2(
                p.x + Mathf.Lerp(m_AnchorMin.x, m_AnchorMax.x, m_Pivot.x) * p.width,
                p.y + Mathf.Lerp(m_AnchorMin.y, m_AnchorMax.y, m_Pivot.y) * p.height);
        }

        public Rect rect
        {
            get
            {
                if (!(parent is RectTransform))
                    Canvas.PlaceRoot(this);
                Rect p = ParentRect();
                float width = (m_AnchorMax.x - m_AnchorMin.x) * p.width + m_SizeDelta.x;
                float height = (m_AnchorMax.y - m_AnchorMin.y) * p.height + m_SizeDelta.y;
                return new Rect(-m_Pivot.x * width, -m_Pivot.y * height, width, height);
            }
        }

        // The anchored position is kept apart from the local position so that it survives a
        // change of parent or of the parent's rectangle; a local or world position set through
        // Transform wins over it (see SyncLayout).
        Vector2 m_AnchoredPosition;
        bool m_LayoutKnown;
        Vector3 m_LayoutLocal;
        Vector2 m_LayoutReference;

        void SyncLayout()
        {
            Vector2 reference = AnchorReference();
            Vector3 local = localPosition;
            if (!m_LayoutKnown || local != m_LayoutLocal)
            {
                m_AnchoredPosition = new Vector2(local.x - reference.x, local.y - reference.y);
            }
            else if (reference != m_LayoutReference)
            {
                local = new Vector3(reference.x + m_AnchoredPosition.x, reference.y + m_AnchoredPosition.y, local.z);
                localPosition = local;
            }
            m_LayoutKnown = true;
            m_LayoutLocal = local;
            m_LayoutReference = reference;
        }

        public Vector2 anchoredPosition
        {
            get
            {
                SyncLayout();
                return m_AnchoredPosition;
            }
            set
            {
                anchoredPosition3D = new Vector3(value.x, value.y, localPosition.z);
            }
        }

        public Vector3 anchoredPosition3D
        {
            get
            {
                SyncLayout();
                return new Vector3(m_AnchoredPosition.x, m_AnchoredPosition.y, localPosition.z);
            }
            set
            {
                Vector2 reference = AnchorReference();
                m_AnchoredPosition = new Vector2(value.x, value.y);
                localPosition = new Vector3(reference.x + value.x, reference.y + value.y, value.z);
                m_LayoutKnown = true;
                m_LayoutLocal = localPosition;
                m_LayoutReference = reference;
            }
        }

        public Vector2 offsetMin
        {
            get { return anchoredPosition - Vector2.Scale(m_SizeDelta, m_Pivot); }
            set
            {
                Vector2 offset = value - offsetMin;
                Vector2 position = anchoredPosition;
                sizeDelta -= offset;
                anchoredPosition = position + Vector2.Scale(offset, Vector2.one - m_Pivot);
            }
        }

        public Vector2 offsetMax
        {
            get { return anchoredPosition + Vector2.Scale(m_SizeDelta, Vector2.one - m_Pivot); }
            set
            {
                Vector2 offset = value - offsetMax;
                Vector2 position = anchoredPosition;
                sizeDelta += offset;
                anchoredPosition = position + Vector2.Scale(offset, m_Pivot);
            }
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float size)
        {
            int i = (int)axis;
            Rect p = ParentRect();
            float parentSize = i == 0 ? p.width : p.height;
            Vector2 delta = m_SizeDelta;
            delta[i] = size - parentSize * (m_AnchorMax[i] - m_AnchorMin[i]);
            sizeDelta = delta;
        }

        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
            fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
            fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
            fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
        }

        // Brings this rectangle and those above it to their anchored positions before world
        // positions are read.
        internal void SyncLayoutUp()
        {
            var up = parent as RectTransform;
            if (up != null)
                up.SyncLayoutUp();
            SyncLayout();
        }

        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            SyncLayoutUp();
            GetLocalCorners(fourCornersArray);
            for (int i = 0; i < 4; i++)
                fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }

        // Applies a change of anchors, pivot or size: this rectangle and every rectangle below it
        // keep their anchored positions, and the UI behaviours of those whose size changed hear of
        // it.
        void ChangeLayout(System.Action change)
        {
            var tree = new List<RectTransform>();
            Collect(this, tree);
            var positions = new Vector2[tree.Count];
            var sizes = new Vector2[tree.Count];
            for (int i = 0; i < tree.Count; i++)
            {
                positions[i] = tree[i].anchoredPosition;
                sizes[i] = tree[i].rect.size;
            }
            change();
            for (int i = 0; i < tree.Count; i++)
                tree[i].anchoredPosition = positions[i];
            for (int i = 0; i < tree.Count; i++)
            {
                if (tree[i].rect.size != sizes[i])
                    tree[i].SendDimensionsChange();
            }
        }

        static void Collect(RectTransform rectTransform, List<RectTransform> tree)
        {
            tree.Add(rectTransform);
            for (int i = 0; i < rectTransform.childCount; i++)
            {
                var child = rectTransform.GetChild(i) as RectTransform;
                if (child != null)
                    Collect(child, tree);
            }
        }

        void SendDimensionsChange()
        {
            if (!gameObject.activeInHierarchy)
                return;
            foreach (UIBehaviour behaviour in GetComponents<UIBehaviour>())
            {
                if (behaviour.isActiveAndEnabled)
                    behaviour.SendRectTransformDimensionsChange();
            }
        }
    }
}
