// Stand-in for EasyTouch 5's EasyTouchInput: the touches of the engine stand-in's Input, or, with
// no touch, the left mouse button as finger 0.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public partial class EasyTouchInput
    {
        Vector2 lastMousePosition;
        float lastMouseTime;

        public int TouchCount()
        {
            if (Input.touchCount > 0)
            {
                return Input.touchCount;
            }
            // The mouse gives one finger at most here; EasyTouch itself, with second-finger
            // simulation on, counts two while its twist or swipe key is held.
            return Input.GetMouseButton(0) || Input.GetMouseButtonUp(0) ? 1 : 0;
        }

        public Finger GetMouseTouch(int fingerIndex, Finger myFinger)
        {
            Finger finger = myFinger ?? new Finger();
            Vector2 position = Input.mousePosition;
            finger.fingerIndex = fingerIndex;
            finger.position = position;
            if (Input.GetMouseButtonDown(0))
            {
                finger.phase = TouchPhase.Began;
                finger.deltaPosition = Vector2.zero;
                finger.deltaTime = 0f;
                finger.tapCount = 1;
            }
            else
            {
                finger.deltaPosition = position - lastMousePosition;
                finger.deltaTime = Time.realtimeSinceStartup - lastMouseTime;
                if (Input.GetMouseButtonUp(0))
                {
                    finger.phase = TouchPhase.Ended;
                }
                else
                {
                    finger.phase = finger.deltaPosition == Vector2.zero ? TouchPhase.Stationary : TouchPhase.Moved;
                }
            }
            lastMousePosition = position;
            lastMouseTime = Time.realtimeSinceStartup;
            return finger;
        }
    }
}
