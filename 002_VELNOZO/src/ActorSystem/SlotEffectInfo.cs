/*
 * Describes an effect attached to a named bone: the effect ID, offset, scale, sorting order offset
 * and a Handle that starts at -1. Each instance receives an ID from a static counter.
 */
using UnityEngine;

namespace ActorSystem
{
    public class SlotEffectInfo
    {
        /// <summary>
        /// This counter is shared by every instance and never reset, so IDs run 0, 1, 2… in
        /// construction order across all instances.
        /// </summary>
        private static int g_ID = 0;
        public int ID;
        public int EffectID;
        public int Handle;

        public string BoneName;
        public Vector3 Offset = Vector3.zero;
        public Vector3 Scale = Vector3.zero;
        public int OrderOffset = 0;

        public SlotEffectInfo(int effecID, string boneName, Vector3 offset, Vector3 scale, int OrderOffset)
        {
            ID = g_ID++;
            EffectID = effecID; BoneName = boneName;
            Handle = -1;
            Offset = offset;
            Scale = scale;
            this.OrderOffset = OrderOffset;
        }
    }
}
