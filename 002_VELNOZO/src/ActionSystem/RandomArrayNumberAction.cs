/*
 * Picks one value at random from ArrayOfInteger, read from the action data, writes it to variable
 * slot 0, and reports Success on its first tick. The integer overload of Random.Range excludes its
 * upper bound, so every index from 0 to Count - 1 can be chosen. An empty list leaves slot 0
 * unchanged.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ActionSystem
{
    public class RandomArrayNumberAction : Action
    {
        public List<int> ArrayOfInteger;

        protected int storeResult
        {
            get { return GetSharedVariable<int>(0); }
            set { SetSharedVariable(0, value); }
        }

        public override ActionType typeid =>  ActionType.RandomArrayNumber;

        public override void ReadActionData(ActionData data)
        {
            base.ReadActionData(data);
            ArrayOfInteger = data.ReadIntList();
        }

        protected override void OnStart()
        {
            
          if (ArrayOfInteger.Count > 0)
            {
                int index = Random.Range(0, ArrayOfInteger.Count);
                storeResult = ArrayOfInteger[index];
            }
        }

        protected override ActionStatus OnUpdate()
        {
                return ActionStatus.Success;
        }

        protected override void OnEnd()
        {
        }

        protected override void OnActionRunnerComplete()
        {
        }
    }
}
