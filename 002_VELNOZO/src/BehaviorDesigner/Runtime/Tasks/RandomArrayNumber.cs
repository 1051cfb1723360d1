/*
 * Stores one random entry of ArrayOfInteger in storeResult, each index equally likely because the
 * integer Random.Range excludes Count. An empty list leaves storeResult unchanged, and the task
 * always succeeds.
 */
using System;
using System.Collections.Generic;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class RandomArrayNumber : Action
    {
        public List<int> ArrayOfInteger = new List<int>();
        public SharedInt storeResult;
        public override TaskStatus OnUpdate()
        {
            if (ArrayOfInteger.Count > 0)
            {
                int random = UnityEngine.Random.Range(0, ArrayOfInteger.Count);
                storeResult.Value = ArrayOfInteger[random];
            }
            return TaskStatus.Success;
        }
        public override void OnReset()
        {
        }
    }
}
