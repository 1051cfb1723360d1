/*
 * Animates a filled Image and an optional handle from the current value to a target over Duration
 * seconds at constant speed. An Animate overload records the target and the total distance, then
 * enables the component. FixedUpdate advances mValue each physics step and disables the component
 * on arrival. It moves either straight up to the target, backward when CanReverse is set, or
 * forward past mMaxValue with a wrap to zero when it is not. UpdateProgressbar turns mValue into
 * the fill fraction, moves the handle across the width and raises OnAnimateChanged;
 * OnProgressFinish raises OnAnimateFinish.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 带有缓动效果的进度条,只考虑了往一个方向移动，如顺时针，逆时针，不完全适用往两个相反方向移动
/// </summary>
namespace VELNOZO
{
    public class VELNOZOProgressBarAni : MonoBehaviour
    {
        public int mMaxValue = 100;
        public float Duration = 0.2f; //每格移动所需要的时间

        /// <summary>
        /// Receives the fill fraction and the seconds elapsed in the current move after every
        /// redraw.
        /// </summary>
        public UnityAction<float, float> OnAnimateChanged;
        /// <summary>
        /// Invoked with mMaxValue in both arguments when a move completes; not raised when Animate
        /// returns early or when Duration is zero.
        /// </summary>
        public UnityAction<float, float> OnAnimateFinish;
        //进度图片
        public Image PregressImage;
        //能否反方向移动
        public bool CanReverse = false;
        //可有可无，只是为了解决设计师UI上下移动锚点问题，实际上移动80距离时，但是图片锚点在正上方，会超出图片
        public RectTransform nodeRect = null;

        /// <summary>
        /// Target of the current move, already clamped to 0..mMaxValue by Animate.
        /// </summary>
        protected int mTargetValue;

        /// <summary>
        /// Current animated value in the same units as mMaxValue; fractional between physics steps.
        /// </summary>
        protected float mValue;
        /// <summary>
        /// Seconds elapsed since Animate started the move; reset to zero when the move finishes.
        /// </summary>
        protected float mDeltaTime = 0f;
        /// <summary>
        /// Total distance of the move, including the stretch through mMaxValue and back from zero
        /// when wrapping forward.
        /// </summary>
        protected float mDeltaTotal = 0;

        //可以上下交错移动的点
        public Transform handleImage;

        public AnimationCurve handlePosY;
        public float handleEndPosY;
        /// <summary>
        /// Position written to the handle; its y is only written when handleEndPosY is nonzero.
        /// </summary>
        Vector3 handlePos;
        Vector3 handleStartPos;
        /// <summary>
        /// Size used for the handle's travel: the image size, or nodeRect's size when that is set.
        /// </summary>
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




        /// <summary>
        /// Forces the Filled image type so fillAmount has an effect, then places the handle at x =
        /// -width/2, so the formula in UpdateProgressbar carries it from -width/2 to +width/2 as
        /// the fraction goes from 0 to 1.
        /// </summary>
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
                if (nodeRect != null)
                {
                    progressImgWidth = nodeRect.GetComponent<RectTransform>().sizeDelta;
                }

                handleStartPos = new Vector3(-progressImgWidth.x / 2.0f, handleImagePos.y, handleImagePos.z);
                handleImage.localPosition = handleStartPos;
            }


        }

        void FixedUpdate()
        {
            //OnchangeFinish
            if (!CanReverse)
            {
                // Without reverse the value rises and wraps, so the floor reaching the target
                // means arrival; with reverse it moves either way, so only the target itself
                // counts, and the step below ends a move that crosses it.
                if (Mathf.FloorToInt(mValue) == mTargetValue)
                {
                    // Disabling stops further FixedUpdate calls until Animate enables the
                    // component again.
                    enabled = false;
                    return;
                }
            }
            else
            {
                if (mValue == mTargetValue)
                {
                    enabled = false;
                    return;
                }
            }

            // Inside FixedUpdate Unity returns the fixed timestep here, so progress advances by
            // the same amount every physics step.
            float deltaT = Time.deltaTime;
            mDeltaTime = mDeltaTime + deltaT;
            // Constant speed: each step covers deltaT/Duration of the total distance, so the whole
            // move takes Duration seconds. Example: Duration 0.2, step 0.02 and distance 40 give 4
            // per step.
            float deltaVal = deltaT / Duration * mDeltaTotal;

            float currentVal = mValue;
            // Once the full time has passed, the value snaps to the target, absorbing any rounding
            // left by the per-step increments.
            if (mDeltaTime >= Duration)
            {
                enabled = false;
                mDeltaTime = 0;
                mDeltaTotal = 0;
                currentVal = mTargetValue;
                OnProgressFinish();
            }
            else
            {
                // Below the target the value only rises, whether this is a plain forward move or
                // the second half of a wrapping one.
                if (currentVal < mTargetValue)//顺时针移动
                {
                    currentVal += deltaVal;

                    // Overshoot on the last step is cut back to the exact target before finishing.
                    if (currentVal >= mTargetValue)
                    {
                        enabled = false;
                        mDeltaTime = 0;
                        mDeltaTotal = 0;
                        currentVal = mTargetValue;
                        OnProgressFinish();
                    } 
                }
                else
                {
                    if (CanReverse)
                    {
                        currentVal -= deltaVal;

                        if (currentVal <= mTargetValue)
                        {
                            enabled = false;
                            mDeltaTime = 0;
                            mDeltaTotal = 0;
                            currentVal = mTargetValue;
                            OnProgressFinish();
                        }
                    }
                    else//逆时针移动
                    {
                        // Forward wrap: the value rises to mMaxValue, drops by mMaxValue, and from
                        // then on is below the target, so the first branch above carries it the
                        // rest of the way.
                        currentVal += deltaVal;

                        if (currentVal >= mMaxValue)
                        {
                            currentVal -= mMaxValue;
                        }
                    }
                }
            }

            mValue = currentVal;
            UpdateProgressbar();
        }

        /// <summary>
        /// Clamps target to 0..mMaxValue, computes the distance for the chosen direction and
        /// enables FixedUpdate. A target equal to the current value, or a zero Duration, ends the
        /// call without invoking OnProgressFinish.
        /// </summary>
        public void Animate(int target)
        {
            if (target > mMaxValue)
            {
                target = mMaxValue;
            }

            if (target < 0)
            {
                target = 0;
            }

            if (target == mValue)
            {
                enabled = false;
                return;
            }

            mTargetValue = target;
            mDeltaTime = 0;
            // A zero Duration would make the per-step division in FixedUpdate divide by zero, so
            // the bar jumps to the target at once and stays disabled.
            if (Duration == 0)
            {
                mValue = mTargetValue;
                UpdateProgressbar();
                return;

            }


            if (target > mValue)
            {
                mDeltaTotal = target - mValue;//顺时针
            }
            else if (target < mValue)
            {
                // Going down either runs backward by the plain difference or, without CanReverse,
                // forward through mMaxValue: value 80, target 20 and max 100 give a distance of
                // 100 - 80 + 20 = 40, covering 80 to 100 and then 0 to 20.
                if (CanReverse)
                {
                    mDeltaTotal = mValue - target;
                }
                else
                {
                    //逆时针
                    mDeltaTotal = mMaxValue - mValue + target;
                }
            }

            // Redraws the starting point immediately, before the first FixedUpdate step.
            UpdateProgressbar();
          

            enabled = true;



        }



        /// <summary>
        /// 重设最大值 ，当前值不变
        /// </summary>
        public void Animate(int target, int maxValue)
        {
            // Keeps the fill fraction when the maximum changes: a value of 50 of 100 becomes 100
            // of 200, and the move to target then runs on the new scale.
            if (maxValue != mMaxValue)
            {
                float current = mValue / mMaxValue;
                mValue = current * (float)maxValue;
                mMaxValue = maxValue;
            }

            Animate(target);
        }

        /// <summary>
        /// 重设最大值 ，当前值不变
        /// </summary>
        public void Animate(int target, int maxValue, float duration)
        {
            Duration = duration;
            Animate(target, maxValue);
        }

        /// <summary>
        /// 重设最大值 ，当前值不变
        /// </summary>
        public void Animate(int target, int maxValue, float duration, bool reverse)
        {
            CanReverse = reverse;
            Animate(target, maxValue, duration);
        }

        /// <summary>
        /// Starts from an explicit current value instead of the animated one, replacing direction
        /// mode, duration and maximum before delegating to Animate(target).
        /// </summary>
        public void Animate(int current, int target, int maxValue, float duration, bool reverse)
        {
            CanReverse = reverse;
            Duration = duration;
            float value = (float)current / (float)maxValue;
            mValue = value * maxValue;
            mMaxValue = maxValue;
            Animate(target);
        }

        protected virtual void OnProgressFinish()
        {
            if (OnAnimateFinish != null)
            {
                OnAnimateFinish(mMaxValue, mMaxValue);
            }
        }

        protected void UpdateProgressbar()
        {
            float t = mValue / mMaxValue;
            PregressImage.fillAmount = (mValue / mMaxValue);

            if (OnAnimateChanged != null)
            {
                OnAnimateChanged(t, mDeltaTime);
            }

            if (handleImage != null)
            {
                // Handle x moves linearly from the start position across the width as the fraction
                // goes from 0 to 1.
                handlePos.x = handleStartPos.x + progressImgWidth.x * t;
                if (handleEndPosY != 0)
                {
                    // The curve maps the fraction to a blend between the start y and
                    // handleEndPosY; LerpUnclamped lets curve values outside 0..1 overshoot either
                    // end.
                    handlePos.y = Mathf.LerpUnclamped(handleStartPos.y, handleEndPosY, handlePosY.Evaluate(t));
                }
                handleImage.localPosition = handlePos;

            }
        }

       
    }
}
