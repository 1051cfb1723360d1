// Stand-in for UnityEngine.EventSystems.BaseRaycaster: the raycasters that are enabled, which the
// EventSystem asks in turn.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract partial class BaseRaycaster : UIBehaviour
    {
        static readonly List<BaseRaycaster> s_Raycasters = new List<BaseRaycaster>();

        internal static List<BaseRaycaster> Active()
        {
            s_Raycasters.RemoveAll(r => r == null);
            return new List<BaseRaycaster>(s_Raycasters);
        }

        public abstract void Raycast(PointerEventData eventData, List<RaycastResult> resultAppendList);

        public abstract Camera eventCamera { get; }

        public virtual int sortOrderPriority
        {
            get { return int.MinValue; }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Raycasters.Add(this);
        }

        protected override void OnDisable()
        {
            s_Raycasters.Remove(this);
            base.OnDisable();
        }
    }
}
