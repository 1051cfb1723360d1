/*
 * Reusable slot for one update target; enabled reads the target's own enabled flag.
 */
using UnityEngine;

namespace Common
{
    public class MonoBehaviourUpdateProxy
    {
        public IMonoBehaviourUpdate target;

        public bool enabled
        {
            get { return target.enabled; }
        }
    }
}
