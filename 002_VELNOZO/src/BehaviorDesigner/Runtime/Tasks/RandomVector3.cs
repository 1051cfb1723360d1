/*
 * Draws each component of a random vector independently between min and max, stores it in
 * storeResult and succeeds on every update.
 */
using System;
using UnityEngine;
namespace BehaviorDesigner.Runtime.Tasks
{
    public class RandomVector3 : Action
    {
        public SharedVector3 min;
        public SharedVector3 max;
        public bool inclusive;
        public SharedVector3 storeResult;
        public override TaskStatus OnUpdate()
        {
            Vector3 random = new Vector3();
            // The float Random.Range already includes both ends, so the +1 widens the range: with
            // min 0 and max 2 each component falls in [0, 3].
            if (inclusive)
            {
                random.x = UnityEngine.Random.Range(min.Value.x, max.Value.x + 1);
                random.y = UnityEngine.Random.Range(min.Value.y, max.Value.y + 1);
                random.z = UnityEngine.Random.Range(min.Value.z, max.Value.z + 1);
            }
            else
            {
                random.x = UnityEngine.Random.Range(min.Value.x, max.Value.x);
                random.y = UnityEngine.Random.Range(min.Value.y, max.Value.y);
                random.z = UnityEngine.Random.Range(min.Value.z, max.Value.z);
            }
            storeResult.Value = random;
            return TaskStatus.Success;
        }
        public override void OnReset()
        {
            // Resets both bounds and the result to the zero vector.
            min.Value = max.Value = new Vector3(0, 0, 0);
            inclusive = false;
            storeResult.Value = new Vector3(0, 0, 0);
        }
    }
}
