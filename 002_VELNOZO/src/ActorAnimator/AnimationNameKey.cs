/*
 * Static access to the dbanimationstate table by ID, with row 0 as the default; m_Data must be
 * assigned before any lookup.
 */
using UnityEngine;
using ConfigData;

namespace ActorAnimator
{
    public static class AnimationNameKey
    {
        public static RawDataIntDictionary<dbanimationstate> m_Data;

        public static dbanimationstate Get(int ID)
        {
            return m_Data.Get(ID);
        }

        public static dbanimationstate Default
        {
            get
            {
                return m_Data.Get(0);
            }
        }
    }
}
