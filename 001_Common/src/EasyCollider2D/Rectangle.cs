/*
 * Represents a rotatable rectangle on the XZ plane for point and circle hit tests and for drawing.
 * World X maps to the rectangle's x and world Z to its y. The bounds are stored as absolute left,
 * right, bottom and top around center plus offset, and the rotation is stored in radians. Setup
 * has to run first, because Width, Height and the tests all read those bounds.
 */
using System.Collections.Generic;
using UnityEngine;

namespace EasyCollider2D
{
    public class Rectangle
    {
        /// <summary>
        /// Rotation in radians; Angle converts to and from degrees.
        /// </summary>
        private float rad;
        /// <summary>
        /// Absolute bounds, not half-sizes. Changing Center or Offset afterwards does not move
        /// them; only Setup and the Width and Height setters rewrite them.
        /// </summary>
        private float left;
        private float right;
        private float bottom;
        private float top;
        private Vector2 center;
        private Vector2 offset;
        public Vector2 Center
        {
            get
            {
                return this.center;
            }
            set
            {
                this.center = value;
            }
        }
        public Vector2 Offset
        {
            get
            {
                return this.offset;
            }
            set
            {
                this.offset = value;
            }
        }
        public float Angle
        {
            get
            {
                return this.rad * Mathf.Rad2Deg;
            }
            set
            {
                this.rad = value * Mathf.Deg2Rad;
            }
        }
        /// <summary>
        /// Re-centers the span on center.x + offset.x; for example center.x 2, offset.x 1 and width
        /// 4 give left 1 and right 5.
        /// </summary>
        public float Width
        {
            get
            {
                return this.right - this.left;
            }
            set
            {
                float centerX = this.center.x + this.offset.x;
                float halfWidth = value * 0.5f;
                this.left = centerX - halfWidth;
                this.right = centerX + halfWidth;
            }
        }
        public float Height
        {
            get
            {
                return this.top - this.bottom;
            }
            set
            {
                float centerY = this.center.y + this.offset.y;
                float halfHeight = value * 0.5f;
                this.bottom = centerY - halfHeight;
                this.top = centerY + halfHeight;
            }
        }
        /// <summary>
        /// Returns (cos rad, -sin rad); at Angle 90 this is (0, -1).
        /// </summary>
        public Vector2 Right()
        {
            float x = Mathf.Cos(-this.rad);
            float y = Mathf.Sin(-this.rad);
            return new Vector2(x * 1f - y * 0f, y * 1f + x * 0f);
        }

        /// <summary>
        /// ct is a world position, so its z becomes the rectangle's y. For example ct (10, 0, 20),
        /// of (1, 0), width 4 and height 2 give left 9, right 13, bottom 19 and top 21.
        /// </summary>
        public void Setup(Vector3 ct, Vector2 of, float width, float height, float angle)
        {
            float halfHeight = height * 0.5f;
            float halfWidth = width * 0.5f;
            float centerX = ct.x + of.x;
            float centerY = ct.z + of.y;
            this.center.x = ct.x;
            this.center.y = ct.z;
            this.offset = of;
            this.Angle = angle;
            this.left = centerX - halfWidth;
            this.right = centerX + halfWidth;
            this.top = centerY + halfHeight;
            this.bottom = centerY - halfHeight;
        }
        /// <summary>
        /// Rotates (px, py) by rad counterclockwise, then adds center, so the result is in the same
        /// coordinates as the bounds.
        /// </summary>
        public void PointToRectangleSpace(float px, float py, out float tx, out float ty)
        {
            float angle = this.rad;
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);
            tx = cos * px - sin * py + this.center.x;
            ty = sin * px + cos * py + this.center.y;
        }
        /// <summary>
        /// Returns (sin rad, cos rad); at Angle 90 this is (1, 0).
        /// </summary>
        public Vector2 Forward()
        {
            float x = Mathf.Cos(-this.rad);
            float y = Mathf.Sin(-this.rad);
            return new Vector2(x * 0f - y * 1f, y * 0f + x * 1f);
        }
        /// <summary>
        /// Finds the foot of the perpendicular from pOut to the line through pLine with slope k; a
        /// vertical line has no slope here. With k = 0, x comes from pOut and y from the line.
        /// Example: pLine (0, 0), k = 1 and pOut (2, 0) give (1, 1).
        /// </summary>
        public static void GetProjectivePoint(Vector2 pLine, float k, Vector2 pOut, ref Vector2 pProject)
        {
            if (k == 0f)
            {
                pProject.x = pOut.x;
                pProject.y = pLine.y;
                return;
            }
            pProject.x = (k * pLine.x + pOut.x / k + pOut.y - pLine.y) / (1f / k + k);
            pProject.y = -1f / k * (pProject.x - pOut.x) + pOut.y;
        }

        /// <summary>
        /// The point is taken relative to center, rotated, and shifted back, then compared with the
        /// bounds, which include the offset. On a hit, dst is the unrotated distance from center,
        /// not from the offset center.
        /// </summary>
        public bool Intersect(Vector3 point, ref float dst)
        {
            float tx = 0f;
            float ty = 0f;
            float px = point.x - this.center.x;
            float py = point.z - this.center.y;
            PointToRectangleSpace(px, py, out tx, out ty);
            if ((tx >= this.left && tx <= this.right) && ty >= this.bottom && ty <= this.top)
            {
                dst = Mathf.Sqrt(px * px + py * py);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Compares the rotated point with center plus offset. Inside one axis band, dst is the
        /// distance along the other axis. Near a corner, the hit uses the distance to that corner:
        /// half sizes 2 and 1, radius 1, distX 2.5 and distY 1.5 give excesses 0.5 and 0.5, sqrDist
        /// 0.5 ≤ 1, so the result is true with dst ≈ 0.707.
        /// </summary>
        public bool IntersectCircle(Vector3 input_point, float input_radius, ref float dst)
        {
            float tx = 0f;
            float ty = 0f;
            float centerX = this.center.x + this.offset.x;
            float centerY = this.center.y + this.offset.y;
            float px = input_point.x - this.center.x;
            float py = input_point.z - this.center.y;
            PointToRectangleSpace(px, py, out tx, out ty);
            float distX = Mathf.Abs(tx - centerX);
            float distY = Mathf.Abs(ty - centerY);
            float halfWidth = this.Width * 0.5f;
            float halfHeight = this.Height * 0.5f;
            if (distX > halfWidth + input_radius)
            {
                return false;
            }
            if (distY > halfHeight + input_radius)
            {
                return false;
            }
            if (distX <= halfWidth)
            {
                dst = distY;
                return true;
            }
            if (distY <= halfHeight)
            {
                dst = distX;
                return true;
            }
            float excessX = distX - halfWidth;
            float excessY = distY - halfHeight;
            float sqrDist = excessX * excessX + excessY * excessY;
            float sqrRadius = input_radius * input_radius;
            bool result = sqrDist <= sqrRadius;
            if (result)
            {
                dst = Mathf.Sqrt(sqrDist);
            }
            return result;
        }

        /// <summary>
        /// Draws the outline at centerPos, not at the stored center. Height comes from
        /// EasyCollider2DUtils.s_GetHeight at that position plus offsetY. The corners are built
        /// around the offset, rotated about world Y by Angle, and sized from Width and Height.
        /// </summary>
        public void Draw(Vector2 centerPos, float offsetY, LineRenderer rnd)
        {
            float y = 0;
            EasyCollider2DUtils.s_GetHeight(centerPos.x, centerPos.y, ref y);

            y += offsetY;

            float heightdiv2 = this.Height * 0.5f;
            float widthdiv2 = this.Width * 0.5f;

            Vector3 lb = new Vector3(this.offset.x - widthdiv2, 0, this.offset.y - heightdiv2);
            Vector3 rb = new Vector3(this.offset.x + widthdiv2, 0, this.offset.y - heightdiv2);
            Vector3 lt = new Vector3(this.offset.x - widthdiv2, 0, this.offset.y + heightdiv2);
            Vector3 rt = new Vector3(this.offset.x + widthdiv2, 0, this.offset.y + heightdiv2);

            Quaternion rot = Quaternion.Euler(new Vector3(0f, this.Angle, 0f));
            lb = rot * lb;
            rb = rot * rb;
            lt = rot * lt;
            rt = rot * rt;

            Vector3 target = new Vector3(centerPos.x, y, centerPos.y);

            List<Vector3> ptlist = new List<Vector3>();
            ptlist.Add(target + lb);
            ptlist.Add(target + rb);
            ptlist.Add(target + rt);
            ptlist.Add(target + lt);

            // Four corners in the order lb, rb, rt, lt; loop closes the outline back to lb.
            rnd.loop = true;
            rnd.positionCount = ptlist.Count;
            rnd.SetPositions(ptlist.ToArray());
        }
    }
}
