// Stand-in for DOTween's Tween (DG.Tweening): the base of tweeners and sequences. It holds the
// settings, the callbacks and the play state, and moves along its timeline (delay, then duration times
// loops) each frame through TweenManager.
using System;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public abstract partial class Tween
    {
        public object id;
        public object target;
        public float timeScale = 1f;
        public bool isBackwards;

        public TweenCallback onPlay;
        public TweenCallback onPause;
        public TweenCallback onRewind;
        public TweenCallback onUpdate;
        public TweenCallback onStepComplete;
        public TweenCallback onComplete;
        public TweenCallback onKill;
        public TweenCallback<int> onWaypointChange;
        internal TweenCallback onStart;

        // Settings.
        internal float duration;
        internal int loops = 1;
        internal LoopType loopType = LoopType.Restart;
        internal float delay;
        internal Ease easeType = Ease.OutQuad;
        internal EaseFunction customEase;
        internal float easeOvershootOrAmplitude = 1.70158f;
        internal float easePeriod;
        internal bool isRelative;
        internal bool isSpeedBased;
        internal bool isFrom;
        internal bool autoKill = true;
        internal bool isRecyclable;
        internal bool isIndependentUpdate;
        internal UpdateType updateType = UpdateType.Normal;

        // State.
        internal bool active = true;
        internal Sequence sequenceParent;
        internal bool startupDone;
        internal bool playedOnce;
        internal bool isPlaying = true;
        internal bool isComplete;
        internal bool delayComplete;
        internal float elapsedDelay;
        /// <summary>Time on the timeline, delay excluded, loops included.</summary>
        internal double elapsed;
        /// <summary>Whether the current Apply may fire callbacks (waypoint changes).</summary>
        internal bool callbacksOn;

        internal bool isSequenced { get { return sequenceParent != null; } }

        protected Tween()
        {
            TweenManager.Add(this);
        }

        /// <summary>Reads start values; false when the target is gone, which kills the tween.</summary>
        internal abstract bool Startup();

        /// <summary>Puts the target at the state of the current elapsed time.</summary>
        internal abstract void Apply(double previous, bool previousComplete, bool fireCallbacks, bool isUpdate);

        internal double FullDuration
        {
            get { return loops < 0 ? double.PositiveInfinity : (double)duration * loops; }
        }

        /// <summary>The loop being played and the time inside it.</summary>
        internal int LoopAt(double time, bool complete, out float position)
        {
            if (complete)
            {
                position = duration;
                return Math.Max(loops, 1) - 1;
            }

            if (duration <= 0)
            {
                position = 0;
                return 0;
            }

            int loop = (int)Math.Floor(time / duration);
            if (loops > 0 && loop > loops - 1) loop = loops - 1;
            position = (float)(time - (double)loop * duration);
            if (position > duration) position = duration;
            return loop;
        }

        internal int CompletedLoopsAt(double time, bool complete)
        {
            if (complete) return loops;
            if (duration <= 0) return 0;
            return (int)Math.Floor(time / duration);
        }

        /// <summary>True on the backward legs of a yoyo.</summary>
        internal bool IsInverse(int loop)
        {
            return loopType == LoopType.Yoyo && (loop & 1) == 1;
        }

        internal bool EnsureStartup()
        {
            if (startupDone) return true;
            startupDone = true;
            if (!Startup())
            {
                Kill();
                return false;
            }

            return true;
        }

        /// <summary>One frame of a top-level tween: the delay first, then the timeline.</summary>
        internal void Advance(float dt)
        {
            if (!delayComplete)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
                delayComplete = true;
            }

            double to = elapsed + (isBackwards ? -dt : dt);
            Goto(to, true, true, true);
        }

        /// <summary>
        /// Moves to a time on the timeline. fireCallbacks fires this tween's own callbacks and those
        /// inside it; isUpdate is a natural step of the frame loop (fires OnStart, OnUpdate, OnRewind).
        /// </summary>
        internal void Goto(double to, bool fireCallbacks, bool fireInternal, bool isUpdate)
        {
            if (!active) return;
            if (!EnsureStartup()) return;

            if (isUpdate && !playedOnce)
            {
                playedOnce = true;
                Fire(onStart);
                Fire(onPlay);
                if (!active) return;
            }

            double full = FullDuration;
            bool complete = loops >= 0 && to >= full && (to > 0 || full > 0);
            if (to > full) to = full;
            if (to < 0) to = 0;

            double previous = elapsed;
            bool wasComplete = isComplete;
            int previousLoops = CompletedLoopsAt(previous, wasComplete);
            elapsed = to;
            isComplete = complete;

            Apply(previous, wasComplete, fireInternal, isUpdate);
            if (!active) return;

            if (fireCallbacks)
            {
                if (isUpdate || to != previous) Fire(onUpdate);
                int steps = Math.Abs(CompletedLoopsAt(to, complete) - previousLoops);
                for (int i = 0; i < steps && active; i++) Fire(onStepComplete);
                if (!active) return;
            }

            if (complete && !wasComplete)
            {
                if (!isSequenced) isPlaying = false;
                if (fireCallbacks) Fire(onComplete);
                if (active && autoKill && !isSequenced) Kill();
            }
            else if (isUpdate && isBackwards && to <= 0 && previous > 0)
            {
                if (!isSequenced) isPlaying = false;
                if (fireCallbacks) Fire(onRewind);
            }
        }

        /// <summary>Called by a parent sequence with the time since the item's insertion point.</summary>
        internal void GotoNested(double local, bool fireCallbacks, bool isUpdate)
        {
            double to = local - delay;
            if (to < 0)
            {
                if (!startupDone) return;
                to = 0;
            }

            if (startupDone && to == elapsed && (playedOnce || !isUpdate)) return;
            Goto(to, fireCallbacks, fireCallbacks, isUpdate);
        }

        /// <summary>Back to the start without callbacks (OnRewind aside), paused.</summary>
        internal void DoRewind(bool includeDelay, bool fireRewind)
        {
            bool moved = elapsed > 0 || isComplete || (includeDelay && elapsedDelay > 0);
            if (startupDone)
            {
                double previous = elapsed;
                bool wasComplete = isComplete;
                elapsed = 0;
                isComplete = false;
                Apply(previous, wasComplete, false, false);
                OnRewound();
            }

            if (includeDelay)
            {
                elapsedDelay = 0;
                delayComplete = delay <= 0;
            }

            isPlaying = false;
            if (moved && fireRewind) Fire(onRewind);
        }

        internal void DoPlay()
        {
            if (isPlaying) return;
            if (isComplete && !isBackwards) return;
            if (elapsed <= 0 && isBackwards) return;
            isPlaying = true;
            if (playedOnce) Fire(onPlay);
        }

        internal void DoPause()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Fire(onPause);
        }

        internal void DoComplete(bool withCallbacks)
        {
            if (!active || loops < 0) return;
            if (isComplete && !isBackwards) return;
            if (!EnsureStartup()) return;
            isBackwards = false;
            Goto(FullDuration, true, withCallbacks, false);
        }

        internal void Kill()
        {
            if (!active) return;
            active = false;
            isPlaying = false;
            TweenManager.Remove(this);
            OnKilled();
            Fire(onKill);
        }

        internal virtual void OnKilled()
        {
        }

        internal virtual void OnRewound()
        {
        }

        /// <summary>
        /// This stub always catches and logs a callback's exception, while DOTween does so only
        /// with safe mode on and otherwise lets the exception propagate.
        /// </summary>
        internal void Fire(TweenCallback callback)
        {
            if (callback == null) return;
            try
            {
                callback();
            }
            catch (Exception e)
            {
                TweenManager.LogCallbackError(e);
            }
        }

        internal void FireWaypoint(int index)
        {
            if (onWaypointChange == null) return;
            try
            {
                onWaypointChange(index);
            }
            catch (Exception e)
            {
                TweenManager.LogCallbackError(e);
            }
        }

        /// <summary>The eased 0..1 position inside one loop.</summary>
        internal float EasedAt(float position)
        {
            return EaseManager.Evaluate(this, position, duration);
        }
    }
}
