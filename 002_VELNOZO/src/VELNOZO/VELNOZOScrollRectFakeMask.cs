/*
 * Fades edge shadow images on a ScrollRect so that each one shows only while more content lies
 * past that edge. Start stores transparent copies of the image colors and enables an axis only
 * when both of its images are assigned, then subscribes to the scroll's value changes. Each change
 * cancels the running fades and starts new ones based on the normalized position. LateUpdate can
 * force an axis fully transparent once its velocity settles at zero.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace VELNOZO
{
    public class VELNOZOScrollRectFakeMask : MonoBehaviour
    {
        public ScrollRect m_ScrollRect;
        public Image m_TopImage;
        public Image m_BottomImage;
        public Image m_LeftImage;
        public Image m_RightImage;
        public bool isHideMaskWhenStop;
        /// <summary>
        /// Thresholds on the normalized scroll position, which runs from 0 to 1 on each axis.
        /// </summary>
        public float m_Top = 0.9f;
        public float m_Bottom = 0.1f;
        public float m_Left = 0.9f;
        public float m_Right = 0.1f;
        public float m_FadeDuration = 0.5f;
        protected Color m_TopImage_color;
        protected Color m_BottomImage_color;
        protected Color m_LeftImage_color;
        protected Color m_RightImage_color;
        protected bool m_SupportVertical;
        protected bool m_SupportHorizontal;
        void Start()
        {
            if (m_TopImage != null && m_BottomImage != null)
            {
                m_TopImage_color = m_TopImage.color;
                // Only alpha is zeroed, so restoring these colors in LateUpdate keeps the image's
                // tint and matches what a DOFade to 0 produces.
                m_TopImage_color.a = 0;
                m_BottomImage_color = m_BottomImage.color;
                m_BottomImage_color.a = 0;
                m_SupportVertical = true;
            }
            if (m_RightImage != null && m_LeftImage != null)
            {
                m_LeftImage_color = m_LeftImage.color;
                m_LeftImage_color.a = 0;
                m_RightImage_color = m_RightImage.color;
                m_RightImage_color.a = 0;
                m_SupportHorizontal = true;
            }
            if (m_ScrollRect == null)
                m_ScrollRect = GetComponentInParent<ScrollRect>();
            m_ScrollRect.onValueChanged.AddListener(OnValueChanged);
        }
        void LateUpdate()
        {
            // While the axis is still and isHideMaskWhenStop is set, both colors are forced
            // transparent on each frame this runs, hiding the shadows at rest until a scroll fades
            // them back in.
            if (m_SupportVertical && isHideMaskWhenStop && Mathf.Approximately(m_ScrollRect.velocity.y, 0))
            {
                m_TopImage.color = m_TopImage_color;
                m_BottomImage.color = m_BottomImage_color;
            }
            if (m_SupportHorizontal && isHideMaskWhenStop && Mathf.Approximately(m_ScrollRect.velocity.x, 0))
            {
                m_LeftImage.color = m_LeftImage_color;
                m_RightImage.color = m_RightImage_color;
            }
        }
        void OnValueChanged(Vector2 vec)
        {
            if (m_SupportVertical)
            {
                // Killing the running fades first keeps an earlier fade from fighting the new
                // target.
                m_TopImage.DOKill();
                m_BottomImage.DOKill();
                if (m_ScrollRect.content.rect.height > m_ScrollRect.viewport.rect.height)
                {
                    // Vertical position 1 is the top: at 0.95 the top shadow fades out and the
                    // bottom one fades in, while between 0.1 and 0.9 both show.
                    if (vec.y > m_Top)
                    {
                        m_TopImage.DOFade(0, m_FadeDuration);
                        m_BottomImage.DOFade(1, m_FadeDuration);
                    }
                    else if (vec.y < m_Bottom)
                    {
                        m_BottomImage.DOFade(0, m_FadeDuration);
                        m_TopImage.DOFade(1, m_FadeDuration);
                    }
                    else
                    {
                        m_BottomImage.DOFade(1, m_FadeDuration);
                        m_TopImage.DOFade(1, m_FadeDuration);
                    }
                }
                else
                {
                    // Content no taller than the viewport cannot scroll, so both shadows fade out.
                    m_BottomImage.DOFade(0, m_FadeDuration);
                    m_TopImage.DOFade(0, m_FadeDuration);
                }
            }
            if (m_SupportHorizontal)
            {
                m_LeftImage.DOKill();
                m_RightImage.DOKill();
                if (m_ScrollRect.content.rect.width > m_ScrollRect.viewport.rect.width)
                {
                    // Horizontal normalized position 1 is the right edge, so above m_Left (0.9)
                    // only the left shadow shows; below m_Right (0.1) only the right one. The
                    // thresholds follow the field values, not edge names.
                    if (vec.x > m_Left)
                    {
                        m_RightImage.DOFade(0, m_FadeDuration);
                        m_LeftImage.DOFade(1, m_FadeDuration);
                    }
                    else if (vec.x < m_Right)
                    {
                        m_LeftImage.DOFade(0, m_FadeDuration);
                        m_RightImage.DOFade(1, m_FadeDuration);
                    }
                    else
                    {
                        m_RightImage.DOFade(1, m_FadeDuration);
                        m_LeftImage.DOFade(1, m_FadeDuration);
                    }
                }
                else
                {
                    m_RightImage.DOFade(0, m_FadeDuration);
                    m_LeftImage.DOFade(0, m_FadeDuration);
                }
            }
        }
    }
}
