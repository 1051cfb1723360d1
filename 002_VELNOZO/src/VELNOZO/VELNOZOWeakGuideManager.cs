/*
 * A static registry, shared process-wide, maps instance ids to weak-guide components. Adding keeps
 * an existing non-null entry, and a lookup that finds null drops that key.
 */
using System.Collections.Generic;
using UnityEngine;

namespace VELNOZO
{
    public static class VELNOZOWeakGuideManager
    {
        static readonly Dictionary<int, VELNOZOWeakGuideComponent> guideList = new Dictionary<int, VELNOZOWeakGuideComponent>();

        public static void AddComponent(int instanceID,VELNOZOWeakGuideComponent com)
        {
            VELNOZOWeakGuideComponent existing = null;
            guideList.TryGetValue(instanceID, out existing);
            // A second component registered under an id that already holds one is ignored, and the
            // first one stays.
            if(existing == null)
            {
                guideList.Add(instanceID, com);
            }
        }

        public static void RemoveComponent(int instanceID)
        {
            VELNOZOWeakGuideComponent existing;
            // Removing an id that isn't registered does nothing.
            if (guideList.TryGetValue(instanceID, out existing))
            {
                guideList.Remove(instanceID);
            }
        }

        public static VELNOZOWeakGuideComponent GetComponent(int instanceID)
        {
            VELNOZOWeakGuideComponent tem ;
            guideList.TryGetValue(instanceID,out tem);
            // An entry whose stored component compares equal to null is removed here, so stale ids
            // don't linger; a missing id just returns null.
            if(tem == null)
            {
                guideList.Remove(instanceID);
            }
            return tem;
        }
    }
}
