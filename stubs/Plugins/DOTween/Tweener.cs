// Stand-in for DOTween's Tweener (DG.Tweening) and TweenerCore<T1,T2,TPlugOptions>
// (DG.Tweening.Core): a tween that moves one value from its start to its end through a getter and a
// setter. The arithmetic of each value type lives in a TweenPlugin.
using DG.Tweening.Core;

namespace DG.Tweening
{
    public abstract partial class Tweener : Tween
    {
        /// <summary>Makes the tween go from the given value to the current one (see From()).</summary>
        internal abstract void SetFrom(bool relative);

        internal override void Apply(double previous, bool previousComplete, bool fireCallbacks, bool isUpdate)
        {
            float position;
            int loop = LoopAt(elapsed, isComplete, out position);
            bool inverse = IsInverse(loop);
            float time = inverse ? duration - position : position;
            float eased;
            if (duration <= 0) eased = inverse ? 0f : 1f;
            else eased = EasedAt(time);
            int increments = loopType == LoopType.Incremental ? loop : 0;
            callbacksOn = fireCallbacks;
            Evaluate(eased, increments, time);
        }

        /// <summary>Sets the target to start + change * eased (plus whole changes for incremental loops).</summary>
        internal abstract void Evaluate(float eased, int increments, float time);
    }
}

namespace DG.Tweening.Core
{
    public partial class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue;
        public T2 endValue;
        public T2 changeValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal TweenPlugin<T1, T2, TPlugOptions> plugin;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration,
            TweenPlugin<T1, T2, TPlugOptions> plugin)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration < 0 ? 0 : duration;
            this.plugin = plugin;
        }

        internal override bool Startup()
        {
            if (isFrom) return true;
            if (!TweenManager.TargetAlive(target)) return false;
            try
            {
                startValue = plugin.ConvertToStart(this, getter());
                if (isRelative) endValue = plugin.Add(startValue, endValue);
                changeValue = plugin.Subtract(endValue, startValue);
            }
            catch (System.Exception e)
            {
                TweenManager.LogCallbackError(e);
                return false;
            }

            if (isSpeedBased) duration = SpeedToDuration(duration);
            return true;
        }

        float SpeedToDuration(float speed)
        {
            if (speed <= 0) return 0;
            return plugin.Distance(this) / speed;
        }

        internal override void SetFrom(bool relative)
        {
            if (!TweenManager.TargetAlive(target)) return;
            T2 current = plugin.ConvertToStart(this, getter());
            T2 from = relative ? plugin.Add(current, endValue) : endValue;
            startValue = from;
            endValue = current;
            changeValue = plugin.Subtract(endValue, startValue);
            isFrom = true;
            if (!startupDone)
            {
                startupDone = true;
                if (isSpeedBased) duration = SpeedToDuration(duration);
            }

            Evaluate(0f, 0, 0f);
        }

        internal override void Evaluate(float eased, int increments, float time)
        {
            if (!TweenManager.TargetAlive(target))
            {
                Kill();
                return;
            }

            try
            {
                plugin.Evaluate(this, eased, increments, time);
            }
            catch (System.Exception e)
            {
                TweenManager.LogCallbackError(e);
                Kill();
            }
        }
    }

    /// <summary>The arithmetic of one value type.</summary>
    internal abstract class TweenPlugin<T1, T2, TPlugOptions> where TPlugOptions : struct
    {
        public abstract T2 ConvertToStart(TweenerCore<T1, T2, TPlugOptions> t, T1 value);
        public abstract T2 Add(T2 a, T2 b);
        public abstract T2 Subtract(T2 a, T2 b);
        /// <summary>The length of the change, for speed-based tweens.</summary>
        public abstract float Distance(TweenerCore<T1, T2, TPlugOptions> t);
        public abstract void Evaluate(TweenerCore<T1, T2, TPlugOptions> t, float eased, int increments, float time);
    }
}
