/*
 * Drives a group of world objects along a chain of paths over time. The constructor totals the
 * paths' looped lengths into Duration and flags the members as moving. Each OnUpdate or Goto
 * advances Pass, asks the subclass for one moment per member through GetMoments, applies each
 * moment to its member, recycles the moments and fires onComplete once Pass reaches Duration.
 * GetMoment is the shared helper subclasses use to find which path holds a given team time.
 * Members can join or leave while the team runs, and their moving flag follows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace WorldObject
{
    public abstract class WorldMoveTeam
    {
        public string Key { get; protected set; }
        public float Pass { get; protected set; }
        public float Duration { get; protected set; }
        public bool Running { get; protected set; }

        /// <summary>
        /// 展开时间点
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        protected abstract List<WorldMoveMoment> GetMoments(float time);

        protected List<WorldMovePath> paths;
        protected List<WorldObjectData> members;
        /// <summary>
        /// Receives the key and the raw Pass, which can exceed Duration by the overshoot of the
        /// last step.
        /// </summary>
        [HideInInspector] public System.Action<string, float> onComplete;

        /// <summary>
        /// Duration sums each path's looped length, so a path with Count 0 or below makes it
        /// infinite; every member is marked moving right away.
        /// </summary>
        public WorldMoveTeam(string key, WorldMovePath[] paths, WorldObjectData[] members)
        {
            this.Key = key;
            this.paths = new List<WorldMovePath>(paths);
            this.members = new List<WorldObjectData>(members);

            Duration = 0;
            foreach (var p in paths)
            {
                Duration += p.GetCountDuration();
            }
            Pass = 0;
            Running = true;
            foreach (var m in this.members)
            {
                m.SetMoving(Running);
            }
        }

        /// <summary>
        /// Walks the paths in order, subtracting each path's looped length until time reaches zero
        /// or below, then turns the leftover back into that path's local time. With two once-only
        /// paths of 4 and 6 seconds and time 7, the first leaves 3, the second leaves -3, so the
        /// second path is sampled at 6 - 3 = 3. An endless path (Count -1) always stops the walk;
        /// past every path, the last one is sampled at its own Duration.
        /// </summary>
        protected WorldMoveMoment GetMoment(float time)
        {
            for (int i = 0; i < paths.Count; i++)
            {
                var path = paths[i];
                time = path.GetOver(time);
                if (time <= 0)
                {
                    return path.GetPathMoment(path.Duration * Mathf.Max(1, path.Count) + time);
                }
            }
            var last = paths[paths.Count - 1];
            return last.GetPathMoment(last.Duration);
        }

        public void OnUpdate(float delta)
        {
            // Once finished, forward steps are ignored, but a zero or negative delta still gets
            // through, which lets Goto rewind a completed team.
            if (Pass >= Duration && delta > 0)
            {
                return;
            }
            float passTime = Pass + delta;
            // A total below zero moves nothing but is still stored in Pass, so a later step must
            // bring it back above zero first.
            if (passTime >= 0)
            {
                // Clamping keeps members resting at the path end when a step overshoots.
                float compare = Mathf.Clamp(passTime, 0, Duration);
                var moments = GetMoments(compare);

                // moments is read by member position, so GetMoments must return at least one entry
                // per member.
                for (int i = 0; i < members.Count; i++)
                {
                    var member = members[i];
                    WorldMoveMoment moment = moments[i];
                    moment.SetData(member);
                }
                // Moments are recycled right after SetData, so nothing should hold on to them past
                // this step.
                for (int i = moments.Count - 1; i >= 0; i--)
                {
                    moments[i].Recycle();
                }
                moments.Clear();
            }
            Pass = passTime;
            // Fires on the step that crosses Duration; later positive steps return early, so it
            // repeats only if Goto or a non-positive delta re-enters.
            if (passTime >= Duration)
            {
                onComplete?.Invoke(this.Key, passTime);
            }
        }

        public void SetRunning(bool running)
        {
            this.Running = running;
        }

        public void AddPath(WorldMovePath path)
        {
            this.paths.Add(path);
            if (path.Count > 0)
            {
                // Like the constructor, this adds the path's full looped length.
                Duration += path.GetCountDuration();
            }
            else
            {
                // A path with Count zero or below never ends, so the team duration becomes
                // infinite.
                Duration = float.PositiveInfinity;
            }
        }

        public void RemoveMember(WorldObjectData member)
        {
            // The moving flag is cleared even if the member was not in the list.
            members.Remove(member);
            member.SetMoving(false);
        }

        public bool ContainMember(WorldObjectData member)
        {
            return members.Contains(member);
        }

        public void AddMember(WorldObjectData member)
        {
            members.Add(member);
            member.SetMoving(true);
        }

        /// <summary>
        /// 跳过时间
        /// </summary>
        /// <param name="time"></param>
        public void Goto(float time)
        {
            // Turns an absolute team time into a delta; a time earlier than Pass gives a negative
            // delta, which bypasses the finished check in OnUpdate.
            OnUpdate(time - Pass);
        }

        public void BindMember()
        {
            foreach (var member in this.members)
            {
                member.SetMoving(true);
            }
        }
        public void ReleaseMember()
        {
            // Clears Running as well as each member's moving flag; BindMember re-flags the members
            // but leaves Running as it is.
            Running = false;
            foreach (var member in this.members)
            {
                member.SetMoving(false);
            }
        }

        public WorldObjectData[] GetMembers()
        {
            return members.ToArray();
        }
    }
}
