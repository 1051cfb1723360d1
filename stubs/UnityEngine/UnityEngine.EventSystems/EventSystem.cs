// Stand-in for UnityEngine.EventSystems.EventSystem: the current event system, the selected
// object, raycasts over every active raycaster (front-most first), and each frame its input
// module's processing of the pointer.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.EventSystems
{
    public partial class EventSystem : UIBehaviour
    {
        static readonly List<EventSystem> s_Systems = new List<EventSystem>();

        public static EventSystem current
        {
            get
            {
                s_Systems.RemoveAll(s => s == null);
                return s_Systems.Count > 0 ? s_Systems[0] : null;
            }
            set
            {
                s_Systems.Remove(value);
                if (value != null)
                    s_Systems.Insert(0, value);
            }
        }

        GameObject m_Selected;
        bool m_Selecting;

        public GameObject currentSelectedGameObject
        {
            get { return m_Selected; }
        }

        public BaseInputModule currentInputModule { get; private set; }

        protected override void OnEnable()
        {
            base.OnEnable();
            s_Systems.Add(this);
        }

        protected override void OnDisable()
        {
            s_Systems.Remove(this);
            base.OnDisable();
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            SetSelectedGameObject(selected, new BaseEventData(this));
        }

        // Sends OnDeselect to the previous selection and OnSelect to the new one.
        public void SetSelectedGameObject(GameObject selected, BaseEventData pointer)
        {
            if (m_Selecting || selected == m_Selected)
                return;
            m_Selecting = true;
            try
            {
                ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.deselectHandler);
                m_Selected = selected;
                ExecuteEvents.Execute(m_Selected, pointer, ExecuteEvents.selectHandler);
            }
            finally
            {
                m_Selecting = false;
            }
        }

        // Results front-most first: by the raycasters' sorting (overlay canvases by their sorting
        // order), then the canvas's sorting order, then the graphic drawn last, then the nearest;
        // ties keep the order in which they were found.
        public void RaycastAll(PointerEventData eventData, List<RaycastResult> raycastResults)
        {
            raycastResults.Clear();
            foreach (BaseRaycaster module in BaseRaycaster.Active())
            {
                if (module.IsActive())
                    module.Raycast(eventData, raycastResults);
            }
            var sorted = raycastResults
                .OrderByDescending(r => r.module.sortOrderPriority)
                .ThenByDescending(r => r.sortingOrder)
                .ThenByDescending(r => r.depth)
                .ThenBy(r => r.distance)
                .ToList();
            raycastResults.Clear();
            raycastResults.AddRange(sorted);
        }

        protected virtual void Update()
        {
            if (current != this)
                return;
            BaseInputModule module = GetComponent<BaseInputModule>();
            if (module == null || !module.IsActive())
                return;
            currentInputModule = module;
            module.Process();
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.AppendLine("<b>Selected:</b>" + currentSelectedGameObject);
            sb.AppendLine();
            sb.AppendLine(currentInputModule != null ? currentInputModule.ToString() : "No module");
            return sb.ToString();
        }
    }
}
