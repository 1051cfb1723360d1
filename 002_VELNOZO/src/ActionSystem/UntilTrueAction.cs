/*
 * Returns Running until the bool in shared variable 0 becomes true, then succeeds.
 */
using System;
using UnityEngine;

namespace ActionSystem
{
    /// <summary>
    /// 等到TRUE再跑
    /// </summary>
    public class UntilTrueAction : Action
	{
        /// <summary>
        /// When true, which is the default, the flag is consumed on success. It is loaded from data
        /// after the base fields.
        /// </summary>
        public bool IsTrigger = true;

        public bool BoolValue
        {
            get { return GetSharedVariable<bool>(0); }
            set { SetSharedVariable(0,value); }
        }
        
        public override ActionType typeid
        {
            get { return ActionType.UntilTrue; }
        }

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);

            IsTrigger = data.ReadBool();
        }

        protected override void OnStart()
		{

		}

        protected override ActionStatus OnUpdate()
        {
            if (BoolValue == false)
            {
                return ActionStatus.Running;
            }
            else
            {
                // Example with IsTrigger on: once the flag is set true, one update returns Success
                // and clears it, and a rerun waits again until something sets it true.
                if (IsTrigger)
                {
                    BoolValue = false;
                }
                return ActionStatus.Success;
            }
        }
        
        protected override void OnEnd()
        {
        }
        
        protected override void OnActionRunnerComplete()
        {
        }
	}
}
