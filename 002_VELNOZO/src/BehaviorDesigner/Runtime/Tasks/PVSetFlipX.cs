/*
 * Sets the horizontal flip of the PVDragonActor on this GameObject to flipX when the task starts,
 * and does nothing if the GameObject has no such component.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class PVSetFlipX : Action
    {
        public bool flipX;
        protected DragonBonesHelper.PVDragonActor m_Actor;
        public override void OnAwake()
        {
            m_Actor = gameObject.GetComponent<DragonBonesHelper.PVDragonActor>();
        }
        public override void OnStart()
        {
            if (m_Actor != null)
            {
                m_Actor.SetFlipX(flipX);
            }
        }
        public override void OnEnd()
        {
        }
    }
}
