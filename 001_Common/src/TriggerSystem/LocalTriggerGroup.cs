/*
 * A trigger that nests other triggers. On awake it collects its direct child LocalTriggers, and
 * children get their own touching test only while a contact is inside the group's radius. Leaving
 * the group also leaves every child the contact had entered, and an exit is passed on to all
 * children. A child that is itself a LocalTriggerGroup nests a further level.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TriggerSystem
{
    public class LocalTriggerGroup : LocalTrigger
    {
        public List<ILocalTrigger> mLocalTriggers = new List<ILocalTrigger>();

        public override List<ILocalTrigger> ChildrenTriggers => this.mLocalTriggers;

        public override void OnAwakeTrigger()
        {
            base.OnAwakeTrigger();
            int childCount = this.transform.childCount;
            Transform transform = this.transform;
            List<ILocalTrigger> childrenTriggers = this.ChildrenTriggers;
            for (int index = 0; index < childCount; ++index)
            {
                // Only direct children carrying a LocalTrigger are added.
                LocalTrigger component = transform.GetChild(index).GetComponent<LocalTrigger>();
                if (component != null)
                    childrenTriggers.Add(component);
            }
        }

        public override void OnEnter(ITriggerContact contact) => base.OnEnter(contact);

        public override void OnLeave(ITriggerContact contact)
        {
            base.OnLeave(contact);
            for (int index = 0; index < this.mLocalTriggers.Count; ++index)
            {
                if (this.mLocalTriggers[index].WasEntered(contact))
                    this.mLocalTriggers[index].OnLeave(contact);
            }
        }

        public override void OnExit(ITriggerContact contact)
        {
            // Exit runs on every child, not only entered ones, and each child's OnExit checks the
            // contact's record itself.
            base.OnExit(contact);
            for (int index = 0; index < this.mLocalTriggers.Count; ++index)
                this.mLocalTriggers[index].OnExit(contact);
        }

        /// <summary>
        /// This is reached from OnTouching only when CheckEnter passes. A contact outside the group
        /// never reaches the children, even when it is within a child's radius.
        /// </summary>
        public override void OnTouchingSelf(ITriggerContact contact)
        {
            if (this.ChildrenTriggers == null)
                return;
            this.OnTouchingChild(contact);
        }

        protected virtual void OnTouchingChild(ITriggerContact contact)
        {
            List<ILocalTrigger> childrenTriggers = this.ChildrenTriggers;
            for (int index = 0; index < childrenTriggers.Count; ++index)
                childrenTriggers[index].OnTouching(contact);
        }

        public void OnDrawGizmos()
        {
            Color yellow = Color.yellow;
            if (this.mEnterCount <= 0)
                return;
            Color red = Color.red;
        }
    }
}
