/*
 * When isForce is set, the knife throws itself once at a fixed angle and then stops dead. Start
 * caches the camera, collider and rigidbody. For a forced knife it disables the BoxCollider2D and
 * calls Launch, which applies one impulse and starts SubForce. After 0.2 seconds SubForce zeroes
 * the velocity and turns the collider back on, so the knife only collides once it has stopped.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleKnife : MonoBehaviour
{
    /// <summary>
    /// Degrees counter-clockwise from the positive x axis; Launch converts it to radians before
    /// building the direction.
    /// </summary>
    public float angle = 45;        //弹起角度
    public float force = 10;        //弹起力度

    //自定义地图边界
    public Vector2 mapMinBounds = new Vector2(-50f, -50f);
    public Vector2 mapMaxBounds = new Vector2(50f, 50f);
    public float screenEdgeBuffer = 0.1f;   //视野边缘
    BoxCollider2D boxCollider2D;
    Rigidbody2D rb2D;
    //弹开刀isForce
    public bool isForce;

    Camera mainCamera;
    float cameraHalfWidth;
    float cameraHalfHeight;

    void Start()
    {
        //初始化相机
        mainCamera = Camera.main;
        boxCollider2D = GetComponent<BoxCollider2D>();
        rb2D = GetComponent<Rigidbody2D>();
        // Knives without isForce skip the launch and leave their collider as configured.
        if (isForce)
        {
            boxCollider2D.enabled = false;
            Launch();
        }
    }
    void Launch()
    {
        float angleInRadians = angle * Mathf.Deg2Rad;

        // Unit vector for the angle: 45 gives about (0.707, 0.707), so with force 10 the impulse
        // is about (7.07, 7.07).
        Vector2 direction = new Vector2(Mathf.Cos(angleInRadians), Mathf.Sin(angleInRadians));
        Vector2 forceToApply = direction * force;

        // Impulse mode applies the whole force in a single step instead of spreading it over time.
        rb2D.AddForce(forceToApply, ForceMode2D.Impulse);
        StartCoroutine(SubForce());
    }
    IEnumerator SubForce()
    {
        yield return new WaitForSeconds(0.2f);
        // Velocity is set straight to zero rather than slowed, so the flight lasts about 0.2
        // seconds whatever the force.
        rb2D.velocity = Vector2.zero;
        boxCollider2D.enabled = true;
    }
    Vector2 ClampMovement(Vector2 targetPosition)
    {
        //1. 应用基础地图边界限制
        targetPosition.x = Mathf.Clamp(targetPosition.x, mapMinBounds.x, mapMaxBounds.x);
        targetPosition.y = Mathf.Clamp(targetPosition.y, mapMinBounds.y, mapMaxBounds.y);

        //2. 应用视野内边界限制 - 确保玩家必须留在视野内
        Vector2 cameraPosition = mainCamera.transform.position;

        //计算视野边界
        float viewLeft = cameraPosition.x - cameraHalfWidth;
        float viewRight = cameraPosition.x + cameraHalfWidth;
        float viewBottom = cameraPosition.y - cameraHalfHeight;
        float viewTop = cameraPosition.y + cameraHalfHeight;

        //计算应用缓冲区后的边界
        float bufferedLeft = viewLeft + (cameraHalfWidth * screenEdgeBuffer);
        float bufferedRight = viewRight - (cameraHalfWidth * screenEdgeBuffer);
        float bufferedBottom = viewBottom + (cameraHalfHeight * screenEdgeBuffer);
        float bufferedTop = viewTop - (cameraHalfHeight * screenEdgeBuffer);

        //应用缓冲边界限制
        if (targetPosition.x < bufferedLeft) targetPosition.x = bufferedLeft;
        if (targetPosition.x > bufferedRight) targetPosition.x = bufferedRight;
        if (targetPosition.y < bufferedBottom) targetPosition.y = bufferedBottom;
        if (targetPosition.y > bufferedTop) targetPosition.y = bufferedTop;

        return targetPosition;
    }
}
