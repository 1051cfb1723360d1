// Stand-in for DOTween's value plug-ins: the arithmetic of Vector2, Vector3 (with axis constraint and
// snapping), Color (whole or alpha only) and rotation (euler angles, by RotateMode) tweens.
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal sealed class Vector2Plugin : TweenPlugin<Vector2, Vector2, VectorOptions>
    {
        public static readonly Vector2Plugin Instance = new Vector2Plugin();

        public override Vector2 ConvertToStart(TweenerCore<Vector2, Vector2, VectorOptions> t, Vector2 value) { return value; }
        public override Vector2 Add(Vector2 a, Vector2 b) { return a + b; }
        public override Vector2 Subtract(Vector2 a, Vector2 b) { return a - b; }

        public override float Distance(TweenerCore<Vector2, Vector2, VectorOptions> t)
        {
            return Constrain(t, t.changeValue, Vector2.zero).magnitude;
        }

        public override void Evaluate(TweenerCore<Vector2, Vector2, VectorOptions> t, float eased, int increments, float time)
        {
            Vector2 value = t.startValue + t.changeValue * (increments + eased);
            if (t.plugOptions.snapping) value = new Vector2(Mathf.Round(value.x), Mathf.Round(value.y));
            if (t.plugOptions.axisConstraint != AxisConstraint.None) value = Constrain(t, value, t.getter());
            t.setter(value);
        }

        /// <summary>Keeps only the constrained axis of value; the others come from current.</summary>
        static Vector2 Constrain(TweenerCore<Vector2, Vector2, VectorOptions> t, Vector2 value, Vector2 current)
        {
            switch (t.plugOptions.axisConstraint)
            {
                case AxisConstraint.X: return new Vector2(value.x, current.y);
                case AxisConstraint.Y: return new Vector2(current.x, value.y);
                default: return value;
            }
        }
    }

    internal sealed class Vector3Plugin : TweenPlugin<Vector3, Vector3, VectorOptions>
    {
        public static readonly Vector3Plugin Instance = new Vector3Plugin();

        public override Vector3 ConvertToStart(TweenerCore<Vector3, Vector3, VectorOptions> t, Vector3 value) { return value; }
        public override Vector3 Add(Vector3 a, Vector3 b) { return a + b; }
        public override Vector3 Subtract(Vector3 a, Vector3 b) { return a - b; }

        public override float Distance(TweenerCore<Vector3, Vector3, VectorOptions> t)
        {
            return Constrain(t, t.changeValue, Vector3.zero).magnitude;
        }

        public override void Evaluate(TweenerCore<Vector3, Vector3, VectorOptions> t, float eased, int increments, float time)
        {
            Vector3 value = t.startValue + t.changeValue * (increments + eased);
            if (t.plugOptions.snapping) value = new Vector3(Mathf.Round(value.x), Mathf.Round(value.y), Mathf.Round(value.z));
            if (t.plugOptions.axisConstraint != AxisConstraint.None) value = Constrain(t, value, t.getter());
            t.setter(value);
        }

        static Vector3 Constrain(TweenerCore<Vector3, Vector3, VectorOptions> t, Vector3 value, Vector3 current)
        {
            switch (t.plugOptions.axisConstraint)
            {
                case AxisConstraint.X: return new Vector3(value.x, current.y, current.z);
                case AxisConstraint.Y: return new Vector3(current.x, value.y, current.z);
                case AxisConstraint.Z: return new Vector3(current.x, current.y, value.z);
                default: return value;
            }
        }
    }

    internal sealed class ColorPlugin : TweenPlugin<Color, Color, ColorOptions>
    {
        public static readonly ColorPlugin Instance = new ColorPlugin();

        public override Color ConvertToStart(TweenerCore<Color, Color, ColorOptions> t, Color value) { return value; }
        public override Color Add(Color a, Color b) { return a + b; }
        public override Color Subtract(Color a, Color b) { return a - b; }

        public override float Distance(TweenerCore<Color, Color, ColorOptions> t)
        {
            Color c = t.changeValue;
            if (t.plugOptions.alphaOnly) return Mathf.Abs(c.a);
            return Mathf.Sqrt(c.r * c.r + c.g * c.g + c.b * c.b + c.a * c.a);
        }

        public override void Evaluate(TweenerCore<Color, Color, ColorOptions> t, float eased, int increments, float time)
        {
            Color value = t.startValue + t.changeValue * (increments + eased);
            if (t.plugOptions.alphaOnly)
            {
                Color current = t.getter();
                current.a = value.a;
                value = current;
            }

            t.setter(value);
        }
    }

    /// <summary>
    /// Rotations tweened as euler angles. Fast takes the shortest way on each axis, FastBeyond360 the
    /// angles as given; the AxisAdd modes add the end value to the start rotation around world or local
    /// axes.
    /// </summary>
    internal sealed class RotationPlugin : TweenPlugin<Quaternion, Vector3, QuaternionOptions>
    {
        public static readonly RotationPlugin Instance = new RotationPlugin();

        public override Vector3 ConvertToStart(TweenerCore<Quaternion, Vector3, QuaternionOptions> t, Quaternion value)
        {
            return value.eulerAngles;
        }

        public override Vector3 Add(Vector3 a, Vector3 b) { return a + b; }

        public override Vector3 Subtract(Vector3 a, Vector3 b) { return a - b; }

        public override float Distance(TweenerCore<Quaternion, Vector3, QuaternionOptions> t)
        {
            return Change(t).magnitude;
        }

        static Vector3 Change(TweenerCore<Quaternion, Vector3, QuaternionOptions> t)
        {
            switch (t.plugOptions.rotateMode)
            {
                case RotateMode.Fast:
                    Vector3 c = t.endValue - t.startValue;
                    return new Vector3(Shortest(c.x), Shortest(c.y), Shortest(c.z));
                case RotateMode.FastBeyond360:
                    return t.endValue - t.startValue;
                default:
                    return t.isRelative ? t.endValue - t.startValue : t.endValue;
            }
        }

        static float Shortest(float angle)
        {
            angle %= 360f;
            if (angle > 180f) angle -= 360f;
            else if (angle < -180f) angle += 360f;
            return angle;
        }

        public override void Evaluate(TweenerCore<Quaternion, Vector3, QuaternionOptions> t, float eased, int increments, float time)
        {
            Vector3 change = Change(t);
            float k = increments + eased;
            switch (t.plugOptions.rotateMode)
            {
                case RotateMode.WorldAxisAdd:
                    t.setter(Quaternion.Euler(change * k) * Quaternion.Euler(t.startValue));
                    break;
                case RotateMode.LocalAxisAdd:
                    t.setter(Quaternion.Euler(t.startValue) * Quaternion.Euler(change * k));
                    break;
                default:
                    t.setter(Quaternion.Euler(t.startValue + change * k));
                    break;
            }
        }
    }
}
