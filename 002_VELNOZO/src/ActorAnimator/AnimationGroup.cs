/*
 * Assigns animation groups to pose and action IDs. Each AnimationGroup lists tagged strings, and
 * AnimationGroupArray.Initialize parses them into two lookups, one keyed by pose and one by
 * action. GetGroupID prefers a pose match and falls back to the action. AnimationGroupManual
 * builds the lookups in Start and forwards queries to them.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace ActorAnimator
{
    public class AnimationGroup : ScriptableObject
    {
        public int groupID;
        public string[] actionIDs;
    }

    public class AnimationGroupArray : ScriptableObject
    {
        public AnimationGroup[] groups;
        public void Initialize()
        {
            m_groupActionLookup.Clear();
            m_groupPoseLookup.Clear();
            // Rebuilt from scratch on each call; Add throws if a pose ID or an action ID appears
            // in more than one entry.
            for (int i = 0; i < groups.Length; ++i) {
                var actionIDs = groups[i].actionIDs;
                for (int j = 0; j < actionIDs.Length; ++j)
                {
                    int poseID, actionID;
                    // Entries without a recognised tag are skipped.
                    if (ParseRegex(actionIDs[j], out poseID, out actionID))
                    {
                        if (poseID != -1)
                        {
                            m_groupPoseLookup.Add(poseID, groups[i].groupID);
                        }
                        else
                        {
                            m_groupActionLookup.Add(actionID, groups[i].groupID);
                        }
                    }
                }
                
            }
        }

        public int GetGroupID(int poseID, int actionID)
        {
            var result = -1;
            // A pose ID of 0 or less skips the pose lookup.
            if(poseID > 0 && m_groupPoseLookup.TryGetValue(poseID, out result))
            {
                return result;
            }
            // TryGetValue sets result to 0 on a miss, so an ID found in neither lookup yields 0,
            // not -1.
            m_groupActionLookup.TryGetValue(actionID, out result);
            return result;
        }

        protected int c_base = 100000;

        // 通过actionID映射
        protected Dictionary<int, int> m_groupActionLookup = new Dictionary<int, int>();

        // 通过poseID映射
        protected Dictionary<int, int> m_groupPoseLookup = new Dictionary<int, int>();

        #region 解析pose#000，action#000

        static private readonly Regex s_regex_action =
            new Regex(@"(.?)#action(\d*\.?\d+%?)", RegexOptions.IgnoreCase);
        static private readonly Regex s_regex_pose =
            new Regex(@"(.?)#pose(\d*\.?\d+%?)", RegexOptions.IgnoreCase);
        /// <summary>
        /// The action tag is tried first, so a string with both tags counts as an action, and only
        /// the first match is used. Example: "run#action12" gives poseID -1 and actionID 12, while
        /// "#pose3" gives poseID 3 and actionID -1.
        /// </summary>
        public static bool ParseRegex(string input, out int poseID, out int actionID)
        {
            foreach (Match match in s_regex_action.Matches(input))
            {
                poseID = -1;
                actionID = int.Parse(match.Groups[2].Value);
                return true;
            }
            foreach (Match match in s_regex_pose.Matches(input))
            {

                poseID = int.Parse(match.Groups[2].Value);
                actionID = -1;
                return true;
            }
            poseID = -1;
            actionID = -1;
            return false;
        }
        #endregion
    }

    public class AnimationGroupManual : MonoBehaviour
    {
        public AnimationGroupArray m_GroupArray;
        public void Start()
        {
            // A GetGroupID call made before Start sees empty lookups.
            m_GroupArray.Initialize();
        }
        public int GetGroupID(int poseID, int actionID)
        {
            return m_GroupArray.GetGroupID(poseID, actionID);
        }
    }
}
