/*
 * Turns one component of the PVDragonActor on this GameObject on or off when the task starts;
 * index defaults to -1 and is passed through as it is.
 */
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class PVShowComponent : Action
    {
        public int index = -1;
        public bool show;
        protected DragonBonesHelper.PVDragonActor m_Actor;
        public override void OnAwake()
        {
            m_Actor = gameObject.GetComponent<DragonBonesHelper.PVDragonActor>();
        }
        public override void OnStart()
        {
            if (m_Actor != null)
            {
                m_Actor.SetComponentActive(index, show);
            }
        }
        public override void OnEnd()
        {
        }
    }
}
