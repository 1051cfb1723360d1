/*
 * Implements ITextArea for the rolling text view. The text goes into a Text component, position
 * and scale act on a background RectTransform, and alpha acts on a CanvasGroup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZORollingText : MonoBehaviour, ITextArea
    {
        [SerializeField]
        private CanvasGroup m_CanvasGroup;
        [SerializeField]
        private Text m_Text;
        [SerializeField]
        private RectTransform m_Background;
        /// <summary>
        /// Padding added to the text's preferred size, both when the background is resized and in
        /// the preferred size getters.
        /// </summary>
        [SerializeField]
        private Vector2 m_BackgroundSizeOffset;

        public string text
        {
            get { return m_Text.text; }
            set
            {
                m_Text.text = value;
                // Empty text leaves the background at its previous size.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                // Example: a preferred size of 120 by 30 with an offset of (20, 10) gives a 140 by
                // 40 background.
                Vector2 bgSize = new Vector2(m_Text.preferredWidth + m_BackgroundSizeOffset.x, m_Text.preferredHeight + m_BackgroundSizeOffset.y);
                m_Background.sizeDelta = bgSize;
            }
        }

        public float alpha
        {
            get { return m_CanvasGroup.alpha; }
            set { m_CanvasGroup.alpha = value; }
        }

        public float preferredHeight
        {
            get
            {
                // Matches the background height set by the text setter, which the view uses for
                // spacing.
                return m_Text.preferredHeight + m_BackgroundSizeOffset.y;
            }
        }

        public float preferredWidth
        {
            get
            {
                return m_Text.preferredWidth + m_BackgroundSizeOffset.x;
            }
        }

        public Vector3 anchoredPosition
        {
            get
            {
                return m_Background.anchoredPosition;
            }
            set
            {
                m_Background.anchoredPosition = value;
            }
        }

        public Vector3 localScale
        {
            get
            {
                return m_Background.localScale;
            }
            set
            {
                m_Background.localScale = value;
            }
        }

        public void OnRecycle()
        {
            // A zero scale hides the item without deactivating it, so the pooled instance can be
            // reused.
            m_Background.localScale = Vector3.zero;
        }
    }
}
