// Stand-in for UnityEngine.EventSystems.BaseInputModule and StandaloneInputModule: each frame the
// module reads the mouse (or the touches) from Input, raycasts through the EventSystem and sends
// enter/exit, down/up/click and begin-drag/drag/end-drag to the objects under the pointer.
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public abstract partial class BaseInputModule : UIBehaviour
    {
        public abstract void Process();

        protected EventSystem eventSystem
        {
            get { return GetComponent<EventSystem>(); }
        }
    }

    public partial class StandaloneInputModule : BaseInputModule
    {
        /// <summary>
        /// Only the left mouse button is read here, while Unity's module also tracks the right and
        /// middle buttons and sends scroll, move, submit and cancel events.
        /// </summary>
        const int kMouseLeftId = -1;
        const float kClickInterval = 0.3f;
        /// <summary>
        /// This threshold is fixed, while Unity reads the EventSystem's pixelDragThreshold, which
        /// defaults to this same 10.
        /// </summary>
        const float kDragThreshold = 10f;

        readonly Dictionary<int, PointerEventData> m_Pointers = new Dictionary<int, PointerEventData>();
        readonly List<RaycastResult> m_Results = new List<RaycastResult>();

        public override void Process()
        {
            if (Input.touchCount > 0)
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    bool pressed = touch.phase == TouchPhase.Began;
                    bool released = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
                    ProcessPointer(touch.fingerId, touch.position, pressed, released);
                    // When a touch lifts, Unity sends exit events and clears pointerEnter, but
                    // here the entered objects get no exit before the data is dropped.
                    if (released)
                        m_Pointers.Remove(touch.fingerId);
                }
                return;
            }
            Vector3 mouse = Input.mousePosition;
            ProcessPointer(kMouseLeftId, new Vector2(mouse.x, mouse.y), Input.GetMouseButtonDown(0), Input.GetMouseButtonUp(0));
        }

        void ProcessPointer(int id, Vector2 position, bool pressed, bool released)
        {
            PointerEventData data;
            if (!m_Pointers.TryGetValue(id, out data))
            {
                data = new PointerEventData(eventSystem) { pointerId = id, position = position };
                m_Pointers[id] = data;
            }
            data.delta = position - data.position;
            data.position = position;
            data.button = PointerEventData.InputButton.Left;

            eventSystem.RaycastAll(data, m_Results);
            data.pointerCurrentRaycast = m_Results.Count > 0 ? m_Results[0] : new RaycastResult();
            GameObject current = data.pointerCurrentRaycast.gameObject;

            if (pressed)
                Press(data, current);
            if (released)
                Release(data, current);
            else
            {
                HandlePointerExitAndEnter(data, current);
                Drag(data);
            }
        }

        void Press(PointerEventData data, GameObject current)
        {
            data.eligibleForClick = true;
            data.delta = Vector2.zero;
            data.dragging = false;
            data.pressPosition = data.position;
            data.pointerPressRaycast = data.pointerCurrentRaycast;

            if (ExecuteEvents.GetEventHandler<ISelectHandler>(current) != eventSystem.currentSelectedGameObject)
                eventSystem.SetSelectedGameObject(null, data);
            HandlePointerExitAndEnter(data, current);

            GameObject pressed = ExecuteEvents.ExecuteHierarchy(current, data, ExecuteEvents.pointerDownHandler);
            if (pressed == null)
                pressed = ExecuteEvents.GetEventHandler<IPointerClickHandler>(current);

            float time = Time.unscaledTime;
            if (pressed == data.lastPress && time - data.clickTime < kClickInterval)
                data.clickCount++;
            else
                data.clickCount = 1;
            data.clickTime = time;

            data.SetPress(pressed);
            data.rawPointerPress = current;
            // Unity sends initializePotentialDrag to this drag handler on press, and this stub
            // does not.
            data.pointerDrag = ExecuteEvents.GetEventHandler<IDragHandler>(current);
        }

        void Release(PointerEventData data, GameObject current)
        {
            ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
            GameObject clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(current);
            if (data.pointerPress != null && data.pointerPress == clickHandler && data.eligibleForClick)
                ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerClickHandler);

            data.eligibleForClick = false;
            data.SetPress(null);
            data.rawPointerPress = null;
            // When a drag ends, Unity also sends a drop event up from the object under the
            // pointer, and this stub sends none.
            if (data.pointerDrag != null && data.dragging)
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.endDragHandler);
            data.dragging = false;
            data.pointerDrag = null;

            HandlePointerExitAndEnter(data, current);
        }

        void Drag(PointerEventData data)
        {
            if (data.pointerDrag == null || data.delta == Vector2.zero)
                return;
            if (!data.dragging && (data.pressPosition - data.position).sqrMagnitude >= kDragThreshold * kDragThreshold)
            {
                ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.beginDragHandler);
                data.dragging = true;
            }
            if (!data.dragging)
                return;
            if (data.pointerPress != data.pointerDrag)
            {
                ExecuteEvents.Execute(data.pointerPress, data, ExecuteEvents.pointerUpHandler);
                data.eligibleForClick = false;
                data.SetPress(null);
                data.rawPointerPress = null;
            }
            ExecuteEvents.Execute(data.pointerDrag, data, ExecuteEvents.dragHandler);
        }

        // Exit is sent to the objects left (from the old one up to the common parent), enter to
        // the objects reached (from the new one up to the common parent).
        static void HandlePointerExitAndEnter(PointerEventData data, GameObject newEnter)
        {
            if (data.pointerEnter == newEnter)
                return;
            Transform common = null;
            for (Transform t = newEnter != null ? newEnter.transform : null; t != null && common == null; t = t.parent)
            {
                if (data.pointerEnter != null && data.pointerEnter.transform.IsChildOf(t))
                    common = t;
            }
            for (Transform t = data.pointerEnter != null ? data.pointerEnter.transform : null; t != null && t != common; t = t.parent)
                ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerExitHandler);
            data.pointerEnter = newEnter;
            for (Transform t = newEnter != null ? newEnter.transform : null; t != null && t != common; t = t.parent)
                ExecuteEvents.Execute(t.gameObject, data, ExecuteEvents.pointerEnterHandler);
        }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            foreach (PointerEventData data in m_Pointers.Values)
                sb.AppendLine(data.ToString());
            return sb.ToString();
        }
    }
}
