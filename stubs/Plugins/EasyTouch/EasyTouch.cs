// Stand-in for EasyTouch 5's EasyTouch component: each frame it reads the engine stand-in's touches
// (or the mouse) and raises the static gesture events: touch start/down/up, cancel, touch up over
// a UI element, one-finger swipe, long tap and double tap, two-finger swipe and pinch.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch
{
    public partial class EasyTouch : MonoBehaviour
    {
        public enum GestureType
        {
            None,
            Acquisition,
            Cancel
        }

        public enum EvtType
        {
            None,
            On_TouchStart,
            On_TouchDown,
            On_TouchUp
        }

        public delegate void GestureHandler(Gesture gesture);

        public static event GestureHandler On_TouchStart, On_TouchDown, On_TouchUp, On_Cancel, On_UIElementTouchUp;
        public static event GestureHandler On_SwipeStart, On_Swipe, On_SwipeEnd;
        public static event GestureHandler On_LongTapStart, On_LongTap, On_LongTapEnd, On_DoubleTap;
        public static event GestureHandler On_SwipeStart2Fingers, On_Swipe2Fingers, On_SwipeEnd2Fingers;
        public static event GestureHandler On_Pinch, On_PinchIn, On_PinchOut, On_PinchEnd;

        // The object of the scene that runs the gestures; null while there is none.
        public static EasyTouch instance { get; private set; }

        // Swipes are sent whatever the touch started on (this stand-in picks no 3-D object, so
        // there is no drag to send instead); the flag is kept.
        public bool alwaysSendSwipe;
        public float swipeTolerance = 5f;
        public float longTapTime = 1f;
        public float doubleTapTime = 0.3f;

        sealed class FingerState
        {
            public Finger finger;
            public float startTime;
            public bool moved;
            public bool swiping;
            public bool longTap;
            public GameObject pickedUI;
        }

        enum TwoFingers
        {
            None,
            Waiting,
            Swipe,
            Pinch
        }

        readonly EasyTouchInput input = new EasyTouchInput();
        readonly Dictionary<int, FingerState> states = new Dictionary<int, FingerState>();
        readonly List<FingerState> current = new List<FingerState>();
        float lastTapTime = -1f;
        Vector2 lastTapPosition;
        TwoFingers twoFingers;
        float twoStartDistance;
        float twoLastDistance;
        Vector2 twoStartMiddle;
        Vector2 twoLastMiddle;

        void Awake()
        {
            instance = this;
        }

        void OnDestroy()
        {
            if (instance == this)
            {
                instance = null;
            }
        }

        void Update()
        {
            ReadFingers();
            int count = current.Count;
            foreach (FingerState state in current)
            {
                Finger f = state.finger;
                f.touchCount = count;
                switch (f.phase)
                {
                    case TouchPhase.Began:
                        state.startTime = Time.unscaledTime;
                        state.pickedUI = PickUI(f.position);
                        Raise(On_TouchStart, state);
                        break;
                    case TouchPhase.Moved:
                    case TouchPhase.Stationary:
                        Raise(On_TouchDown, state);
                        if (count == 1)
                        {
                            OneFinger(state);
                        }
                        break;
                    case TouchPhase.Canceled:
                        Raise(On_Cancel, state);
                        break;
                    case TouchPhase.Ended:
                        Release(state);
                        break;
                }
            }
            TwoFingerGestures();
            foreach (FingerState state in current)
            {
                if (state.finger.phase == TouchPhase.Ended || state.finger.phase == TouchPhase.Canceled)
                {
                    states.Remove(state.finger.fingerIndex);
                }
            }
        }

        void ReadFingers()
        {
            current.Clear();
            if (Input.touchCount > 0)
            {
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    FingerState state = StateOf(touch.fingerId);
                    Finger f = state.finger;
                    f.phase = touch.phase;
                    f.deltaPosition = touch.phase == TouchPhase.Began ? Vector2.zero : touch.position - f.position;
                    f.position = touch.position;
                    if (touch.phase == TouchPhase.Began)
                    {
                        f.startPosition = touch.position;
                    }
                    f.deltaTime = touch.deltaTime;
                    f.tapCount = touch.tapCount;
                    f.pressure = touch.pressure;
                    f.touchType = touch.type;
                    current.Add(state);
                }
            }
            else if (input.TouchCount() > 0)
            {
                // This stub reads only one mouse finger, with index 0. EasyTouch can also fake a
                // second finger while keys are held during mouse input, but that never happens
                // here. So mouse input never reaches the two-finger swipe or pinch paths below,
                // because they need exactly two fingers down.
                FingerState state = StateOf(0);
                input.GetMouseTouch(0, state.finger);
                if (state.finger.phase == TouchPhase.Began)
                {
                    state.finger.startPosition = state.finger.position;
                }
                current.Add(state);
            }
        }

        FingerState StateOf(int fingerId)
        {
            FingerState state;
            if (!states.TryGetValue(fingerId, out state))
            {
                state = new FingerState();
                state.finger = new Finger();
                state.finger.fingerIndex = fingerId;
                states.Add(fingerId, state);
            }
            return state;
        }

        void OneFinger(FingerState state)
        {
            Finger f = state.finger;
            if (!state.moved && (f.position - f.startPosition).magnitude > swipeTolerance)
            {
                state.moved = true;
                if (state.longTap)
                {
                    state.longTap = false;
                    Raise(On_LongTapEnd, state);
                }
            }
            if (state.moved)
            {
                if (!state.swiping)
                {
                    state.swiping = true;
                    RaiseSwipe(On_SwipeStart, state, f.position - f.startPosition);
                }
                else
                {
                    RaiseSwipe(On_Swipe, state, f.deltaPosition);
                }
            }
            else if (Time.unscaledTime - state.startTime >= longTapTime)
            {
                if (!state.longTap)
                {
                    state.longTap = true;
                    Raise(On_LongTapStart, state);
                }
                else
                {
                    Raise(On_LongTap, state);
                }
            }
        }

        void Release(FingerState state)
        {
            Finger f = state.finger;
            if (state.swiping)
            {
                RaiseSwipe(On_SwipeEnd, state, f.position - f.startPosition);
            }
            if (state.longTap)
            {
                Raise(On_LongTapEnd, state);
            }
            if (!state.moved && !state.longTap && f.touchCount == 1)
            {
                if (lastTapTime >= 0f && Time.unscaledTime - lastTapTime <= doubleTapTime
                    && (f.position - lastTapPosition).magnitude <= swipeTolerance)
                {
                    lastTapTime = -1f;
                    Raise(On_DoubleTap, state);
                }
                else
                {
                    lastTapTime = Time.unscaledTime;
                    lastTapPosition = f.position;
                }
            }
            Raise(On_TouchUp, state);
            if (state.pickedUI != null)
            {
                Raise(On_UIElementTouchUp, state);
            }
        }

        void TwoFingerGestures()
        {
            bool two = current.Count == 2 && IsDown(current[0].finger) && IsDown(current[1].finger);
            if (!two)
            {
                if (twoFingers == TwoFingers.Pinch)
                {
                    RaiseTwo(On_PinchEnd, 0f, Vector2.zero);
                }
                else if (twoFingers == TwoFingers.Swipe)
                {
                    RaiseTwo(On_SwipeEnd2Fingers, 0f, twoLastMiddle - twoStartMiddle);
                }
                twoFingers = TwoFingers.None;
                return;
            }
            Vector2 a = current[0].finger.position;
            Vector2 b = current[1].finger.position;
            float distance = (a - b).magnitude;
            Vector2 middle = (a + b) * 0.5f;
            if (twoFingers == TwoFingers.None)
            {
                twoFingers = TwoFingers.Waiting;
                twoStartDistance = twoLastDistance = distance;
                twoStartMiddle = twoLastMiddle = middle;
                return;
            }
            float deltaPinch = distance - twoLastDistance;
            Vector2 deltaMiddle = middle - twoLastMiddle;
            twoLastDistance = distance;
            twoLastMiddle = middle;
            if (twoFingers == TwoFingers.Waiting)
            {
                if (Mathf.Abs(distance - twoStartDistance) > swipeTolerance)
                {
                    twoFingers = TwoFingers.Pinch;
                }
                else if ((middle - twoStartMiddle).magnitude > swipeTolerance)
                {
                    twoFingers = TwoFingers.Swipe;
                    RaiseTwo(On_SwipeStart2Fingers, 0f, middle - twoStartMiddle);
                    return;
                }
            }
            if (twoFingers == TwoFingers.Pinch && deltaPinch != 0f)
            {
                RaiseTwo(On_Pinch, deltaPinch, Vector2.zero);
                RaiseTwo(deltaPinch < 0f ? On_PinchIn : On_PinchOut, deltaPinch, Vector2.zero);
            }
            else if (twoFingers == TwoFingers.Swipe)
            {
                RaiseTwo(On_Swipe2Fingers, 0f, deltaMiddle);
            }
        }

        static bool IsDown(Finger f)
        {
            return f.phase == TouchPhase.Moved || f.phase == TouchPhase.Stationary;
        }

        static Gesture GestureOf(FingerState state)
        {
            Finger f = state.finger;
            Gesture g = new Gesture();
            g.fingerIndex = f.fingerIndex;
            g.touchCount = f.touchCount;
            g.startPosition = f.startPosition;
            g.position = f.position;
            g.deltaPosition = f.deltaPosition;
            g.pickedUIElement = state.pickedUI;
            return g;
        }

        static void Raise(GestureHandler handler, FingerState state)
        {
            if (handler != null)
            {
                handler(GestureOf(state));
            }
        }

        static void RaiseSwipe(GestureHandler handler, FingerState state, Vector2 swipe)
        {
            if (handler != null)
            {
                Gesture g = GestureOf(state);
                SetSwipe(g, swipe);
                handler(g);
            }
        }

        void RaiseTwo(GestureHandler handler, float deltaPinch, Vector2 swipe)
        {
            if (handler == null)
            {
                return;
            }
            Gesture g = new Gesture();
            g.touchCount = 2;
            g.fingerIndex = current.Count > 0 ? current[0].finger.fingerIndex : 0;
            g.position = twoLastMiddle;
            g.startPosition = twoStartMiddle;
            g.deltaPosition = swipe;
            g.deltaPinch = deltaPinch;
            SetSwipe(g, swipe);
            handler(g);
        }

        static void SetSwipe(Gesture g, Vector2 swipe)
        {
            g.swipeVector = swipe;
            g.swipeLength = swipe.magnitude;
            g.swipe = DirectionOf(swipe);
        }

        static SwipeDirection DirectionOf(Vector2 v)
        {
            if (v == Vector2.zero)
            {
                return SwipeDirection.None;
            }
            float angle = Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
            int sector = Mathf.RoundToInt(angle / 45f);
            switch (sector)
            {
                case 0: return SwipeDirection.Right;
                case 1: return SwipeDirection.UpRight;
                case 2: return SwipeDirection.Up;
                case 3: return SwipeDirection.UpLeft;
                case -1: return SwipeDirection.DownRight;
                case -2: return SwipeDirection.Down;
                case -3: return SwipeDirection.DownLeft;
                default: return SwipeDirection.Left;
            }
        }

        static GameObject PickUI(Vector2 position)
        {
            EventSystem system = EventSystem.current;
            if (system == null)
            {
                return null;
            }
            PointerEventData data = new PointerEventData(system);
            data.position = position;
            List<RaycastResult> results = new List<RaycastResult>();
            system.RaycastAll(data, results);
            return results.Count > 0 ? results[0].gameObject : null;
        }
    }
}
