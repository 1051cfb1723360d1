/*
 * Rotates this object to follow the fill of a radial cooldown image, showing a marker image while
 * the cooldown is partway through. Each Update copies CoolImage.fillAmount into FillAmount, whose
 * setter turns tracking on or off. While tracking, the object turns by the change in angle since
 * the previous frame, so its rotation builds up frame by frame rather than being set outright.
 */
using UnityEngine;
using UnityEngine.UI;
namespace VELNOZO
{
    /// <summary>
    /// CD尾随效果
    /// </summary>
    public class VELNOZOCoolTrailingBase : MonoBehaviour
    {
        /// <summary>
        /// CD组件
        /// </summary>
        public Image CoolImage;

        /// <summary>
        /// 浮标
        /// </summary>
        public Image TrailingImage;

        /// <summary>
        /// 是否顺时针
        /// </summary>
        [SerializeField]
        private bool IsClock = true;

        /// <summary>
        /// 直接脚本绑定的时候初始化时候需要设置的值
        /// </summary>
        protected RectTransform mRectTransform;
        protected Vector2 mAnchoredPosition;
        protected Vector2 mLocalPosition;
        protected Rect mRect;
        protected float mRadius;//按钮半径

        /// <summary>
        /// 是否开始CD
        /// </summary>
        private bool mIsEnabled;
        /// <summary>
        /// 上次角度
        /// </summary>
        private float mLastAngle;
        /// <summary>
        /// 进度条数值
        /// </summary>
        private float mFillAmount = 1;
        /// <summary>
        /// The setter acts only on a changed value. Exactly 0 or 1 turns tracking off, and any
        /// other value, including ones outside 0 to 1, turns it on; starting at 1 keeps tracking
        /// off until the fill first changes.
        /// </summary>
        public float FillAmount
        {
            set
            {
                if (mFillAmount != value)
                {
                    mFillAmount = value;
                    if (mFillAmount == 1 || mFillAmount == 0)
                    {
                        mIsEnabled = false;
                    }
                    else
                    {
                        mIsEnabled = true;
                    }
                }
            }
        }
        private void Awake()
        {
            mRectTransform = this.transform.GetComponent<RectTransform>();
            mAnchoredPosition = mRectTransform.anchoredPosition;
            mLocalPosition = this.transform.localPosition;
            mRect = mRectTransform.rect;
            // The radius is the anchored position's distance from the origin; an anchored position
            // of (30, 40) gives 50.
            mRadius = Vector2.Distance(mAnchoredPosition, Vector2.zero);
        }

        private void Update()
        {
            FillAmount = CoolImage.fillAmount;

            if (mIsEnabled)
            {
                if (!TrailingImage.gameObject.activeSelf)
                {
                    TrailingImage.gameObject.SetActive(true);
                }

                // Example: a fill of 0.75 gives 270 degrees counter-clockwise, while the clockwise
                // branch below gives (1 - 0.75) * 360 = 90.
                float angle = mFillAmount * 360;
                if (IsClock)
                {
                    angle = (1 - mFillAmount) * 360;
                }
                if (IsClock)
                {
                    // Only the difference from mLastAngle is applied. From a last angle of 0 and a
                    // new angle of 90, the object turns 90 degrees; the other branch turns by the
                    // negative difference.
                    mRectTransform.Rotate(Vector3.forward, angle - mLastAngle, Space.Self);
                }
                else
                {
                    mRectTransform.Rotate(Vector3.forward, -(angle - mLastAngle), Space.Self);
                }
                // mLastAngle keeps its value while tracking is off, so the next delta is measured
                // from the last angle applied.
                mLastAngle = angle;
            }
            else
            {
                TrailingImage.gameObject.SetActive(false);
            }
        }
    }
}
