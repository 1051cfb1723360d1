/*
 * Animates a filled Image and an optional handle to a target that may lie on a bar with a
 * different maximum, splitting the move into two timed segments. Animate(target, maxValue,
 * duration) decides whether the bar first runs up to its old maximum (new maximum larger) or down
 * to zero (new maximum smaller). It stores the second segment in the mNext fields and divides the
 * duration between the two segments. Update advances mValue each frame and swaps in the second
 * segment and new maximum at the switch point. It ends through OnProgressFinish, which resets the
 * segment state and disables the component.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace VELNOZO
{
    /// <summary>
    /// 带有缓动效果的进度条,目前只使用于远征策划需求
    /// </summary>
    public class VELNOZOProgressBarAniX : MonoBehaviour
    {
        protected int maxLen = 100;
        public int mMaxValue = 100;
        public float Duration = 0.2f; //每格移动所需要的时间
        public UnityAction<float, float> OnAnimateChanged;
        public UnityAction<float, float> OnAnimateFinish;
        //进度图片
        public Image PregressImage;

        /// <summary>
        /// True while the running segment counts down toward zero or the target.
        /// </summary>
        protected bool mReverse = false;

        /// <summary>
        /// Maximum of the bar the second segment runs on; reset to the current maximum whenever a
        /// move finishes.
        /// </summary>
        protected int mNextMax;
        protected int mNextTarget = 0;
        protected int mTargetValue;
        protected float mValue;
        protected float mDeltaTime = 0f;
        /// <summary>
        /// Distance of the first segment, on the old bar.
        /// </summary>
        protected float mCurDelta = 0f;
        /// <summary>
        /// Distance of the second segment, on the new bar.
        /// </summary>
        protected float mNextDelta = 0f;
        /// <summary>
        /// Distance of the segment now running; together with mDuration it sets the per-frame step.
        /// </summary>
        protected float mDelta = 0f;
        protected float mCurDuration = 0f;
        protected float mNextDuration = 0f;
        /// <summary>
        /// Time allotted to the segment now running; reaching it ends that segment.
        /// </summary>
        protected float mDuration = 0f;
        /// <summary>
        /// Set while the first segment of a two-bar move is running; the finish-at-target checks
        /// are skipped until it clears.
        /// </summary>
        protected bool hasNext = false;
        protected float nextFillAmount = 0f;

        //可以上下交错移动的点
        public Transform handleImage;

        public AnimationCurve handlePosY;
        public float handleEndPosY;
        Vector3 handlePos;
        Vector3 handleStartPos;
        Vector2 progressImgWidth;

        public int mTestValue = 10;
        public int mTestTarget = 10;
        public int mTestMaxValue = 100;
        public int mTestDuration = 1;

        void Test()
        {
            mValue = mTestValue;
            Animate(mTestTarget, mTestMaxValue, mTestDuration);
        }

        void Test2()
        {

            Animate(mTestTarget, mTestMaxValue, mTestDuration);

        }
        void Awake()
        {
            if (PregressImage != null)
            {
                if (PregressImage.type != Image.Type.Filled)
                {
                    PregressImage.type = Image.Type.Filled;
                }
            }

            if (handleImage != null)
            {
                var handleImagePos = handleImage.GetComponent<RectTransform>().localPosition;
                progressImgWidth = PregressImage.GetComponent<RectTransform>().sizeDelta;

                handleStartPos = new Vector3(-progressImgWidth.x / 2.0f, handleImagePos.y, handleImagePos.z);
                handleImage.localPosition = handleStartPos;

            }
        }

        void Update()
        {
            // A non-positive Duration finishes on the next frame and redraws without stepping.
            if(Duration <= 0)
            {
                OnProgressFinish();
                UpdateProgressbar();
                return;
            }

            float deltaT = Time.deltaTime;
            mDeltaTime = mDeltaTime + deltaT;
            float deltaVal = 0;
            // No step is taken when either the segment time or the distance is zero, which keeps
            // the division well defined.
            if (mDuration != 0 && mDelta != 0)
            {
                deltaVal = deltaT / mDuration * mDelta;
            }
            float currentVal = mValue;

            if (mReverse == true)
            {
                //顺时针进度逐渐减少
                currentVal -= deltaVal;
                // Switching bars: the value restarts at the new maximum, and the stored second
                // segment becomes the running one with a fresh clock.
                if (currentVal <= 0 && hasNext == true)
                {
                    //当前值减到0 ， 转为另一个方向的进度
                    mMaxValue = mNextMax;
                    currentVal = mMaxValue;
                    mValue = currentVal;
                    mTargetValue = mNextTarget;
                    hasNext = false;
                    mDuration = mNextDuration;
                    mDelta = mNextDelta;
                    mDeltaTime = 0;
                }
                if (hasNext == false)
                {
                    // Only the final segment can finish here; the value snaps to the target once
                    // the stored value has reached it.
                    if (mValue <= mTargetValue)
                    {
                        currentVal = mTargetValue;
                        OnProgressFinish();
                    }
                }
            }
            else
            {
                //顺时针进度逐渐增加
                currentVal += deltaVal;
                // The first segment ends at the old maximum or when its share of the time is used
                // up, whichever comes first; the value then restarts from zero on the new bar.
                if ((currentVal >= mMaxValue || mDeltaTime >= mDuration) && hasNext == true)
                {
                    //当前值达到最大值 ，转为另一个方向的进度
                    mMaxValue = mNextMax;
                    currentVal = 0;
                    mValue = currentVal;
                    mTargetValue = mNextTarget;
                    hasNext = false;
                    mDuration = mNextDuration;
                    mDelta = mNextDelta;
                    mDeltaTime = 0;
                }
                if (hasNext == false)
                {

                    if (mValue >= mTargetValue)
                    {
                        currentVal = mTargetValue;
                        OnProgressFinish();
                    }
                }
            }

            // A time-out of the running segment finishes the whole move, snapping to the target
            // and adopting mNextMax. In a one-bar move mNextMax equals the current maximum. A
            // forward first segment never gets here, because the branch above has already switched
            // and reset the clock.
            if (mDeltaTime >= mDuration)
            {
                currentVal = mTargetValue;
                mMaxValue = mNextMax;
                OnProgressFinish();
            }

            mValue = currentVal;
            UpdateProgressbar();
        }

        /// <summary>
        /// Plans a move to target on a bar of maxValue lasting duration seconds, then enables
        /// Update.
        /// </summary>
        public void Animate(int target, int maxValue, float duration)
        {
            Duration = duration;
            // A non-positive duration jumps straight to target and maxValue, skipping the clamping
            // below.
            if(Duration <= 0)
            {
                mValue = target;
                mMaxValue = maxValue;
                OnProgressFinish();
                UpdateProgressbar();
                return;
            }
            if (target > maxValue)
            {
                target = maxValue;
            }

            if (target < 0)
            {
                target = 0;
            }

            if (maxValue > mMaxValue)
            {
                mReverse = false;
                hasNext = true;
                mCurDelta = mMaxValue - mValue;
                mNextDelta = target;
                mDelta = mCurDelta;
                // Time is split in proportion to the fraction of each bar covered,
                // curDelta/mMaxValue against nextDelta/maxValue. Example: value 60 of 100, new max
                // 200, target 50, Duration 1; fractions 0.4 and 0.25 give 0.4/0.65, about 0.615 s,
                // then about 0.385 s.
                mCurDuration = Duration * mCurDelta * maxValue / (mCurDelta * maxValue + mNextDelta * mMaxValue);
                mNextDuration = Duration - mCurDuration;
                mDuration = mCurDuration;
            }
            else if (maxValue < mMaxValue)
            {
                mCurDelta = mValue;
                mDelta = mCurDelta;
                // With a smaller maximum, the first segment runs from the current value down to
                // zero, and the second from the new maximum down to the target.
                mNextDelta = maxValue - target;
                mReverse = true;
                hasNext = true;
                mCurDuration = Duration * mCurDelta * maxValue / (mCurDelta * maxValue + mNextDelta * mMaxValue);
                mNextDuration = Duration - mCurDuration;
                mDuration = mCurDuration;

            }
            else
            {
                //同一条
                float current = mValue;
                // With the same maximum there is one segment, in whichever direction reaches the
                // target; a zero distance returns without enabling the component.
                mDelta = Mathf.Abs(target - current);
                if (target - current >= 0)
                {
                    mReverse = false;
                }
                else
                {
                    mReverse = true;
                }


                mDuration = Duration;
                if (mDelta == 0)
                {
                    return;
                }
            }

            mNextTarget = target;
            mNextMax = maxValue;

            // The first segment's target must lie on the old bar, so it is capped at the old
            // maximum; the requested target is kept in mNextTarget.
            if (target > mMaxValue)
            {
                target = mMaxValue;
            }

            mTargetValue = target;
            mDeltaTime = 0;
            UpdateProgressbar();
            enabled = true;
        }

        protected virtual void OnProgressFinish()
        {
            // Resets all segment state so the next Animate starts clean; mNextMax takes the
            // current maximum, so a later time-out snap keeps it.
            enabled = false;
            mDeltaTime = 0f;
            mDelta = 0;
            mReverse = false;
            hasNext = false;
            mNextTarget = 0;
            mNextMax = mMaxValue;
            mNextDelta = 0;
            if (OnAnimateFinish != null)
            {
                // Both arguments carry mMaxValue.
                OnAnimateFinish(mMaxValue, mMaxValue);
            }
        }

        protected void UpdateProgressbar()
        {
            float t = mValue / (float)mMaxValue;
            PregressImage.fillAmount = (mValue / (float)mMaxValue);

            if (OnAnimateChanged != null)
            {
                OnAnimateChanged(t, mDeltaTime);
            }

            if (handleImage != null)
            {
                handlePos.x = handleStartPos.x + progressImgWidth.x * t;
                if (handleEndPosY != 0)
                {
                    handlePos.y = Mathf.LerpUnclamped(handleStartPos.y, handleEndPosY, handlePosY.Evaluate(t));
                }
                handleImage.localPosition = handlePos;

            }
        }
    }
}
