/*
 * Pushes the object away once when it starts with isForce set: the collider is turned off, an
 * impulse is applied along angle, and 0.2 seconds later a coroutine stops the object and turns the
 * collider back on. ClampMovement keeps a point inside both the map bounds and the visible camera
 * area, inset by a fraction of the view.
 */
using System.Collections;
using UnityEngine;

public class BubbleKnifeFeel : MonoBehaviour
{
	private BoxCollider2D boxCollider2D;

	public float angle = 45f;

	public float force = 10f;

	public bool isForce = false;

	public Vector2 mapMinBounds = new Vector2(-50f, -50f);

	public Vector2 mapMaxBounds = new Vector2(50f, 50f);

	private Rigidbody2D rb2D;

	private Camera mainCamera;

	public float screenEdgeBuffer = 0.1f;

	private float cameraHalfWidth;

	private float cameraHalfHeight;

	private void Start()
	{
		mainCamera = Camera.main;
		boxCollider2D = GetComponent<BoxCollider2D>();
		rb2D = GetComponent<Rigidbody2D>();
		// The collider stays off during the launch, so it cannot hit anything until SubForce turns
		// it back on.
		if (isForce)
		{
			boxCollider2D.enabled = false;
			Launch();
		}
	}

	private void Launch()
	{
		float radians = angle * Mathf.Deg2Rad;
		// The unit direction from the angle is scaled by force: angle 45 and force 10 give about
		// (7.07, 7.07).
		Vector2 impulse = new Vector2(Mathf.Cos(radians), Mathf.Sin(radians)) * this.force;
		rb2D.AddForce(impulse, ForceMode2D.Impulse);
		StartCoroutine(SubForce());
	}

	private IEnumerator SubForce()
	{
		yield return new WaitForSeconds(0.2f);
		// Zeroing the velocity ends the glide, so the push lasts about 0.2 seconds.
		rb2D.velocity = Vector2.zero;
		boxCollider2D.enabled = true;
	}

	private Vector2 ClampMovement(Vector2 targetPosition)
	{
		targetPosition.x = Mathf.Clamp(targetPosition.x, mapMinBounds.x, mapMaxBounds.x);
		targetPosition.y = Mathf.Clamp(targetPosition.y, mapMinBounds.y, mapMaxBounds.y);
		Vector2 cameraPosition = mainCamera.transform.position;
		float cameraLeft = cameraPosition.x - cameraHalfWidth;
		float cameraRight = cameraPosition.x + cameraHalfWidth;
		float cameraBottom = cameraPosition.y - cameraHalfHeight;
		float cameraTop = cameraPosition.y + cameraHalfHeight;
		// Margins are a fraction of the half extent: a half width of 8 with a buffer of 0.1 gives
		// 0.8 units.
		float marginX = cameraHalfWidth * screenEdgeBuffer;
		float marginY = cameraHalfHeight * screenEdgeBuffer;
		if (targetPosition.x < cameraLeft + marginX)
		{
			targetPosition.x = cameraLeft + marginX;
		}
		if (targetPosition.x > cameraRight - marginX)
		{
			targetPosition.x = cameraRight - marginX;
		}
		if (targetPosition.y < cameraBottom + marginY)
		{
			targetPosition.y = cameraBottom + marginY;
		}
		if (targetPosition.y > cameraTop - marginY)
		{
			targetPosition.y = cameraTop - marginY;
		}
		return targetPosition;
	}
}
