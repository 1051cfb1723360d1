/*
 * Calls ShowUI with index on the PVDragonActor attached to this GameObject when the task starts;
 * the call is skipped if OnAwake found no such component.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class PVShowUIComponent : Action
    {
        public int index = -1;
        protected DragonBonesHelper.PVDragonActor m_Actor;
        public override void OnAwake()
        {
            m_Actor = gameObject.GetComponent<DragonBonesHelper.PVDragonActor>();
        }
        public override void OnStart()
        {
            if (m_Actor != null)
            {
                m_Actor.ShowUI(index);
            }
        }
        public override void OnEnd()
        {
        }
    }
}
