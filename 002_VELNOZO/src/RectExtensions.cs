/*
 * Rectangle tests used for overlap and hit detection. Every method treats Rect.x and Rect.y as the
 * centre and width and height as full sizes, so the bounds are centre ± half size. There is a
 * containment check, point and rectangle overlap checks, and a segment test that reads Vector3 x
 * and z as the rectangle's x and y.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class RectExtensions
{
    public static bool Contains(this Rect outerRect, Rect innerRect)
    {
        // Example: centre (0, 0) with size 4×2 gives x in [-2, 2] and y in [-1, 1].
        float ow = outerRect.width / 2, oh = outerRect.height / 2;
        float oxmin = outerRect.x - ow, oxmax = outerRect.x + ow;
        float oymin = outerRect.y - oh, oymax = outerRect.y + oh;

        float iw = innerRect.width / 2, ih = innerRect.height / 2;
        float ixmin = innerRect.x - iw, ixmax = innerRect.x + iw;
        float iymin = innerRect.y - ih, iymax = innerRect.y + ih;

        // Edges are inclusive, so an inner rectangle sharing a border with the outer one still
        // counts as contained.
        return ixmin >= oxmin && ixmin <= oxmax && ixmax >= oxmin && ixmax <= oxmax &&
            iymin >= oymin && iymin <= oymax && iymax >= oymin && iymax <= oymax;
    }

    public static bool Crash(this Rect outerRect, Vector2 pos)
    {
        float ow = outerRect.width / 2, oh = outerRect.height / 2;
        float oxmin = outerRect.x - ow, oxmax = outerRect.x + ow;
        float oymin = outerRect.y - oh, oymax = outerRect.y + oh;
        // A point lying exactly on an edge counts as inside.
        return pos.x >= oxmin && pos.x <= oxmax && pos.y >= oymin && pos.y <= oymax;
    }

    public static bool Crash(this Rect outerRect, Rect innerRect)
    {
        float ow = outerRect.width / 2, oh = outerRect.height / 2;
        float oxmin = outerRect.x - ow, oxmax = outerRect.x + ow;
        float oymin = outerRect.y - oh, oymax = outerRect.y + oh;

        float iw = innerRect.width / 2, ih = innerRect.height / 2;
        float ixmin = innerRect.x - iw, ixmax = innerRect.x + iw;
        float iymin = innerRect.y - ih, iymax = innerRect.y + ih;

        // The ranges overlap on both axes when the smaller max is at least the larger min, so
        // rectangles that only touch edges count as colliding.
        return Mathf.Min(oxmax, ixmax) >= Mathf.Max(oxmin, ixmin) &&
            Mathf.Min(oymax, iymax) >= Mathf.Max(oymin, iymin);
    }

    /// <summary>
    /// 判断线段是否与矩形框相交（碰撞检测）
    /// </summary>
    /// <param name="outerRect">矩形框</param>
    /// <param name="pos">线段起始点坐标(使用x和z)</param>
    /// <param name="pos2">线段结束点坐标(使用x和z)</param>
    /// <returns></returns>
    public static bool Crash(this Rect outerRect, Vector3 pos,Vector3 pos2)
    {

        #region 计算矩形框的边界
        float ow = outerRect.width / 2; float oh = outerRect.height / 2;//矩形框宽和高的一半
        float oxmin = outerRect.x - ow; float oxmax = outerRect.x + ow;//矩形框x轴最小值和最大值
        float oymin = outerRect.y - oh; float oymax = outerRect.y + oh;//矩形框y轴最小值和最大值
        #endregion

        #region 判断两个点是否在矩形框内

        // An endpoint inside the rectangle settles the test at once, so the edge intersections
        // below only handle segments whose endpoints both lie outside.
        if (pos.x >= oxmin && pos.x <= oxmax && pos.z >= oymin && pos.z <= oymax)
        {
            return true;
        }
        if (pos2.x >= oxmin && pos2.x <= oxmax && pos2.z >= oymin && pos2.z <= oymax)
        {
            return true;
        }
        #endregion

        float m = pos2.x - pos.x;
        float n = pos2.z - pos.z;
        // A zero-length segment whose single point lies outside cannot cross any edge.
        if (m == 0 && n == 0)
            return false;

        // A segment parallel to the z axis hits if its x lies within the rectangle and its z span
        // covers the bottom or top edge, since both endpoints are outside.
        if (m == 0)
        {
            if (pos2.x >= oxmin && pos2.x <= oxmax && ((oymin >= Mathf.Min(pos.z, pos2.z) && oymin <= Mathf.Max(pos.z, pos2.z)) || (oymax >= Mathf.Min(pos.z, pos2.z) && oymax <= Mathf.Max(pos.z, pos2.z))))
                return true;
        }
        else if (n == 0)
        {
            // A segment parallel to the x axis follows the same rule with the axes swapped.
            if (pos2.z >= oymin && pos2.z <= oymax && ((oxmin >= Mathf.Min(pos.x, pos2.x) && oxmin <= Mathf.Max(pos.x, pos2.x)) || (oxmax >= Mathf.Min(pos.x, pos2.x) && oxmax <= Mathf.Max(pos.x, pos2.x))))
                return true;
        }
        else
        {
            float k = n / m;
            // The line through both endpoints is z = k·x + b. For example, (-3, -3) to (3, 3)
            // gives k = 1 and b = 0.
            float b = pos2.z - k * pos2.x;
            #region 求出线段和矩形框四条边的交点
            float x;
            float y;
            //求线段和矩形框上方直线的交点
            y = oymin;
            x = (y - b) / k;
            // A crossing counts only if it lies on the rectangle's edge and within the segment's
            // own x and z range. For example, with bounds [-1, 1] the line above meets y = -1 at x
            // = -1 and returns true.
            if (x >= oxmin && x <= oxmax && y >= oymin && y <= oymax && x >= Mathf.Min(pos.x, pos2.x) && x <= Mathf.Max(pos.x, pos2.x) && y >= Mathf.Min(pos.z, pos2.z) && y <= Mathf.Max(pos.z, pos2.z))
            {
                return true;
            }
            //求线段和矩形框下方直线的交点
            y = oymax;
            x = (y - b) / k;
            if (x >= oxmin && x <= oxmax && y >= oymin && y <= oymax && x >= Mathf.Min(pos.x, pos2.x) && x <= Mathf.Max(pos.x, pos2.x) && y >= Mathf.Min(pos.z, pos2.z) && y <= Mathf.Max(pos.z, pos2.z))
            {
                return true;
            }
            //求线段和矩形框左方直线的交点
            x = oxmin;
            y = k * oxmin + b;
            if (x >= oxmin && x <= oxmax && y >= oymin && y <= oymax && x >= Mathf.Min(pos.x, pos2.x) && x <= Mathf.Max(pos.x, pos2.x) && y >= Mathf.Min(pos.z, pos2.z) && y <= Mathf.Max(pos.z, pos2.z))
            {
                return true;
            }
            //求线段和矩形框右方直线的交点
            x = oxmax;
            y = k * oxmax + b;
            if (x >= oxmin && x <= oxmax && y >= oymin && y <= oymax && x >= Mathf.Min(pos.x, pos2.x) && x <= Mathf.Max(pos.x, pos2.x) && y >= Mathf.Min(pos.z, pos2.z) && y <= Mathf.Max(pos.z, pos2.z))
            {
                return true;
            }
            #endregion
        }

        return false;
    }
}
