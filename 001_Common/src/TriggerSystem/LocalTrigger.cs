using UnityEngine;

namespace TriggerSystem
{
    public class LocalTrigger : LocalTriggerBase
    {
        public override void OnAwakeTrigger()
        {
            base.OnAwakeTrigger();
            // Disabled until a contact comes in range, so its own Update, if any, costs nothing
            // meanwhile.
            this.enabled = false;
        }

        public override void OnEnter(ITriggerContact obj)
        {
            this.enabled = true;
            base.OnEnter(obj);
        }

        public override void OnLeave(ITriggerContact obj)
        {
            this.enabled = false;
            base.OnLeave(obj);
        }

        public override void OnExit(ITriggerContact obj)
        {
            this.enabled = false;
            base.OnExit(obj);
        }

        /// <summary>
        /// Sphere overlap: radii 1 and 1 enter while centres are under 2 units apart.
        /// </summary>
        public override bool CheckEnter(ITriggerContact obj) => (obj.ContactTransform.position - this.transform.position).magnitude < obj.ContactRadius + this.TriggerRadius;
    }
}
