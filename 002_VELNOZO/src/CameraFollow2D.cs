/*
 * Moves an orthographic camera after a target each frame and eases toward the aim point with
 * SmoothDamp. The view half-sizes computed once in Start keep the view's edges inside the
 * rectangular map.
 */
using UnityEngine;

public class CameraFollow2D : MonoBehaviour
{
    [Header("跟随设置")]
    public Transform target; //玩家角色
    public float smoothSpeed = 5f; //跟随平滑速度
    public Vector2 offset = new Vector2(0f, 0f); //相机偏移量

    [Header("地图边界")]
    public Vector2 mapMinBounds = new Vector2(-50f, -50f); //地图左下角
    public Vector2 mapMaxBounds = new Vector2(50f, 50f);  //地图右上角

    public float smoothTime = 0.3f; //平滑时间（秒）
    /// <summary>
    /// Carried between frames; SmoothDamp reads and updates it through ref so the motion stays
    /// continuous.
    /// </summary>
    private Vector3 velocity = Vector3.zero; //速度参考变量
    private Camera cam;
    float cameraHalfWidth;
    float cameraHalfHeight;
    void Start()
    {
        cam = GetComponent<Camera>();
        // Half-height is orthographicSize and half-width scales it by aspect, e.g. size 5 at 16:9
        // gives 5 by about 8.89. These are read only once, so a later zoom or resize is not picked
        // up.
        cameraHalfHeight = cam.orthographicSize;
        cameraHalfWidth = cameraHalfHeight * cam.aspect;
    }

    void LateUpdate()
    {
        if (target == null) return;

        //计算目标位置（带偏移）
        Vector3 desiredPosition = new Vector3(
            target.position.x + offset.x,
            target.position.y + offset.y,
            transform.position.z);

        //限制在地图边界内（考虑相机视野范围）
        desiredPosition.x = Mathf.Clamp(
            desiredPosition.x,
            mapMinBounds.x + cameraHalfWidth,
            mapMaxBounds.x - cameraHalfWidth);

        // The centre is inset by half the view on each side, e.g. with bounds -50 to 50 and
        // half-height 5 it stays between -45 and 45, so the view edge never passes the map edge.
        desiredPosition.y = Mathf.Clamp(
            desiredPosition.y,
            mapMinBounds.y + cameraHalfHeight,
            mapMaxBounds.y - cameraHalfHeight);

        //平滑跟随
        transform.position = Vector3.SmoothDamp(
            transform.position,
            desiredPosition,
           ref velocity,
            smoothTime);
    }
}
