/*
 * A trigger with a circular reach whose component enabled flag turns on when a contact enters and
 * off on leave or exit.
 */
using UnityEngine;

namespace TriggerSystem
{
    public class LocalTrigger : LocalTriggerBase
    {
        public override void OnAwakeTrigger()
        {
            base.OnAwakeTrigger();
            this.enabled = false;
        }

        public override void OnEnter(ITriggerContact contact)
        {
            this.enabled = true;
            base.OnEnter(contact);
        }

        public override void OnLeave(ITriggerContact contact)
        {
            this.enabled = false;
            base.OnLeave(contact);
        }

        public override void OnExit(ITriggerContact contact)
        {
            this.enabled = false;
            base.OnExit(contact);
        }

        /// <summary>
        /// A contact is inside when the distance between centres is below the summed radii. With
        /// radii 1 and 1, a distance of 1.5 is inside and exactly 2 is outside.
        /// </summary>
        public override bool CheckEnter(ITriggerContact contact) => (contact.ContactTransform.position - this.transform.position).magnitude < contact.ContactRadius + this.TriggerRadius;
    }
}
