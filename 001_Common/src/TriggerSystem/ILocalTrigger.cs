/*
 * Contract for a trigger with an ID, transform, radius and child triggers that keeps an enter
 * count and per-contact entered state. It receives enter, leave, exit, touching and self-touching
 * calls, and CheckEnter returns whether a contact counts as entering.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public interface ILocalTrigger
    {
        uint TriggerID { get; }
        Transform TriggerTransform { get; }
        float TriggerRadius { get; }       
        List<ILocalTrigger> ChildrenTriggers { get; }
        int EnterCount { get; }
        bool WasEntered(ITriggerContact contact);
        void OnAwakeTrigger();
        void OnDestroyTrigger();
        void OnEnter(ITriggerContact contact);
        void OnLeave(ITriggerContact contact);
        void OnExit(ITriggerContact contact);
        void OnTouching(ITriggerContact contact);
        void OnTouchingSelf(ITriggerContact contact);
        bool CheckEnter(ITriggerContact contact);
    }
}
