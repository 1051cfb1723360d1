/*
 * Extends Unity's ContentSizeFitter so that after each layout pass it can round this rect's size
 * up to a whole number. It can also copy that size, clamped and padded, onto a separate target
 * rect. The horizontal and vertical passes mirror each other and each touches only its own axis.
 * The rect transform is fetched on the first layout call rather than in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    public class VELNOZOContentSizeFitter : ContentSizeFitter
    {
        public RectTransform target;
        public Vector2 minSize;
        public Vector2 maxSize;
        public Vector2 expandSize;
        public bool ceilToInt = false;

        protected RectTransform m_ThisRectTransform;
        protected bool m_Init = false;

        protected override void Awake()
        {
            base.Awake();
        }

        public override void SetLayoutHorizontal()
        {
            if (!m_Init)
            {
                m_Init = true;
                m_ThisRectTransform = GetComponent<RectTransform>();
            }
            base.SetLayoutHorizontal();
            Vector2 _mSize = m_ThisRectTransform.sizeDelta;
            // The remainder test catches any fractional part; for example a fitted width of 120.3
            // is written back as 121.
            if (ceilToInt && (_mSize.x % 1.0f != 0))
            {
                _mSize.x = Mathf.CeilToInt(_mSize.x);
                m_ThisRectTransform.sizeDelta = _mSize;
            }
            // Copying is switched off while maxSize on this axis is zero or less. Example: width
            // 50, min 80, max 200, expand 10 gives the target a width of 80 + 10 = 90, and its
            // height is left as it was.
            if (target && maxSize.x>0)
            {
                target.sizeDelta = new Vector2(Mathf.Clamp(_mSize.x, minSize.x, maxSize.x) + expandSize.x, target.sizeDelta.y);
            }
        }

        public override void SetLayoutVertical()
        {
            if (!m_Init)
            {
                m_Init = true;
                m_ThisRectTransform = GetComponent<RectTransform>();
            }
            base.SetLayoutVertical();

            Vector2 _mSize = m_ThisRectTransform.sizeDelta;
            if (ceilToInt && (_mSize.y % 1.0f != 0))
            {
                _mSize.y = Mathf.CeilToInt(_mSize.y);
                m_ThisRectTransform.sizeDelta = _mSize;
            }
            if (target && maxSize.y > 0)
            {
                target.sizeDelta = new Vector2(target.sizeDelta.x, Mathf.Clamp(_mSize.y, minSize.y, maxSize.y) + expandSize.y);
            }
        }
    }
}
