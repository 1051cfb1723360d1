// Stand-in for DOTween's ShortcutExtensions (DG.Tweening) on Transform and Component: moves, rotations,
// scales, look-at, punches, shakes, jumps, paths and blendable moves, each a tween whose target is the
// receiver; and the controls of every tween with a component as its target (DOKill, DOPlay...).
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static partial class ShortcutExtensions
    {
        // Moves.

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.position, x => target.position = x, endValue, duration, target, snapping);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.position, x => target.position = x, new Vector3(endValue, 0, 0), duration, target, snapping, AxisConstraint.X);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.position, x => target.position = x, new Vector3(0, endValue, 0), duration, target, snapping, AxisConstraint.Y);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.localPosition, x => target.localPosition = x, endValue, duration, target, snapping);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.localPosition, x => target.localPosition = x, new Vector3(endValue, 0, 0), duration, target, snapping, AxisConstraint.X);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.localPosition, x => target.localPosition = x, new Vector3(0, endValue, 0), duration, target, snapping, AxisConstraint.Y);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveZ(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Tweens.Vector3To(() => target.localPosition, x => target.localPosition = x, new Vector3(0, 0, endValue), duration, target, snapping, AxisConstraint.Z);
        }

        // Rotations.

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DORotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Tweens.RotationTo(() => target.rotation, x => target.rotation = x, endValue, duration, mode, target);
        }

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return Tweens.RotationTo(() => target.localRotation, x => target.localRotation = x, endValue, duration, mode, target);
        }

        /// <summary>Turns the transform to face a point (only around the constrained axis, if any).</summary>
        public static Tweener DOLookAt(this Transform target, Vector3 towards, float duration, AxisConstraint axisConstraint = AxisConstraint.None, Vector3? up = null)
        {
            Quaternion from = Quaternion.identity, to = Quaternion.identity;
            return Tweens.Progress(() =>
            {
                from = target.rotation;
                Vector3 direction = towards - target.position;
                switch (axisConstraint)
                {
                    case AxisConstraint.X: direction.x = 0; break;
                    case AxisConstraint.Y: direction.y = 0; break;
                    case AxisConstraint.Z: direction.z = 0; break;
                }

                to = direction == Vector3.zero ? from : Quaternion.LookRotation(direction, up ?? Vector3.up);
            }, x => target.rotation = Quaternion.SlerpUnclamped(from, to, x), duration, target);
        }

        // Scales.

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return Tweens.Vector3To(() => target.localScale, x => target.localScale = x, endValue, duration, target);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration)
        {
            return DOScale(target, new Vector3(endValue, endValue, endValue), duration);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleX(this Transform target, float endValue, float duration)
        {
            return Tweens.Vector3To(() => target.localScale, x => target.localScale = x, new Vector3(endValue, 0, 0), duration, target, false, AxisConstraint.X);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration)
        {
            return Tweens.Vector3To(() => target.localScale, x => target.localScale = x, new Vector3(0, endValue, 0), duration, target, false, AxisConstraint.Y);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleZ(this Transform target, float endValue, float duration)
        {
            return Tweens.Vector3To(() => target.localScale, x => target.localScale = x, new Vector3(0, 0, endValue), duration, target, false, AxisConstraint.Z);
        }

        // Punches and shakes: they end where they started.

        public static Tweener DOPunchPosition(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f, bool snapping = false)
        {
            return Tweens.Offsets(() => target.localPosition, x => target.localPosition = x,
                ShakeOffsets.Punch(duration, punch, vibrato, elasticity), duration, target, snapping);
        }

        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return Tweens.Offsets(() => target.localScale, x => target.localScale = x,
                ShakeOffsets.Punch(duration, punch, vibrato, elasticity), duration, target);
        }

        public static Tweener DOPunchRotation(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1f)
        {
            return Tweens.Offsets(() => target.localEulerAngles, x => target.localRotation = Quaternion.Euler(x),
                ShakeOffsets.Punch(duration, punch, vibrato, elasticity), duration, target);
        }

        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return DOShakePosition(target, duration, new Vector3(strength, strength, strength), vibrato, randomness, snapping, fadeOut);
        }

        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool snapping = false, bool fadeOut = true)
        {
            return Tweens.Offsets(() => target.localPosition, x => target.localPosition = x,
                ShakeOffsets.Shake(duration, strength, vibrato, randomness, fadeOut), duration, target, snapping);
        }

        public static Tweener DOShakeRotation(this Transform target, float duration, float strength = 90f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return DOShakeRotation(target, duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut);
        }

        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return Tweens.Offsets(() => target.localEulerAngles, x => target.localRotation = Quaternion.Euler(x),
                ShakeOffsets.Shake(duration, strength, vibrato, randomness, fadeOut), duration, target);
        }

        public static Tweener DOShakeScale(this Transform target, float duration, float strength = 1f, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            return Tweens.Offsets(() => target.localScale, x => target.localScale = x,
                ShakeOffsets.Shake(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut), duration, target);
        }

        // Jumps: a straight move to the end with numJumps arcs of jumpPower height on the way.

        public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(target, () => target.position, x => target.position = x, endValue, jumpPower, numJumps, duration, snapping);
        }

        public static Sequence DOLocalJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return Jump(target, () => target.localPosition, x => target.localPosition = x, endValue, jumpPower, numJumps, duration, snapping);
        }

        static Sequence Jump(Transform target, DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue,
            float jumpPower, int numJumps, float duration, bool snapping)
        {
            if (numJumps < 1) numJumps = 1;
            Vector3 start = Vector3.zero;
            // This stub draws all the jumps with one linear progress tween, unlike DOTween, which
            // joins separate tweens for the horizontal move and the up-and-down jumps. At overall
            // progress x, f is how far into the current jump it is, and the height
            // jumpPower·4·f·(1−f) peaks at jumpPower when f is 0.5. For example, numJumps 2 and x
            // 0.25 give f 0.5. At x ≥ 1, f is forced to 0, so the end is exactly endValue.
            var jump = Tweens.Progress(() => start = getter(), x =>
            {
                float f = x * numJumps;
                f -= Mathf.Floor(f);
                if (x >= 1) f = 0;
                Vector3 value = Vector3.LerpUnclamped(start, endValue, x) + Vector3.up * (jumpPower * 4f * f * (1f - f));
                if (snapping) value = new Vector3(Mathf.Round(value.x), Mathf.Round(value.y), Mathf.Round(value.z));
                setter(value);
            }, duration, target).SetEase(Ease.Linear);
            return DOTween.Sequence().Append(jump).SetTarget(target);
        }

        // Paths.

        public static Tweener DOPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // gizmoColor is ignored in this stub, unlike DOTween, where it sets the colour of the
            // path drawn as a gizmo while the tween runs.
            return Tweens.Path(() => target.position, x => target.position = x, path, duration, pathType, pathMode, resolution, target);
        }

        public static Tweener DOLocalPath(this Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10, Color? gizmoColor = null)
        {
            // As in DOPath, gizmoColor is ignored here, while DOTween uses it to colour the path
            // gizmo.
            return Tweens.Path(() => target.localPosition, x => target.localPosition = x, path, duration, pathType, pathMode, resolution, target);
        }

        // Blendable tweens add their change to the target each step, so several of them add up.

        public static Tweener DOBlendableMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
        {
            Vector3 to = Vector3.zero;
            return Tweens.Vector3To(() => to, x =>
            {
                Vector3 diff = x - to;
                to = x;
                target.position += diff;
            }, byValue, duration, target, snapping);
        }

        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
        {
            Vector3 to = Vector3.zero;
            return Tweens.Vector3To(() => to, x =>
            {
                Vector3 diff = x - to;
                to = x;
                target.localPosition += diff;
            }, byValue, duration, target, snapping);
        }

        public static Tweener DOBlendableRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 to = Vector3.zero;
            // mode is ignored in this stub, which turns each step's change by Euler(diff) before
            // the current world rotation; DOTween passes mode on as the tween's rotate mode.
            return Tweens.Vector3To(() => to, x =>
            {
                Vector3 diff = x - to;
                to = x;
                target.rotation = Quaternion.Euler(diff) * target.rotation;
            }, byValue, duration, target);
        }

        public static Tweener DOBlendableLocalRotateBy(this Transform target, Vector3 byValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            Vector3 to = Vector3.zero;
            // mode is ignored here too, and each step's change is multiplied after the current
            // local rotation; DOTween passes it on as the rotate mode.
            return Tweens.Vector3To(() => to, x =>
            {
                Vector3 diff = x - to;
                to = x;
                target.localRotation = target.localRotation * Quaternion.Euler(diff);
            }, byValue, duration, target);
        }

        public static Tweener DOBlendableScaleBy(this Transform target, Vector3 byValue, float duration)
        {
            Vector3 to = Vector3.zero;
            return Tweens.Vector3To(() => to, x =>
            {
                Vector3 diff = x - to;
                to = x;
                target.localScale += diff;
            }, byValue, duration, target);
        }

        // Controls of the tweens whose target is this component; each returns how many it changed.

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            return DOTween.Complete(target, withCallbacks);
        }

        public static int DOPause(this Component target)
        {
            return DOTween.Pause(target);
        }

        public static int DOPlay(this Component target)
        {
            return DOTween.Play(target);
        }

        public static int DOPlayForward(this Component target)
        {
            return DOTween.PlayForward(target);
        }

        public static int DOPlayBackwards(this Component target)
        {
            return DOTween.PlayBackwards(target);
        }

        public static int DORestart(this Component target, bool includeDelay = true)
        {
            return DOTween.Restart(target, includeDelay);
        }

        public static int DORewind(this Component target, bool includeDelay = true)
        {
            return DOTween.Rewind(target, includeDelay);
        }
    }
}
