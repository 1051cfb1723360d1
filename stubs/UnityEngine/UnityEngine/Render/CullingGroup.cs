// Stand-in for UnityEngine.CullingGroup, BoundingSphere and CullingGroupEvent: the group keeps its
// spheres and distance bands. A sphere counts as visible when it lies (at least partly) inside the
// target camera's view, which is computed, not rendered. At the start of each frame an enabled group
// tells onStateChanged of each sphere whose visibility or distance band changed, as Unity does.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct BoundingSphere
    {
        public Vector3 position;
        public float radius;

        public BoundingSphere(Vector3 pos, float rad) { position = pos; radius = rad; }
    }

    public struct CullingGroupEvent
    {
        int m_Index;
        bool m_IsVisible, m_WasVisible;
        int m_Distance, m_PrevDistance;

        internal CullingGroupEvent(int index, bool isVisible, bool wasVisible, int distance, int prevDistance)
        {
            m_Index = index; m_IsVisible = isVisible; m_WasVisible = wasVisible; m_Distance = distance; m_PrevDistance = prevDistance;
        }

        public int index => m_Index;
        public bool isVisible => m_IsVisible;
    }

    public partial class CullingGroup : IDisposable
    {
        public delegate void StateChanged(CullingGroupEvent sphere);

        BoundingSphere[] m_Spheres = new BoundingSphere[0];
        int m_Count;
        float[] m_Distances = new float[0];
        Vector3 m_ReferencePoint;
        Transform m_ReferenceTransform;

        static readonly List<CullingGroup> s_Live = new List<CullingGroup>();
        bool[] m_WasVisible = new bool[0];
        int[] m_WasDistance = new int[0];

        static CullingGroup() => EngineLoop.frameStarted += Tick;

        public CullingGroup() => s_Live.Add(this);

        static void Tick()
        {
            foreach (var group in s_Live.ToArray())
                group.Report();
        }

        // Each sphere starts unseen and in the farthest band, so the first frame reports the seen ones.
        void Report()
        {
            if (!enabled || onStateChanged == null)
                return;
            if (m_WasVisible.Length < m_Count)
            {
                Array.Resize(ref m_WasVisible, m_Count);
                int old = m_WasDistance.Length;
                Array.Resize(ref m_WasDistance, m_Count);
                for (int i = old; i < m_Count; i++)
                    m_WasDistance[i] = m_Distances.Length;
            }
            for (int i = 0; i < m_Count; i++)
            {
                bool visible = IsVisible(i);
                int distance = GetDistance(i);
                if (visible != m_WasVisible[i] || distance != m_WasDistance[i])
                {
                    var evt = new CullingGroupEvent(i, visible, m_WasVisible[i], distance, m_WasDistance[i]);
                    m_WasVisible[i] = visible;
                    m_WasDistance[i] = distance;
                    onStateChanged?.Invoke(evt);
                }
            }
        }

        public bool enabled { get; set; } = true;
        public Camera targetCamera { get; set; }
        public StateChanged onStateChanged { get; set; }

        public void SetBoundingSpheres(BoundingSphere[] array)
        {
            m_Spheres = array ?? new BoundingSphere[0];
            m_Count = m_Spheres.Length;
        }

        public void SetBoundingSphereCount(int count) => m_Count = Math.Min(count, m_Spheres.Length);

        // The last sphere takes the erased one's place, as Unity's does.
        public void EraseSwapBack(int index)
        {
            if (index < 0 || index >= m_Count)
                return;
            m_Spheres[index] = m_Spheres[m_Count - 1];
            if (m_Count - 1 < m_WasVisible.Length)
            {
                m_WasVisible[index] = m_WasVisible[m_Count - 1];
                m_WasDistance[index] = m_WasDistance[m_Count - 1];
            }
            m_Count--;
        }

        public void SetBoundingDistances(float[] distances) => m_Distances = distances ?? new float[0];

        public void SetDistanceReferencePoint(Vector3 point) { m_ReferencePoint = point; m_ReferenceTransform = null; }

        public bool IsVisible(int index)
        {
            if (index < 0 || index >= m_Count || targetCamera == null)
                return false;
            var s = m_Spheres[index];
            var vp = targetCamera.WorldToViewportPoint(s.position);
            if (vp.z + s.radius < targetCamera.nearClipPlane || vp.z - s.radius > targetCamera.farClipPlane)
                return false;
            // The radius, in viewport units at the sphere's distance.
            var edge = targetCamera.WorldToViewportPoint(s.position + targetCamera.transform.right * s.radius);
            float r = Mathf.Abs(edge.x - vp.x);
            return vp.x >= -r && vp.x <= 1f + r && vp.y >= -r && vp.y <= 1f + r;
        }

        // The index of the first distance band the sphere falls in (the count of bands when beyond).
        public int GetDistance(int index)
        {
            var reference = m_ReferenceTransform != null ? m_ReferenceTransform.position : m_ReferencePoint;
            float d = Vector3.Distance(m_Spheres[index].position, reference) - m_Spheres[index].radius;
            for (int i = 0; i < m_Distances.Length; i++)
                if (d <= m_Distances[i])
                    return i;
            return m_Distances.Length;
        }

        public void Dispose()
        {
            s_Live.Remove(this);
            m_Spheres = new BoundingSphere[0];
            m_Count = 0;
            onStateChanged = null;
            targetCamera = null;
        }
    }
}
