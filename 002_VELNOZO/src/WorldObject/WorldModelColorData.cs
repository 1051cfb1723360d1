/*
 * Holds one linear color fade timed from level load. SetColor starts a new fade, and GetColor and
 * IsPass sample it.
 */
using System;
using UnityEngine;

namespace WorldObject
{
    public class WorldModelColorData
    {
        public Color startColor;
        public Color endColor;
        public float startTime;
        public float duration;
        public Action callback;

        public WorldModelColorData()
        {
            startColor = Color.white;
            endColor = Color.white;
            startTime = Time.timeSinceLevelLoad;
            duration = 0f;
            callback = null;
        }

        public Color GetColor()
        {
            var time = Time.timeSinceLevelLoad - startTime;
            return GetColor(time);
        }

        /// <summary>
        /// Linear blend from start to end, with time capped at duration. Example: duration 2 and
        /// time 1 give the midpoint, and time 5 gives the end color. A duration of 0 or less
        /// returns the end color at once.
        /// </summary>
        public Color GetColor(float time)
        {
            var endV = (Vector4)endColor;
            var startV = (Vector4)startColor;
            var delta = endV - startV;
            return (Color)(duration <= 0 ? endV : (startV + delta * (Mathf.Min(duration, time) / duration)));
        }

        /// <summary>
        /// The new fade starts from the previous target color, not from the color shown at the
        /// moment of the call.
        /// </summary>
        public void SetColor(Color color, float time, Action action = null)
        {
            startColor = endColor;
            endColor = color;
            startTime = Time.timeSinceLevelLoad;
            duration = time;
            callback = action;
        }

        public bool IsPass()
        {
            // Uses the uncapped elapsed time, because GetTime can never exceed duration.
            return Time.timeSinceLevelLoad - startTime > duration;
        }
        
        /// <summary>
        /// The comparison is strict, so a time equal to duration does not count as past.
        /// </summary>
        public bool IsPass(float time)
        {
            return time > duration;
        }

        public float GetTime()
        {
            return Mathf.Min(duration, Time.timeSinceLevelLoad - startTime);
        }
    }
}
