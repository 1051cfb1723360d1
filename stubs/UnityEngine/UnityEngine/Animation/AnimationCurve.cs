// Stand-in for UnityEngine.AnimationCurve, Keyframe and WrapMode: a curve keeps its keys and
// Evaluate interpolates them as Unity does (cubic Hermite with each key's tangents; outside the keys,
// clamp, loop or ping-pong as the wrap modes say).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Unity's WrapMode also has Default, Once and Clamp, which this stub leaves out.
    /// </summary>
    public enum WrapMode { Loop = 2, PingPong = 4, ClampForever = 8 }

    public struct Keyframe
    {
        public float time { get; set; }
        public float value { get; set; }
        public float inTangent { get; set; }
        public float outTangent { get; set; }
        public float inWeight { get; set; }
        public float outWeight { get; set; }

        public Keyframe(float time, float value) : this(time, value, 0f, 0f) { }

        public Keyframe(float time, float value, float inTangent, float outTangent)
        {
            this.time = time;
            this.value = value;
            this.inTangent = inTangent;
            this.outTangent = outTangent;
            inWeight = 0f;
            outWeight = 0f;
        }
    }

    [Serializable]
    public partial class AnimationCurve
    {
        // Not readonly: Instantiate copies a curve by its fields (the engine keeps a curve's keys as
        // serialized data), so a prefab's curve reaches its clones.
        List<Keyframe> m_Keys = new List<Keyframe>();

        public AnimationCurve() { }

        public AnimationCurve(params Keyframe[] keys)
        {
            if (keys != null)
                foreach (var k in keys)
                    AddKey(k);
        }

        public WrapMode preWrapMode { get; set; } = WrapMode.ClampForever;
        public WrapMode postWrapMode { get; set; } = WrapMode.ClampForever;

        public Keyframe[] keys
        {
            get => m_Keys.ToArray();
            set
            {
                m_Keys.Clear();
                if (value != null)
                    foreach (var k in value)
                        AddKey(k);
            }
        }

        public int length => m_Keys.Count;

        public Keyframe this[int index] => m_Keys[index];

        // Keys stay sorted by time; a key at a time already taken is refused (-1).
        public int AddKey(Keyframe key)
        {
            int i = 0;
            while (i < m_Keys.Count && m_Keys[i].time < key.time)
                i++;
            if (i < m_Keys.Count && m_Keys[i].time == key.time)
                return -1;
            m_Keys.Insert(i, key);
            return i;
        }

        public float Evaluate(float time)
        {
            int n = m_Keys.Count;
            if (n == 0)
                return 0f;
            if (n == 1)
                return m_Keys[0].value;
            float start = m_Keys[0].time, end = m_Keys[n - 1].time, span = end - start;
            if (time < start)
                time = Wrap(time, start, span, preWrapMode);
            else if (time > end)
                time = Wrap(time, start, span, postWrapMode);
            if (time <= start)
                return m_Keys[0].value;
            if (time >= end)
                return m_Keys[n - 1].value;
            int i = 1;
            while (m_Keys[i].time < time)
                i++;
            var a = m_Keys[i - 1];
            var b = m_Keys[i];
            float dt = b.time - a.time;
            if (float.IsInfinity(a.outTangent) || float.IsInfinity(b.inTangent))
                return a.value;
            float t = (time - a.time) / dt;
            float t2 = t * t, t3 = t2 * t;
            float h00 = 2 * t3 - 3 * t2 + 1, h10 = t3 - 2 * t2 + t, h01 = -2 * t3 + 3 * t2, h11 = t3 - t2;
            // Key weights are never read here. Unity uses inWeight and outWeight for keys in
            // weighted mode, and this Keyframe has no weighted mode.
            return h00 * a.value + h10 * dt * a.outTangent + h01 * b.value + h11 * dt * b.inTangent;
        }

        static float Wrap(float time, float start, float span, WrapMode mode)
        {
            if (span <= 0f)
                return start;
            switch (mode)
            {
                case WrapMode.Loop:
                    return start + (float)(time - start - Math.Floor((time - start) / span) * span);
                case WrapMode.PingPong:
                    {
                        float r = (float)((time - start) - Math.Floor((time - start) / (2 * span)) * 2 * span);
                        return start + (r <= span ? r : 2 * span - r);
                    }
                default:
                    return time;
            }
        }

        public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd)
                return new AnimationCurve(new Keyframe(timeStart, valueStart));
            float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
        }

        public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
        {
            if (timeStart == timeEnd)
                return new AnimationCurve(new Keyframe(timeStart, valueStart));
            return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
        }
    }
}
