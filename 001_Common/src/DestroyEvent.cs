/*
 * Holds an inspector-editable parameterless UnityEvent; this class itself never invokes it.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class DestroyEvent : MonoBehaviour
{
    [Serializable]
    public class OnDestroyEvent: UnityEvent
    {
        
    }

    public OnDestroyEvent onDestroyEvent = new OnDestroyEvent();
}
