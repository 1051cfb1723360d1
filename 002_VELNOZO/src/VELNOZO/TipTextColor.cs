/*
 * A TipText variant that writes the message to a TextMeshProUGUI and sizes the background from
 * that component's preferred width. All timing and motion come from TipText.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;


namespace VELNOZO
{
    public class TipTextColor : TipText
    {
        public TextMeshProUGUI _tipProText;

        /// <summary>
        /// This override has no default for timeScale, so calls made through a TipTextColor
        /// reference must pass both arguments.
        /// </summary>
        public override void UpateData(float time, float timeScale)
        {
            base.UpateData(time, timeScale);
        }

        protected override void TextReset(string msg)
        {
            // It resets the same state as the base TextReset, so a reused tip restarts its fade-in
            // and rise.
            _lifeTimePass = 0;
            _fadeOutTime = _lifeTime;
            _totalTime = _lifeTime + _bornFloatUpTime;
            _canvasGroup.alpha = 0;
            _isfloatUp = false;
            _isBornFloatUp = true;
            _offsetY = 0;
            _floatUpTimePass = 0;
            _orgY = 0;

            // Only the TMP text is written; the base _tipText keeps whatever the prefab had.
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
