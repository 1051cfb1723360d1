// Stand-in for DOTween's UI module (DG.Tweening.DOTweenModuleUI): tweens of CanvasGroup alpha, Graphic
// colour and alpha, Image fill, Text text, RectTransform anchored position and size, Slider value.
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static partial class DOTweenModuleUI
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Tweens.FloatTo(() => target.alpha, x => target.alpha = x, endValue, duration, target);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Graphic target, Color endValue, float duration)
        {
            return Tweens.ColorTo(() => target.color, x => target.color = x, endValue, duration, target);
        }

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Graphic target, float endValue, float duration)
        {
            return Tweens.AlphaTo(() => target.color, x => target.color = x, endValue, duration, target);
        }

        /// <summary>The fill stays within 0..1.</summary>
        public static TweenerCore<float, float, FloatOptions> DOFillAmount(this Image target, float endValue, float duration)
        {
            endValue = Mathf.Clamp01(endValue);
            return Tweens.FloatTo(() => target.fillAmount, x => target.fillAmount = x, endValue, duration, target);
        }

        /// <summary>Writes the end text in over the current one, a character at a time.</summary>
        public static TweenerCore<string, string, StringOptions> DOText(this Text target, string endValue, float duration,
            bool richTextEnabled = true, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null)
        {
            // A null end text becomes empty here with no warning, while DOTween logs a warning
            // before using an empty string.
            var t = new TweenerCore<string, string, StringOptions>(() => target.text, x => target.text = x, endValue ?? "",
                duration, StringPlugin.Instance);
            t.plugOptions.richTextEnabled = richTextEnabled;
            t.plugOptions.scrambleMode = scrambleMode;
            t.plugOptions.scrambledChars = scrambleChars == null ? null : scrambleChars.ToCharArray();
            t.target = target;
            return t;
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector2To(() => target.anchoredPosition, x => target.anchoredPosition = x, endValue, duration, target, snapping);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector2To(() => target.anchoredPosition, x => target.anchoredPosition = x, new Vector2(endValue, 0), duration, target, snapping, AxisConstraint.X);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector2To(() => target.anchoredPosition, x => target.anchoredPosition = x, new Vector2(0, endValue), duration, target, snapping, AxisConstraint.Y);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOAnchorPos3D(this RectTransform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.anchoredPosition3D, x => target.anchoredPosition3D = x, endValue, duration, target, snapping);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector2To(() => target.sizeDelta, x => target.sizeDelta = x, endValue, duration, target, snapping);
        }

        public static TweenerCore<float, float, FloatOptions> DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.FloatTo(() => target.value, x => target.value = x, endValue, duration, target, snapping);
        }
    }
}
