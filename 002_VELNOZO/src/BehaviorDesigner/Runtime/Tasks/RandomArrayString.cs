/*
 * Writes a uniformly chosen string from ArrayOfInteger into storeResult; the integer Random.Range
 * excludes Count, so every index is valid. An empty list keeps the old value, and the task always
 * succeeds.
 */
using System;
using System.Collections.Generic;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class RandomArrayString : Action
    {
        public List<string> ArrayOfInteger = new List<string>();
        public SharedString storeResult;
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
