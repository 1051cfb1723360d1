/*
 * Keeps one pose entry per priority, sorted with the highest priority first; that first entry is
 * the current pose. An empty list yields a default pose with priority -255 and ID 0. PushPose and
 * PopPose return whether the current pose ID changed, so callers can react only on true.
 */
using System.Collections.Generic;

namespace ActorSystem
{
    public class ModelPoseManager
    {
        private static PoseConfig s_DefaultPose = new PoseConfig()
        {
            priority = -255,
            poseID = 0,
            heightOffset = 0f,
        };
        private List<PoseConfig> m_PoseHighPriorityList = new List<PoseConfig>();
        /// <summary>
        /// Orders by descending priority, so index 0 holds the highest; ties cannot occur because
        /// PushPose keeps priorities unique.
        /// </summary>
        private static int SortFunc(PoseConfig a, PoseConfig b)
        {
            if (a.priority > b.priority) return -1;
            else if (a.priority < b.priority) return 1;

            else return 0;
        }

        public PoseConfig currentPose
        {
            get
            {
                if (m_PoseHighPriorityList.Count == 0)
                    return s_DefaultPose;

                return m_PoseHighPriorityList[0];
            }
        }

        public int currentPoseID
        {
            get { return currentPose.poseID; }
        }

        public float heightOffset
        {
            get { return currentPose.heightOffset; }
        }

        public int curPriority
        {
            get { return currentPose.priority; }
        }

        public bool PushPose(int priority, int newPoseID, float heightOffset)
        {
            int index;
            for (int i = 0; i < m_PoseHighPriorityList.Count; ++i)
            {
                PoseConfig pose = m_PoseHighPriorityList[i];
                if (pose.priority == priority)
                {//same priority
                    if (pose.poseID == newPoseID)
                    {//check same poseid
                        return false;
                    }

                    // Replacing the ID at an existing priority keeps that entry's old height
                    // offset; true is returned only when the entry is the current one at index 0.
                    pose.poseID = newPoseID;
                    m_PoseHighPriorityList[i] = pose;

                    return i == 0;
                }
            }

            m_PoseHighPriorityList.Add(new PoseConfig() { priority = priority, poseID = newPoseID, heightOffset = heightOffset });
            if (m_PoseHighPriorityList.Count == 1)
                return s_DefaultPose.poseID != newPoseID;

            // Example: the current pose is ID 5 at priority 10 and ID 7 is pushed at priority 3;
            // sorting leaves 5 first, so false is returned.
            index = currentPoseID;
            m_PoseHighPriorityList.Sort(SortFunc);
            return currentPoseID != index;
        }

        public bool PopPose(int priority)
        {
            int index = currentPoseID;
            for (int i = 0; i < m_PoseHighPriorityList.Count; ++i)
            {
                if (m_PoseHighPriorityList[i].priority == priority)
                {
                    m_PoseHighPriorityList.RemoveAt(i);
                    break;
                }
            }

            return currentPoseID != index;
        }

        public void Reset()
        {
            m_PoseHighPriorityList.Clear();
        }
    }
}
