/*
 * Thin static pass-throughs to DOTween's global controls, plus factory methods that start scale
 * and move tweens on a GameObject's RectTransform and return a DoTweenHelper wrapping the created
 * Tweener. The static controls act on the tweens matching a string id or target. Instances are
 * produced by the factories, after which SetEase and SetLoops adjust that one wrapped tween. The
 * path helpers forward to DOTween's path tweens after nudging the start position in one Bezier
 * case, and GetTransformPath builds a hierarchy string for a Transform.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using DG.Tweening;

namespace Common
{
    public class DoTweenHelper
    {
        /// <summary>
        /// Tweener created by a factory method. It stays null on an instance built directly with
        /// new, which is why the instance setters check it.
        /// </summary>
        private Tweener Tween;

        public static void Clear(bool destroy = false)
        {
            DOTween.Clear(destroy);
        }

        public static void ClearCachedTweens()
        {
            DOTween.ClearCachedTweens();
        }

        public static void Complete(string targetOrId, bool withCallbacks)
        {
            DOTween.Complete(targetOrId, withCallbacks);
        }

        public static void CompleteAll(bool withCallbacks)
        {
            DOTween.CompleteAll(withCallbacks);
        }

        /// <summary>
        /// The int-returning wrappers return DOTween's count of tweens the call affected, for
        /// example 0 when nothing matches the id.
        /// </summary>
        public static int Flip(string targetOrId)
        {
            return DOTween.Flip(targetOrId);
        }

        public static int FlipAll()
        {
            return DOTween.FlipAll();
        }

        public static int Goto(string targetOrId, float to, bool andPlay)
        {
            return DOTween.Goto(targetOrId, to, andPlay);
        }

        public static int GotoAll(float to, bool andPlay)
        {
            return DOTween.GotoAll(to, andPlay);
        }

        public static bool IsTweening(string targetOrId)
        {
            return DOTween.IsTweening(targetOrId);
        }

        public static int Kill(string targetOrId, bool complete)
        {
            return DOTween.Kill(targetOrId, complete);
        }

        public static int KillAll(bool complete)
        {
            return DOTween.KillAll(complete);
        }

        public static int Pause(string targetOrId)
        {
            return DOTween.Pause(targetOrId);
        }

        public static int PauseAll()
        {
            return DOTween.PauseAll();
        }

        public static int Play(string targetOrId)
        {
            return DOTween.Play(targetOrId);
        }

        /// <summary>
        /// Matches tweens by both a target object and an id, whereas Play(string) above takes a
        /// single target-or-id value.
        /// </summary>
        public static int PlayTarget(object target, string id)
        {
            return DOTween.Play(target, id);
        }

        public static int PlayAll()
        {
            return DOTween.PlayAll();
        }

        public static int PlayBackwards(string targetOrId)
        {
            return DOTween.PlayBackwards(targetOrId);
        }

        public static int PlayBackwardsAll()
        {
            return DOTween.PlayBackwardsAll();
        }

        public static int PlayForward(string targetOrId)
        {
            return DOTween.PlayForward(targetOrId);
        }

        public static int PlayForwardAll()
        {
            return DOTween.PlayForwardAll();
        }

        public static int Restart(string targetOrId, bool includeDelay)
        {
            return DOTween.Restart(targetOrId, includeDelay);
        }

        public static int RestartTarget(object target, string id, bool includeDelay)
        {
            return DOTween.Restart(target, id, includeDelay);
        }

        public static int RestartAll(bool includeDelay)
        {
            return DOTween.RestartAll(includeDelay);
        }

        public static int Rewind(string targetOrId, bool includeDelay)
        {
            return DOTween.Rewind(targetOrId, includeDelay);
        }

        public static int RewindAll(bool includeDelay)
        {
            return DOTween.RewindAll(includeDelay);
        }

        public static int SmoothRewind(string targetOrId)
        {
            return DOTween.SmoothRewind(targetOrId);
        }

        public static int SmoothRewindAll()
        {
            return DOTween.SmoothRewindAll();
        }

        /// <summary>
        /// Sets callback as the OnComplete of every tween whose id matches. Returns false when
        /// DOTween gives null or an empty list, and true when at least one tween was changed.
        /// DOTween's OnComplete replaces an earlier callback rather than adding to it.
        /// </summary>
        public static bool SetOnComplete(string id, TweenCallback callback)
        {
            List<Tween> queryTweens = DOTween.TweensById(id);
            if (queryTweens == null) return false;
            for (var i = 0; i < queryTweens.Count; ++i)
            {
                queryTweens[i].OnComplete(callback);
            }

            return queryTweens.Count > 0;
        }

        /// <summary>
        /// Forces the scale to 0.01 on each axis before tweening, so the object always animates
        /// from near zero to v3 over dur seconds, restarted and played forward. Returns null when
        /// go is null, and adds a RectTransform when go has none.
        /// </summary>
        public static DoTweenHelper DoScale(GameObject go, Vector3 v3, float dur, TweenCallback OnStart, TweenCallback OnComplete)
        {
            if (go == null) return null;

            RectTransform rectTransform = AddComponent<RectTransform>(go);
            //defult value
            rectTransform.localScale = new Vector3(0.01f, 0.01f, 0.01f);

            var ret = new DoTweenHelper();
            ret.Tween = rectTransform.DOScale(v3, dur);
            ret.Tween.Restart();
            ret.Tween.PlayForward();

            ret.Tween.OnStart(OnStart);
            ret.Tween.OnComplete(OnComplete);

            return ret;
        }

        /// <summary>
        /// Unlike DoScale, keeps the current scale as the start value and calls no PlayForward, so
        /// it tweens from wherever the object is now to v3.
        /// </summary>
        public static DoTweenHelper DoScaleback(GameObject go, Vector3 v3, float dur, TweenCallback OnStart, TweenCallback OnComplete)
        {
            if (go == null) return null;
            RectTransform rectTransform = AddComponent<RectTransform>(go);

            var ret = new DoTweenHelper();
            ret.Tween = rectTransform.DOScale(v3, dur);
            ret.Tween.Restart();

            ret.Tween.OnStart(OnStart);
            ret.Tween.OnComplete(OnComplete);
            return ret;
        }

        /// <summary>
        /// Places the RectTransform at anchored position form, then tweens its local position to to
        /// over dur seconds.
        /// </summary>
        public static DoTweenHelper DOMove(GameObject go, Vector3 form, Vector3 to, float dur, TweenCallback OnStart, TweenCallback OnComplete)
        {
            if (go == null) return null;
            RectTransform rectTransform = AddComponent<RectTransform>(go);
            rectTransform.anchoredPosition = form;
            var ret = new DoTweenHelper();
            ret.Tween = rectTransform.DOLocalMove(to, dur);
            ret.Tween.Restart();
            ret.Tween.PlayForward();

            ret.Tween.OnStart(OnStart);
            ret.Tween.OnComplete(OnComplete);
            return ret;
        }

        /// <summary>
        /// No-op when Tween is null; otherwise it affects only the tween this instance wraps.
        /// SetLoops follows the same rule.
        /// </summary>
        public void SetEase(Ease ease)
        {
            if (Tween != null)
            {
                Tween.SetEase(ease);
            }
        }

        public void SetLoops(int number, LoopType loop)
        {
            if (Tween != null)
            {
                Tween.SetLoops(number, loop);
            }
        }

        /// <summary>
        /// Returns the existing T on go or adds a new one, so repeated calls never stack duplicate
        /// components. Returns null when go is null.
        /// </summary>
        public static T AddComponent<T>(GameObject go) where T : Component
        {
            if (go != null)
            {
                T sc = go.GetComponent<T>();
                if (sc == null)
                {
                    sc = go.AddComponent<T>();
                }

                return sc;
            }

            return null;
        }

        /// <summary>
        /// Walks up the parents, prepending a backslash and each name, and stops at the root or
        /// after 11 names. For example, root A with child B gives \A\B. target must be non-null,
        /// because its name is read before any check.
        /// </summary>
        public static string GetTransformPath(Transform target)
        {
            StringBuilder sb = new StringBuilder();
            int maxCount = 10;
            do
            {
                sb.Insert(0, "\\" + target.name);
                target = target.parent;
                maxCount--;
            } while (maxCount >= 0 && target != null);

            return sb.ToString();
        }

        /// <summary>
        /// For a three-point CubicBezier path whose first point exactly equals the target's world
        /// position (component-wise Equals, not Vector3's approximate ==), the position is scaled
        /// by 1.00001 so the start differs from path[0]. For example, (10,0,5) becomes
        /// (10.0001,0,5.00005). Every other case forwards unchanged to DOTween's DOPath.
        /// </summary>
        public static Tweener DOPath(Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10,
            Color? gizmoColor = null)
        {
            if (pathType == PathType.CubicBezier && path.Length == 3)
            {
                if (target.position.Equals(path[0]))
                {
                    target.position = target.position * 1.00001f;
                }
            }

            return target.DOPath(path, duration, pathType, pathMode, resolution, gizmoColor);
        }

        /// <summary>
        /// Applies the same start-point nudge as DOPath, then forwards to DOTween's local-space
        /// DOLocalPath.
        /// </summary>
        public static Tweener DOLocalPath(Transform target, Vector3[] path, float duration, PathType pathType = PathType.Linear,
            PathMode pathMode = PathMode.Full3D, int resolution = 10,
            Color? gizmoColor = null)
        {
            if (pathType == PathType.CubicBezier && path.Length == 3)
            {
                if (target.position.Equals(path[0]))
                {
                    target.position = target.position * 1.00001f;
                }
            }

            return target.DOLocalPath(path, duration, pathType, pathMode, resolution, gizmoColor);
        }
    }
}
