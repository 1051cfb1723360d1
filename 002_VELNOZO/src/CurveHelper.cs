using UnityEngine;

public static class CurveHelper
{
    /// <summary>
    /// Cubic Bezier from ps to pe; pst is the control point near the start and pet near the end. t
    /// 0 gives ps and 1 gives pe.
    /// </summary>
    public static Vector3 BezierPoint(float t, Vector3 ps, Vector3 pst, Vector3 pe, Vector3 pet)
    {
        var num1 = 1.0f - t;
        var num2 = num1 * num1;
        var num3 = num2 * num1;
        var num4 = t * t;
        var num5 = num4 * t;
        return num3 * ps + 3f * num2 * t * pst + 3f * num1 * num4 * pet + num5 * pe;
    }
    
    public static Vector3 BezierTangent(float t, Vector3 ps, Vector3 pst, Vector3 pe, Vector3 pet)
    {
        var num1 = 1.0f - t;
        var num2 = num1 * num1;
        var num3 = t * num1;
        var num4 = t * t;

        // Derivative of the cubic, normalized; a zero derivative gives a zero vector.
        return (-3f * num2 * ps + 3f * (num2 - 2f * num3) * pst + 3f * (2f * num3 - num4) * pet + 3f * num4 * pe).normalized;
    }
    
    /// <summary>
    /// Sums precision straight chords, so it slightly underestimates; precision 0 or less returns
    /// 0.
    /// </summary>
    public static float CountBezierLength(Vector3 ps, Vector3 pst, Vector3 pe, Vector3 pet, int precision)
    {
        float length = 0.0f;
        Vector3 last = BezierPoint(0.0f, ps, pst, pe, pet);
        for (int i = 1; i <= precision; i++)
        {
            Vector3 curr = BezierPoint((float)i / (float)precision, ps, pst, pe, pet);
            length += Vector3.Distance(curr, last);
            last = curr;
        }

        return length;
    }
}
