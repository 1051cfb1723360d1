// Stand-in for EasyTouch 5's Gesture, Finger and SwipeDirection: what one gesture event reports.
using UnityEngine;

namespace HedgehogTeam.EasyTouch
{
    public enum SwipeDirection
    {
        None,
        Left,
        Right,
        Up,
        Down,
        UpLeft,
        UpRight,
        DownLeft,
        DownRight
    }

    public partial class Gesture
    {
        public int fingerIndex;
        public int touchCount;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaPinch;
        public Vector2 swipeVector;
        public float swipeLength;
        public SwipeDirection swipe;
        public GameObject pickedUIElement;

        public bool IsOverRectTransform(RectTransform tr, Camera camera = null)
        {
            return RectTransformUtility.RectangleContainsScreenPoint(tr, position, camera);
        }
    }

    public partial class Finger
    {
        public int fingerIndex;
        public int touchCount;
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float deltaTime;
        public int tapCount;
        public TouchPhase phase;
        public EasyTouch.GestureType gesture;
        public float altitudeAngle;
        public float azimuthAngle;
        public float maximumPossiblePressure;
        public float pressure;
        public float radius;
        public float radiusVariance;
        public TouchType touchType;
    }
}
