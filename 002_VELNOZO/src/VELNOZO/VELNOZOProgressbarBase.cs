/*
 * Provides the shared value, animation and fade logic for progress bars whose drawing subclasses
 * supply through UpdateProgressbar. Value holds an integer between 0 and Max. Animate and
 * AnimateDuation set up a move and enable the component. Update advances a float AnimationValue at
 * constant speed or along a DOTween ease, floors it into _value and redraws whenever the integer
 * changes. With noBack, a decrease is played forward to Max, wrapped to zero and eased on to the
 * target; Fade, CancelFadeout, ShowSelf and HideSelf control visibility through a CanvasGroup
 * tween and the object's scale.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

namespace VELNOZO
{
    public class VELNOZOProgressbarBase : MonoBehaviour
    {
        /// <summary>
        /// Counted in full bars per second: linear moves run at Speed * Max units a second, and an
        /// eased Animate lasts 1/Speed seconds.
        /// </summary>
        [SerializeField]
        public float Speed = 1f;

        [SerializeField]
        public Ease EaseTypo = Ease.OutQuart;

        [SerializeField]
        public int Max = 100;


        /// <summary>
        /// Stays at -1 until a value is first set; Animate treats a negative value as unset and
        /// jumps instead of animating.
        /// </summary>
        [SerializeField]
        protected int _value = -1;

        [SerializeField]
        public int MinValueOfChangeSize = 10;

        public bool EnableEase;
        /// <summary>
        /// Set when the start and end fractions match, so Update leaves the linear value untouched.
        /// </summary>
        bool easeStop;
        /// <summary>
        /// Ease start and end as fractions of Max; the two fields below hold the ease length in
        /// seconds and the time spent in it.
        /// </summary>
        float _startFloat;
        float _endFloat;

        float _durationFloat;
        float _easeTime;


        [Serializable]
        public class VELNOZOProgressbarEndEvent : UnityEvent
        {
        }

        public VELNOZOProgressbarEndEvent OnAnimateFinish = new VELNOZOProgressbarEndEvent();


        public bool isActive = true;

        public bool IsAnimationRun { get; protected set; }

        [SerializeField]
        protected UnityEngine.UI.Text progressText;

        [SerializeField]
        protected RectTransform progressRectTransform;

        public Tweener mFadeTween;
        public eFading IsFading;

        public float ProgressTextValue;

        public CanvasGroup AlphaController;

        private Vector2 DefaultProgressRectTransformSize;

        private Vector2 ProgressRectTransformSize;

        private bool IsChangeSize;

        public virtual int Value
        {
            get
            {
                return _value;
            }

            set
            {
                // Assigning Value cancels any running animation and redraws at once, after
                // clamping into 0..Max.
                if (value > Max)
                {
                    value = Max;
                }

                if (value < 0)
                {
                    value = 0;
                }

                _value = value;
                enabled = false;

                UpdateProgressbar();
            }
        }

        public virtual string ProgressText
        {
            set
            {
                progressText.text = value;
            }
        }

        /// <summary>
        /// Integer at which the current move stops.
        /// </summary>
        protected int AnimationEndValue;
        /// <summary>
        /// Float position of the move in value units; Update floors it into _value.
        /// </summary>
        protected float AnimationValue;
        /// <summary>
        /// Signed speed in value units per second.
        /// </summary>
        protected float AnimationDeltaValue;
        protected float AnimationDeltaTime;
        protected float AnimationDelay;
        protected float AnimationDelayDelta;

        public UnityAction OnFadeoutFinish;


        public eSpeedType speedType;

        public delegate void OnValueChangeDelegate(UnityEngine.UI.Text progressText, float t, float dur);

        public OnValueChangeDelegate OnValueChanged;

        private IEnumerator currentAnimation;

        /// <summary>
        /// When set, a decrease plays forward through Max and wraps to zero instead of going back.
        /// </summary>
        public bool noBack;

        /// <summary>
        /// True during the first half of a noBack move, before the wrap.
        /// </summary>
        bool surpass;
        /// <summary>
        /// Fraction of Max at which the second half of a noBack move ends.
        /// </summary>
        float nextEndFloat ;
        /// <summary>
        /// Total fraction covered by a noBack move, used to share its time between the halves.
        /// </summary>
        float changeFloat;

        protected virtual void Awake()
        {
            if (progressRectTransform)
            {
                DefaultProgressRectTransformSize = progressRectTransform.sizeDelta;
                ProgressRectTransformSize = DefaultProgressRectTransformSize;
            }
        }

        /// <summary>
        /// Runs each frame while the component is enabled; Animate enables it, and reaching the end
        /// disables it.
        /// </summary>
        public virtual void Update()
        {
            // Waits until AnimationDelayDelta reaches AnimationDelay; the default delay of -1 from
            // Animate skips the wait.
            if (AnimationDelay > 0)
            {
                AnimationDelayDelta += UnityEngine.Time.deltaTime;
                if (AnimationDelayDelta < AnimationDelay)
                {
                    return;
                }
            }

            AnimationDeltaTime += UnityEngine.Time.deltaTime;

            int currentValue = 0;

            // Linear path; when easing is on, the value computed here is replaced below.
            AnimationValue += AnimationDeltaValue * UnityEngine.Time.deltaTime;




            if (EnableEase)
            {
                _easeTime += UnityEngine.Time.deltaTime;
                if (!easeStop)
                {
                    float percentage = Mathf.Clamp(_easeTime / _durationFloat, 0, 1);

                    float t = DOVirtual.EasedValue(_startFloat, _endFloat, percentage, EaseTypo);

                    // On the last ease frame the value is rounded, so a result such as 49.9999
                    // does not floor to one below the target.
                    AnimationValue = percentage >= 1f ? Mathf.Round(t * Max) : t * Max;
                }

            }




            currentValue = Mathf.FloorToInt(AnimationValue);

            // Nothing is written or redrawn until the integer value changes.
            if (currentValue != _value)
            {

             

                if (surpass)
                {
                    _value = currentValue;
                    // Wrap for noBack: the bar restarts at zero and a new ease runs from 0 to
                    // nextEndFloat over its share of the time, after which the normal end check
                    // applies.
                    if (_value >= Max)
                    {
                        _value = 0;
                        _startFloat = 0;
                        _endFloat = nextEndFloat;
                        _durationFloat = nextEndFloat / changeFloat * (1f / Speed);

                        _easeTime = 0;
                        surpass = false;
                    }
                }
                else
                {
                    // The direction decides which side of AnimationEndValue counts as arrival;
                    // overshoot is clamped back to it.
                    if (AnimationDeltaValue > 0)
                    {
                        if (currentValue >= AnimationEndValue)
                        {
                            currentValue = AnimationEndValue;
                            enabled = false;
                            _easeTime = 0;
                            OnProgressFinish();
                        }
                    }
                    else
                    {
                        if (currentValue <= AnimationEndValue)
                        {
                            currentValue = AnimationEndValue;
                            enabled = false;
                            _easeTime = 0;
                            OnProgressFinish();
                            // The slow-bar callback fires only when a decreasing move ends on a
                            // bar marked ESlow.
                            if (speedType == eSpeedType.ESlow)
                            {
                                OnSlowBarProcessFinished();
                            }
                        }
                    }
                    _value = currentValue;
                }

               
                UpdateProgressbar();
            }
        }

        private Action onSlowBarProcessFinishedDelegate;

        private void OnSlowBarProcessFinished()
        {
            if (onSlowBarProcessFinishedDelegate != null)
            {
                onSlowBarProcessFinishedDelegate();
            }
        }

        public virtual void OnProgressFinish()
        {
            if (OnAnimateFinish != null)
            {
                
                OnAnimateFinish.Invoke();
            }
        }

        public virtual void SetSlowBarProcessFinishedDelegate(Action e)
        {
            onSlowBarProcessFinishedDelegate = e;
        }

        protected virtual void OnDestroy()
        {
            if (mFadeTween != null)
            {
                // Kills the fade tween so it does not keep running against this object after it is
                // destroyed.
                mFadeTween.Kill();
            }
        }

        /// <summary>
        /// Empty here; subclasses draw _value.
        /// </summary>
        public virtual void UpdateProgressbar()
        {
        }

        /// <summary>
        /// 传入目标值自动计算速度
        /// </summary>
        /// <param name="targetValue"></param>
        public virtual void Animate(int targetValue, float delay = -1)
        {
            // An unset bar jumps straight to the target instead of animating.
            if (_value < 0)
            {
                this.enabled = false;
                Value = targetValue;
                return;
            }

            if (targetValue > Max)
            {
                targetValue = Max;
            }

            if (targetValue < 0)
            {
                targetValue = 0;
            }

            if (targetValue == _value)
            {
                this.enabled = false;
                return;
            }

            // Restores the scale in case HideSelf or a finished fade-out shrank it to zero.
            this.gameObject.transform.localScale = Vector3.one;
            AnimationDelay = delay;
            AnimationDelayDelta = 0f;
            AnimationDeltaTime = 0f;
            AnimationEndValue = targetValue;

            if(noBack && targetValue < _value)
            {
                // noBack decrease: the first half eases from the previous end fraction up to 1,
                // the second from 0 to the target after the wrap in Update. Example: Speed 1,
                // previous end 0.8, target 30 of 100 gives a first half of 0.2/0.5 = 0.4 s and a
                // second of 0.3/0.5 = 0.6 s.
                AnimationDeltaValue = Max;

                nextEndFloat = (float)targetValue /(float)Max;

                float currentStart = 1f - _endFloat;

                _endFloat = 1f;

                changeFloat = currentStart + nextEndFloat;

                _durationFloat = currentStart /changeFloat*(1f / Speed);
                surpass = true;
            }
            else
            {
                // A noBack move still in its first half is cut short: _value jumps to where that
                // move would have ended before the new move starts.
                if (surpass)
                {
                    _value =(int)(nextEndFloat*Max);
                }
               
                // Linear speed is Speed bars per second in either direction; the eased move always
                // lasts 1/Speed seconds, whatever the distance.
                AnimationDeltaValue = targetValue > _value ? Speed : -Speed;
                AnimationDeltaValue *= Max;

                _endFloat =(float)targetValue/(float)Max;
                _durationFloat = 1f / Speed;
                surpass = false;

            }


            // Both the linear and the eased path start from the current integer value.
            AnimationValue = _value;
            _easeTime = 0;

            _startFloat = (float)_value /(float)Max;




            if (_endFloat == _startFloat)
            {
                easeStop = true;
            }
            else
            {
                easeStop = false;
            }



            this.enabled = true;

        }

        public virtual void ReverseProcess()
        {

            // 100 passes through the setter, so it is clamped to Max and stops any animation.
            Value = 100;
        }

        /// <summary>
        /// 播放动画， 指定时间播放
        /// </summary>
        public virtual void AnimateDuation(int start, int end, float duration)
        {
            this.gameObject.transform.localScale = Vector3.one;
            // Starts at start without clamping or checking for an unset value; speed is the
            // distance divided by duration, so both the linear and the eased path take duration
            // seconds.
            _value = start;
            AnimationEndValue = end;
            AnimationDeltaValue = (end - start) / duration;
            AnimationValue = _value;


            _startFloat =(float)_value / (float)Max;
            _endFloat = (float)AnimationEndValue / (float)Max;
            _durationFloat = duration;
            surpass = false;

            _easeTime = 0;




            if (_endFloat == _startFloat)
            {
                easeStop = true;
            }
            else
            {
                easeStop = false;
            }

            this.enabled = true;

        }

        public void Reset()
        {
            // The Unity editor also calls this when the component is added or reset.
            IsFading = eFading.eNone;
        }

        private void OnTweenUpdate(float t)
        {
            // t is taken as a value in Max units, not a fraction, and floored.
            _value = Mathf.FloorToInt(t);
            UpdateProgressbar();
        }

        public void Fade(eFading type, float dur, float delay, float targetValue)
        {
            var image = GetComponent<Image>();
            IsFading = type;

            // A fade-out starts from fully opaque.
            if (IsFading == eFading.eOut)
            {
                if (AlphaController != null)
                {
                    AlphaController.alpha = 1f;
                }
            }

            if (AlphaController != null)
            {
                // Only one fade runs at a time; the previous tween is killed before the new one is
                // created.
                if (mFadeTween != null)
                {
                    mFadeTween.Kill();
                    mFadeTween = null;
                }

                // Without an AlphaController no tween is created and OnFadeComplete is not
                // reached.
                mFadeTween = AlphaController.DOFade(targetValue, dur).SetDelay(delay).OnComplete(new TweenCallback(OnFadeComplete));
            }
        }

        public void CancelFadeout()
        {
            if (AlphaController != null)
            {
                if (mFadeTween != null)
                {
                    mFadeTween.Kill();
                    mFadeTween = null;
                }

                // Cancelling leaves the bar fully visible.
                AlphaController.alpha = 1f;
            }
        }

        public void ShowSelf()
        {
            isActive = true;
            gameObject.transform.localScale = Vector3.one;
        }

        public void HideSelf()
        {
            isActive = false;
            CancelFadeout();
            IsFading = eFading.eNone;
            // Hiding uses zero scale, so the object stays active and its Update keeps running.
            gameObject.transform.localScale = Vector3.zero;
        }

        public virtual void OnFadeComplete()
        {
            mFadeTween = null;
            if (IsFading == eFading.eOut)
            {
                // A completed fade-out hides the bar the same way HideSelf does, but without
                // killing tweens.
                gameObject.transform.localScale = Vector3.zero;
                isActive = false;

            }

            IsFading = eFading.eNone;

            if (OnFadeoutFinish != null)
            {
                OnFadeoutFinish();
            }
        }

        public void Stop()
        {
            // Only halts Update; _value stays where the animation left it.
            enabled = false;
        }
    }
}
