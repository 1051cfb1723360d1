// Stand-in for DOTween's Sequence (DG.Tweening): one timeline that runs the tweens, intervals and
// callbacks placed on it (appended, joined, inserted, prepended), with its own delay, ease and loops.
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public sealed partial class Sequence : Tween
    {
        sealed class Item
        {
            public float start;
            public float length;
            public Tween tween;
            public TweenCallback callback;
            public int order;
        }

        readonly List<Item> items = new List<Item>();
        float lastInsertTime;
        /// <summary>Timeline time last drawn in the current loop; -1 before anything was drawn.</summary>
        double lastRendered = -1;

        internal Sequence()
        {
            easeType = Ease.Linear;
        }

        internal override bool Startup()
        {
            return true;
        }

        internal void InsertTween(float at, Tween t)
        {
            if (t == null || !t.active || t.isSequenced || t == this) return;
            TweenManager.Remove(t);
            t.sequenceParent = this;
            t.isPlaying = false;
            if (t.loops < 0) t.loops = 1;
            float length = t.delay + (float)t.FullDuration;
            AddItem(new Item { start = at, length = length, tween = t });
            lastInsertTime = at;
            if (at + length > duration) duration = at + length;
        }

        internal void InsertCallback(float at, TweenCallback callback)
        {
            if (callback == null) return;
            AddItem(new Item { start = at, callback = callback });
            if (at > duration) duration = at;
        }

        internal void PrependTween(Tween t)
        {
            if (t == null || !t.active || t.isSequenced || t == this) return;
            float length = t.delay + (float)(t.loops < 0 ? t.duration : t.FullDuration);
            foreach (Item item in items) item.start += length;
            duration += length;
            InsertTween(0, t);
        }

        internal void AddInterval(float interval)
        {
            duration += interval;
        }

        void AddItem(Item item)
        {
            item.order = items.Count;
            int i = items.Count;
            while (i > 0 && items[i - 1].start > item.start) i--;
            items.Insert(i, item);
        }

        internal float LastInsertTime { get { return lastInsertTime; } }

        /// <summary>The timeline time (ease and yoyo applied) for a loop and a position in it.</summary>
        double TimelineAt(int loop, float position)
        {
            float time = IsInverse(loop) ? duration - position : position;
            if (duration <= 0) return 0;
            return EasedAt(time) * duration;
        }

        internal override void Apply(double previous, bool previousComplete, bool fireCallbacks, bool isUpdate)
        {
            float p0, p1;
            int from = LoopAt(previous, previousComplete, out p0);
            int to = LoopAt(elapsed, isComplete, out p1);
            double target = TimelineAt(to, p1);

            if (to == from)
            {
                Render(target, fireCallbacks, isUpdate);
                return;
            }

            bool restart = loopType != LoopType.Yoyo;
            if (to > from)
            {
                int first = to - from > 2 ? to - 1 : from;
                for (int loop = first; loop <= to && active; loop++)
                {
                    if (loop == to)
                    {
                        Render(target, fireCallbacks, isUpdate);
                        break;
                    }

                    Render(IsInverse(loop) ? 0 : duration, fireCallbacks, isUpdate);
                    if (restart)
                    {
                        Render(0, false, false);
                        lastRendered = -1;
                    }
                }
            }
            else
            {
                int first = from - to > 2 ? to + 1 : from;
                for (int loop = first; loop >= to && active; loop--)
                {
                    if (loop == to)
                    {
                        Render(target, fireCallbacks, isUpdate);
                        break;
                    }

                    Render(IsInverse(loop) ? duration : 0, fireCallbacks, isUpdate);
                    if (restart)
                    {
                        Render(duration, false, false);
                    }
                }
            }
        }

        /// <summary>Draws the nested tweens and fires the callbacks passed from lastRendered to target.</summary>
        void Render(double target, bool fireCallbacks, bool isUpdate)
        {
            double from = lastRendered;
            if (target >= from)
            {
                for (int i = 0; i < items.Count && active; i++)
                {
                    Item item = items[i];
                    if (item.callback != null)
                    {
                        if (fireCallbacks && from < item.start && item.start <= target) Fire(item.callback);
                        continue;
                    }

                    if (target < item.start) continue;
                    double local = target - item.start;
                    if (local > item.length) local = item.length;
                    item.tween.GotoNested(local, fireCallbacks, isUpdate);
                }
            }
            else
            {
                for (int i = items.Count - 1; i >= 0 && active; i--)
                {
                    Item item = items[i];
                    if (item.callback != null)
                    {
                        if (fireCallbacks && target <= item.start && item.start < from) Fire(item.callback);
                        continue;
                    }

                    if (from < item.start) continue;
                    double local = target - item.start;
                    if (local < 0) local = 0;
                    if (local > item.length) local = item.length;
                    item.tween.GotoNested(local, fireCallbacks, isUpdate);
                }
            }

            lastRendered = target;
        }

        internal override void OnRewound()
        {
            lastRendered = -1;
        }

        internal override void OnKilled()
        {
            foreach (Item item in items)
            {
                if (item.tween == null || !item.tween.active) continue;
                item.tween.active = false;
                item.tween.isPlaying = false;
                item.tween.OnKilled();
            }
        }
    }
}
