// Stand-in for UnityEngine's colliders and rigidbodies, 3D and 2D: no physics is simulated. Colliders
// keep their shape and give world bounds from it and their transform (for raycasts and overlaps);
// rigidbodies keep their settings and velocity, and forces change the velocity, nothing moves.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum QueryTriggerInteraction { UseGlobal = 0, Collide = 2 }
    public enum ForceMode { Acceleration = 5, Impulse = 1, VelocityChange = 2 }
    public enum ForceMode2D { Impulse = 1 }
    public enum RigidbodyInterpolation { }
    public enum CollisionDetectionMode { }
    public enum RigidbodyType2D { Dynamic = 0, Kinematic = 1 }
    public enum CollisionDetectionMode2D { Continuous = 1 }
    public enum RigidbodySleepMode2D { NeverSleep = 0, StartAwake = 1 }

    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        internal bool Active => enabled && gameObject != null && gameObject.activeInHierarchy;

        // The shape's local box (centre and size, before the transform).
        internal virtual Bounds LocalBox => new Bounds(Vector3.zero, Vector3.zero);

        // World bounds: the eight corners of the local box through the transform.
        public virtual Bounds bounds
        {
            // These bounds are computed even when the collider is disabled or its object inactive,
            // whereas Unity reports an empty box in those cases.
            get
            {
                var box = LocalBox;
                var t = transform;
                Vector3 min = Vector3.zero, max = Vector3.zero;
                for (int i = 0; i < 8; i++)
                {
                    var e = box.extents;
                    var corner = box.center + new Vector3((i & 1) != 0 ? e.x : -e.x, (i & 2) != 0 ? e.y : -e.y, (i & 4) != 0 ? e.z : -e.z);
                    var w = t != null ? t.TransformPoint(corner) : corner;
                    min = i == 0 ? w : Vector3.Min(min, w);
                    max = i == 0 ? w : Vector3.Max(max, w);
                }
                return new Bounds((min + max) * 0.5f, max - min);
            }
        }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Bounds LocalBox => new Bounds(center, size);
    }

    public partial class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        internal override Bounds LocalBox => new Bounds(center, Vector3.one * (radius * 2f));
    }

    public partial class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        // 0 = x, 1 = y, 2 = z
        public int direction { get; set; } = 1;

        internal override Bounds LocalBox
        {
            get
            {
                float d = radius * 2f, h = Mathf.Max(height, d);
                return new Bounds(center, new Vector3(direction == 0 ? h : d, direction == 1 ? h : d, direction == 2 ? h : d));
            }
        }
    }

    public partial class MeshCollider : Collider
    {
        public bool convex { get; set; }
        public Mesh sharedMesh { get; set; }
        internal override Bounds LocalBox => sharedMesh != null ? sharedMesh.bounds : base.LocalBox;
    }

    public partial class CharacterController : Collider
    {
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public Vector3 center { get; set; }
        public Vector3 velocity { get; private set; }
        public bool isGrounded { get; private set; }

        internal override Bounds LocalBox => new Bounds(center, new Vector3(radius * 2f, Mathf.Max(height, radius * 2f), radius * 2f));

        // Moves by speed for this frame's time; with nothing simulated there is no ground to stop on.
        public bool SimpleMove(Vector3 speed)
        {
            // Unity's SimpleMove also applies gravity and sets isGrounded from contacts; here the
            // y speed is dropped with no gravity added, and isGrounded stays false because nothing
            // in this class sets it.
            velocity = new Vector3(speed.x, 0f, speed.z);
            transform.position += velocity * Time.deltaTime;
            return isGrounded;
        }
    }

    public partial class Rigidbody : Component
    {
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        public float maxAngularVelocity { get; set; } = 7f;
        public bool useGravity { get; set; } = true;
        public bool isKinematic { get; set; }
        public RigidbodyInterpolation interpolation { get; set; }
        public CollisionDetectionMode collisionDetectionMode { get; set; }

        Vector3 Change(Vector3 v, ForceMode mode)
        {
            switch (mode)
            {
                case ForceMode.Impulse: return v / mass;
                case ForceMode.VelocityChange: return v;
                case ForceMode.Acceleration: return v * Time.fixedDeltaTime;
                default: return v * Time.fixedDeltaTime / mass;
            }
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            if (isKinematic)
                return;
            // Change divides the torque by mass, as it would a force, while Unity scales torques
            // by the inertia tensor, so the angular velocity reached differs from the engine's for
            // the same torque.
            var w = angularVelocity + transform.rotation * Change(torque, mode);
            angularVelocity = w.magnitude > maxAngularVelocity ? w.normalized * maxAngularVelocity : w;
        }
    }

    public partial class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }
        public Vector2 offset { get; set; }

        internal bool Active => enabled && gameObject != null && gameObject.activeInHierarchy;

        internal virtual Vector2 LocalSize => Vector2.zero;

        // World bounds in the xy plane, z at the object's depth.
        public Bounds bounds
        {
            // Only lossyScale reaches the size, so a rotated object keeps an unrotated box,
            // whereas Unity's 2D bounds enclose the rotated shape; BoxCollider2D.OverlapPoint
            // tests this same box.
            get
            {
                var t = transform;
                var s = t != null ? t.lossyScale : Vector3.one;
                var size = new Vector3(Mathf.Abs(LocalSize.x * s.x), Mathf.Abs(LocalSize.y * s.y), 0f);
                var center = t != null ? t.TransformPoint(offset) : (Vector3)offset;
                return new Bounds(center, size);
            }
        }

        public virtual bool OverlapPoint(Vector2 point)
        {
            var b = bounds;
            return point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y;
        }

        public Vector2 ClosestPoint(Vector2 position)
        {
            var b = bounds;
            return new Vector2(Mathf.Clamp(position.x, b.min.x, b.max.x), Mathf.Clamp(position.y, b.min.y, b.max.y));
        }
    }

    public partial class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = Vector2.one;
        internal override Vector2 LocalSize => size;
    }

    public partial class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;
        internal override Vector2 LocalSize => new Vector2(radius * 2f, radius * 2f);

        public override bool OverlapPoint(Vector2 point)
        {
            var b = bounds;
            float r = Mathf.Max(b.extents.x, b.extents.y);
            return ((Vector2)b.center - point).sqrMagnitude <= r * r;
        }
    }

    public partial class PolygonCollider2D : Collider2D
    {
        Vector2[] m_Points = new Vector2[0];

        public Vector2[] points
        {
            get => (Vector2[])m_Points.Clone();
            set => m_Points = value != null ? (Vector2[])value.Clone() : new Vector2[0];
        }

        /// <summary>
        /// The centre from Extent is discarded, so the box sits on the offset rather than on the
        /// middle of the points, unlike Unity, whose bounds enclose the points. For example, the
        /// points (0,0), (2,0), (2,2) give a 2 by 2 box centred on the offset, not 1 unit right of
        /// and above it.
        /// </summary>
        internal override Vector2 LocalSize => Extent(out _);

        Vector2 Extent(out Vector2 center)
        {
            if (m_Points.Length == 0) { center = Vector2.zero; return Vector2.zero; }
            Vector2 min = m_Points[0], max = m_Points[0];
            foreach (var p in m_Points) { min = Vector2.Min(min, p); max = Vector2.Max(max, p); }
            center = (min + max) * 0.5f;
            return max - min;
        }

        // Inside the polygon (even-odd rule), in the collider's local space.
        public override bool OverlapPoint(Vector2 point)
        {
            var t = transform;
            Vector2 p = (t != null ? (Vector2)t.InverseTransformPoint(point) : point) - offset;
            bool inside = false;
            for (int i = 0, j = m_Points.Length - 1; i < m_Points.Length; j = i++)
            {
                var a = m_Points[i];
                var b = m_Points[j];
                if ((a.y > p.y) != (b.y > p.y) && p.x < (b.x - a.x) * (p.y - a.y) / (b.y - a.y) + a.x)
                    inside = !inside;
            }
            return inside;
        }
    }

    public partial class EdgeCollider2D : Collider2D
    {
        /// <summary>
        /// LocalSize is not overridden, so an edge collider's bounds are an empty box at its offset
        /// and the 2D queries reach it only at that point; Unity's bounds span the edge's points.
        /// </summary>
        Vector2[] m_Points = { new Vector2(-0.5f, 0f), new Vector2(0.5f, 0f) };

        public Vector2[] points
        {
            get => (Vector2[])m_Points.Clone();
            set => m_Points = value != null ? (Vector2[])value.Clone() : new Vector2[0];
        }
    }

    public partial class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType { get; set; }
        public Vector2 velocity { get; set; }
        public float mass { get; set; } = 1f;
        public CollisionDetectionMode2D collisionDetectionMode { get; set; }
        public RigidbodySleepMode2D sleepMode { get; set; } = RigidbodySleepMode2D.StartAwake;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = new Vector3(value.x, value.y, transform.position.z);
        }

        public void AddForce(Vector2 force, ForceMode2D mode)
        {
            if (bodyType != RigidbodyType2D.Dynamic)
                return;
            velocity += mode == ForceMode2D.Impulse ? force / mass : force * (Time.fixedDeltaTime / mass);
        }
    }
}
