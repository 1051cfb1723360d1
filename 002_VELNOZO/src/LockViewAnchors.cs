/*
 * Stretches a RectTransform across the full width and, when the screen is narrower than MinAspect,
 * shrinks its vertical anchors to a centered band, recomputing every frame. With EnableMinAspect
 * off the anchors span the whole parent.
 */
using UnityEngine;
public class LockViewAnchors : MonoBehaviour
{
    [AppDataModelOption]
    public static float MinAspect { get; set; } = 1.7777778f;

    /// <summary>
    /// 启用限制长宽比最小值
    /// </summary>
    [AppDataModelOption]
    public static bool EnableMinAspect { get; set; } = true;
    /// <summary>
    /// 使用全局长宽比最小值
    /// </summary>
    public bool UseGlobalLockMinAspect = true;
    // 自定义长宽比最小值，大于这个长宽比不显示按钮
    public float LockMinAspect = 1.7777778f;

    protected RectTransform rectTransform;

    protected Vector2 MaxAnchors = Vector2.zero;
    protected Vector2 MinAnchors = Vector2.zero;
    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
        if (rectTransform == null)
        {
            enabled = false;
            return;
        }
        Apply();
    }

    void Apply()
    {
        if (EnableMinAspect == false)
        {
            MaxAnchors.x = 1;
            MaxAnchors.y = 1;
            MinAnchors.x = 0;
            MinAnchors.y = 0;
            rectTransform.anchorMax = MaxAnchors;
            rectTransform.anchorMin = MinAnchors;
            return;
        }
        // Compares height/width against 1/MinAspect. Example: 1600x1200 gives 0.75 against 0.5625,
        // so height = (0.75 - 0.5625) / 2 / 0.75 = 0.125 and the anchors run from 0.125 to 0.875,
        // the same band CameraAdaptation letterboxes to when MinTargetAspect equals MinAspect.
        float width = 1 / MinAspect;
        float aspect = (float)Screen.height / Screen.width;
        if (aspect >= width)
        {
            float height = ((aspect - width) / 2) / aspect;
            MaxAnchors.x = 1;
            MaxAnchors.y = 1 - height;
            MinAnchors.x = 0;
            MinAnchors.y = height;
        }
        else
        {
            MaxAnchors.x = 1;
            MaxAnchors.y = 1;
            MinAnchors.x = 0;
            MinAnchors.y = 0;
        }
        rectTransform.anchorMax = MaxAnchors;
        rectTransform.anchorMin = MinAnchors;
    }

    void Update()
    {
        Apply();
    }
}
