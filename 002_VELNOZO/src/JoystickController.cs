/*
 * Turns pointer drags on a UI joystick into a direction for PlayerController. The pointer's offset
 * from the background centre is scaled so that the rim equals 1 and clamped to the unit circle.
 * That offset moves the handle and is passed through a dead-zone remap. Releasing the pointer
 * sends zero.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class JoystickController : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    [Header("摇杆设置")]
    public RectTransform background;
    public RectTransform handle;
    public float handleRange = 1f;
    public float deadZone = 0.2f;

    private Vector2 input = Vector2.zero;
    private Canvas canvas;
    private PlayerController playerController;

    public Vector2 InputVector
    {
        get
        {
            // Magnitudes above the dead zone are rescaled to 0..1, so movement starts from zero.
            // With deadZone 0.2, a magnitude of 0.6 gives (0.6 - 0.2) / 0.8 = 0.5.
            if (input.magnitude > deadZone)
            {
                return input.normalized * ((input.magnitude - deadZone) / (1 - deadZone));
            }
            return Vector2.zero;
        }
    }

    void Start()
    {
        playerController = FindObjectOfType<PlayerController>();
        canvas = GetComponentInParent<Canvas>();
        Vector2 center = new Vector2(0.5f, 0.5f);
        // A centre pivot makes background.position the stick's centre, which OnDrag uses as its
        // origin.
        background.pivot = center;
        handle.anchoredPosition = Vector2.zero;
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        // A press is handled as a drag, so the stick responds before the pointer moves.
        OnDrag(eventData);
    }

    public void OnDrag(PointerEventData eventData)
    {
        // Converts the background centre to screen pixels through the canvas camera, so that it can be
        // compared with the pointer position.
        Camera cam = canvas.renderMode == RenderMode.ScreenSpaceOverlay ? null : canvas.worldCamera;
        Vector2 pos = RectTransformUtility.WorldToScreenPoint(cam, background.position);
        Vector2 radius = background.sizeDelta / 2;
        input = (eventData.position - pos) / (radius * canvas.scaleFactor);

        if (input.magnitude > 1)
            input = input.normalized;

        handle.anchoredPosition = input * radius * handleRange;

        if (playerController != null)
        {
            playerController.OnJoystickInput(InputVector);
        }
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        input = Vector2.zero;
        handle.anchoredPosition = Vector2.zero;

        if (playerController != null)
        {
            playerController.OnJoystickInput(Vector2.zero);
        }
    }
}
