/*
 * A tip showing an optional icon and a number. It slides in from the right to x 0 while fading in,
 * then fades out by _sliderLeftTime + _sliderLeftWaitTime. Its own TextReset and UpateData replace
 * the base timing: there is no rise animation, but the stack slide from SetDestYPostion still
 * works.
 */
using UnityEngine;
using TMPro;


namespace VELNOZO
{
    /// <summary>
    /// 小的冒泡对象
    /// </summary> 
    public class TipTextPro: TipText
    {
        /// <summary>
        /// The starting x offset, which UpateData reduces linearly to 0 over _sliderLeftTime.
        /// </summary>
        public float _bornSlideLeft = 60.0f; // 出现时向左边滑动的距离        
        public float _sliderLeftTime = 2; // 滑动时间
        public float _sliderLeftWaitTime = 0.2f; // 滑动前的等待时间

        /// <summary>
        /// This stays true until the slide finishes and x snaps to 0.
        /// </summary>
        bool _isSliderLeft;
        float _sliderLeftTimePass;

        public VELNOZOImage icon;

        public static TipTextPro CreateIconMsg(RectTransform parent, GameObject prefab, string iconName, string num,
            float realHeight)
        {
            GameObject gameObj = GameObject.Instantiate(prefab);
            gameObj.transform.SetParent(parent, false);
            var tipText = gameObj.GetComponent<TipTextPro>();
            tipText.Init(parent, iconName, num, realHeight);
            return tipText;
        }

        protected override void TextReset(string iconName, string num)
        {
            _lifeTimePass = 0;
            _fadeOutTime = _lifeTime;
            // Example: 2 + 0.2 gives a lifetime of 2.2 s. _fadeOutTime is set, but this UpateData
            // starts the fade at _sliderLeftTime instead.
            _totalTime = _sliderLeftTime + _sliderLeftWaitTime;
            _canvasGroup.alpha = 0;
            _isfloatUp = false;
            _offsetY = 0;
            _floatUpTimePass = 0;
            _orgY = 0;

            _isSliderLeft = true;
            _sliderLeftTimePass = 0;

            _tipText.text = num; // 显示的文字
            // This is true when iconName is null or empty, and in that case the icon object is
            // hidden.
            var isIconValid = string.IsNullOrEmpty(iconName);
            icon.gameObject.SetActive(!isIconValid);
            if (!isIconValid)
            {
                icon.SetIcon(iconName);
            }
            if (_backImgAdapte)
            {
                Vector2 dele = _rectTransform.sizeDelta;
                dele.x = _tipText.preferredWidth + _textBackFixedLenght; // 文字宽度 + 固定的扩张
                if (dele.x < _textMinWidth)
                {
                    dele.x = _textMinWidth;
                }
                _rectTransform.sizeDelta = dele; // 设置背景宽度
            }
            Vector3 localPos = _rectTransform.localPosition;
            // The y starts at -_bornFloatUp, and this class only moves it through a
            // SetDestYPostion slide.
            localPos.x = _bornSlideLeft;
            localPos.y = -_bornFloatUp;
            _rectTransform.localPosition = localPos;
        }

        public override void UpateData(float time, float timeScale = 1.0f)
        {
            _lifeTimePass += time; // 更新生存时间

            // 向左滑入时增加能见度
            if (_lifeTimePass < _sliderLeftTime/2)
            {
                // The fade-in takes half the slide. With _sliderLeftTime 2, at 0.25 s the rate is
                // 0.25 and alpha is 0.5.
                float rates = _lifeTimePass / (_sliderLeftTime / 2);
                _canvasGroup.alpha = Mathf.Pow(rates, 0.5f);
                
            }
            else if (_lifeTimePass > _sliderLeftTime && _lifeTimePass < _totalTime)
            {
                // Example: fade between 2 and 2.2 s; at 2.1 s with _showhideTime 0.25, alpha is
                // 0.4.
                _canvasGroup.alpha = (_totalTime - _lifeTimePass) / _showhideTime;
            }


            // 层数变化导致的浮动
            if (_isfloatUp)
            {
                _floatUpTimePass += time;

                if (_floatUpTimePass < _floatUpTime)
                {
                    Vector3 localPos = _rectTransform.localPosition;
                    localPos.y = _orgY + _offsetY * _floatUpTimePass / _floatUpTime;
                    _rectTransform.localPosition = localPos;
                }
                else
                {
                    Vector3 localPos = _rectTransform.localPosition;
                    localPos.y = _orgY + _offsetY;
                    _rectTransform.localPosition = localPos;
                    _isfloatUp = false;
                }
            }

            // 归位功能
            _sliderLeftTimePass += time;

            if (_isSliderLeft)
            {
                if (_sliderLeftTimePass < _sliderLeftTime)
                {
                    var localPos = _rectTransform.localPosition;
                    // Example: with _bornSlideLeft 60 and a 2 s slide, x is 30 at 1 s.
                    localPos.x = _bornSlideLeft * (1 - (_sliderLeftTimePass / _sliderLeftTime));
                    _rectTransform.localPosition = localPos;
                }
                else
                {
                    var localPos = _rectTransform.localPosition;
                    // Building a new Vector3 from x and y also sets z to 0.
                    _rectTransform.localPosition = new Vector3(0, localPos.y);
                    _isSliderLeft = false;
                }
            }
        }
    }
}
