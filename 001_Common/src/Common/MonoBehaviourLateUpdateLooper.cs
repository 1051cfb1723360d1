/*
 * Runs the shared base-class dispatch from Unity's LateUpdate, calling each registered target's
 * OnMonoBehaviourLateUpdate.
 */
using UnityEngine;

namespace Common
{
    public class MonoBehaviourLateUpdateLooper : MonoBehaviourUpdateLooperBase
    {
        private void LateUpdate()
        {
            Update_Impl();
        }

        protected override void OnUpdate(MonoBehaviourUpdateProxy m)
        {
            m.target.OnMonoBehaviourLateUpdate();
        }
    }
}
