/*
 * Shows a long integer in the Text on the same object. When the value changes, it can roll the
 * shown number from the old value toward the new one over AniTime seconds, adding one fixed step
 * every Rate seconds. SetValue decides whether to roll or jump straight to the value. OnStart
 * works out the step size, and Update applies a step on each tick. Once the time is used up,
 * Update writes the exact target.
 */
using UnityEngine;
using UnityEngine.UI;

namespace VELNOZO
{
    [RequireComponent(typeof(Text))]
    public class RollNumText : MonoBehaviour
    {
        public Text ShowText;

        public bool isShowDown;

        /// <summary>
        /// 动画时长
        /// </summary>
        /// <value>The animatime.</value>
        public float AniTime = 0.5f;
        /// <summary>
        /// 渐变率
        /// </summary>
        /// <value>The rate.</value>
        public float Rate = 0.1f;
        long oldvalue;
        long newvalue;
        long diffValue;
        float _time; //当前动画时间
        bool _Starting; //是否开始滚动
        float _interval; //滚动间隔
        int _diff; // 每次滚动差值
        long _curvalue = 0;
        /// <summary>
        /// -1 means no value has been set yet, so the first SetValue call shows its value directly
        /// without rolling.
        /// </summary>
        long _preValue = -1;

        void Start()
        {
            ShowText = GetComponent<Text>();
        }

        void Update()
        {
            if (!_Starting) return;
            if (_time <= AniTime)
            {
                if (_interval >= Rate)
                {
                    _interval = 0;
                    _curvalue += _diff;
                    SetText(_curvalue);
                }
            }
            else
            {
                // Writing the exact target here covers whatever the rounded-down step left short
                // of it.
                SetText(newvalue);
                _Starting = false;
            }
            _interval += Time.deltaTime;
            _time += Time.deltaTime;
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="value">Value.</param>
        public void SetValue(long value,bool isShowRoll =true)
        {
            if (_preValue == -1 || !isShowRoll)
            {
                _preValue = value;
                SetText(value);
                return;
            }
            if (!gameObject.activeInHierarchy || value == _preValue)
            {
                _Starting = false;
                _preValue = value;
                SetText(value);
                return;
            }
            // Decreases are shown at once unless isShowDown allows rolling downward.
            if (value < _preValue && !isShowDown)
            {
                _Starting = false;
                _preValue = value;
                SetText(value);
                return;
            }
            oldvalue = _preValue;
            newvalue = value;
            OnStart();
            _preValue = value;
        }

        void OnStart()
        {
            diffValue = (newvalue - oldvalue);
            float rates = AniTime / Rate;
            // The step is the difference divided by the number of ticks, rounded down. For
            // example, 0 to 1000 with AniTime 0.5 and Rate 0.1 gives 5 ticks of 200 each. A
            // difference smaller than the tick count gives a step of 0, so only the final write in
            // Update reaches the target.
            _diff = Mathf.FloorToInt((float)diffValue / rates);
            _interval = 0;
            _time = 0;
            _curvalue = oldvalue;
            SetText(_curvalue);
            _Starting = true;
        }

        void SetText(long text)
        {
            // Fetches the Text here as well, because SetValue may run before Start has assigned
            // ShowText.
            if (ShowText == null)
            {
                ShowText = GetComponent<Text>();
            }
            if (ShowText != null)
            {
                ShowText.text = text.ToString();
            }
        }
    }
}
