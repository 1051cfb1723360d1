// Stand-in for DOTween's TweenExtensions (DG.Tweening): the controls and the state queries of one
// tween. Controls on a tween nested in a sequence do nothing: the sequence drives it.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static partial class TweenExtensions
    {
        /// <summary>
        /// Nested and inactive tweens are skipped silently in this stub, while DOTween also logs a
        /// warning for them, depending on its log level.
        /// </summary>
        static bool Controllable(Tween t)
        {
            return t != null && t.active && !t.isSequenced;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            if (Controllable(t)) t.DoPlay();
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            if (Controllable(t)) t.DoPause();
            return t;
        }

        public static void TogglePause(this Tween t)
        {
            if (!Controllable(t)) return;
            if (t.isPlaying) t.DoPause();
            else t.DoPlay();
        }

        public static void PlayForward(this Tween t)
        {
            if (!Controllable(t)) return;
            t.isBackwards = false;
            t.DoPlay();
        }

        public static void PlayBackwards(this Tween t)
        {
            if (!Controllable(t)) return;
            t.isBackwards = true;
            t.DoPlay();
        }

        public static void Flip(this Tween t)
        {
            if (!Controllable(t)) return;
            t.isBackwards = !t.isBackwards;
        }

        public static void Restart(this Tween t, bool includeDelay = true, float changeDelayTo = -1)
        {
            if (!Controllable(t)) return;
            if (changeDelayTo >= 0) t.delay = changeDelayTo;
            t.DoRewind(includeDelay, false);
            t.isBackwards = false;
            t.isPlaying = true;
            if (t.playedOnce) t.Fire(t.onPlay);
        }

        public static void Rewind(this Tween t, bool includeDelay = true)
        {
            if (!Controllable(t)) return;
            t.isBackwards = false;
            t.DoRewind(includeDelay, true);
        }

        /// <summary>Plays back to the start from where the tween is, instead of jumping there.</summary>
        public static void SmoothRewind(this Tween t)
        {
            if (!Controllable(t) || !t.startupDone || (t.elapsed <= 0 && !t.isComplete)) return;
            t.isBackwards = true;
            t.delayComplete = true;
            t.isPlaying = true;
        }

        public static void Complete(this Tween t)
        {
            Complete(t, false);
        }

        /// <summary>Goes to the end firing OnStepComplete and OnComplete; withCallbacks also fires
        /// the callbacks and nested tweens' callbacks inside a sequence.</summary>
        public static void Complete(this Tween t, bool withCallbacks)
        {
            if (!Controllable(t)) return;
            t.DoComplete(withCallbacks);
        }

        public static void Kill(this Tween t, bool complete = false)
        {
            if (!Controllable(t)) return;
            if (complete) t.DoComplete(true);
            t.Kill();
        }

        /// <summary>Goes to a time (loops included, delay excluded), firing the callbacks passed.</summary>
        public static void Goto(this Tween t, float to, bool andPlay = false)
        {
            if (!Controllable(t)) return;
            if (!t.EnsureStartup()) return;
            t.delayComplete = true;
            t.Goto(to, true, true, false);
            if (t.active) t.isPlaying = andPlay && !(t.isComplete && !t.isBackwards);
        }

        public static void ForceInit(this Tween t)
        {
            if (t != null && t.active) t.EnsureStartup();
        }

        public static bool IsActive(this Tween t)
        {
            return t != null && t.active;
        }

        public static bool IsPlaying(this Tween t)
        {
            return t != null && t.active && t.isPlaying;
        }

        public static bool IsComplete(this Tween t)
        {
            return t != null && t.active && t.isComplete;
        }

        public static bool IsBackwards(this Tween t)
        {
            return t != null && t.isBackwards;
        }

        public static bool IsInitialized(this Tween t)
        {
            return t != null && t.active && t.startupDone;
        }

        public static float Duration(this Tween t, bool includeLoops = true)
        {
            if (t == null) return 0;
            if (!includeLoops) return t.duration;
            return t.loops < 0 ? float.PositiveInfinity : t.duration * t.loops;
        }

        public static float Elapsed(this Tween t, bool includeLoops = true)
        {
            if (t == null) return 0;
            if (includeLoops) return (float)t.elapsed;
            float position;
            t.LoopAt(t.elapsed, t.isComplete, out position);
            return position;
        }

        public static float ElapsedPercentage(this Tween t, bool includeLoops = true)
        {
            if (t == null) return 0;
            if (includeLoops && t.loops >= 0)
            {
                double full = t.FullDuration;
                return full <= 0 ? (t.isComplete ? 1f : 0f) : (float)(t.elapsed / full);
            }

            return LoopPercentage(t);
        }

        /// <summary>The percentage inside the current loop, reversed on the backward legs of a yoyo.</summary>
        public static float ElapsedDirectionalPercentage(this Tween t)
        {
            if (t == null) return 0;
            float position;
            int loop = t.LoopAt(t.elapsed, t.isComplete, out position);
            float percentage = LoopPercentage(t);
            return t.IsInverse(loop) ? 1f - percentage : percentage;
        }

        static float LoopPercentage(Tween t)
        {
            float position;
            t.LoopAt(t.elapsed, t.isComplete, out position);
            if (t.duration <= 0) return t.isComplete ? 1f : 0f;
            return position / t.duration;
        }

        public static float Delay(this Tween t)
        {
            return t == null ? 0 : t.delay;
        }

        public static int Loops(this Tween t)
        {
            return t == null ? 0 : t.loops;
        }

        public static int CompletedLoops(this Tween t)
        {
            return t == null ? 0 : t.CompletedLoopsAt(t.elapsed, t.isComplete);
        }
    }
}
