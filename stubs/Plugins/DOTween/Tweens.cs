// Stand-in for DOTween's typed tween factories (the library's DOTween.To overloads for each value type,
// shakes, punches and paths), used by the shortcut extensions.
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal static class Tweens
    {
        internal static TweenerCore<Vector2, Vector2, VectorOptions> Vector2To(DOGetter<Vector2> getter, DOSetter<Vector2> setter,
            Vector2 endValue, float duration, object target, bool snapping = false, AxisConstraint axis = AxisConstraint.None)
        {
            var t = new TweenerCore<Vector2, Vector2, VectorOptions>(getter, setter, endValue, duration, Vector2Plugin.Instance);
            t.plugOptions.snapping = snapping;
            t.plugOptions.axisConstraint = axis;
            t.target = target;
            return t;
        }

        internal static TweenerCore<Vector3, Vector3, VectorOptions> Vector3To(DOGetter<Vector3> getter, DOSetter<Vector3> setter,
            Vector3 endValue, float duration, object target, bool snapping = false, AxisConstraint axis = AxisConstraint.None)
        {
            var t = new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, Vector3Plugin.Instance);
            t.plugOptions.snapping = snapping;
            t.plugOptions.axisConstraint = axis;
            t.target = target;
            return t;
        }

        internal static TweenerCore<float, float, FloatOptions> FloatTo(DOGetter<float> getter, DOSetter<float> setter,
            float endValue, float duration, object target, bool snapping = false)
        {
            var t = new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, FloatPlugin.Instance);
            t.plugOptions.snapping = snapping;
            t.target = target;
            return t;
        }

        internal static TweenerCore<Color, Color, ColorOptions> ColorTo(DOGetter<Color> getter, DOSetter<Color> setter,
            Color endValue, float duration, object target)
        {
            var t = new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration, ColorPlugin.Instance);
            t.target = target;
            return t;
        }

        /// <summary>Only the alpha moves; the colour's other channels stay as they are.</summary>
        internal static TweenerCore<Color, Color, ColorOptions> AlphaTo(DOGetter<Color> getter, DOSetter<Color> setter,
            float endValue, float duration, object target)
        {
            var t = new TweenerCore<Color, Color, ColorOptions>(getter, setter, new Color(0, 0, 0, endValue), duration, ColorPlugin.Instance);
            t.plugOptions.alphaOnly = true;
            t.target = target;
            return t;
        }

        internal static TweenerCore<Quaternion, Vector3, QuaternionOptions> RotationTo(DOGetter<Quaternion> getter, DOSetter<Quaternion> setter,
            Vector3 endValue, float duration, RotateMode mode, object target)
        {
            var t = new TweenerCore<Quaternion, Vector3, QuaternionOptions>(getter, setter, endValue, duration, RotationPlugin.Instance);
            t.plugOptions.rotateMode = mode;
            t.target = target;
            return t;
        }

        internal static TweenerCore<Vector3, ShakeOffsets, Vector3ArrayOptions> Offsets(DOGetter<Vector3> getter, DOSetter<Vector3> setter,
            ShakeOffsets offsets, float duration, object target, bool snapping = false)
        {
            var t = new TweenerCore<Vector3, ShakeOffsets, Vector3ArrayOptions>(getter, setter, offsets, duration, ShakePlugin.Instance);
            t.plugOptions.snapping = snapping;
            t.target = target;
            return t;
        }

        internal static TweenerCore<Vector3, TweenPath, PathOptions> Path(DOGetter<Vector3> getter, DOSetter<Vector3> setter,
            Vector3[] waypoints, float duration, PathType pathType, PathMode pathMode, int resolution, object target)
        {
            var t = new TweenerCore<Vector3, TweenPath, PathOptions>(getter, setter, new TweenPath(waypoints, pathType, resolution),
                duration, PathPlugin.Instance);
            t.plugOptions.mode = pathMode;
            t.target = target;
            return t;
        }

        /// <summary>
        /// A 0..1 tween whose start runs begin once (when the tween starts, to read the target) and whose
        /// every step calls apply: for the shortcuts that are not a plain value (jumps, look-at, blends).
        /// </summary>
        internal static TweenerCore<float, float, FloatOptions> Progress(System.Action begin, DOSetter<float> apply,
            float duration, object target)
        {
            var t = FloatTo(() =>
            {
                begin?.Invoke();
                return 0f;
            }, apply, 1f, duration, target);
            return t;
        }
    }
}
