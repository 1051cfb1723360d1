// Stand-in for DOTween's TweenSettingsExtensions (DG.Tweening): the chained settings of a tween (ease,
// loops, delay, target, id, update type, relative, speed-based, From), its callbacks, and the building of
// sequences. A setting that the library takes only before a tween starts is ignored afterwards.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public static partial class TweenSettingsExtensions
    {
        static bool Settable(Tween t)
        {
            return t != null && t.active;
        }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            if (Settable(t)) t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetId<T>(this T t, object objectId) where T : Tween
        {
            if (Settable(t)) t.id = objectId;
            return t;
        }

        public static T SetTarget<T>(this T t, object target) where T : Tween
        {
            if (Settable(t)) t.target = target;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween
        {
            return SetLoops(t, loops, t == null ? LoopType.Restart : t.loopType);
        }

        /// <summary>-1 loops forever; a tween already nested in a sequence keeps its loops.</summary>
        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            if (!Settable(t) || t.isSequenced) return t;
            t.loops = loops < 0 ? -1 : (loops == 0 ? 1 : loops);
            t.loopType = loopType;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (!Settable(t)) return t;
            t.easeType = ease;
            t.customEase = null;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease, float overshoot) where T : Tween
        {
            if (!Settable(t)) return t;
            SetEase(t, ease);
            t.easeOvershootOrAmplitude = overshoot;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease, float amplitude, float period) where T : Tween
        {
            if (!Settable(t)) return t;
            SetEase(t, ease);
            t.easeOvershootOrAmplitude = amplitude;
            t.easePeriod = period;
            return t;
        }

        public static T SetEase<T>(this T t, EaseFunction customEase) where T : Tween
        {
            if (!Settable(t)) return t;
            t.customEase = customEase;
            if (customEase == null) t.easeType = Ease.OutQuad;
            return t;
        }

        public static T SetRecyclable<T>(this T t, bool recyclable) where T : Tween
        {
            if (Settable(t)) t.isRecyclable = recyclable;
            return t;
        }

        /// <summary>Which frame step drives the tween; isIndependentUpdate ignores Time.timeScale.</summary>
        public static T SetUpdate<T>(this T t, UpdateType updateType, bool isIndependentUpdate = false) where T : Tween
        {
            if (!Settable(t)) return t;
            t.updateType = updateType;
            t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!Settable(t) || t.playedOnce || t.isSequenced) return t;
            t.delay = delay < 0 ? 0 : delay;
            t.delayComplete = false;
            return t;
        }

        /// <summary>The end value is taken as an offset from the start value.</summary>
        public static T SetRelative<T>(this T t, bool isRelative = true) where T : Tween
        {
            if (!Settable(t) || t.startupDone) return t;
            t.isRelative = isRelative;
            return t;
        }

        /// <summary>The duration is taken as units per second.</summary>
        public static T SetSpeedBased<T>(this T t, bool isSpeedBased = true) where T : Tween
        {
            if (!Settable(t) || t.startupDone) return t;
            t.isSpeedBased = isSpeedBased;
            return t;
        }

        /// <summary>Makes the tween go from the given end value (or current + end if relative) to the
        /// current value; the target jumps to the from value at once.</summary>
        public static Tweener From(this Tweener t, bool isRelative = false)
        {
            if (!Settable(t) || t.isFrom || t.playedOnce) return t;
            t.SetFrom(isRelative);
            return t;
        }

        public static T OnStart<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onStart = action;
            return t;
        }

        public static T OnPlay<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onPlay = action;
            return t;
        }

        public static T OnRewind<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onRewind = action;
            return t;
        }

        public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onUpdate = action;
            return t;
        }

        public static T OnStepComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onStepComplete = action;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onComplete = action;
            return t;
        }

        public static T OnKill<T>(this T t, TweenCallback action) where T : Tween
        {
            if (Settable(t)) t.onKill = action;
            return t;
        }

        public static T OnWaypointChange<T>(this T t, TweenCallback<int> action) where T : Tween
        {
            if (Settable(t)) t.onWaypointChange = action;
            return t;
        }

        public static Sequence Append(this Sequence s, Tween t)
        {
            if (Buildable(s)) s.InsertTween(s.duration, t);
            return s;
        }

        public static Sequence Prepend(this Sequence s, Tween t)
        {
            if (Buildable(s)) s.PrependTween(t);
            return s;
        }

        /// <summary>Starts the tween together with the last appended or inserted one.</summary>
        public static Sequence Join(this Sequence s, Tween t)
        {
            if (Buildable(s)) s.InsertTween(s.LastInsertTime, t);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            if (Buildable(s)) s.InsertTween(atPosition, t);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            if (Buildable(s)) s.AddInterval(interval);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            if (Buildable(s)) s.InsertCallback(s.duration, callback);
            return s;
        }

        /// <summary>A sequence takes items until it starts.</summary>
        static bool Buildable(Sequence s)
        {
            return s != null && s.active && !s.startupDone && !s.isSequenced;
        }
    }
}
