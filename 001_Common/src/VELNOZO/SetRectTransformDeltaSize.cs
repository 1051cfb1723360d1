/*
 * Resizes a UI element and keeps the listed children in step with it. Initialize records the
 * element's starting size and, for each child, either its size offset from that size or its
 * starting local scale. SetDeltaSize then sets the new size, gives SizeDelta children the same
 * offset and scales LocalScale children by the ratio of new size to original size. Initialize runs
 * from Awake, or from the first SetDeltaSize if that comes before Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO {
    public class SetRectTransformDeltaSize : MonoBehaviour
    {
        public enum ResizeMode
        {
            None,
            SizeDelta,
            LocalScale,
        }

        [System.Serializable]
        public class ResizeData
        {
            public ResizeMode resizeMode;
            public RectTransform rectTransform = null;
            internal Vector2 resizeV2;
        }

        public ResizeData[] m_ResizeDataChildren = null;

        private RectTransform m_CacheRectTransform = null;
        private Vector2 m_CurrentSizeDelta;
        private Vector2 m_OriginalSizeDelta;
        bool m_HasAwaken = false;
        void Awake()
        {
            m_HasAwaken = true;
            Initialize();
        }

        public void Initialize()
        {
            if (m_ResizeDataChildren == null)
            {
                return;
            }
            m_CacheRectTransform = GetComponent<RectTransform>();
            m_OriginalSizeDelta = m_CacheRectTransform.sizeDelta;
            m_CurrentSizeDelta = m_OriginalSizeDelta;

            for (int i = 0; i < m_ResizeDataChildren.Length; i++)
            {
                ResizeData data = m_ResizeDataChildren[i];
                if (data.resizeMode == ResizeMode.SizeDelta)
                {
                    // Stores the child's size minus the parent's, so a child 20 pixels wider than
                    // the parent stays 20 pixels wider after resizing.
                    data.resizeV2 = data.rectTransform.sizeDelta - m_OriginalSizeDelta;
                }
                else if (data.resizeMode == ResizeMode.LocalScale)
                {
                    m_ResizeDataChildren[i].resizeV2 = m_ResizeDataChildren[i].rectTransform.localScale;
                }
            }
        }

        public void SetDeltaSize(float width, float height)
        {
            // Handles calls made before Awake, such as on an inactive object; once either path has
            // set the flag, Initialize does not run again.
            if (!m_HasAwaken)
            {
                Initialize();
                m_HasAwaken = true;
            }
            m_CurrentSizeDelta = new Vector2(width, height);
            m_CacheRectTransform.sizeDelta = m_CurrentSizeDelta;
            // Component-wise ratio: going from 100×50 to 200×50 gives (2, 1), and an original
            // dimension of zero gives infinity or NaN.
            Vector2 ratio = m_CurrentSizeDelta / m_OriginalSizeDelta;
            for (int i = 0; i < m_ResizeDataChildren.Length; i++)
            {
                ResizeData data = m_ResizeDataChildren[i];
                if (data.resizeMode == ResizeMode.SizeDelta)
                {
                    data.rectTransform.sizeDelta = m_CurrentSizeDelta + data.resizeV2;
                }
                else if (data.resizeMode == ResizeMode.LocalScale)
                {
                    // Scales from the stored starting scale rather than the current one, so
                    // repeated calls do not compound.
                    data.rectTransform.localScale = data.resizeV2 * ratio;
                }
            }
        }
    }
}
