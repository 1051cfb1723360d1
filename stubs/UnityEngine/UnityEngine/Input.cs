// Stand-in for Unity's UnityEngine.Input and Touch: there is no device, so no key, axis or touch is
// ever down; the mouse (position and buttons) is what the host or a test sets (mousePosition,
// SetMouseButton), and a press counts as "down" during the frame that follows it.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TouchType
    {
    }

    public partial struct Touch
    {
        public int fingerId { get; set; }
        public Vector2 position { get; set; }
        public Vector2 deltaPosition { get; set; }
        public float deltaTime { get; set; }
        public int tapCount { get; set; }
        public TouchPhase phase { get; set; }
        public TouchType type { get; set; }
        public float pressure { get; set; }
        public float maximumPossiblePressure { get; set; }
        public float radius { get; set; }
        public float radiusVariance { get; set; }
        public float altitudeAngle { get; set; }
        public float azimuthAngle { get; set; }
    }

    public static partial class Input
    {
        private static readonly HashSet<KeyCode> s_Keys = new HashSet<KeyCode>();
        private static readonly bool[] s_Buttons = new bool[3];
        private static readonly bool[] s_ButtonsDown = new bool[3];
        private static readonly bool[] s_ButtonsUp = new bool[3];
        private static readonly Dictionary<string, float> s_Axes = new Dictionary<string, float>();
        private static readonly List<Touch> s_Touches = new List<Touch>();
        private static bool s_AnyKeyDown;

        /// <summary>
        /// mousePosition, touchSupported and deviceOrientation can be set in this stub so a host or
        /// test can drive them, while Unity's are read-only and report the device.
        /// </summary>
        public static Vector3 mousePosition { get; set; }

        public static bool touchSupported { get; set; }

        public static DeviceOrientation deviceOrientation { get; set; } = DeviceOrientation.Unknown;

        public static int touchCount
        {
            get { return s_Touches.Count; }
        }

        public static bool anyKeyDown
        {
            get { return s_AnyKeyDown; }
        }

        public static Touch GetTouch(int index)
        {
            return s_Touches[index];
        }

        public static float GetAxis(string axisName)
        {
            // An axis name that was never set gives 0 in this stub, while Unity throws an
            // ArgumentException for an axis that is not set up.
            return s_Axes.TryGetValue(axisName, out float v) ? v : 0f;
        }

        public static bool GetKey(KeyCode key)
        {
            return s_Keys.Contains(key);
        }

        public static bool GetMouseButton(int button)
        {
            return s_Buttons[button];
        }

        public static bool GetMouseButtonDown(int button)
        {
            return s_ButtonsDown[button];
        }

        public static bool GetMouseButtonUp(int button)
        {
            return s_ButtonsUp[button];
        }

        // ---- set by the host or a test

        public static void SetMouseButton(int button, bool pressed)
        {
            if (pressed && !s_Buttons[button])
            {
                s_ButtonsDown[button] = true;
                s_AnyKeyDown = true;
            }
            else if (!pressed && s_Buttons[button])
            {
                s_ButtonsUp[button] = true;
            }
            s_Buttons[button] = pressed;
        }

        internal static void EndFrame()
        {
            s_AnyKeyDown = false;
            for (int i = 0; i < s_ButtonsDown.Length; i++)
            {
                s_ButtonsDown[i] = false;
                s_ButtonsUp[i] = false;
            }
        }

        internal static void ResetState()
        {
            EndFrame();
            s_Keys.Clear();
            s_Axes.Clear();
            s_Touches.Clear();
            for (int i = 0; i < s_Buttons.Length; i++)
            {
                s_Buttons[i] = false;
            }
            mousePosition = Vector3.zero;
            touchSupported = false;
            deviceOrientation = DeviceOrientation.Unknown;
        }
    }
}
