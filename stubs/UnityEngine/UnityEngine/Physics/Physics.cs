// Stand-in for UnityEngine.Physics, Physics2D, RaycastHit(2D) and LayerMask. Nothing is simulated;
// queries test the enabled colliders of active objects, on the layers asked for, by their world
// bounds (spheres and circles by their radius), and give the nearest hits first.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum SimulationMode2D { FixedUpdate = 0, Script = 2 }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        /// <summary>
        /// None of the queries here sets textureCoord, so it stays zero; Unity fills it in for hits
        /// on a MeshCollider.
        /// </summary>
        public Vector2 textureCoord { get; set; }
        public Collider collider { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
    }

    public struct RaycastHit2D
    {
        public Vector2 point { get; set; }
        public Vector2 normal { get; set; }
        public Vector2 centroid { get; set; }
        public float distance { get; set; }
        public float fraction { get; set; }
        public Collider2D collider { get; internal set; }
    }

    public partial struct LayerMask
    {
        // Unity's built-in layers; every other name the game uses is a user layer, numbered from 8
        // in the order first named (the project's layer list is not in the source).
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI", null, null,
            null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null };

        int m_Mask;

        public int value { get => m_Mask; set => m_Mask = value; }

        public static int NameToLayer(string layerName)
        {
            if (string.IsNullOrEmpty(layerName))
                return -1;
            for (int i = 0; i < 32; i++)
                if (s_Names[i] == layerName)
                    return i;
            // Unity returns -1 for a name missing from the project's layer list; here such a name
            // takes the first free user slot instead, and -1 comes only once slots 8 to 31 are all
            // named.
            for (int i = 8; i < 32; i++)
                if (s_Names[i] == null)
                {
                    s_Names[i] = layerName;
                    return i;
                }
            return -1;
        }
    }

    public static partial class Physics
    {
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        static readonly HashSet<long> s_IgnoredLayers = new HashSet<long>();
        static readonly HashSet<(Collider, Collider)> s_IgnoredPairs = new HashSet<(Collider, Collider)>();

        public static bool autoSimulation { get; set; } = true;
        public static bool autoSyncTransforms { get; set; }
        public static bool queriesHitTriggers { get; set; } = true;

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore)
        {
            long key = System.Math.Min(layer1, layer2) * 32L + System.Math.Max(layer1, layer2);
            if (ignore) s_IgnoredLayers.Add(key); else s_IgnoredLayers.Remove(key);
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) => s_IgnoredLayers.Contains(System.Math.Min(layer1, layer2) * 32L + System.Math.Max(layer1, layer2));

        public static void IgnoreCollision(Collider collider1, Collider collider2, bool ignore)
        {
            if (ignore) { s_IgnoredPairs.Add((collider1, collider2)); s_IgnoredPairs.Add((collider2, collider1)); }
            else { s_IgnoredPairs.Remove((collider1, collider2)); s_IgnoredPairs.Remove((collider2, collider1)); }
        }

        static IEnumerable<Collider> Candidates(int layerMask, QueryTriggerInteraction q)
        {
            bool triggers = q == QueryTriggerInteraction.Collide || (q == QueryTriggerInteraction.UseGlobal && queriesHitTriggers);
            foreach (var c in Object.FindObjectsOfType<Collider>())
                if (c.Active && (layerMask & (1 << c.gameObject.layer)) != 0 && (triggers || !c.isTrigger))
                    yield return c;
        }

        // Ray against an axis-aligned box (slab test): the entry distance, 0 when starting inside.
        internal static bool RayBox(Vector3 o, Vector3 d, Vector3 min, Vector3 max, out float dist, out Vector3 normal)
        {
            float tmin = 0f, tmax = float.PositiveInfinity;
            normal = Vector3.zero;
            for (int a = 0; a < 3; a++)
            {
                if (System.Math.Abs(d[a]) < 1e-8f)
                {
                    if (o[a] < min[a] || o[a] > max[a]) { dist = 0; return false; }
                    continue;
                }
                float t1 = (min[a] - o[a]) / d[a], t2 = (max[a] - o[a]) / d[a];
                float sign = -1f;
                if (t1 > t2) { var s = t1; t1 = t2; t2 = s; sign = 1f; }
                if (t1 > tmin)
                {
                    tmin = t1;
                    normal = Vector3.zero;
                    normal[a] = sign;
                }
                tmax = System.Math.Min(tmax, t2);
                if (tmin > tmax) { dist = 0; return false; }
            }
            dist = tmin;
            return true;
        }

        /// <summary>
        /// Unity's Physics.Raycast does not detect colliders that the ray starts inside, but this
        /// test reports them at distance 0: RayBox starts tmin at 0, and the sphere case keeps 0
        /// when cq is not positive.
        /// </summary>
        static bool RayCollider(Ray ray, Collider c, out RaycastHit hit)
        {
            hit = default;
            var o = ray.origin;
            var d = ray.direction.normalized;
            float dist;
            Vector3 normal;
            if (c is SphereCollider)
            {
                var b = c.bounds;
                float r = b.extents.x;
                var oc = o - b.center;
                float bq = Vector3.Dot(oc, d), cq = Vector3.Dot(oc, oc) - r * r, disc = bq * bq - cq;
                if (disc < 0f) return false;
                dist = -bq - Mathf.Sqrt(disc);
                if (dist < 0f) dist = cq <= 0f ? 0f : -1f;
                if (dist < 0f) return false;
                normal = (o + d * dist - b.center).normalized;
            }
            else
            {
                var b = c.bounds;
                if (!RayBox(o, d, b.min, b.max, out dist, out normal))
                    return false;
            }
            hit = new RaycastHit { point = o + d * dist, normal = normal, distance = dist, collider = c };
            return true;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask) => RaycastAll(ray, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask) => RaycastAll(new Ray(origin, direction), maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            var hits = new List<RaycastHit>();
            foreach (var c in Candidates(layerMask, queryTriggerInteraction))
                if (RayCollider(ray, c, out var hit) && hit.distance <= maxDistance)
                    hits.Add(hit);
            // Unity leaves the order of RaycastAll results unspecified; this sort by distance is
            // what lets Raycast and RaycastNonAlloc treat the first entries as the nearest.
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers, QueryTriggerInteraction.UseGlobal);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(ray, out hitInfo, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask, QueryTriggerInteraction queryTriggerInteraction)
        {
            var hits = RaycastAll(ray, maxDistance, layerMask, queryTriggerInteraction);
            hitInfo = hits.Length > 0 ? hits[0] : default;
            return hits.Length > 0;
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);

        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask) => RaycastNonAlloc(ray, results, maxDistance, layerMask, QueryTriggerInteraction.UseGlobal);

        public static int RaycastNonAlloc(Ray ray, RaycastHit[] results, float maxDistance, int layerMask, QueryTriggerInteraction q)
        {
            var hits = RaycastAll(ray, maxDistance, layerMask, q);
            int n = System.Math.Min(hits.Length, results.Length);
            System.Array.Copy(hits, results, n);
            return n;
        }

        // A swept shape hits what a ray would after its bounds are grown by the shape.
        static RaycastHit[] SweepAll(Vector3 origin, Vector3 halfExtents, Vector3 direction, float maxDistance, int layerMask)
        {
            // A sphere is swept here as a cube of half-side radius, so near box corners it reports
            // hits that Unity's sphere would miss. Shapes the cast already overlaps at its start
            // come back at distance 0, while Unity's SphereCast and BoxCast do not detect them.
            var d = direction.normalized;
            var hits = new List<RaycastHit>();
            foreach (var c in Candidates(layerMask, QueryTriggerInteraction.UseGlobal))
            {
                var b = c.bounds;
                if (RayBox(origin, d, b.min - halfExtents, b.max + halfExtents, out float dist, out Vector3 normal) && dist <= maxDistance)
                    hits.Add(new RaycastHit { point = b.ClosestPoint(origin + d * dist), normal = normal, distance = dist, collider = c });
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static RaycastHit[] SphereCastAll(Vector3 origin, float radius, Vector3 direction, float maxDistance, int layerMask)
            => SweepAll(origin, Vector3.one * radius, direction, maxDistance, layerMask);

        public static RaycastHit[] BoxCastAll(Vector3 center, Vector3 halfExtents, Vector3 direction, Quaternion orientation, float maxDistance, int layerMask)
            => SweepAll(center, new Bounds(Vector3.zero, halfExtents * 2f).RotatedExtents(orientation), direction, maxDistance, layerMask);

        static Collider[] Overlap(Bounds area, int layerMask, QueryTriggerInteraction q)
        {
            var result = new List<Collider>();
            foreach (var c in Candidates(layerMask, q))
                if (c.bounds.Intersects(area))
                    result.Add(c);
            return result.ToArray();
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask, QueryTriggerInteraction q)
        {
            var result = new List<Collider>();
            foreach (var c in Overlap(new Bounds(position, Vector3.one * (radius * 2f)), layerMask, q))
                if ((c.bounds.ClosestPoint(position) - position).sqrMagnitude <= radius * radius)
                    result.Add(c);
            return result.ToArray();
        }

        /// <summary>
        /// A rotated query box is replaced by its axis-aligned hull, so it can reach colliders that
        /// Unity's rotated box would miss. For example, at 45 degrees about y, half extents (1,1,1)
        /// are tested as about (1.41,1,1.41).
        /// </summary>
        public static Collider[] OverlapBox(Vector3 center, Vector3 halfExtents, Quaternion orientation, int layerMask, QueryTriggerInteraction q)
            => Overlap(new Bounds(center, new Bounds(Vector3.zero, halfExtents * 2f).RotatedExtents(orientation) * 2f), layerMask, q);

        /// <summary>
        /// The capsule is tested as the box around its two end spheres, so colliders near its
        /// rounded ends, or beside a slanted capsule, count as overlapping where Unity's exact
        /// capsule test would not report them.
        /// </summary>
        public static Collider[] OverlapCapsule(Vector3 point0, Vector3 point1, float radius, int layerMask, QueryTriggerInteraction q)
        {
            var area = new Bounds((point0 + point1) * 0.5f, Vector3.zero);
            area.Encapsulate(point0);
            area.Encapsulate(point1);
            area.Expand(radius * 2f);
            return Overlap(area, layerMask, q);
        }
    }

    static class BoundsRotation
    {
        // Half extents of the box once rotated, as an axis-aligned box.
        internal static Vector3 RotatedExtents(this Bounds b, Quaternion q)
        {
            var e = b.extents;
            var x = q * new Vector3(e.x, 0f, 0f);
            var y = q * new Vector3(0f, e.y, 0f);
            var z = q * new Vector3(0f, 0f, e.z);
            return new Vector3(Mathf.Abs(x.x) + Mathf.Abs(y.x) + Mathf.Abs(z.x), Mathf.Abs(x.y) + Mathf.Abs(y.y) + Mathf.Abs(z.y), Mathf.Abs(x.z) + Mathf.Abs(y.z) + Mathf.Abs(z.z));
        }
    }

    public static partial class Physics2D
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool autoSyncTransforms { get; set; }
        public static SimulationMode2D simulationMode { get; set; }
        public static bool queriesHitTriggers { get; set; } = true;

        static IEnumerable<Collider2D> Candidates(int layerMask)
        {
            foreach (var c in Object.FindObjectsOfType<Collider2D>())
                if (c.Active && (layerMask & (1 << c.gameObject.layer)) != 0 && (queriesHitTriggers || !c.isTrigger))
                    yield return c;
        }

        // A ray with no direction tests the point itself.
        static RaycastHit2D[] Cast(Vector2 origin, Vector2 grow, Vector2 direction, float distance, int layerMask)
        {
            var hits = new List<RaycastHit2D>();
            var d = direction.normalized;
            foreach (var c in Candidates(layerMask))
            {
                var b = c.bounds;
                if (d == Vector2.zero)
                {
                    if (grow == Vector2.zero ? c.OverlapPoint(origin) : Overlaps(b, origin, grow))
                        hits.Add(new RaycastHit2D { point = origin, centroid = origin, collider = c });
                    continue;
                }
                var min = new Vector3(b.min.x - grow.x, b.min.y - grow.y, -1f);
                var max = new Vector3(b.max.x + grow.x, b.max.y + grow.y, 1f);
                if (Physics.RayBox(new Vector3(origin.x, origin.y, 0f), new Vector3(d.x, d.y, 0f), min, max, out float dist, out Vector3 normal) && dist <= distance)
                {
                    var point = origin + d * dist;
                    hits.Add(new RaycastHit2D
                    {
                        point = point, centroid = point, normal = normal, distance = dist,
                        fraction = float.IsInfinity(distance) ? 0f : dist / distance, collider = c,
                    });
                }
            }
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        static bool Overlaps(Bounds b, Vector2 p, Vector2 grow) => p.x >= b.min.x - grow.x && p.x <= b.max.x + grow.x && p.y >= b.min.y - grow.y && p.y <= b.max.y + grow.y;

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) => Raycast(origin, direction, float.PositiveInfinity, DefaultRaycastLayers);

        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            var hits = Cast(origin, Vector2.zero, direction, distance, layerMask);
            return hits.Length > 0 ? hits[0] : default;
        }

        /// <summary>
        /// The circle is swept as a square of half-side radius, so near a box's corners it reports
        /// hits that Unity's circle cast would miss.
        /// </summary>
        public static RaycastHit2D[] CircleCastAll(Vector2 origin, float radius, Vector2 direction, float distance, int layerMask) => Cast(origin, new Vector2(radius, radius), direction, distance, layerMask);

        public static RaycastHit2D[] BoxCastAll(Vector2 origin, Vector2 size, float angle, Vector2 direction, float distance, int layerMask)
        {
            // The rotated box is swept as its axis-aligned hull, which is wider than Unity's
            // rotated box. For example, a 2 by 2 box at an angle of 45 becomes half extents of
            // about 1.41 on both x and y.
            var e = new Bounds(Vector3.zero, size).RotatedExtents(Quaternion.Euler(0f, 0f, angle));
            return Cast(origin, e, direction, distance, layerMask);
        }

        public static RaycastHit2D[] LinecastAll(Vector2 start, Vector2 end, int layerMask) => Cast(start, Vector2.zero, end - start, (end - start).magnitude, layerMask);
    }
}
