/*
 * Each trigger gets a unique id on Awake and tracks how many contacts are inside it. Each contact
 * records the ids it is inside in its TouchingIDs set. OnTouching compares the CheckEnter test
 * with that record, so OnEnter or OnLeave fires once per crossing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public class LocalTriggerBase : MonoBehaviour, ILocalTrigger
    {
        public uint mTriggerID;
        public int mEnterCount;
        public float mTriggerRadius = 1f;
        /// <summary>
        /// This counter is shared by all triggers. The first trigger to wake gets id 1, so 0 marks
        /// a trigger not yet awoken.
        /// </summary>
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

        public virtual bool WasEntered(ITriggerContact contact) => contact.TouchingIDs.Contains(this.mTriggerID);

        public virtual void OnEnter(ITriggerContact contact)
        {
            ++this.mEnterCount;
            contact.TouchingIDs.Add(this.mTriggerID);
        }

        public virtual void OnLeave(ITriggerContact contact)
        {
            --this.mEnterCount;
            contact.TouchingIDs.Remove(this.mTriggerID);
        }

        public virtual void OnExit(ITriggerContact contact)
        {
            // With a contact, exit acts only if that contact had entered. With null, only the
            // count is reset to zero and no contact's set is changed.
            if (contact != null)
            {
                if (!contact.TouchingIDs.Contains(this.mTriggerID))
                    return;
                contact.TouchingIDs.Remove(this.mTriggerID);
                --this.mEnterCount;
            }
            else
                this.mEnterCount = 0;
        }

        public virtual bool CheckEnter(ITriggerContact contact) => false;

        public virtual void OnTouchingSelf(ITriggerContact contact)
        {
        }

        public virtual void OnTouching(ITriggerContact contact)
        {
            // While a contact is inside, OnTouchingSelf runs on every touching pass, not only the
            // first.
            if (this.CheckEnter(contact))
            {
                if (!this.WasEntered(contact))
                    this.OnEnter(contact);
                this.OnTouchingSelf(contact);
            }
            else
            {
                if (!this.WasEntered(contact))
                    return;
                this.OnLeave(contact);
            }
        }

        public virtual void Awake() => this.OnAwakeTrigger();
    }
}
