using System;
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public class LocalTriggerBase : MonoBehaviour, ILocalTrigger
    {
        /// <summary>
        /// Ids come from a static counter starting at 1, unique within the process while it runs.
        /// </summary>
        public uint mTriggerID;
        public int mEnterCount;
        public float mTriggerRadius = 1f;
        public static uint s_TriggerID = 0;

        public uint TriggerID => this.mTriggerID;

        public Transform TriggerTransform => this.transform;

        public float TriggerRadius => this.mTriggerRadius;

        public int EnterCount => this.mEnterCount;

        public virtual List<ILocalTrigger> ChildrenTriggers => null;

        public virtual void OnAwakeTrigger() => this.mTriggerID = ++LocalTriggerBase.s_TriggerID;

        public virtual void OnDestroyTrigger()
        {
        }

        /// <summary>
        /// Entry state lives on the contact as a set of trigger ids, so one trigger can track many
        /// contacts.
        /// </summary>
        public virtual bool WasEntered(ITriggerContact obj) => obj.TouchingIDs.Contains(this.mTriggerID);

        public virtual void OnEnter(ITriggerContact obj)
        {
            ++this.mEnterCount;
            obj.TouchingIDs.Add(this.mTriggerID);
        }

        public virtual void OnLeave(ITriggerContact obj)
        {
            // Callers check WasEntered first; an unchecked call would push the count below zero.
            --this.mEnterCount;
            obj.TouchingIDs.Remove(this.mTriggerID);
        }

        public virtual void OnExit(ITriggerContact obj)
        {
            if (obj != null)
            {
                // Skipped unless this contact is recorded, so the count cannot go negative here.
                if (!obj.TouchingIDs.Contains(this.mTriggerID))
                    return;
                obj.TouchingIDs.Remove(this.mTriggerID);
                --this.mEnterCount;
            }
            else
                this.mEnterCount = 0;
        }

        public virtual bool CheckEnter(ITriggerContact obj) => false;

        public virtual void OnTouchingSelf(ITriggerContact ga)
        {
        }

        public virtual void OnTouching(ITriggerContact ga)
        {
            // Enter fires once per contact; OnTouchingSelf then runs every check while still in
            // range.
            if (this.CheckEnter(ga))
            {
                if (!this.WasEntered(ga))
                    this.OnEnter(ga);
                this.OnTouchingSelf(ga);
            }
            else
            {
                if (!this.WasEntered(ga))
                    return;
                this.OnLeave(ga);
            }
        }

        public virtual void Awake() => this.OnAwakeTrigger();
    }
}
