/*
 * Orbits the camera around a target point kept in targetPosition, storing the view as pitch, yaw
 * and distance and rebuilding the transform from those three values in UpdateCameraPosition after
 * every change. EasyTouch swipes pan the target across the ground plane, pinches change the
 * distance, and SetRotation lets other scripts turn the view. Start places the target straight
 * ahead at the midpoint distance. Pitch and distance are clamped to their min/max fields on every
 * change; yaw is not limited.
 */
using HedgehogTeam.EasyTouch;
using UnityEngine;

public class TestCamera : MonoBehaviour
{
    [Header("Camera Settings")]
    public float panSpeed = 0.3f;
    public float rotateSpeed = 0.5f;
    public float zoomSpeed = 0.5f;
    public float minDistance = 5f;
    public float maxDistance = 20f;
    public float minPitch = 30f;
    public float maxPitch = 80f;

    [HideInInspector]
    public Vector3 targetPosition;
    [HideInInspector]
    public float currentPitch = 45f;
    [HideInInspector]
    public float currentYaw = 0f;
    [HideInInspector]
    public float currentDistance = 10f;

    private bool isRotating;

    /// <summary>
    /// EasyTouch events are static, so subscribing here and unsubscribing in OnDisable keeps a
    /// disabled camera from still receiving gestures.
    /// </summary>
    private void OnEnable()
    {
        EasyTouch.On_Swipe += OnSwipe;
        EasyTouch.On_Pinch += OnPinch;
    }

    private void OnDisable()
    {
        EasyTouch.On_Swipe -= OnSwipe;
        EasyTouch.On_Pinch -= OnPinch;
    }

    void Start()
    {
        // Initialize camera position
        currentDistance = minDistance + (maxDistance - minDistance) * 0.5f;
        targetPosition = transform.position + transform.forward * currentDistance;
        UpdateCameraPosition();
    }

    void UpdateCameraPosition()
    {
        // Rotating Vector3.back puts the camera behind and above the target. With pitch 45, yaw 0
        // and distance 10, the offset is about (0, 7.07, -7.07).
        Vector3 cameraOffset = Quaternion.Euler(currentPitch, currentYaw, 0) * Vector3.back * currentDistance;
        transform.position = targetPosition + cameraOffset;
        transform.LookAt(targetPosition);
    }

    void OnTouchStart(Gesture gesture)
    {
        if (gesture.touchCount == 2)
        {
            isRotating = true;
        }
    }

    void OnTouchDown(Gesture gesture)
    {
        if (gesture.touchCount == 2 && isRotating)
        {
            float yaw = gesture.deltaPosition.x * rotateSpeed;
            float pitch = -gesture.deltaPosition.y * rotateSpeed;

            currentYaw += yaw;
            currentPitch = Mathf.Clamp(currentPitch + pitch, minPitch, maxPitch);

            UpdateCameraPosition();
        }
    }

    void OnTouchUp(Gesture gesture)
    {
        if (gesture.touchCount < 2)
        {
            isRotating = false;
        }
    }
    
    /// <summary>
    /// Each call adds x·rotateSpeed to yaw and subtracts y·rotateSpeed from pitch. With speed 0.5,
    /// SetRotation(0, 1) lowers pitch by 0.5, but never below minPitch.
    /// </summary>
    public void SetRotation(float x, float y)
    {
        float yaw = x * rotateSpeed;
        float pitch = -y * rotateSpeed;

        currentYaw += yaw;
        currentPitch = Mathf.Clamp(currentPitch + pitch, minPitch, maxPitch);

        UpdateCameraPosition();
    }

    void OnSwipe(Gesture gesture)
    {
        //不能旋转时触发平移
        if (gesture.touchCount == 1 && !isRotating) 
        {
            // Calculate pan movement in the XZ plane (ground plane)
            Vector3 forward = transform.right;
            // Zeroing y and then normalizing keeps the pan horizontal and at unit length, whatever
            // the camera's pitch.
            forward.y = 0;
            forward.Normalize();

            Vector3 right = transform.forward;
            right.y = 0;
            right.Normalize();

            // Combine X and Z movement
            Vector3 panMovement = (forward * -gesture.deltaPosition.x + right * -gesture.deltaPosition.y) * panSpeed * Time.deltaTime;

            targetPosition += panMovement;
            UpdateCameraPosition();
        }
    }

    void OnPinch(Gesture gesture)
    {
        // Calculate new distance with smooth zoom
        currentDistance -= gesture.deltaPinch * zoomSpeed * Time.deltaTime;
        currentDistance = Mathf.Clamp(currentDistance, minDistance, maxDistance);

        UpdateCameraPosition();
    }
}
