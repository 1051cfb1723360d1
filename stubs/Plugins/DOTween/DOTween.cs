// Stand-in for DOTween's static entry point (DG.Tweening.DOTween): Init, generic float tweens, new
// sequences, and the global controls over every live tween or those with a given target or id. The
// controls return how many tweens they changed.
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;

namespace DG.Tweening
{
    public partial class DOTween
    {
        public static float timeScale = 1f;
        public static LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;
        public static bool useSafeMode = true;
        public static bool defaultRecyclable;

        /// <summary>Starts the tween engine (it also starts by itself on the first tween).</summary>
        public static IDOTweenInit Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            // Each call applies the arguments it is given, even after the engine has started. The
            // library's Init returns at once when it has already started and leaves its settings
            // as they were.
            if (recycleAllByDefault.HasValue) defaultRecyclable = recycleAllByDefault.Value;
            if (useSafeMode.HasValue) DOTween.useSafeMode = useSafeMode.Value;
            if (logBehaviour.HasValue) DOTween.logBehaviour = logBehaviour.Value;
            TweenManager.EnsureUpdater();
            return DOTweenInit.Instance;
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, FloatPlugin.Instance);
        }

        /// <summary>A tween of a value that lives only in the setter's calls, from startValue to endValue.</summary>
        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            float value = startValue;
            return To(() => value, x =>
            {
                value = x;
                setter(x);
            }, endValue, duration);
        }

        public static Sequence Sequence()
        {
            return new Sequence();
        }

        public static bool IsTweening(object targetOrId, bool alsoCheckIfIsPlaying = false)
        {
            return TweenManager.Select(t => TweenManager.Matches(t, targetOrId) && (!alsoCheckIfIsPlaying || t.isPlaying)).Count > 0;
        }

        public static List<Tween> TweensById(object id, bool playingOnly = false)
        {
            return TweenManager.Select(t => t.id != null && t.id.Equals(id) && (!playingOnly || t.isPlaying));
        }

        public static int Kill(object targetOrId, bool complete = false)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), t =>
            {
                t.Kill(complete);
                return true;
            });
        }

        public static int KillAll(bool complete = false)
        {
            return TweenManager.ForEach(null, t =>
            {
                t.Kill(complete);
                return true;
            });
        }

        public static int Play(object targetOrId)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), DoPlay);
        }

        public static int Play(object target, object id)
        {
            return TweenManager.ForEach(t => Same(t.target, target) && Same(t.id, id), DoPlay);
        }

        public static int PlayAll()
        {
            return TweenManager.ForEach(null, DoPlay);
        }

        public static int Pause(object targetOrId)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), DoPause);
        }

        public static int PauseAll()
        {
            return TweenManager.ForEach(null, DoPause);
        }

        public static int PlayForward(object targetOrId)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), DoPlayForward);
        }

        public static int PlayForwardAll()
        {
            return TweenManager.ForEach(null, DoPlayForward);
        }

        public static int PlayBackwards(object targetOrId)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), DoPlayBackwards);
        }

        public static int PlayBackwardsAll()
        {
            return TweenManager.ForEach(null, DoPlayBackwards);
        }

        public static int Restart(object targetOrId, bool includeDelay = true, float changeDelayTo = -1)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), t =>
            {
                t.Restart(includeDelay, changeDelayTo);
                return true;
            });
        }

        public static int Restart(object target, object id, bool includeDelay = true, float changeDelayTo = -1)
        {
            return TweenManager.ForEach(t => Same(t.target, target) && Same(t.id, id), t =>
            {
                t.Restart(includeDelay, changeDelayTo);
                return true;
            });
        }

        public static int RestartAll(bool includeDelay = true)
        {
            return TweenManager.ForEach(null, t =>
            {
                t.Restart(includeDelay);
                return true;
            });
        }

        public static int Rewind(object targetOrId, bool includeDelay = true)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), t => DoRewind(t, includeDelay));
        }

        public static int RewindAll(bool includeDelay = true)
        {
            return TweenManager.ForEach(null, t => DoRewind(t, includeDelay));
        }

        public static int SmoothRewind(object targetOrId)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), DoSmoothRewind);
        }

        public static int SmoothRewindAll()
        {
            return TweenManager.ForEach(null, DoSmoothRewind);
        }

        public static int Complete(object targetOrId, bool withCallbacks = false)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), t => DoComplete(t, withCallbacks));
        }

        public static int CompleteAll(bool withCallbacks = false)
        {
            return TweenManager.ForEach(null, t => DoComplete(t, withCallbacks));
        }

        public static int Goto(object targetOrId, float to, bool andPlay = false)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), t =>
            {
                t.Goto(to, andPlay);
                return true;
            });
        }

        public static int GotoAll(float to, bool andPlay = false)
        {
            return TweenManager.ForEach(null, t =>
            {
                t.Goto(to, andPlay);
                return true;
            });
        }

        public static int Flip(object targetOrId)
        {
            return TweenManager.ForEach(t => TweenManager.Matches(t, targetOrId), DoFlip);
        }

        public static int FlipAll()
        {
            return TweenManager.ForEach(null, DoFlip);
        }

        /// <summary>Drops every tween (no callbacks) and resets the engine's settings.</summary>
        public static void Clear(bool destroy = false)
        {
            TweenManager.Clear();
            timeScale = 1f;
            defaultRecyclable = false;
            if (destroy) TweenManager.DestroyUpdater();
        }

        /// <summary>Nothing is pooled here, so there is nothing to drop.</summary>
        public static void ClearCachedTweens()
        {
        }

        static bool Same(object a, object b)
        {
            return a != null && (ReferenceEquals(a, b) || a.Equals(b));
        }

        static bool DoPlay(Tween t)
        {
            bool was = t.isPlaying;
            t.Play();
            return !was && t.isPlaying;
        }

        static bool DoPause(Tween t)
        {
            bool was = t.isPlaying;
            t.Pause();
            return was && !t.isPlaying;
        }

        static bool DoPlayForward(Tween t)
        {
            bool wasBackwards = t.isBackwards, was = t.isPlaying;
            t.PlayForward();
            return (wasBackwards || !was) && t.isPlaying;
        }

        static bool DoPlayBackwards(Tween t)
        {
            bool wasBackwards = t.isBackwards, was = t.isPlaying;
            t.PlayBackwards();
            return (!wasBackwards || !was) && t.isPlaying;
        }

        static bool DoRewind(Tween t, bool includeDelay)
        {
            bool moved = t.elapsed > 0 || t.isComplete || t.isPlaying;
            t.Rewind(includeDelay);
            return moved;
        }

        static bool DoSmoothRewind(Tween t)
        {
            bool moved = t.elapsed > 0 || t.isComplete;
            t.SmoothRewind();
            return moved;
        }

        static bool DoComplete(Tween t, bool withCallbacks)
        {
            if (t.isComplete || t.loops < 0) return false;
            t.Complete(withCallbacks);
            return true;
        }

        static bool DoFlip(Tween t)
        {
            t.Flip();
            return true;
        }
    }

    /// <summary>What Init returns, to set the engine's capacity.</summary>
    public interface IDOTweenInit
    {
        IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity);
    }

    sealed class DOTweenInit : IDOTweenInit
    {
        internal static readonly DOTweenInit Instance = new DOTweenInit();

        /// <summary>Nothing is pooled here; the lists grow as needed.</summary>
        public IDOTweenInit SetCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            return this;
        }
    }
}
