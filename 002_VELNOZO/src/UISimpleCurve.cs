/*
 * Holds four RectTransforms that define a cubic Bezier, and evaluates points and tangents on it
 * through CurveHelper. The handles' world positions are copied in Awake, so Refresh must be called
 * again after they move.
 */
using UnityEngine;

public class UISimpleCurve : MonoBehaviour
{
    public RectTransform startPoint;
    public RectTransform endPoint;
    public RectTransform startTangent;
    public RectTransform endTangent;

    private Vector3 m_StartPoint;
    private Vector3 m_EndPoint;
    private Vector3 m_StartTangent;
    private Vector3 m_EndTangent;

    private void Awake()
    {
        Refresh();
    }

    public void Refresh()
    {
        // These are world positions; moving or scrolling the handles has no effect on GetPoint or
        // GetTangent until Refresh runs.
        m_StartPoint = startPoint.position;
        m_EndPoint = endPoint.position;
        m_StartTangent = startTangent.position;
        m_EndTangent = endTangent.position;
    }

    public Vector3 GetPoint(float t)
    {
        return CurveHelper.BezierPoint(t, m_StartPoint, m_StartTangent, m_EndPoint, m_EndTangent);
    }

    public Vector3 GetTangent(float t)
    {
        return CurveHelper.BezierTangent(t, m_StartPoint, m_StartTangent, m_EndPoint, m_EndTangent);
    }
}
