/*
 * Turns route data into positions over time. Each WorldMoveWay subclass works out Distance and
 * Duration from its corners and speed in its constructor; GetMoment(time) then spawns a moment, 2D
 * with a flip value or 3D with a rotation, carrying a position and the animation GetAnimation
 * picks for that time. The curve, fly, height, line, nav and wait ways differ in how they shape
 * the route and in whether they raycast onto the nav or ground layers for height. WorldMovePath
 * chains ways end to end, repeats them Count times or forever, and maps a path time onto the right
 * way, reversing moments on odd laps in Yoyo mode.
 */
using System;
using UnityEngine;

namespace WorldObject
{
    /// <summary>
    /// Distance and Duration use only the straight XZ gap between the first and last corner, so the
    /// Bezier curve is traversed in that time whatever its actual length.
    /// </summary>
    public class WorldCurveWay : WorldMoveWay
    {
        protected float flip;
        protected Vector3[] corners;

        public WorldCurveWay(Vector3[] corners, float speed, Vector3Int animations)
            : base(speed, animations)
        {
            this.corners = corners;
            Vector3 begin = corners[0];
            Vector3 end = corners[corners.Length - 1];
            Distance = Mathf.Sqrt(Mathf.Pow(end.x - begin.x, 2) + Mathf.Pow(end.z - begin.z, 2));
            Duration = Distance / speed;
            this.flip = end.x - begin.x;
        }

        public override WorldMoveMoment GetMoment(float time)
        {
            // The curve parameter is time / Duration, so 0 is the first corner and 1 the last.
            Vector3 pos = Common.MathUtil.BezierCurvePoint_3D(corners, time / Duration);
            return WorldMoveMoment2D.Spawn(pos, flip, GetAnimation(time));
        }
    }

    /// <summary>
    /// 飞行路线
    /// </summary>
    public class WorldFlyWay : WorldMoveWay
    {
        /// <summary>
        /// Minimum height above the touch-ground layer, used by GetDesiredY.
        /// </summary>
        protected float cloudAdd;
        protected WorldMoveSegment[] expects;
        protected Vector3 begin;
        protected Vector3 end;
        /// <summary>
        /// Minimum height above the nav floor and above bottomY, and the peak of the rise ramp.
        /// </summary>
        protected float fall;
        protected float bottomY;
        protected float flip;//水平翻转
        /// <summary>
        /// Only corners[0] and corners[1] are used. The straight XZ line is sampled at whole-second
        /// steps (step is the per-second velocity), each inner sample is lifted by GetDesiredY, and
        /// consecutive samples become segments.
        /// </summary>
        public WorldFlyWay(Vector3[] corners, float speed, float fall, float bottom, float cloud, Vector3Int animations)
            : base(speed, animations)
        {
            this.fall = fall;
            this.bottomY = bottom;
            this.cloudAdd = cloud;

            begin = corners[0];
            end = corners[1];

            flip = end.x - begin.x;
            Vector3 vector = new Vector3(end.x - begin.x, 0, end.z - begin.z);
            Distance = vector.magnitude;
            Duration = Distance / speed;
            if (Duration <= 0) Debug.LogErrorFormat("存在问题的路线设置 {0} {1}", begin, end);
            Vector3 step = vector / Duration;

            // complete is the number of whole seconds: with Duration 5.5 there are 5 segments
            // joining 6 points, the two ends being the corners. Under one second there are no
            // segments and GetMoment always returns end.
            int complete = Mathf.FloorToInt(Duration);
            int count = complete + 1;
            Vector3[] vectors = new Vector3[count];
            vectors[0] = corners[0];
            vectors[count - 1] = corners[1];
            // Points are filled from both ends inward, front at begin + step × i and behind at end
            // - step × i; with complete 5 the loop runs i = 1..2 and fills indices 1, 4, 2 and 3.
            for (int i = 1; i <= complete / 2; i++)
            {
                Vector3 front = (vectors[0] + step * i);
                Vector3 behind = (vectors[count - 1] - step * i);

                front.y = GetDesiredY(front);
                vectors[i] = front;
                // front and behind meet at the same XZ spot only when both fall into the same
                // middle slot, and then the second raycast is skipped.
                if (front.x != behind.x || front.z != behind.z)
                {
                    behind.y = GetDesiredY(behind);
                    vectors[count - 1 - i] = behind;
                }
            }
            expects = new WorldMoveSegment[complete];
            for (int i = 0; i < complete; i++)
            {
                int j = i, k = i + 1;

                expects[i] = new WorldMoveSegment(vectors[j], vectors[k], speed);
            }
        }

        /// <summary>
        /// Casts down from y = 500 over 1000 units onto the nav and touch-ground layers, a miss
        /// counting as -100. Taking the highest of bottomY + fall, nav height + fall and ground
        /// height + cloudAdd keeps the flight at least fall above the floor and nav mesh and
        /// cloudAdd above ground.
        /// </summary>
        protected float GetDesiredY(Vector3 point)
        {
            RaycastHit hit;
            float navHit = -100;
            float grdHit = -100;
            if (Physics.Raycast(new Vector3(point.x, 500, point.z), Vector3.down, out hit, 1000, 1 << SceneDefault.LAYER_NAV))
            {
                navHit = hit.point.y;
            }
            if (Physics.Raycast(new Vector3(point.x, 500, point.z), Vector3.down, out hit, 1000, 1 << SceneDefault.LAYER_TOUCH_GROUND))
            {
                grdHit = hit.point.y;
            }

            return Mathf.Max(bottomY + fall, navHit + fall, grdHit + cloudAdd);
        }

        /// <summary>
        /// Ramps from 0 up to fall: the time to the nearer end, clamped to 0..Speed, divided by
        /// Speed. With Speed 2, fall 3 and time 1 near the start, the rise is 0.5 × 3 = 1.5.
        /// </summary>
        protected float GetRiseY(float time)
        {
            float ratio = Mathf.Clamp(time <= Duration / 2 ? time : Duration - time, 0, Speed) / Speed;
            return ratio * fall;
        }

        public override WorldMoveMoment GetMoment(float time)
        {
            int animation = GetAnimation(time);
            // Subtracts each segment's duration from time; the first segment that takes it to zero
            // or below is sampled at duration + time, its local time.
            for (int i = 0; i < expects.Length; i++)
            {
                WorldMoveSegment session = expects[i];
                time = session.OverTime(time);
                if (time <= 0)
                {
                    float pass = session.duration + time;
                    Vector3 pos = session.GetPosition(pass);
                    Vector3 point;
                    // On a nav hit, the floor height lifted to at least bottomY and then by the
                    // rise becomes the lower bound applied to pos.y below.
                    if (WorldUtilityHelper.RaycastPointToPosition(pos.x, pos.z, 1 << SceneDefault.LAYER_NAV, out point))
                    {
                        float rise = GetRiseY(time);
                        point.y = Mathf.Max(point.y, bottomY) + rise;
                    }
                    pos.y = Mathf.Max(pos.y, point.y);
                    return WorldMoveMoment2D.Spawn(pos, flip, animation);
                }
            }
            // Past the last segment, or when there are none, the way sits at end.
            return WorldMoveMoment2D.Spawn(end, flip, animation);
        }


        /// <summary>
        /// vector is the per-second velocity and duration uses only the XZ length, so any height
        /// change is spread over the horizontal travel time.
        /// </summary>
        public class WorldMoveSegment
        {
            public Vector3 begin;
            public Vector3 end;
            public float duration;
            public Vector3 vector;

            public WorldMoveSegment(Vector3 begin, Vector3 end, float speed)
            {
                this.begin = begin;
                this.end = end;
                this.vector = end - begin;
                this.duration = Mathf.Sqrt(Mathf.Pow(end.x - begin.x, 2) + Mathf.Pow(end.z - begin.z, 2)) / speed;
                this.vector /= duration;
            }

            public Vector3 GetPosition(float pass)
            {
                return begin + vector * pass;
            }

            public float OverTime(float time)
            {
                return time - duration;
            }
        }
    }

    /// <summary>
    /// Moves in a straight line from corners[0] to corners[2], stuck to the nav layer, with an arc
    /// whose height comes from how far corners[1] sits above the mean of the two end heights.
    /// </summary>
    public class WorldHeightWay : WorldMoveWay
    {
        protected float flip;
        protected float fall;
        protected float rise;
        protected Vector3 begin;
        protected Vector3 middle;
        protected Vector3 end;
        protected static int layers = 1 << SceneDefault.LAYER_NAV;

        public WorldHeightWay(Vector3[] corners, float speed, Vector3Int animations)
            : base(speed, animations)
        {
            begin = corners[0];
            middle = corners[1];
            end = corners[2];
            Distance = Mathf.Sqrt(Mathf.Pow(end.x - begin.x, 2) + Mathf.Pow(end.z - begin.z, 2));
            Duration = Distance / speed;
            flip = end.x - begin.x;
            // fall is the arc height and rise = fall / speed the time taken to reach it from
            // either end. With begin.y 0, end.y 2, middle.y 5 and speed 2, fall is 4 and rise is
            // 2.
            fall = middle.y - (begin.y + end.y) / 2.0f;
            rise = fall / speed;
        }

        public override WorldMoveMoment GetMoment(float time)
        {
            float high = GetFall(time);
            // Progress is clamped to 0..1, so times outside the way stay at begin or end.
            Vector3 pos = Vector3.Lerp(begin, end, Mathf.Clamp(time / Duration, 0, 1));
            Vector2 dir = new Vector2(pos.x, pos.z);
            Vector3 point;
            if (WorldUtilityHelper.RaycastPointToPosition(dir, layers, out point))
            {
                point.y += high;
            }
            else
            {
                // Without ground the moment is still spawned, at negative infinity, and only a log
                // line marks it.
                point = Vector3.negativeInfinity;
                Debug.LogFormat("移动检测地面无效（{0}，{1}）", dir.x, dir.y);
            }
            return WorldMoveMoment2D.Spawn(point, flip, GetAnimation(time));
        }

        protected float GetFall(float time)
        {
            // A zero rise means no arc and avoids dividing by zero.
            if (rise == 0) return 0;
            // Continuing the example on a way of at least 4 seconds, time 1 gives ratio 1/2 and a
            // height of 2 above ground; from time 2 until 2 seconds before the end it holds at 4.
            float ratio = Mathf.Clamp(time <= Duration / 2 ? time : Duration - time, 0, rise) / rise;
            return ratio * fall;
        }
    }

    /// <summary>
    /// 直线移动
    /// </summary>
    public class WorldLineWay : WorldMoveWay
    {
        protected Vector3 start;
        protected Vector3 end;
        protected float flip;
        protected Vector3 rotation;
        protected Vector3 vector;
        protected bool is3D;

        /// <summary>
        /// Shared setup for both public constructors; vector is the per-second velocity along the
        /// full 3D direction.
        /// </summary>
        protected WorldLineWay(Vector3 startPos, Vector3 endPos, float speed, Vector3Int animations)
            : base(speed, animations)
        {
            start = startPos;
            end = endPos;
            if (start.Equals(end))
            {
                Debug.LogErrorFormat("存在问题的路线设置 {0} {1}", startPos, endPos);
            }
            Vector3 direction = end - start;
            Distance = direction.magnitude;
            Duration = Distance / this.Speed;
            this.vector = direction / Duration;
        }

        public WorldLineWay(Vector3 startPos, Vector3 endPos, bool flipX, float speed, Vector3Int animations)
            : this(startPos, endPos, speed, animations)
        {
            // 2D moments get flip -1 when flipX is set and 1 otherwise.
            flip = flipX ? -1 : 1;
            is3D = false;
        }

        public WorldLineWay(Vector3 startPos, Vector3 endPos, Vector3 rotation, float speed, Vector3Int animations)
            : this(startPos, endPos, speed, animations)
        {
            this.rotation = rotation;
            is3D = true;
        }

        public override WorldMoveMoment GetMoment(float time)
        {
            // time is not clamped here, so values outside 0..Duration extrapolate past start or
            // end.
            Vector3 pos = start + time * vector;
            int animation = GetAnimation(time);
            if (is3D)
            {
                return WorldMoveMoment3D.Spawn(pos, rotation, animation);
            }
            else
            {
                return WorldMoveMoment2D.Spawn(pos, flip, animation);
            }
        }
    }

    /// <summary>
    /// Subclasses set Distance and Duration; Animations holds the animation values for before the
    /// start, while moving and at the end in x, y and z.
    /// </summary>
    public abstract class WorldMoveWay
    {
        public float Distance { get; protected set; }
        public float Duration { get; protected set; }
        public float Speed { get; protected set; }
        public Vector3Int Animations { get; protected set; }

        public WorldMoveWay(float speed, Vector3Int animations)
        {
            // Negative speeds fall back to 1, while zero is kept (WorldWaitWay passes 0).
            this.Speed = speed >= 0 ? speed : 1f;
            this.Animations = animations;
        }

        public abstract WorldMoveMoment GetMoment(float time);

        protected bool RangeTime(float time)
        {
            return time > 0 && time < Duration;
        }

        /// <summary>
        /// The time left after this way; zero or below means the time falls inside it, which is how
        /// the path and team walks find the active way.
        /// </summary>
        public virtual float GetOver(float time)
        {
            return time - Duration;
        }

        /// <summary>
        /// x at or before the start, z at or after the end (allowing for float rounding), y in
        /// between.
        /// </summary>
        public int GetAnimation(float time)
        {
            if (time <= 0)
            {
                return Animations.x;
            }
            else if (time >= Duration || Mathf.Approximately(time, Duration))
            {
                return Animations.z;
            }
            else
            {
                return Animations.y;
            }
        }
    }

    /// <summary>
    /// Follows a polyline of corners at constant speed and snaps each sampled point onto the nav
    /// layer when the downward raycast hits; it needs at least two corners.
    /// </summary>
    public class WorldNavWay : WorldMoveWay
    {
        protected WorldNavSegment[] segments;
        public WorldNavWay(Vector3[] corners, float speed, Vector3Int animations)
            : base(speed, animations)
        {
            // Distance is the 3D polyline length, and Duration sums each segment's 3D length
            // divided by Speed.
            Distance = Common.MathUtil.GetPathLength_3D(corners);
            Duration = 0;
            segments = new WorldNavSegment[corners.Length - 1];
            for (int i = 0; i < segments.Length; i++)
            {
                segments[i] = new WorldNavSegment(corners[i], corners[i + 1], Speed);
                Duration += segments[i].duration;
            }
            if (Duration <= 0) Debug.LogErrorFormat("存在问题的路线设置 {0} {1}", corners[0], corners[corners.Length - 1]);
        }

        public override WorldMoveMoment GetMoment(float time)
        {
            int animation = GetAnimation(time);
            for (int i = 0; i < segments.Length; i++)
            {
                WorldNavSegment session = segments[i];
                time = session.OverTime(time);
                if (time <= 0)
                {
                    float pass = session.duration + time;
                    Vector3 pos = session.GetPosition(pass);
                    Vector3 point;
                    if (WorldUtilityHelper.RaycastPointToPosition(new Vector2(pos.x, pos.z), 1 << SceneDefault.LAYER_NAV, out point))
                    {
                        pos = point;
                    }
                    // The segment's velocity x serves as the flip value, so facing can change from
                    // one segment to the next.
                    return WorldMoveMoment2D.Spawn(pos, session.vector.x, animation);
                }
            }
            // Past the end the last corner is returned without snapping.
            WorldNavSegment last = segments[segments.Length - 1];
            return WorldMoveMoment2D.Spawn(last.end, last.vector.x, animation);
        }

        /// <summary>
        /// vector is scaled to a per-second velocity, so GetPosition(pass) gives the point reached
        /// after pass seconds on this segment.
        /// </summary>
        public class WorldNavSegment
        {
            public Vector3 begin;
            public Vector3 end;
            public float duration;
            public Vector3 vector;

            public WorldNavSegment(Vector3 begin, Vector3 end, float speed)
            {
                this.begin = begin;
                this.end = end;
                this.vector = end - begin;
                this.duration = vector.magnitude / speed;
                this.vector /= duration;
            }

            public Vector3 GetPosition(float pass)
            {
                return begin + vector * pass;
            }

            public float OverTime(float time)
            {
                return time - duration;
            }
        }
    }

    /// <summary>
    /// 在原地等待某个时间
    /// </summary>
    public class WorldWaitWay : WorldMoveWay
    {
        protected Vector3 point;

        /// <summary>
        /// Duration is the wait; GetMoment always returns the same point with flip 0, and only the
        /// animation changes with time.
        /// </summary>
        public WorldWaitWay(Vector3 point, float wait, Vector3Int animations)
            : base(0, animations)
        {
            this.point = point;
            Distance = 0;
            Duration = wait;
        }

        public override WorldMoveMoment GetMoment(float time)
        {
            return WorldMoveMoment2D.Spawn(point, 0, GetAnimation(time));
        }
    }

    /// <summary>
    /// Ways组成Path
    /// </summary>
    public class WorldMovePath
    {
        public WorldMoveWay[] Ways { get; protected set; }
        public WorldLoopType LoopType { get; protected set; }
        /// <summary>
        /// count 为-1是 无限循环
        /// </summary>
        public int Count { get; protected set; }
        /// <summary>
        /// One lap: the sum of the ways' durations.
        /// </summary>
        public float Duration { get; protected set; }

        public WorldMovePath(WorldMoveWay[] ways, WorldLoopType loop, int number)
        {
            this.Ways = ways;
            this.LoopType = loop;
            this.Count = number;
            Duration = 0;
            foreach (var way in ways)
            {
                Duration += way.Duration;
            }
        }

        /// <summary>
        /// The full length over all laps, with Count 0 or below counting as endless; a 4-second lap
        /// with Count 3 gives 12.
        /// </summary>
        public float GetCountDuration()
        {
            if (Count > 0)
            {
                return Duration * Count;
            }
            else
            {
                return float.PositiveInfinity;
            }
        }

        /// <summary>
        /// For Count 0 or more, the time left after all laps; for a negative Count, time % Duration
        /// - Duration, which stays below zero for nonnegative time, so an endless path always takes
        /// the time. With Duration 4 and time 10 that gives -2.
        /// </summary>
        public float GetOver(float time)
        {
            if (Count >= 0)
            {
                return time - Duration * Count;
            }
            else
            {
                return time % Duration - Duration;
            }
        }

        public WorldMoveWay GetWay(int index)
        {
            return Ways[index];
        }

        /// <summary>
        /// Wraps by subtraction, so an exact multiple lands on Duration rather than 0 and keeps the
        /// lap's end pose; 9 with Duration 4 gives 1, 8 gives 4.
        /// </summary>
        protected float GetRestartTime(float time)
        {
            while (time > Duration)
            {
                time -= Duration;
            }
            return time;
        }

        /// <summary>
        /// Even laps run forward and odd laps backward: with Duration 4, time 6 is lap 1 and 2 in,
        /// giving 4 - 2 = 2; time 9 is lap 2 and gives 1.
        /// </summary>
        protected float GetYoyoTime(float time)
        {
            int ping = Mathf.FloorToInt(time / Duration);
            float single = time - ping * Duration;
            if (ping % 2 == 0)
            {
                return single;
            }
            else
            {
                return Duration - single;
            }
        }

        /// <summary>
        /// Any loop type other than Yoyo wraps like Restart.
        /// </summary>
        public float GetTimePosition(float time)
        {
            switch (LoopType)
            {
                case WorldLoopType.Restart:
                    return GetRestartTime(time);
                case WorldLoopType.Yoyo:
                    return GetYoyoTime(time);
                default:
                    return GetRestartTime(time);
            }
        }

        public WorldMoveMoment GetPathMoment(float time)
        {
            // complete counts the finished laps before the time is folded into one lap, and
            // decides whether a Yoyo moment is reversed.
            int complete = Mathf.FloorToInt(time / Duration);
            time = GetTimePosition(time);
            for (int i = 0; i < Ways.Length; i++)
            {
                WorldMoveWay way = Ways[i];
                // The same leftover walk the team uses, here over the ways inside one lap.
                time = way.GetOver(time);
                if (time <= 0)
                {
                    WorldMoveMoment moment = way.GetMoment(way.Duration + time);
                    if (LoopType == WorldLoopType.Yoyo && complete % 2 != 0)
                    {
                        moment.Reverse();
                    }
                    return moment;
                }
            }
            // Reached only when the folded time is still past every way; in Yoyo the last way's
            // end moment is reversed when Count is even.
            WorldMoveWay last = Ways[Ways.Length - 1];
            WorldMoveMoment lastMoment = last.GetMoment(last.Duration);
            if (LoopType == WorldLoopType.Yoyo && this.Count % 2 == 0)
            {
                lastMoment.Reverse();
            }
            return lastMoment;
        }
    }
}
