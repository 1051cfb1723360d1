/*
 * 2D overlap tests and debug outlines on the XZ plane. Circle and Fan take 3D positions, keep only
 * x and z, and test points or disks against a circle or a circular sector. The static delegates
 * are hooks assigned from outside. The Draw methods call s_GetHeight to place the outline over the
 * terrain, then pass the sampled points to a LineRenderer.
 */
using UnityEngine;
using System.Collections.Generic;

namespace EasyCollider2D
{
    public static class EasyCollider2DUtils
    {
        /// <summary>
        /// Given world x and z, writes a height into y. Draw starts y at 0 and ignores the bool
        /// result. It must be assigned before any Draw call, since invoking a null delegate throws.
        /// </summary>
        public delegate bool GetHeightDelegate(float x,float z,ref float y);
        public static GetHeightDelegate s_GetHeight;

        public delegate void DrawFanDelegate(Vector3 center,
                                             Vector3 forward,
                                             Vector3 up,
                                             Color yellow,
                                             float radius,
                                             int angle);
        public static DrawFanDelegate s_DrawFan;

        public delegate void DebugFanDelegate(Vector3 center,
                                             Vector3 forward,
                                             Vector3 up,
                                             Color yellow,
                                             float radius,
                                             int angle
                                             );

        public static DebugFanDelegate s_DebugFan  ;

        public delegate void DrawCircleDelegate(Vector3 center, Color yellow, float radius);
        public static DrawCircleDelegate s_DrawCircle;


        public delegate void DebugCircleDelegate(Vector3 position, Vector3 up, Color color, float radius = 1.0f , float duration = 0.0f , bool depthTest = true);
        public static DebugCircleDelegate s_DebugCircle;

        public static void DoneInitialize()
        {

        }
    }

    public class Circle
    {
        private Vector2 center = Vector2.zero;
        private float radius = 0.0f;
        public Vector2 Center
        {
            get { return center; }
            set { center = value; }
        }
        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        public void Setup(Vector3 c, float r)
        {
            // The Vector2 y component holds world z, so every test measures horizontal distance
            // only.
            this.center = new Vector2(c.x, c.z);
            this.radius = r;
        }
        public bool Intersect(float x, float y, ref float r)
        {
            var vec = new Vector2(this.center.x - x, this.center.y - y);
            var len = vec.magnitude;
            // Uses strict less-than, so a point exactly on the rim is outside. On a hit, r
            // receives the distance from the centre.
            if (len < this.radius)
            {
                r = len;
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool IntersectCircle(Vector3 input_point, float input_radius, ref float r)
        {
            var vec = new Vector2(this.center.x - input_point.x, this.center.y - input_point.z);
            var len = vec.magnitude;
            // Two disks overlap when their centres are closer than the sum of the radii. Radius 2
            // at the origin and radius 1.5 at (3, 0) give 3 < 3.5, a hit with r = 3.
            if (len < (this.radius+input_radius))
            {
                r = len;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Draws around centerPos, not Center; the outline height is the s_GetHeight result plus
        /// offsetY.
        /// </summary>
        public void Draw(Vector2 centerPos, float offsetY, LineRenderer rnd)
        {
            Vector3 upvec = Vector3.up.normalized * this.radius;
            Vector3 rightvec = Vector3.Slerp(upvec, -upvec, 0.5f);
            Vector3 fowardVec = Vector3.Cross(upvec, rightvec).normalized * this.radius;
            float height = 0;
            EasyCollider2DUtils.s_GetHeight(centerPos.x, centerPos.y, ref height);
            height += offsetY;
            Vector3 centervec = new Vector3(centerPos.x, height, centerPos.y);

            // Matrix4x4 indexing is column-major, so entries 0-2, 4-6 and 8-10 fill the first
            // three columns. The rest stays zero, so MultiplyPoint3x4 adds no translation.
            Matrix4x4 m = new Matrix4x4();
            m[0] = fowardVec.x;
            m[1] = fowardVec.y;
            m[2] = fowardVec.z;
            m[4] = upvec.x;
            m[5] = upvec.y;
            m[6] = upvec.z;
            m[8] = rightvec.x;
            m[9] = rightvec.y;
            m[10] = rightvec.z;

            var startpos = centervec + m.MultiplyPoint3x4(new Vector3(Mathf.Cos(0.0f), 0, Mathf.Sin(0.0f)));
            Vector3 poss = Vector3.zero;
            Vector3 endposs = Vector3.zero;

            var vs = new List<Vector3>();
            // 91 samples at 4-degree steps cover 0 to 360 degrees, so the last point repeats the
            // first. Each sample maps to centre + column0 * cos + column2 * sin, because the y
            // input is 0.
            for (int i = 0; i < 91; ++i)
            {
                poss.x = Mathf.Cos(((1 * i))* 4 * Mathf.Deg2Rad);
                poss.z = Mathf.Sin(((1 * i))* 4 * Mathf.Deg2Rad);
                poss.y = 0;
                poss = centervec + m.MultiplyPoint3x4(poss);
                vs.Add(poss);
            }
            rnd.loop = true;
            rnd.positionCount = vs.Count;
            rnd.SetPositions(vs.ToArray());
        }
    }

    /// <summary>
    /// Circular sector given by Center and Forward on the XZ plane, Radius as its length and Angle
    /// as the full opening in degrees.
    /// </summary>
    public class Fan
    {
        private Vector2 center = Vector2.zero;
        private Vector2 forward;
        private float radius = 0.0f;
        private float angle = 0.0f;

        /// <summary>
        /// Half the opening in radians; Setup updates it, the Angle setter does not.
        /// </summary>
        private float theta = 0.0f;


        public Vector2 Forward
        {
            get { return forward; }
            set { forward = value; }
        }

        public Vector2 Center
        {
            get { return center; }
            set { center = value; }
        }
        public float Radius
        {
            get { return radius; }
            set { radius = value; }
        }
        public float Angle
        {
            get { return angle; }
            set { angle = value; }
        }

        /// <summary>
        /// Rotates (0, 1) by Angle degrees, giving (-sin, cos); Angle 90 yields (-1, 0).
        /// </summary>
        public Vector2 Right()
        {
            float theta = this.angle * Mathf.Deg2Rad;
            float cs = Mathf.Cos(theta);
            float sn = Mathf.Sin(theta);
            return new Vector2(cs * 0.0f - sn * 1.0f, sn * 0.0f + cs * 1.0f);
        }

        public void Setup(Vector3 c, Vector3 f, float r, float angle)
        {
            // Forward is stored as given. The cone test compares a dot product with |x|
            // cos(theta), which holds only for a unit-length forward.
            this.forward = new Vector2(f.x, f.z);
            this.center = new Vector2(c.x, c.z);
            this.radius = r;
            this.Angle = angle;         //扇形的开口角度
            this.theta = angle * 0.5f * Mathf.Deg2Rad;  //开口角度的一半,对应底部一半偏离角
        }

        /// <summary>
        /// Projects x onto u and clamps t to [0, 1] so the nearest point stays on the segment, then
        /// returns the squared distance to that point.
        /// </summary>
        static private float SegmentPointSqrDistance(Vector2 x0, Vector2 u, Vector2 x)
        {
            // http://www.geometrictools.com/
            // Distance Lines Segment 3
            float t = Vector2.Dot(x - x0, u) / u.sqrMagnitude;
            t = Mathf.Clamp(t, 0.0f, 1.0f);
            x0 += t * u;
            return (x - x0).sqrMagnitude;
        }

        // http://www.gamedev.net/topic/602376-intersection-of-a-sphere-and-circular-sector/
        static private bool IsSectorDiskIntersect(Vector2 a, Vector2 u, float theta, float l, Vector2 c, float r)
        {
            // x relative to A
            Vector2 x = c - a;
            float z = l + r;
            // Quick reject: the disk cannot reach the sector if its centre is farther from the
            // apex than the sector length plus the disk radius.
            if (x.sqrMagnitude > z * z)
            {
                return false;
            }
            float overlap = Vector2.Dot(x, u);
            // These are the disk centre's coordinates along forward and across it. Abs mirrors the
            // sideways one to the positive side, so one edge of the sector stands for both.
            float overlap_y = Mathf.Abs(Vector2.Dot(x, new Vector2(-u.y, u.x)));
            // A centre inside the cone, together with the distance check already passed, counts as
            // a hit.
            if (overlap > x.magnitude * Mathf.Cos(theta))
            {
                return true;
            }
            // Otherwise test the distance to the edge from the apex to b. Example with apex at the
            // origin, forward (1, 0), theta 30 degrees, length 5, disk at (0, 3) with radius 1: 0
            // is not above 3 * 0.866, b = (4.33, 2.5), t = 7.5 / 25 = 0.3, nearest point (1.3,
            // 0.75), squared distance 6.75 > 1, so no hit. A centre exactly at the apex always
            // hits.
            Vector2 b = l * new Vector2(Mathf.Cos(theta), Mathf.Sin(theta));
            Vector2 seg = new Vector2(overlap, overlap_y);
            return SegmentPointSqrDistance(Vector2.zero, b, seg) <= r * r;
        }

        public bool Intersect(Vector3 point, ref float ref_angle, ref float dst)
        {
            var projpoint = new Vector2(point.x, point.z);
            // With disk radius 0 this is a point-in-sector test, and points exactly on the arc or
            // an edge count as inside.
            return IsSectorDiskIntersect(this.center, this.forward, this.theta, this.radius, projpoint, 0.0f);
        }

        public bool IntersectCircle(Vector3 input_point, float input_radius, ref float ref_angle, ref float dst)
        {
            var projpoint = new Vector2(input_point.x, input_point.z);
            return IsSectorDiskIntersect(this.center, this.forward, this.theta, this.radius, projpoint, input_radius);
        }

        /// <summary>
        /// Like Circle.Draw, it draws around centerPos with the s_GetHeight result plus offsetY.
        /// </summary>
        public void Draw(Vector2 centerPos, float offsetY, LineRenderer rnd)
        {
            float height = 0;
            EasyCollider2DUtils.s_GetHeight(centerPos.x, centerPos.y, ref height);
            height += offsetY;
            Vector3 centerVec = new Vector3(centerPos.x, height, centerPos.y);

            Vector3 normalvector = new Vector3(this.forward.x, 0.0f, this.forward.y);
            Vector3 upvector = Vector3.up;
            // Basis built from forward with y set to 0: right = up x forward, and every column is
            // scaled by radius.
            Vector3 rightvector = Vector3.Cross(upvector, normalvector).normalized;

            Matrix4x4 m = new Matrix4x4();
            m[0] = rightvector.x * radius;
            m[1] = rightvector.y * radius;
            m[2] = rightvector.z * radius;
            m[4] = upvector.x * radius;
            m[5] = upvector.y * radius;
            m[6] = upvector.z * radius;
            m[8] = normalvector.x * radius;
            m[9] = normalvector.y * radius;
            m[10] = normalvector.z * radius;

            // Before rotation the arc starts along right and turns toward forward. Rotating about
            // Y by angle/2 - 90 degrees centres the arc on forward, with Angle/2 to each side.
            Quaternion rotation = Quaternion.Euler(new Vector3(0f, -90f + angle / 2f, 0f));
            Matrix4x4 trs = new Matrix4x4();
            trs.SetTRS(Vector3.zero, rotation, new Vector3(1f, 1f, 1f));
            m = trs * m;

            var startpos = centerVec + m.MultiplyPoint3x4(new Vector3(Mathf.Cos(0.0f), 0, Mathf.Sin(0.0f)));
            Vector3 poss = Vector3.zero;
            Vector3 endposs = Vector3.zero;
            Vector3 startposs = Vector3.zero;
            var vs = new List<Vector3>();
            vs.Add(centerVec);
            for (int i = 0; i < 91; ++i)
            {
                int curangle = i * 4;
                float rad = curangle * Mathf.Deg2Rad;
                poss.x = Mathf.Cos(rad);
                poss.z = Mathf.Sin(rad);
                poss.y = 0;
                poss = centerVec + m.MultiplyPoint3x4(poss);
                // Keeps only samples at multiples of 4 degrees up to Angle: Angle 60 keeps 16
                // points, while Angle 50 stops at 48 degrees.
                if (curangle <= this.angle)
                {
                    if (endposs == Vector3.zero)
                    {
                        endposs = startpos;
                    }
                    vs.Add(poss);
                }
                startpos = poss;
            }
            // The centre goes at both ends, so the outline runs apex, arc, apex; with Angle 60
            // that makes 18 positions.
            vs.Add(centerVec);
            rnd.loop = true;
            rnd.positionCount = vs.Count;
            rnd.SetPositions(vs.ToArray());
        }


    }
}
