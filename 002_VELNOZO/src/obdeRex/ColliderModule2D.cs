/*
 * Concrete 2D collider wrappers, one per shape, each keeping its own typed collider field beside
 * the base one so it can read shape properties directly. SetBounds turns a flat float array into
 * the shape: offset and radius for circles, offset and size for boxes, an arc of points for fans,
 * and coordinate pairs for polygons and edges. The OnUpdate overrides that grow a shape all run
 * the same timer against the base expansion fields and call StopExpansion once the elapsed time
 * passes ExpansionTime.
 */
using UnityEngine;

namespace obdeRex
{
    public class CircleColliderModule : ColliderModule
    {
        public CircleCollider2D m_Collider;
        /// <summary>
        /// The base field and this typed field end up referring to the same collider;
        /// ThisGameObject is set here because the base constructor does not store it.
        /// </summary>
        public CircleColliderModule(GameObject o, CircleCollider2D collider2D) : base(o, collider2D)
        {
            ThisGameObject = o;
            m_Collider = collider2D;
        }

        public override float GetWidth()
        {
            // Diameter in the collider's local units; for example, radius 0.5 gives 1.
            return m_Collider.radius * 2;
        }

        public override void SetBounds(float[] bounds)
        {
            if (m_Collider != null)
            {
                if (bounds == null)
                {
                    Debug.LogErrorFormat("unable to find Bounds config");
                    return;
                }

                // Expects [offsetX, offsetY, radius]; the Vector3 converts to a Vector2 and its
                // zero z is dropped.
                m_Collider.offset = new Vector3(bounds[0], bounds[1], 0);
                m_Collider.radius = bounds[2];
            }
        }

        public override void OnUpdate()
        {
            if (IsExpansion)
            {
                // Elapsed time grows first, so the frame that crosses ExpansionTime ends the
                // expansion without growing the shape.
                m_CurExpansionTime += Time.deltaTime;
                if (m_CurExpansionTime <= ExpansionTime)
                {
                    float speed = ExpansionSpeed * Time.deltaTime;
                    // The radius grows by ExpansionSpeed per second; for example, speed 2 over 0.5
                    // s adds about 1 to the radius.
                    m_Collider.radius += speed;
                }
                else
                {
                    StopExpansion();
                }
            }
        }
    }

    public class BoxColliderModule : ColliderModule
    {
        public BoxCollider2D m_Collider;
        public BoxColliderModule(GameObject o, BoxCollider2D collider2D) : base(o, collider2D)
        {
            ThisGameObject = o;
            m_Collider = collider2D;
        }

        public override float GetWidth()
        {
            // Width is the local size on x only, without the offset or any transform scale.
            return m_Collider.size.x;
        }

        public override void SetBounds(float[] bounds)
        {
            if (m_Collider != null)
            {
                if (bounds == null)
                {
                    Debug.LogErrorFormat("unable to find Bounds config");
                    return;
                }

                m_Collider.offset = new Vector3(bounds[0], bounds[1], 0);
                // Expects [offsetX, offsetY, width, height], so four values are needed.
                m_Collider.size = new Vector2(bounds[2], bounds[3]);
            }
        }
        
        public override void OnUpdate()
        {
            if (IsExpansion)
            {
                m_CurExpansionTime += Time.deltaTime;
                if (m_CurExpansionTime <= ExpansionTime)
                {
                    float speed = ExpansionSpeed * Time.deltaTime;
                    // Both axes grow by the same amount, so a 2 by 1 box with speed 1 becomes
                    // about 3 by 2 after one second.
                    m_Collider.size += new Vector2(speed, speed);
                }
                else
                {
                    StopExpansion();
                }
            }
        }
    }

    public class FanColliderModule : ColliderModule
    {
        public PolygonCollider2D m_Collider;
        public FanColliderModule(GameObject o, PolygonCollider2D collider2D) : base(o, collider2D)
        {
            ThisGameObject = o;
            m_Collider = collider2D;
        }

        /// <summary>
        /// Expects bounds as [centerX, centerY, radius, angleDegrees]; the arc gets about 32 segments
        /// per full turn, e.g. 90 degrees gives 8 segments, plus the centre point.
        /// </summary>
        public override void SetBounds(float[] bounds)
        {
            if (m_Collider != null)
            {
                if (bounds == null)
                {
                    Debug.LogErrorFormat("unable to find Bounds config");
                    return;
                }

                Vector2 center = new Vector2(bounds[0], bounds[1]);
                float r = bounds[2];
                float angle = bounds[3];
                // An angle under about 5.6 degrees still gets one segment.
                int fanSectionCount = Mathf.Max(Mathf.RoundToInt(angle / 360f * 32), 1);
                // One slot for the centre plus fanSectionCount + 1 arc points, because both ends
                // of the arc are included; for example, 8 segments give 10 points.
                Vector2[] points = new Vector2[fanSectionCount + 2];
                float anglePerSegment = angle / fanSectionCount * Mathf.Deg2Rad;
                // The arc starts at minus half the angle, e.g. 90 degrees starts at -45 degrees.
                float startAngle = Mathf.Deg2Rad * (-angle / 2);
                points[0] = center;
                for (int i = 0; i <= fanSectionCount; i++)
                {
                    float angleRad = i * anglePerSegment + startAngle;
                    // Each point lies on a circle of radius r, with its angle measured from the
                    // local +x axis before the centre is added.
                    Vector2 point = new Vector2(r * Mathf.Cos(angleRad), r * Mathf.Sin(angleRad));
                    points[i + 1] = point + center;
                }
                // Writing the array sets the polygon path, and the collider joins the centre and
                // the arc into one closed outline.
                m_Collider.points = points;
            }
        }

        public override void OnUpdate()
        {
            if (IsExpansion)
            {
            }
        }
    }

    public class PolygonColliderModule : ColliderModule
    {
        public PolygonCollider2D m_Collider;
        public PolygonColliderModule(GameObject o, PolygonCollider2D collider2D) : base(o, collider2D)
        {
            ThisGameObject = o;
            m_Collider = collider2D;
        }

        public override void SetBounds(float[] bounds)
        {
            if (m_Collider != null)
            {
                if (bounds == null)
                {
                    Debug.LogErrorFormat("unable to find Bounds config");
                    return;
                }

                // With an even length every pair is read, e.g. 8 values give 4 points.
                int pointCount = bounds.Length / 2;
                Vector2[] points = new Vector2[pointCount];
                for (int i = 0; i < pointCount; i++)
                {
                    int index = i * 2;
                    // With an odd length the last value is never read; for example, 7 values give
                    // 3 points.
                    points[i] = new Vector2(bounds[index], bounds[index + 1]);
                }
                m_Collider.points = points;
            }
        }

        public override void OnUpdate()
        {
            if (IsExpansion)
            {
                m_CurExpansionTime += Time.deltaTime;
                if (m_CurExpansionTime <= ExpansionTime)
                {
                    float speed = ExpansionSpeed * Time.deltaTime;
                    // Unity returns a copy of the points, so the moved array has to be written
                    // back below to take effect.
                    Vector2[] points = m_Collider.points;
                    for (int i = 0; i < points.Length; i++)
                    {
                        // Each point moves outward along its direction from the local origin, so a
                        // point at the origin, whose normalized vector is zero, stays where it is.
                        points[i] += points[i].normalized * speed;
                    }
                    m_Collider.points = points;
                }
                else
                {
                    StopExpansion();
                }
            }
        }
    }

    public class EdgeColliderModule : ColliderModule
    {
        public EdgeCollider2D m_Collider;
        public EdgeColliderModule(GameObject o, EdgeCollider2D collider2D) : base(o, collider2D)
        {
            ThisGameObject = o;
            m_Collider = collider2D;
        }

        public override void SetBounds(float[] bounds)
        {
            if (m_Collider != null)
            {
                if (bounds == null)
                {
                    Debug.LogErrorFormat("unable to find Bounds config");
                    return;
                }

                // Same pairing as the polygon: Length / 2 points, reading from index 0.
                int pointCount = bounds.Length / 2;
                Vector2[] points = new Vector2[pointCount];
                for (int i = 0; i < pointCount; i++)
                {
                    int index = i * 2;
                    points[i] = new Vector2(bounds[index], bounds[index + 1]);
                }
                // The points form an open polyline in array order; an edge collider does not join
                // the last point to the first.
                m_Collider.points = points;
            }
        }
        

        public override void OnUpdate()
        {
            if (IsExpansion)
            {
                m_CurExpansionTime += Time.deltaTime;
                if (m_CurExpansionTime <= ExpansionTime)
                {
                    float speed = ExpansionSpeed * Time.deltaTime;
                    Vector2[] points = m_Collider.points;
                    for (int i = 0; i < points.Length; i++)
                    {
                        // As with the polygon, points move away from the local origin rather than
                        // from the shape's own centre; for example, (2, 0) with speed 1 reaches
                        // (3, 0) after one second.
                        points[i] += points[i].normalized * speed;
                    }
                    m_Collider.points = points;
                }
                else
                {
                    StopExpansion();
                }
            }
        }
    }
}
