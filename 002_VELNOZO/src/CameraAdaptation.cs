/*
 * Keeps the camera viewport inside a band of aspect ratios and reports whether a screen point
 * falls inside that band. The static bounds and the on/off switch are shared by every instance and
 * by the static helpers. Start copies the bounds into instance fields so that Apply can detect
 * changes. Update does one of two things: while adaptation is off it forces the full viewport,
 * otherwise it calls Apply, which rewrites the camera rect only when the screen aspect or a bound
 * has changed. Ray and GetRect compute the same band from the statics without touching any camera.
 */
using UnityEngine;

public class CameraAdaptation : MonoBehaviour
{
    [AppDataModelOption]
    public static float MinTargetAspect { get; set; } = 1.7777778f;
    [AppDataModelOption]
    public static float MaxTargetAspect { get; set; } = 3.2f;
    [AppDataModelOption]
    public static bool EnableAdaptation { get; set; } = false;
    public Camera mainCamera;
    private float m_Aspect;
    private float m_MinTargetAspect = 0;
    private float m_MaxTargetAspect = 0;
    /// <summary>
    /// Without a Camera on this object the component disables itself, so Update never runs against
    /// a null camera.
    /// </summary>
    void Start()
    {
        mainCamera = GetComponent<Camera>();
        if (mainCamera == null)
        {
            enabled = false;
        }

        m_MinTargetAspect = MinTargetAspect;
        m_MaxTargetAspect = MaxTargetAspect;
    }
    /// <summary>
    /// Returns true when the screen point lies inside the visible band. Example: a 1600x1200 screen
    /// (aspect 1.333) with a minimum of 1.7778 gives topHeight (1 - 0.75) / 2 = 0.125, so y /
    /// height must fall in [0.125, 0.875].
    /// </summary>
    public static bool Ray(Vector2 sPos)
    {
        if (!EnableAdaptation)
        {
            return true;
        }
        float aspect = (float)Screen.width / Screen.height;
        if (aspect < MinTargetAspect)
        {
            float topHeight = ((1 - aspect / MinTargetAspect) / 2f);
            float sYpos = sPos.y / Screen.height;
            return sYpos <= (1 - topHeight) && sYpos >= (topHeight);
        }
        // Example: an aspect of 4.0 with a maximum of 3.2 gives leftWidth (1 - 0.8) / 2 = 0.1, so
        // x / width must lie in [0.1, 0.9].
        if (aspect > MaxTargetAspect)
        {
            float leftWidth = (1 - (MaxTargetAspect / aspect)) / 2;
            float sXpos = sPos.x / Screen.width;
            return sXpos <= (1 - leftWidth) && sXpos >= leftWidth;
        }
        return true;
    }


    /// <summary>
    /// Returns a normalized viewport using the same math as Apply, but it ignores EnableAdaptation;
    /// when the aspect is inside the band it is the full 0..1 rect.
    /// </summary>
    public static Rect GetRect()
    {
        float aspect = (float)Screen.width / Screen.height;
        Rect rect = new Rect();
        rect.x = 0;
        rect.y = 0;
        rect.width = 1f;
        rect.height = 1f;
        if (aspect < MinTargetAspect)
        {
            float height = aspect / MinTargetAspect;
            rect.height = height;
            rect.y = (1 - height) / 2f;
        }
        else if (aspect > MaxTargetAspect)
        {
            float width = MaxTargetAspect / aspect;
            rect.width = width;
            rect.x = (1 - width) / 2f;
        }
        return rect;
    }

    void Apply()
    {
        float aspect = (float)Screen.width / Screen.height;
        // m_Aspect starts at 0, so the first call always writes the rect; later calls skip the
        // write while the aspect and both bounds are unchanged.
        if ((!m_Aspect.Equals(aspect))
            || (!m_MaxTargetAspect.Equals(MaxTargetAspect))
            || (!m_MinTargetAspect.Equals(MinTargetAspect))
            )
        {
            m_Aspect = aspect;
            m_MinTargetAspect = MinTargetAspect;
            m_MaxTargetAspect = MaxTargetAspect;
            if (aspect < MinTargetAspect)
            {
                Rect rect = mainCamera.rect;
                float height = aspect / MinTargetAspect;
                rect.width = 1;
                rect.height = height;
                rect.x = 0;
                rect.y = (1 - height) / 2f;
                mainCamera.rect = rect;
            }
            else if (aspect > MaxTargetAspect)
            {
                float width = MaxTargetAspect / aspect;
                Rect rect = mainCamera.rect;
                rect.width = width;
                rect.height = 1;
                rect.x = (1 - width) / 2f;
                rect.y = 0;
                mainCamera.rect = rect;
            }
            else
            {
                Rect rect = mainCamera.rect;
                rect.width = 1;
                rect.height = 1;
                rect.x = 0;
                rect.y = 0;
                mainCamera.rect = rect;
            }
        }
    }

    void Update()
    {
        //调试用
        if (!EnableAdaptation)
        {
            Rect rect = mainCamera.rect;
            rect.width = 1;
            rect.height = 1;
            rect.x = 0;
            rect.y = 0;
            mainCamera.rect = rect;
            return;
        }
        Apply();
    }
}
