/*
 * Tracks one pending sub-slot load: target slot names, an id and the DragonDataLoadReq being
 * loaded.
 */
using DragonBones;
using BehaviorDesigner.Runtime;

namespace ActorSystem
{
    public class SubSlotLoadReq
    {
        public string targetSlot;
        public string targetSlotSubSlot;
        public int id;
        public DragonDataLoadReq reqObj;

        /// <summary>
        /// The request is released and then nulled, so a second Clean does not release it again.
        /// </summary>
        public void Clean()
        {
            this.targetSlot = string.Empty;
            this.targetSlotSubSlot = string.Empty;
            this.id = 0;
            if (this.reqObj != null)
            {
                this.reqObj.Release();
                this.reqObj = null;
            }
        }
    }    
}
