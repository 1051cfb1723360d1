/*
 * Keeps a UI element's circular 2D physics body matched to its size. Start makes the Rigidbody2D
 * always awake, dynamic and continuously collided, and the collider radius follows half the rect
 * width.
 */
using UnityEngine;

public class DragController : MonoBehaviour
{
    private Rigidbody2D rb;
    private Vector2 offset;
    private float lastMagnitude;
    private Vector2 lastSize;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rb.sleepMode = RigidbodySleepMode2D.NeverSleep;
        rb.bodyType = RigidbodyType2D.Dynamic;
        rb.collisionDetectionMode = CollisionDetectionMode2D.Continuous;
        OnSizeChanged();
    }
    public void OnSizeChanged()
    {
        var rectTransform = GetComponent<RectTransform>();
        var cc = GetComponent<CircleCollider2D>();
        if (rectTransform.rect.width * 0.5f != cc.radius)
        {
            // A rect width of 120 gives a radius of 60.
            cc.radius = rectTransform.rect.width * 0.5f;
        }

        lastSize = rectTransform.sizeDelta;

    }
    void Update()
    {
        var rectTransform = GetComponent<RectTransform>();

        // Only sizeDelta is compared, so a width change that leaves sizeDelta unchanged, as under
        // stretched anchors, is not picked up.
        if (lastSize != rectTransform.sizeDelta)
        {
            OnSizeChanged();
        }
    }
}
