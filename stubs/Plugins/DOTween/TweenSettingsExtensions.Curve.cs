// Stand-in for DOTween's SetEase(AnimationCurve) (DG.Tweening.TweenSettingsExtensions): the curve,
// stretched over the tween's duration, gives the eased position.
using UnityEngine;

namespace DG.Tweening
{
    public static partial class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, AnimationCurve animCurve) where T : Tween
        {
            if (!Settable(t) || animCurve == null) return t;
            float length = animCurve.length > 0 ? animCurve[animCurve.length - 1].time : 1f;
            t.customEase = (time, duration, overshootOrAmplitude, period) =>
                animCurve.Evaluate(duration <= 0 ? length : time / duration * length);
            return t;
        }
    }
}
