/*
 * Static wrappers let script code start DOTween animations on transforms, UI graphics, sprite
 * renderers, canvas groups, sliders, texts, cameras and plain float values. Each tween-creating
 * method takes its target as its first argument and calls the DOTween shortcut of the same name.
 * It wraps the returned tween in a TweenerProxy, or in a SequenceProxy for the two jump methods,
 * so callers handle only those proxy types. The play, pause, kill, restart and rewind methods
 * instead pass back DOTween's count of the tweens they affected. The class keeps no state of its
 * own; every call works through DOTween.
 */
using DG.Tweening;
using DG.Tweening.Core;
using System;

namespace Lua
{
    /// <summary>
    /// The target parameter carries no `this`, so these are plain static calls. Inside each body, a
    /// call such as target.DOMove therefore resolves to DOTween's extension method and not back to
    /// this class.
    /// </summary>
    public static class DOTweenProxyExtensions
    {
        /// <summary>
        /// Blendable tweens change the value by a relative amount and can run at the same time as
        /// other blendable tweens on the same transform, with their changes adding up. A byValue of
        /// (0,2,0) raises the local position two units above wherever the other tweens place it.
        /// </summary>
        public static TweenerProxy DOBlendableLocalMoveBy(
          UnityEngine.Transform target,
          UnityEngine.Vector3 byValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(target.DOBlendableLocalMoveBy(byValue, duration, snapping));
        }

        /// <summary>
        /// RotateMode.Fast takes the shortest path to the target angle and never turns more than
        /// 360 degrees.
        /// </summary>
        public static TweenerProxy DOBlendableLocalRotateBy(
          UnityEngine.Transform target,
          UnityEngine.Vector3 byValue,
          float duration,
          RotateMode mode = RotateMode.Fast)
        {
            return new TweenerProxy(target.DOBlendableLocalRotateBy(byValue, duration, mode));
        }

        /// <summary>
        /// Same as the local version, but the offset is applied in world space.
        /// </summary>
        public static TweenerProxy DOBlendableMoveBy(
          UnityEngine.Transform target,
          UnityEngine.Vector3 byValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(target.DOBlendableMoveBy(byValue, duration, snapping));
        }

        public static TweenerProxy DOBlendableRotateBy(
          UnityEngine.Transform target,
          UnityEngine.Vector3 byValue,
          float duration,
          RotateMode mode = RotateMode.Fast)
        {
            return new TweenerProxy(target.DOBlendableRotateBy(byValue, duration, mode));
        }

        /// <summary>
        /// Adds byValue to the local scale, so it can run alongside other blendable scale tweens on
        /// the same transform.
        /// </summary>
        public static TweenerProxy DOBlendableScaleBy(
          UnityEngine.Transform target,
          UnityEngine.Vector3 byValue,
          float duration)
        {
            return new TweenerProxy(target.DOBlendableScaleBy(byValue, duration));
        }

        /// <summary>
        /// Moves the world position to endValue. With snapping true, DOTween rounds each value to a
        /// whole number while the tween runs.
        /// </summary>
        public static TweenerProxy DOMove(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(transform.DOMove(endValue, duration, snapping));
        }

        /// <summary>
        /// Moves the local position, which is relative to the parent, to endValue.
        /// </summary>
        public static TweenerProxy DOLocalMove(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(transform.DOLocalMove(endValue, duration, snapping));
        }

        /// <summary>
        /// Only the X component is tweened, and Y and Z keep whatever values they have; the Y and Z
        /// versions below work the same way.
        /// </summary>
        public static TweenerProxy DOLocalMoveX(
          UnityEngine.Transform transform,
          float endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(transform.DOLocalMoveX(endValue, duration, snapping));
        }

        public static TweenerProxy DOLocalMoveY(
          UnityEngine.Transform transform,
          float endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(transform.DOLocalMoveY(endValue, duration, snapping));
        }

        public static TweenerProxy DOLocalMoveZ(
          UnityEngine.Transform transform,
          float endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(transform.DOLocalMoveZ(endValue, duration, snapping));
        }

        /// <summary>
        /// endValue holds Euler angles in degrees, relative to the parent.
        /// </summary>
        public static TweenerProxy DOLocalRotate(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 endValue,
          float duration,
          RotateMode mode = RotateMode.Fast)
        {
            return new TweenerProxy(transform.DOLocalRotate(endValue, duration, mode));
        }

        /// <summary>
        /// A single float sets uniform scale, so endValue 2 tweens the local scale toward (2,2,2).
        /// </summary>
        public static TweenerProxy DOScale(
          UnityEngine.Transform transform,
          float endValue,
          float duration)
        {
            return new TweenerProxy(transform.DOScale(endValue, duration));
        }

        /// <summary>
        /// Tweens only the X component of the local scale; the Y and Z versions below do the same
        /// for their own axis.
        /// </summary>
        public static TweenerProxy DOScaleX(
          UnityEngine.Transform transform,
          float endValue,
          float duration)
        {
            return new TweenerProxy(transform.DOScaleX(endValue, duration));
        }

        public static TweenerProxy DOScaleY(
          UnityEngine.Transform transform,
          float endValue,
          float duration)
        {
            return new TweenerProxy(transform.DOScaleY(endValue, duration));
        }

        public static TweenerProxy DOScaleZ(
          UnityEngine.Transform transform,
          float endValue,
          float duration)
        {
            return new TweenerProxy(transform.DOScaleZ(endValue, duration));
        }

        /// <summary>
        /// Rotates in world space toward Euler angles in degrees. The mode decides how the angle is
        /// crossed, and Fast takes the shortest way.
        /// </summary>
        public static TweenerProxy DORotate(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 endValue,
          float duration,
          RotateMode mode = RotateMode.Fast)
        {
            return new TweenerProxy(transform.DORotate(endValue, duration, mode));
        }

        /// <summary>
        /// Rotates the transform so that it faces the world point towards. A null up uses DOTween's
        /// default up direction, and axisConstraint can limit the rotation to one axis.
        /// </summary>
        public static TweenerProxy DOLookAt(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 towards,
          float duration,
          AxisConstraint axisConstraint = AxisConstraint.None,
          UnityEngine.Vector3? up = null)
        {
            return new TweenerProxy(transform.DOLookAt(towards, duration, axisConstraint, up));
        }

        /// <summary>
        /// Acts only on tweens whose target is this exact component. A tween started with DOMove on
        /// a Transform is reached only by passing that same Transform, not another component on the
        /// same GameObject.
        /// </summary>
        public static int DOPlay(UnityEngine.Component component)
        {
            return component.DOPlay();
        }

        public static int DOPlayForward(UnityEngine.Component component)
        {
            return component.DOPlayForward();
        }

        public static int DOPlayBackwards(UnityEngine.Component component)
        {
            return component.DOPlayBackwards();
        }

        /// <summary>
        /// With includeDelay true, any start delay is played again after the restart; with false it
        /// is skipped.
        /// </summary>
        public static int DORestart(UnityEngine.Component component, bool includeDelay = true)
        {
            return component.DORestart(includeDelay);
        }

        /// <summary>
        /// With complete true, the tweens are jumped to their end values before they are killed;
        /// with false, they stop where they are.
        /// </summary>
        public static int DOKill(UnityEngine.Component component, bool complete = false)
        {
            return component.DOKill(complete);
        }

        public static int DOPause(UnityEngine.Component component)
        {
            return component.DOPause();
        }

        /// <summary>
        /// DOTween builds a jump as a Sequence, which is why this returns a SequenceProxy.
        /// jumpPower is the height of each hop and numJumps is how many hops fit into the duration.
        /// </summary>
        public static SequenceProxy DOLocalJump(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 endValue,
          float jumpPower,
          int numJumps,
          float duration,
          bool snapping = false)
        {
            return new SequenceProxy(transform.DOLocalJump(endValue, jumpPower, numJumps, duration, snapping));
        }

        /// <summary>
        /// World-space version of the jump; it also returns a SequenceProxy.
        /// </summary>
        public static SequenceProxy DOJump(
          UnityEngine.Transform transform,
          UnityEngine.Vector3 endValue,
          float jumpPower,
          int numJumps,
          float duration,
          bool snapping = false)
        {
            return new SequenceProxy(transform.DOJump(endValue, jumpPower, numJumps, duration, snapping));
        }

        /// <summary>
        /// A float strength shakes every axis by the same amount. vibrato sets how many shakes
        /// happen, and randomness is an angle in degrees for how far each shake direction may vary.
        /// With fadeOut true, the shake dies away toward the end.
        /// </summary>
        public static TweenerProxy DOShakePosition(
          UnityEngine.Transform target,
          float duration,
          float strength = 1f,
          int vibrato = 10,
          float randomness = 90f,
          bool snapping = false,
          bool fadeOut = true)
        {
            return new TweenerProxy(target.DOShakePosition(duration, strength, vibrato, randomness, snapping, fadeOut));
        }

        /// <summary>
        /// Overload with a Vector3 strength, so each axis can shake by its own amount, such as
        /// (1,0,0) for a purely horizontal shake.
        /// </summary>
        public static TweenerProxy DOShakePosition(
          UnityEngine.Transform target,
          float duration,
          UnityEngine.Vector3 strength,
          int vibrato = 10,
          float randomness = 90f,
          bool snapping = false,
          bool fadeOut = true)
        {
            return new TweenerProxy(target.DOShakePosition(duration, strength, vibrato, randomness, snapping, fadeOut));
        }

        /// <summary>
        /// Strength here is in degrees of rotation, with a default of 90.
        /// </summary>
        public static TweenerProxy DOShakeRotation(
          UnityEngine.Transform target,
          float duration,
          float strength = 90f,
          int vibrato = 10,
          float randomness = 90f,
          bool fadeOut = true)
        {
            return new TweenerProxy(target.DOShakeRotation(duration, strength, vibrato, randomness, fadeOut));
        }

        public static TweenerProxy DOShakeScale(
          UnityEngine.Transform target,
          float duration,
          float strength = 1f,
          int vibrato = 10,
          float randomness = 90f,
          bool fadeOut = true)
        {
            return new TweenerProxy(target.DOShakeScale(duration, strength, vibrato, randomness, fadeOut));
        }

        /// <summary>
        /// Punches the position toward the punch offset and springs back to the start. elasticity
        /// runs from 0 to 1: 0 stops at the start, and 1 lets it swing past the start.
        /// </summary>
        public static TweenerProxy DOPunchPosition(
          UnityEngine.Transform target,
          UnityEngine.Vector3 punch,
          float duration,
          int vibrato = 10,
          float elasticity = 1f,
          bool snapping = false)
        {
            return new TweenerProxy(target.DOPunchPosition(punch, duration, vibrato, elasticity, snapping));
        }

        public static TweenerProxy DOPunchRotation(
          UnityEngine.Transform target,
          UnityEngine.Vector3 punch,
          float duration,
          int vibrato = 10,
          float elasticity = 1f)
        {
            return new TweenerProxy(target.DOPunchRotation(punch, duration, vibrato, elasticity));
        }

        public static TweenerProxy DOPunchScale(
          UnityEngine.Transform target,
          UnityEngine.Vector3 punch,
          float duration,
          int vibrato = 10,
          float elasticity = 1f)
        {
            return new TweenerProxy(target.DOPunchScale(punch, duration, vibrato, elasticity));
        }

        /// <summary>
        /// Sends this transform's tweens back to their start. With includeDelay true, their delays
        /// count again.
        /// </summary>
        public static int DORewind(UnityEngine.Transform target, bool includeDelay = true)
        {
            return target.DORewind(includeDelay);
        }

        /// <summary>
        /// GetComponent yields null when no SpriteRenderer is attached, and the fade call then
        /// fails instead of returning a proxy. Only the alpha moves toward endValue.
        /// </summary>
        [APILevel(80, "DOTransformSpriteRendererFade valtavo 20240717")]
        public static TweenerProxy DOTransformSpriteRendererFade(
            UnityEngine.Transform trans,
            float endValue,
            float duration)
        {
            return new TweenerProxy(trans.GetComponent<UnityEngine.SpriteRenderer>().DOFade(endValue, duration));
        }

        /// <summary>
        /// Tweens the full color of the attached SpriteRenderer, alpha included.
        /// </summary>
        [APILevel(80, "DOTransformSpriteRendererColor valtavo 20240717")]
        public static TweenerProxy DOTransformSpriteRendererColor(
            UnityEngine.Transform trans,
            UnityEngine.Color endValue,
            float duration)
        {
            return new TweenerProxy(trans.GetComponent<UnityEngine.SpriteRenderer>().DOColor(endValue, duration));
        }

        /// <summary>
        /// Takes whichever UI Graphic is attached, such as an Image or Text, and fails if there is
        /// none.
        /// </summary>
        public static TweenerProxy DOTransformColor(
          UnityEngine.Transform trans,
          UnityEngine.Color endValue,
          float duration)
        {
            return new TweenerProxy(trans.GetComponent<UnityEngine.UI.Graphic>().DOColor(endValue, duration));
        }

        public static TweenerProxy DOColor(
          UnityEngine.UI.Graphic graphic,
          UnityEngine.Color endValue,
          float duration)
        {
            return new TweenerProxy(graphic.DOColor(endValue, duration));
        }

        /// <summary>
        /// TextMeshProUGUI derives from Graphic, so the cast selects DOTween's Graphic color tween
        /// for text objects.
        /// </summary>
        public static TweenerProxy DOColor(
          TMPro.TextMeshProUGUI graphic,
          UnityEngine.Color endValue,
          float duration)
        {
            return new TweenerProxy((graphic as UnityEngine.UI.Graphic).DOColor(endValue, duration));
        }

        public static TweenerProxy DOTransformFade(
          UnityEngine.Transform trans,
          float endValue,
          float duration)
        {
            // Fades only the alpha of the attached UI Graphic, and leaves its RGB unchanged.
            return new TweenerProxy(trans.GetComponent<UnityEngine.UI.Graphic>().DOFade(endValue, duration));
        }

        /// <summary>
        /// The CanvasGroup alpha affects every child graphic at once, unlike fading a single
        /// Graphic.
        /// </summary>
        public static TweenerProxy DOTransformCanvasGroupFade(
          UnityEngine.Transform trans,
          float endValue,
          float duration)
        {
            return new TweenerProxy(trans.GetComponent<UnityEngine.CanvasGroup>().DOFade(endValue, duration));
        }

        public static TweenerProxy DOFade(
          UnityEngine.UI.Graphic graphic,
          float endValue,
          float duration)
        {
            return new TweenerProxy(graphic.DOFade(endValue, duration));
        }

        /// <summary>
        /// Fill amount runs from 0 to 1, so endValue 0.5 fills half of the Image.
        /// </summary>
        public static TweenerProxy DOFillAmount(
          UnityEngine.UI.Image image,
          float endValue,
          float duration)
        {
            return new TweenerProxy(image.DOFillAmount(endValue, duration));
        }

        /// <summary>
        /// Same cast as the TextMeshPro color overload, here for an alpha-only fade.
        /// </summary>
        public static TweenerProxy DOFade(
          TMPro.TextMeshProUGUI graphic,
          float endValue,
          float duration)
        {
            return new TweenerProxy((graphic as UnityEngine.UI.Graphic).DOFade(endValue, duration));
        }

        public static TweenerProxy DOFade(
          UnityEngine.CanvasGroup group,
          float endValue,
          float duration)
        {
            return new TweenerProxy(group.DOFade(endValue, duration));
        }

        /// <summary>
        /// With snapping true, the slider value is rounded to whole numbers while it moves.
        /// </summary>
        public static TweenerProxy DOValue(
          UnityEngine.UI.Slider slider,
          float endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(slider.DOValue(endValue, duration, snapping));
        }

        /// <summary>
        /// Reveals endValue over the duration. richTextEnabled treats tags as single units, and
        /// scrambleMode with scrambleChars fills the part not yet revealed with random characters.
        /// </summary>
        public static TweenerProxy DOText(
          UnityEngine.UI.Text text,
          string endValue,
          float duration,
          bool richTextEnabled = true,
          ScrambleMode scrambleMode = ScrambleMode.None,
          string scrambleChars = null)
        {
            return new TweenerProxy(text.DOText(endValue, duration, richTextEnabled, scrambleMode, scrambleChars));
        }

        /// <summary>
        /// Tweens only the X of anchoredPosition, in the RectTransform's anchor space; the Y
        /// version below does the same for Y.
        /// </summary>
        public static TweenerProxy DOAnchorPosX(
          UnityEngine.RectTransform rect,
          float endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(rect.DOAnchorPosX(endValue, duration, snapping));
        }

        public static TweenerProxy DOAnchorPosY(
          UnityEngine.RectTransform rect,
          float endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(rect.DOAnchorPosY(endValue, duration, snapping));
        }

        public static TweenerProxy DOAnchorPos(
          UnityEngine.RectTransform rect,
          UnityEngine.Vector2 endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(rect.DOAnchorPos(endValue, duration, snapping));
        }

        /// <summary>
        /// Also tweens the Z of the anchored position, which the 2D version leaves alone.
        /// </summary>
        public static TweenerProxy DOAnchorPos3D(
          UnityEngine.RectTransform rect,
          UnityEngine.Vector3 endValue,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(rect.DOAnchorPos3D(endValue, duration, snapping));
        }

        /// <summary>
        /// sizeDelta is the size difference from the anchors, so it only equals the real width and
        /// height when the anchors meet at one point.
        /// </summary>
        public static TweenerProxy DOSizeDelta(
          UnityEngine.RectTransform rect,
          UnityEngine.Vector2 size,
          float duration,
          bool snapping = false)
        {
            return new TweenerProxy(rect.DOSizeDelta(size, duration, snapping));
        }

        /// <summary>
        /// Builds the path tween through Common.DoTweenHelper rather than calling DOTween directly,
        /// then wraps the result. resolution only matters for curved path types, and gizmoColor is
        /// used to draw the path in the editor.
        /// </summary>
        public static TweenerProxy DoPath(
            UnityEngine.Transform target,
            UnityEngine.Vector3[] path,
            float duration,
            PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D,
            int resolution = 10,
            UnityEngine.Color? gizmoColor = null)
        {
            return new TweenerProxy(Common.DoTweenHelper.DOPath(
                target, path, duration, pathType, pathMode, resolution, gizmoColor));
        }

        /// <summary>
        /// Local-space version of the path tween, routed through the same helper.
        /// </summary>
        public static TweenerProxy DoLocalPath(
            UnityEngine.Transform target,
            UnityEngine.Vector3[] path,
            float duration,
            PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D,
            int resolution = 10,
            UnityEngine.Color? gizmoColor = null)
        {
            return new TweenerProxy(Common.DoTweenHelper.DOLocalPath(
                target, path, duration, pathType, pathMode, resolution, gizmoColor));
        }

        /// <summary>
        /// DOTween.To expects its own DOGetter and DOSetter delegate types, so the lambdas adapt
        /// the plain Func and Action. On each update DOTween reads through getV and writes the next
        /// value through setV. For example, a getV returning 0 with end 10 over 2 seconds passes
        /// values rising from 0 to 10.
        /// </summary>
        public static TweenerProxy DoValueTo(Func<float> getV, Action<float> setV, float end, float duration)
        {
            return new TweenerProxy(DOTween.To(
                   new DOGetter<float>(() => { return getV(); })
                   , new DOSetter<float>((x) => { setV(x); })
                   , end, duration));
        }

        /// <summary>
        /// Only changes what is visible on an orthographic camera, because perspective cameras
        /// ignore orthographicSize.
        /// </summary>
        public static TweenerProxy DOOrthoSize(UnityEngine.Camera camera, float endValue, float duration)
        {
            return new TweenerProxy(camera.DOOrthoSize(endValue, duration));
        }
    }
}
