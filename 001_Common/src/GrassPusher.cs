/*
 * Trigger contact that adds itself to mGridEventSystem.TriggerContacts in Awake, so
 * mGridEventSystem must already be assigned.
 */
using UnityEngine;
using TriggerSystem;

public class GrassPusher : TriggerContact {
    public GridWorld mGridEventSystem;

    void Awake()
    {
        mGridEventSystem.TriggerContacts.Add(this); 
    }
}
