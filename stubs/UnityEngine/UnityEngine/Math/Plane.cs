// Stand-in for Unity's UnityEngine.Plane: the points p with Dot(normal, p) + distance == 0.
using System.Globalization;

namespace UnityEngine
{
    public partial struct Plane
    {
        private Vector3 m_Normal;
        private float m_Distance;

        public Plane(Vector3 inNormal, Vector3 inPoint)
        {
            m_Normal = inNormal.normalized;
            m_Distance = -Vector3.Dot(m_Normal, inPoint);
        }

        // Points a, b, c seen going clockwise from the side the normal points to.
        public Plane(Vector3 a, Vector3 b, Vector3 c)
        {
            m_Normal = Vector3.Normalize(Vector3.Cross(b - a, c - a));
            m_Distance = -Vector3.Dot(m_Normal, a);
        }

        // Signed: positive on the side the normal points to.
        public float GetDistanceToPoint(Vector3 point) { return Vector3.Dot(m_Normal, point) + m_Distance; }

        public bool GetSide(Vector3 point) { return GetDistanceToPoint(point) > 0f; }

        // enter is the distance along the ray; a ray parallel to the plane gives false and 0, a plane
        // behind the ray gives false and a negative distance.
        public bool Raycast(Ray ray, out float enter)
        {
            float vdot = Vector3.Dot(ray.direction, m_Normal);
            float ndot = -Vector3.Dot(ray.origin, m_Normal) - m_Distance;
            if (Mathf.Approximately(vdot, 0f))
            {
                enter = 0f;
                return false;
            }
            enter = ndot / vdot;
            return enter > 0f;
        }

        public override string ToString()
        {
            CultureInfo c = CultureInfo.InvariantCulture;
            return "(normal:(" + m_Normal.x.ToString("F1", c) + ", " + m_Normal.y.ToString("F1", c) + ", " + m_Normal.z.ToString("F1", c)
                + "), distance:" + m_Distance.ToString("F1", c) + ")";
        }
    }
}
