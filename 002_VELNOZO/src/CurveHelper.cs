/*
 * Evaluates one cubic Bezier segment from a start point, its handle, an end point and its handle.
 * It can return a point on the curve, a unit tangent, or a length approximated by straight chords.
 * Note that pet is the third control point, even though pe comes before it in the parameters.
 */
using UnityEngine;

public static class CurveHelper
{
    public static Vector3 BezierPoint(float t, Vector3 ps, Vector3 pst, Vector3 pe, Vector3 pet)
    {
        var oneMinusT = 1.0f - t;
        var oneMinusTSquared = oneMinusT * oneMinusT;
        var oneMinusTCubed = oneMinusTSquared * oneMinusT;
        var tSquared = t * t;
        var tCubed = tSquared * t;
        // At t = 0.5 the four weights are 0.125, 0.375, 0.375 and 0.125.
        return oneMinusTCubed * ps + 3f * oneMinusTSquared * t * pst + 3f * oneMinusT * tSquared * pet + tCubed * pe;
    }
    
    public static Vector3 BezierTangent(float t, Vector3 ps, Vector3 pst, Vector3 pe, Vector3 pet)
    {
        var oneMinusT = 1.0f - t;
        var oneMinusTSquared = oneMinusT * oneMinusT;
        var tOneMinusT = t * oneMinusT;
        var tSquared = t * t;

        return (-3f * oneMinusTSquared * ps + 3f * (oneMinusTSquared - 2f * tOneMinusT) * pst + 3f * (2f * tOneMinusT - tSquared) * pet + 3f * tSquared * pe).normalized;
    }
    
    public static float CountBezierLength(Vector3 ps, Vector3 pst, Vector3 pe, Vector3 pet, int precision)
    {
        float length = 0.0f;
        Vector3 last = BezierPoint(0.0f, ps, pst, pe, pet);
        // Sums precision chords; a precision of 0 or less returns 0.
        for (int i = 1; i <= precision; i++)
        {
            Vector3 curr = BezierPoint((float)i / (float)precision, ps, pst, pe, pet);
            length += Vector3.Distance(curr, last);
            last = curr;
        }

        return length;
    }
}
