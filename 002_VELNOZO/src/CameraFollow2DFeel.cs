/*
 * Eases the camera toward the player each LateUpdate, clamping the goal so the orthographic view
 * never shows past the map bounds.
 */
using UnityEngine;

public class CameraFollow2DFeel : MonoBehaviour
{
	[Header("跟随设置")]
	public Transform target;

	public float smoothSpeed = 5f;

	public Vector2 offset = new Vector2(0f, 0f);

	[Header("地图边界")]
	public Vector2 mapMinBounds = new Vector2(-10012f, -12f);

	public Vector2 mapMaxBounds = new Vector2(-9988f, 12f);

	public float smoothTime = 0.3f;

	private Camera cam;

	private Vector3 velocity = Vector3.zero;

	private float cameraHalfWidth;

	private float cameraHalfHeight;

	private void Start()
	{
		// The player found in the scene replaces any target set in the inspector.
		target = UnityEngine.Object.FindObjectOfType<PlayerControllerFeel>().transform;
		cam = GetComponent<Camera>();
		cameraHalfHeight = cam.orthographicSize;
		// These are the half extents of an orthographic view: size 5 at aspect 16/9 gives a half
		// height of 5 and a half width of about 8.89.
		cameraHalfWidth = cameraHalfHeight * cam.aspect;
	}

	private void LateUpdate()
	{
		if (target == null)
		{
			return;
		}
		Vector3 desiredPosition = new Vector3(target.position.x + offset.x, target.position.y + offset.y, base.transform.position.z);
		// Clamping by the half extents keeps the view edges inside the bounds, and the z kept
		// above leaves the camera at its own depth.
		desiredPosition.x = Mathf.Clamp(desiredPosition.x, mapMinBounds.x + cameraHalfWidth, mapMaxBounds.x - cameraHalfWidth);
		desiredPosition.y = Mathf.Clamp(desiredPosition.y, mapMinBounds.y + cameraHalfHeight, mapMaxBounds.y - cameraHalfHeight);
		base.transform.position = Vector3.SmoothDamp(base.transform.position, desiredPosition, ref velocity, smoothTime);
	}
}
