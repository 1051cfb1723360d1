/*
 * A crit-style TipText that shows its message in a TextMeshProUGUI and plays an assigned Animator
 * whose speed follows the timeScale passed to UpateData. Create fills neither base animator field,
 * so Despawn leaves _animator running.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace VELNOZO{
    /// <summary>
    /// 小的冒泡对象
    /// </summary>
    public class TipTextCritPro : TipText
    {
        public TextMeshProUGUI _tipProText;

        /// <summary>
        /// This must be assigned in the prefab, because TextReset and UpateData both use it without
        /// a null check.
        /// </summary>
        public Animator _animator;
        public static TipTextCritPro Create(RectTransform parent, GameObject prefab, string msg,
            float realHeight)
        {
            GameObject gameObj = GameObject.Instantiate(prefab);
            gameObj.transform.SetParent(parent, false);
            TipTextCritPro tipText = gameObj.GetComponent<TipTextCritPro>();
            tipText.Init(parent, msg, realHeight);
            return tipText;
        }

        public override void UpateData(float time, float timeScale)
        {
            base.UpateData(time,timeScale);
            // The animation speed follows the caller's scale; a timeScale of 0.5 plays it at half
            // speed.
            _animator.speed = timeScale;
        }
        protected override void TextReset(string msg)
        {
            // The speed is reset to 1 so a reused tip doesn't keep the scale from its last run.
            _animator.speed = 1.0f;
            _lifeTimePass = 0;
            _fadeOutTime = _lifeTime;
            _totalTime = _lifeTime + _bornFloatUpTime;
            _canvasGroup.alpha = 0;
            _isfloatUp = false;
            _isBornFloatUp = true;
            _offsetY = 0;
            _floatUpTimePass = 0;
            _orgY = 0;

            _tipProText.text = msg; // 显示的文字
            if (_backImgAdapte)
            {
                Vector2 dele = _rectTransform.sizeDelta;
                dele.x = _tipProText.preferredWidth + _textBackFixedLenght;       // 文字宽度 + 固定的扩张
                if (dele.x < _textMinWidth)
                {
                    dele.x = _textMinWidth;
                }
                _rectTransform.sizeDelta = dele;                               // 设置背景宽度
            }
            Vector3 localPos = _rectTransform.localPosition;                 // 飘动的初始为止
            localPos.y = -_bornFloatUp;
            _rectTransform.localPosition = localPos;
        }
    }
}
