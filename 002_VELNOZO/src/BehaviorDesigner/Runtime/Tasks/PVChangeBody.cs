/*
 * Asks the PVDragonActor on this GameObject to build a model from modelID, comps, AnimName and
 * repeatTime when the task starts, always passing "ITBuilding" and 0 as the last two arguments.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
    public class PVChangeBody : Action
    {
        public List<int> comps = new List<int>();
        public int modelID;
        public string AnimName;
        public int repeatTime = -1;

        protected DragonBonesHelper.PVDragonActor m_Actor;
        public override void OnAwake()
        {
            m_Actor = gameObject.GetComponent<DragonBonesHelper.PVDragonActor>();
        }
        public override void OnStart()
        {
            if (m_Actor != null)
            {
                // Skipped when OnAwake found no PVDragonActor on the GameObject.
                m_Actor.CreateObject(modelID, comps, AnimName, repeatTime, "ITBuilding", 0);
            }
        }
        public override void OnEnd()
        {
        }
    }
}
