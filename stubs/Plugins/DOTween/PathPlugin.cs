// Stand-in for DOTween's path plug-in: a tween that moves a position along waypoints (straight lines,
// Catmull-Rom curves, or cubic Bezier segments given as waypoint, in control point, out control point),
// at even speed along the path's length, reporting each waypoint it reaches; and the path queries on
// a tween (PathLength, PathGetPoint, PathGetDrawPoints, GotoWaypoint).
using System.Collections.Generic;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening.Core
{
    internal sealed class TweenPath
    {
        internal readonly Vector3[] waypoints;
        internal readonly PathType type;
        internal readonly int resolution;

        // Built from a start position.
        Vector3[] points;
        readonly List<Vector3> samples = new List<Vector3>();
        readonly List<float> distances = new List<float>();
        float[] waypointDistances;
        internal int currentWaypoint = -1;

        internal TweenPath(Vector3[] waypoints, PathType type, int resolution)
        {
            this.waypoints = waypoints ?? new Vector3[0];
            this.type = type;
            this.resolution = resolution < 1 ? 1 : resolution;
        }

        internal float Length { get { return distances.Count == 0 ? 0 : distances[distances.Count - 1]; } }

        internal TweenPath Build(Vector3 start, bool relative)
        {
            var path = new TweenPath(waypoints, type, resolution);
            var list = new List<Vector3> { start };
            foreach (Vector3 wp in waypoints) list.Add(relative ? start + wp : wp);
            path.points = list.ToArray();
            path.Sample();
            return path;
        }

        int SegmentCount
        {
            get { return type == PathType.CubicBezier ? (points.Length - 1) / 3 : points.Length - 1; }
        }

        /// <summary>The point at t (0..1) inside segment i.</summary>
        Vector3 SegmentPoint(int i, float t)
        {
            switch (type)
            {
                case PathType.CubicBezier:
                {
                    Vector3 p0 = i == 0 ? points[0] : points[i * 3 - 2];
                    Vector3 end = points[i * 3 + 1];
                    Vector3 c0 = points[i * 3 + 2];
                    Vector3 c1 = points[i * 3 + 3];
                    float u = 1 - t;
                    return u * u * u * p0 + 3 * u * u * t * c0 + 3 * u * t * t * c1 + t * t * t * end;
                }
                case PathType.CatmullRom:
                {
                    Vector3 p1 = points[i];
                    Vector3 p2 = points[i + 1];
                    Vector3 p0 = i > 0 ? points[i - 1] : p1;
                    Vector3 p3 = i + 2 < points.Length ? points[i + 2] : p2;
                    float t2 = t * t, t3 = t2 * t;
                    return 0.5f * (2f * p1 + (p2 - p0) * t + (2f * p0 - 5f * p1 + 4f * p2 - p3) * t2 + (3f * p1 - p0 - 3f * p2 + p3) * t3);
                }
                default:
                    return Vector3.LerpUnclamped(points[i], points[i + 1], t);
            }
        }

        void Sample()
        {
            samples.Clear();
            distances.Clear();
            int segments = SegmentCount;
            waypointDistances = new float[segments + 1];
            samples.Add(points[0]);
            distances.Add(0);
            int steps = type == PathType.Linear ? 1 : resolution;
            for (int i = 0; i < segments; i++)
            {
                for (int s = 1; s <= steps; s++)
                {
                    Vector3 p = SegmentPoint(i, (float)s / steps);
                    distances.Add(distances[distances.Count - 1] + Vector3.Distance(samples[samples.Count - 1], p));
                    samples.Add(p);
                }

                waypointDistances[i + 1] = distances[distances.Count - 1];
            }
        }

        /// <summary>The point at a 0..1 share of the path's length.</summary>
        internal Vector3 PointAt(float percentage)
        {
            if (samples.Count == 1 || Length <= 0) return samples[samples.Count - 1];
            float d = Mathf.Clamp01(percentage) * Length;
            int i = 1;
            while (i < distances.Count - 1 && distances[i] < d) i++;
            float span = distances[i] - distances[i - 1];
            float f = span <= 0 ? 1f : (d - distances[i - 1]) / span;
            return Vector3.LerpUnclamped(samples[i - 1], samples[i], f);
        }

        /// <summary>The last waypoint reached at a 0..1 share of the length (0 is the start).</summary>
        internal int WaypointAt(float percentage)
        {
            float d = Mathf.Clamp01(percentage) * Length;
            int index = 0;
            for (int i = 1; i < waypointDistances.Length; i++)
            {
                if (waypointDistances[i] <= d + 0.0001f) index = i;
            }

            return index;
        }

        internal float WaypointPercentage(int index)
        {
            if (Length <= 0) return 0;
            index = Mathf.Clamp(index, 0, waypointDistances.Length - 1);
            return waypointDistances[index] / Length;
        }

        internal Vector3[] DrawPoints(int subdivisionsXSegment)
        {
            int steps = type == PathType.Linear ? 1 : Mathf.Max(1, subdivisionsXSegment);
            var list = new List<Vector3> { points[0] };
            for (int i = 0; i < SegmentCount; i++)
            {
                for (int s = 1; s <= steps; s++) list.Add(SegmentPoint(i, (float)s / steps));
            }

            return list.ToArray();
        }
    }

    internal sealed class PathPlugin : TweenPlugin<Vector3, TweenPath, PathOptions>
    {
        public static readonly PathPlugin Instance = new PathPlugin();

        public override TweenPath ConvertToStart(TweenerCore<Vector3, TweenPath, PathOptions> t, Vector3 value)
        {
            return t.endValue.Build(value, t.isRelative);
        }

        public override TweenPath Add(TweenPath a, TweenPath b) { return a; }
        public override TweenPath Subtract(TweenPath a, TweenPath b) { return a; }
        public override float Distance(TweenerCore<Vector3, TweenPath, PathOptions> t) { return t.startValue.Length; }

        public override void Evaluate(TweenerCore<Vector3, TweenPath, PathOptions> t, float eased, int increments, float time)
        {
            TweenPath path = t.startValue;
            t.setter(path.PointAt(eased));
            int waypoint = path.WaypointAt(eased);
            if (waypoint == path.currentWaypoint) return;
            path.currentWaypoint = waypoint;
            if (t.callbacksOn) t.FireWaypoint(waypoint);
        }
    }
}

namespace DG.Tweening
{
    using DG.Tweening.Core;

    public static partial class TweenExtensions
    {
        static TweenPath PathOf(Tween t)
        {
            var path = t as TweenerCore<Vector3, TweenPath, PathOptions>;
            if (path == null || !path.active || !path.EnsureStartup()) return null;
            return path.startValue;
        }

        static TweenerCore<Vector3, Vector3, VectorOptions> MoveOf(Tween t)
        {
            var move = t as TweenerCore<Vector3, Vector3, VectorOptions>;
            if (move == null || !move.active || !move.EnsureStartup()) return null;
            return move;
        }

        /// <summary>The length of the path (or of a straight Vector3 tween).</summary>
        public static float PathLength(this Tween t)
        {
            TweenPath path = PathOf(t);
            if (path != null) return path.Length;
            // A tween that is not a path still answers here if it moves a Vector3 in a straight
            // line, and gives the distance it covers. The library answers -1 for any tween that is
            // not a path.
            var move = MoveOf(t);
            return move == null ? -1 : move.changeValue.magnitude;
        }

        /// <summary>The point at a 0..1 share of the path's length (not of its time).</summary>
        public static Vector3 PathGetPoint(this Tween t, float pathPercentage)
        {
            TweenPath path = PathOf(t);
            if (path != null) return path.PointAt(pathPercentage);
            // For a straight Vector3 tween this gives a point on its line. The library gives
            // Vector3.zero for any tween that is not a path.
            var move = MoveOf(t);
            return move == null ? Vector3.zero : move.startValue + move.changeValue * Mathf.Clamp01(pathPercentage);
        }

        public static Vector3[] PathGetDrawPoints(this Tween t, int subdivisionsXSegment = 10)
        {
            TweenPath path = PathOf(t);
            if (path != null) return path.DrawPoints(subdivisionsXSegment);
            // A straight Vector3 tween gets its start and end points here. The library gives null
            // for any tween that is not a path.
            var move = MoveOf(t);
            return move == null ? null : new[] { move.startValue, move.endValue };
        }

        /// <summary>Sends a path tween to the time it reaches a waypoint, ease aside.</summary>
        public static void GotoWaypoint(this Tween t, int waypointIndex, bool andPlay = false)
        {
            TweenPath path = PathOf(t);
            if (path == null) return;
            t.Goto(path.WaypointPercentage(waypointIndex) * t.duration, andPlay);
        }
    }
}
