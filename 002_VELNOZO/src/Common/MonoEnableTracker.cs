/*
 * Raises events configured in the inspector whenever this component is enabled or disabled, so
 * other objects can react to it, or its GameObject, being activated or deactivated.
 */
using UnityEngine;
using UnityEngine.Events;

namespace Common
{
    public class MonoEnableTracker : MonoBehaviour
    {
        public OnEnableHandler m_onEnableEvent = new OnEnableHandler();
        public OnEnableHandler m_onDisableEvent = new OnEnableHandler();

        [System.Serializable]
        public class OnEnableHandler : UnityEvent {}

        protected void OnEnable()
        {
            m_onEnableEvent.Invoke();
        }

        protected void OnDisable()
        {
            m_onDisableEvent.Invoke();
        }
    }
}
