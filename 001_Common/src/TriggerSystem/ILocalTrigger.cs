using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    /// <summary>
    /// Triggers can nest through ChildrenTriggers.
    /// </summary>
    public interface ILocalTrigger
    {
        uint TriggerID { get; }
        Transform TriggerTransform { get; }
        float TriggerRadius { get; }       
        List<ILocalTrigger> ChildrenTriggers { get; }
        int EnterCount { get; }
        /// <summary>
        /// True when the contact has entered and not yet left.
        /// </summary>
        bool WasEntered(ITriggerContact obj);
        void OnAwakeTrigger();
        void OnDestroyTrigger();
        void OnEnter(ITriggerContact obj);
        void OnLeave(ITriggerContact obj);
        void OnExit(ITriggerContact obj);
        void OnTouching(ITriggerContact obj);
        void OnTouchingSelf(ITriggerContact obj);
        /// <summary>
        /// Tested before OnEnter to decide whether the contact counts as entered.
        /// </summary>
        bool CheckEnter(ITriggerContact obj);
    }
}
