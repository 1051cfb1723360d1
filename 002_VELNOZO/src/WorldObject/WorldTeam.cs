/*
 * Concrete team layouts over WorldMoveTeam. Followers sample one path moment and shift a clone of
 * it by a per-member offset, a group gives every member the same moment, and a single walker is a
 * group of one. Each class reuses one static list for its GetMoments results, so the list stays
 * valid only until the next call on any team of that class.
 */
using System.Collections.Generic;
using UnityEngine;

namespace WorldObject
{
    /// <summary>
    /// 随从
    /// </summary>
    public class WorldOffsetTeam : WorldMoveTeam
    {
        /// <summary>
        /// Shared by every WorldOffsetTeam; OnUpdate clears it after applying the moments.
        /// </summary>
        static List<WorldMoveMoment> m_Moments = new List<WorldMoveMoment>();

        public Vector3[] Offsets { get; protected set; }

        public WorldOffsetTeam(string key, WorldMovePath[] paths, WorldObjectData[] members, Vector3[] offsets)
            : base(key, paths, members)
        {
            Offsets = offsets;
        }

        protected override List<WorldMoveMoment> GetMoments(float time)
        {
            // Offsets is read by member position, so it needs at least as many entries as there
            // are members, including any added later by AddMember.
            int count = members.Count;
            m_Moments.Clear();
            if (count > 0)
            {
                WorldMoveMoment moment = GetMoment(time);
                for (int i = 0; i < members.Count; i++)
                {
                    // Each member gets its own clone so the offsets do not pile up on one
                    // instance; with no members no moment is sampled at all.
                    WorldMoveMoment offMoment = moment.CloneObject();
                    offMoment.position += Offsets[i];
                    m_Moments.Add(offMoment);
                }
            }
            return m_Moments;
        }
    }

    /// <summary>
    /// 集体
    /// </summary>
    public class WorldSimpleTeam : WorldMoveTeam
    {
        static List<WorldMoveMoment> m_Moments = new List<WorldMoveMoment>();

        public WorldSimpleTeam(string key, WorldMovePath[] paths, WorldObjectData[] members)
            : base(key, paths, members)
        {
        }

        protected override List<WorldMoveMoment> GetMoments(float time)
        {
            m_Moments.Clear();
            WorldMoveMoment moment = GetMoment(time);
            int count = members.Count;
            for (int i = 0; i < count; i++)
            {
                // The same moment instance is repeated for every member.
                m_Moments.Add(moment);
            }
            return m_Moments;
        }
    }

    /// <summary>
    /// 独行
    /// </summary>
    public class WorldSingelTeam : WorldSimpleTeam
    {
        public WorldSingelTeam(string key, WorldMovePath[] paths, WorldObjectData member)
            : base(key, paths, new WorldObjectData[] { member })
        {
        }
    }
}
