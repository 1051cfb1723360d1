// Stand-in for DOTween's tween manager (DG.Tweening.Core): the list of live top-level tweens, stepped
// once per frame (Update, LateUpdate or FixedUpdate, as each tween's UpdateType says), and the filters
// behind the global controls (by target or id).
using System;
using System.Collections.Generic;

namespace DG.Tweening.Core
{
    internal static partial class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static readonly List<Tween> stepping = new List<Tween>();

        internal static void Add(Tween t)
        {
            EnsureUpdater();
            tweens.Add(t);
        }

        internal static void Remove(Tween t)
        {
            tweens.Remove(t);
        }

        /// <summary>Steps the tweens of one update type by the frame's scaled and unscaled time.</summary>
        internal static void Update(UpdateType type, float deltaTime, float unscaledDeltaTime)
        {
            if (tweens.Count == 0) return;
            stepping.Clear();
            stepping.AddRange(tweens);
            for (int i = 0; i < stepping.Count; i++)
            {
                Tween t = stepping[i];
                if (!t.active || !t.isPlaying || t.isSequenced || t.updateType != type) continue;
                float dt = (t.isIndependentUpdate ? unscaledDeltaTime : deltaTime) * DOTween.timeScale * t.timeScale;
                if (!TargetAlive(t.target))
                {
                    t.Kill();
                    continue;
                }

                t.Advance(dt);
            }

            stepping.Clear();
        }

        /// <summary>A tween matches when its id or its target equals the given object.</summary>
        internal static bool Matches(Tween t, object targetOrId)
        {
            if (targetOrId == null) return false;
            return Same(t.id, targetOrId) || Same(t.target, targetOrId);
        }

        static bool Same(object a, object b)
        {
            if (a == null) return false;
            return ReferenceEquals(a, b) || a.Equals(b);
        }

        /// <summary>The live top-level tweens that pass the filter (all of them for a null filter).</summary>
        internal static List<Tween> Select(Func<Tween, bool> filter)
        {
            var list = new List<Tween>();
            foreach (Tween t in tweens)
            {
                if (!t.active || t.isSequenced) continue;
                if (filter == null || filter(t)) list.Add(t);
            }

            return list;
        }

        /// <summary>Runs an action on every selected tween; counts those for which it returned true.</summary>
        internal static int ForEach(Func<Tween, bool> filter, Func<Tween, bool> action)
        {
            int count = 0;
            foreach (Tween t in Select(filter))
            {
                if (t.active && action(t)) count++;
            }

            return count;
        }

        /// <summary>Drops every tween without calling its callbacks.</summary>
        internal static void Clear()
        {
            foreach (Tween t in tweens)
            {
                t.active = false;
                t.isPlaying = false;
                t.OnKilled();
            }

            tweens.Clear();
        }
    }
}
