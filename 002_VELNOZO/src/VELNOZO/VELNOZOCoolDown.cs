using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using UnityEngine.Events;
using TMPro;

/// <summary>
/// Cool down component, used for showing the cool down effect of a skill, display cool down like this:
/// A image (generally a black image) covered above the button, along with a text label showing remaining time.
/// This component will turn the image into appropriate cool down state
/// </summary>
/// <seealso cref="UnityEngine.UI.Image"/>
/// <seealso cref="UnityEngine.UI.Text"/>
namespace VELNOZO
{
    /// <summary>
    /// Drives a fill image and countdown text from unscaled time, so a paused timescale does not
    /// stop the cooldown.
    /// </summary>
    public class VELNOZOCoolDown : MonoBehaviour
    {
        /// <summary>
        /// Auto refresh text mode while a cool down timer is playing
        /// </summary>
        public enum CoolDownTextStyle
        {
            /// <summary>
            /// Text will show the time played forward. e.g. 1->2->3->4->5
            /// </summary>
            Forward = 0,
            /// <summary>
            /// Text will show the time played backward. e.g. 5->4->3->2->1
            /// </summary>
            Backward = 1,
        }

        protected delegate string GetCoolDownStringDelegate(float time, bool backward);
        /// <summary>
        /// Text fromat
        /// </summary>
        public string stringFormat = "{0}";
        /// <summary>
        /// callback to get the displayed string of cool down text
        /// </summary>
        protected GetCoolDownStringDelegate m_GetCoolDownString;

        /// <summary>
        /// Cool down end event
        /// </summary>
        [Serializable]
        public class OnCoolDownEndHandler : UnityEvent { }
        [SerializeField]
        public OnCoolDownEndHandler onCoolDownEnd = new OnCoolDownEndHandler();
        public Action<string> onCoolDownEndDelegate;
        /// <summary>
        /// Cool down image component
        /// </summary>
        public Image coolDownImage;
        public TextMeshProUGUI coolDownText;
        public Text coolDownFontText;
        /// <summary>
        /// Total cool down time
        /// </summary>
        [NonSerialized]
        public float coolDownDuration;
        /// <summary>
        /// Cool down end time
        /// </summary>
        [NonSerialized]
        public float coolDownEnd;
        /// <summary>
        /// Cool down ID, set by user
        /// </summary>
        public string coolDownID = "";
        /// <summary>
        /// Cool down text style, can be changed at any time
        /// </summary>
        public CoolDownTextStyle coolDownTextStyle = CoolDownTextStyle.Forward;
        /// <summary>
        /// Cool down initialization value (e.g. 0.5). it will affect the total cool down time. 
        /// </summary>
        private float m_CoolDownBeginValue = 0;
        /// <summary>
        /// Tweening animation component of ending cool down timer
        /// </summary>
        private Tween m_CoolDownEndTween = null;

        private bool m_HasCoolDownImage;
        private bool m_HasCoolDownText;
        private bool m_HasCoolDownFontText;
        /// <summary>
        /// Whether do punch scale animation at the end of cool down timer
        /// </summary>
        public bool isDoPunchScale = true;

        /// <summary>
        /// Initialization of script
        /// </summary>
        public void Start()
        {
            m_HasCoolDownImage = (coolDownImage != null);
            if (m_HasCoolDownImage)
            {
                coolDownImage.fillAmount = 1.0f;
            }
            m_HasCoolDownText = (coolDownText != null);
            m_HasCoolDownFontText = (coolDownFontText != null);
        }

        /// <summary>
        /// In this function calculate whether cool down timer ends and calculate image cool down status.
        /// </summary>
        private void Update()
        {
            // Remaining seconds over total gives the fill ratio, capped at 1. A duration of zero
            // makes the ratio NaN or, once the end has passed, negative infinity.
            float time = coolDownEnd - Time.unscaledTime;
            float ratio = time / coolDownDuration;
            if (ratio > 1)
                ratio = 1;

            // The text formatter is chosen again every frame from the remaining time, so the unit
            // changes as the time drops past a threshold.
            CaculateNextTick(time);
            if (ratio <= 0)
            {
                // Zeroing the duration marks the cooldown as over, which IsCoolingDown reports.
                bool wasCoolingDown = coolDownDuration > 0;
                coolDownDuration = 0;

                if (m_HasCoolDownImage)
                {
                    coolDownImage.fillAmount = 0;
                }
                if (m_HasCoolDownText)
                {
                    UpdateCDText();
                }

                if (wasCoolingDown && onCoolDownEnd != null)
                {
                    // Finishes any punch that is still playing before another starts, so the scale
                    // goes back to its rest value first.
                    if (m_CoolDownEndTween != null)
                    {
                        m_CoolDownEndTween.Complete();
                        m_CoolDownEndTween.Kill(false);
                    }
                    if (isDoPunchScale)
                    {
                        m_CoolDownEndTween = transform.DOPunchScale(new Vector3(0.2f, 0.2f, 1.0f), 0.5f, 2, 0.5f).OnComplete(CDEndTweenComplete);
                    }

                    onCoolDownEnd.Invoke();
                }
                // The plain delegate is called even when the UnityEvent is null and gets
                // coolDownID to tell timers apart.
                if (wasCoolingDown && onCoolDownEndDelegate != null)
                {
                    onCoolDownEndDelegate(coolDownID);
                }
            }
            else
            {
                if (m_HasCoolDownImage)
                {
                    coolDownImage.fillAmount = ratio;
                }
                if (m_HasCoolDownText)
                {
                    UpdateCDText();
                }
            }
        }

        /// <summary>
        /// Does nothing when no TextMeshPro label is set, even if a legacy Text label is present.
        /// </summary>
        public void UpdateCDText()
        {
            if (m_HasCoolDownText)
            {
                switch (coolDownTextStyle)
                {
                    case CoolDownTextStyle.Backward:
                        {
                            float time = coolDownEnd - Time.unscaledTime;
                            if (time > float.Epsilon)
                            {
                                // Whole seconds at zero leave the last text as it is instead of
                                // showing a sub-second value.
                                if (Mathf.FloorToInt(time) > 0)  //小于1秒不显示
                                {
                                    if(m_HasCoolDownText)
                                    coolDownText.text = m_GetCoolDownString(time, true);
                                    if (m_HasCoolDownFontText)
                                        coolDownFontText.text = m_GetCoolDownString(time, true);
                                }

                            }
                            else
                            {
                                if (m_HasCoolDownText)
                                    coolDownText.text = "";
                                if (m_HasCoolDownFontText)
                                    coolDownFontText.text = "";
                            }
                            break;
                        }
                    case CoolDownTextStyle.Forward:
                        {
                            // Forward shows elapsed time, which is total minus remaining.
                            float time = coolDownDuration - (coolDownEnd - Time.unscaledTime);

                            if (time < coolDownDuration)
                            {
                                if (m_HasCoolDownText)
                                    coolDownText.text = m_GetCoolDownString(time, false);
                                if (m_HasCoolDownFontText)
                                    coolDownFontText.text = m_GetCoolDownString(time, false);
                            }
                            else
                            {
                                if (m_HasCoolDownText)
                                    coolDownText.text = "";
                                if (m_HasCoolDownFontText)
                                    coolDownFontText.text = "";
                            }
                            break;
                        }
                }
            }
        }

        private void CDEndTweenComplete()
        {
            m_CoolDownEndTween = null;
        }

        /// <summary>
        /// Stops the cooldown at once without firing the end events.
        /// </summary>
        public void Reset()
        {
            coolDownDuration = 0;
            if (m_HasCoolDownImage)
            {
                coolDownImage.fillAmount = 0.0f;
            }
            if (m_HasCoolDownText)
            {
                coolDownText.text = "";
            }
            if (m_HasCoolDownFontText)
            {
                coolDownFontText.text = "";
            }
            if (m_CoolDownEndTween != null)
            {
                m_CoolDownEndTween.Kill(false);
                m_CoolDownEndTween = null;
            }
        }

        public void SetCoolDownEndDelegate(Action<string> e)
        {
            onCoolDownEndDelegate = e;
        }

        /// <summary>
        /// Destruction of script
        /// </summary>
        protected void OnDestroy()
        {
            if (m_CoolDownEndTween != null)
            {
                m_CoolDownEndTween.Kill(false);
            }
        }

        /// <summary>
        /// Whether the cool down timer is playing
        /// </summary>
        public bool IsCoolingDown()
        {
            return coolDownDuration > 0.0f;
        }

        /// <summary>
        /// Set cool down timer parameter
        /// </summary>
        /// <param name="src">Cool down begin value. E.g. 0.5: cool down begins at half.</param>
        /// <param name="duration">Total cool down time length of the animation</param>
        protected void SetCoolDown_Impl(float src, float duration)
        {
            if (m_HasCoolDownImage)
            {
                coolDownImage.fillAmount = src;
            }
            m_CoolDownBeginValue = src;
            coolDownDuration = duration;

            coolDownEnd = Time.unscaledTime + coolDownDuration - m_CoolDownBeginValue * coolDownDuration;
            // The text refresh only runs when an image is set, and it reads m_GetCoolDownString;
            // the tick calculation that sets it comes first.
            m_TimeNextTick = 0;
            float time = coolDownEnd - Time.unscaledTime;
            CaculateNextTick(time);
            if (m_HasCoolDownImage)
            {
                UpdateCDText();
            }
        }

        /// <summary>
        /// Set cool down timer parameter
        /// </summary>
        /// <param name="src">Cool down begin value. E.g. 0.5: cool down begins at half.</param>
        /// <param name="duration">Total cool down time length of the animation</param>
        public void SetCoolDown(float src, float duration)
        {
            if (m_HasCoolDownImage && coolDownImage.enabled == false)
            {
                coolDownImage.enabled = true;
            }

            SetCoolDown_Impl(src, duration);
        }

        /// <summary>
        /// Set cool down timer parameter
        /// </summary>
        /// <param name="duration">Total cool down time length of the animation</param>
        public void SetCoolDown(float duration)
        {
            if (m_HasCoolDownImage && coolDownImage.enabled == false)
            {
                coolDownImage.enabled = true;
            }

            SetCoolDown_Impl(0, duration);
        }

        private float m_TimeNextTick = 0;
        /// <summary>
        /// Under 100 s it shows seconds, under an hour minutes, under a day hours, else days.
        /// m_TimeNextTick is set but never read here.
        /// </summary>
        private void CaculateNextTick(float remainTime)
        {
            if (remainTime < 100f)
            {
                m_TimeNextTick = 0;
                m_GetCoolDownString = Language.SecondTimeString;
            }
            else if (remainTime < 3600)
            {
                m_TimeNextTick = Time.unscaledTime + 60;
                m_GetCoolDownString = Language.MinusTimeString;
            }
            else if (remainTime < 24 * 3600)
            {
                m_TimeNextTick = Time.unscaledTime + 5 * 60;
                m_GetCoolDownString = Language.HourTimeString;
            }
            else
            {
                m_TimeNextTick = Time.unscaledTime + 3600;
                m_GetCoolDownString = Language.DayTimeString;
            }

        }




    }
}
