/*
 * Keeps at most one expand UI per type on the parent widget, mapping each type to the GUID
 * returned by parent.GreateExpandUI. A call with a callback reuses a live entry or creates one,
 * and a call with a null callback removes the entry for that type. The return value is the GUID
 * used or removed, or -1 when there is no parent or nothing to remove.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

namespace VELNOZO
{
    public class VELNOZOCommonItemSign : MonoBehaviour
    {
        public VELNOZOWidgetBase parent = null;
        Dictionary<int, int> lookup = new Dictionary<int, int>();
        public int AddSign(int index, int type, Action<int> callback)
        {
            if (parent == null)
            {
                return -1;
            }
            int expandUIGUID = 0;
            if (callback != null)
            {
                if (lookup.TryGetValue(type, out expandUIGUID))
                {
                    // A stored GUID whose widget no longer exists is removed from both the parent
                    // and the map, then a fresh one is created below.
                    if (parent.GetExpandUIWidgetBase(expandUIGUID) != null)
                    {
                        callback(expandUIGUID);
                        return expandUIGUID;
                    }
                    else
                    {
                        parent.RemoveExpandUI(expandUIGUID);
                        lookup.Remove(type);
                    }
                }
                expandUIGUID = parent.GreateExpandUI(index, type, callback);
                lookup[type] = expandUIGUID;
                return expandUIGUID;
            }
            else
            {
                if (lookup.TryGetValue(type, out expandUIGUID))
                {
                    parent.RemoveExpandUI(expandUIGUID);
                    lookup.Remove(type);
                    return expandUIGUID;
                }
            }
            return -1;
        }

        void OnDestroy()
        {
            if (parent == null)
            {
                return;
            }
            // Only the map is cleared; the expand UIs themselves are not removed from the parent.
            if (lookup.Count > 0)
            {
                lookup.Clear();
            }
        }
    }
}
