/*
 * Moves the player each frame from the last joystick vector, clamping the result first to fixed
 * map bounds and then to a band inside the main camera's view. OnJoystickInput also switches the
 * Spine animation between stand and run and flips the skeleton to face the horizontal input. Hit
 * marks the player dead, stops movement, plays the dead animation once and waits for its length.
 * It then reports a loss to the GameManager and deactivates the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine.Unity;

/// <summary>
/// Movement reads and writes transform.position directly each frame; the Rigidbody2D position is
/// not read here.
/// </summary>
[RequireComponent(typeof(Rigidbody2D))]
public class PlayerController : MonoBehaviour
{
    [Header("移动设置")]
    public float moveSpeed = 5f;
    public float rotationSpeed = 15f;

    [Header("边界限制")]
    // 大地图的绝对边界（如果超出这个，就绝对碰壁）
    public Vector2 mapMinBounds = new Vector2(-50f, -50f);
    public Vector2 mapMaxBounds = new Vector2(50f, 50f);

    // 边缘预留比例：当摄像机移动到地图边缘时，人物距离屏幕边缘保留多少空间
    // 0.1 表示预留屏幕单边 10% 的安全宽度。建议 0.05f ~ 0.2f
    public float screenEdgeBuffer = 0.1f;

    private Rigidbody2D rb;
    private Vector2 joystickInput;

    // 摄像机组件
    private Camera mainCamera;

    // 摄像机视口的调节参数（世界坐标单位）
    private float cameraHalfWidth;   // 摄像机视口半宽
    private float cameraHalfHeight;  // 摄像机视口半高

    private SkeletonAnimation bodySk;

    private GameManager gameManager;

    bool isDead;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();

        // 获取主摄像机
        mainCamera = Camera.main;

        // 计算摄像机视口半宽半高
        cameraHalfHeight = mainCamera.orthographicSize;
        // The half extents assume an orthographic camera and are cached once here, so later
        // changes to orthographicSize or aspect are not picked up.
        cameraHalfWidth = cameraHalfHeight * mainCamera.aspect;

        // The Spine skeleton is read from the first child only.
        bodySk = transform.GetChild(0).GetComponent<SkeletonAnimation>();
    }

    void Update()
    {
        // 1. 计算本次想要移动的偏移量
        Vector2 movement = joystickInput.normalized * moveSpeed * Time.deltaTime;

        // 2. 结合两层边界算出最终目标位置
        Vector2 targetPosition = (Vector2)transform.position + movement;
        targetPosition = ClampMovement(targetPosition);

        transform.position = targetPosition;
    }

    // 接收摇杆输入的接口
    public void OnJoystickInput(Vector2 input)
    {
        // Once dead, input is ignored, so joystickInput stays zero and the dead animation is not
        // replaced by stand or run.
        if(isDead) return;

        joystickInput = input;
        if (input == Vector2.zero)
        {
            bodySk.AnimationName = "stand";
            return;
        }

        bodySk.AnimationName = "run";
        // An x of exactly 0, such as pure vertical input, keeps the previous facing.
        if (input.x < 0)
        {
            bodySk.skeleton.ScaleX = 1f;
        }
        else if(input.x > 0)
        {
            bodySk.skeleton.ScaleX = -1f;
        }
    }

    public void Hit()
    {
        if(isDead) return;

        isDead = true;
        joystickInput = Vector2.zero;
        StartCoroutine(PlayAnimationAndWait());
    }

    IEnumerator PlayAnimationAndWait()
    {
        // 1. 获取当前动画长度
        float animTime = GetAnimationDuration("dead");

        // 2. 播放动画
        bodySk.AnimationState.SetAnimation(0, "dead", false);

        // 3. 等待这段时间
        yield return new WaitForSeconds(animTime);
        // GameManager is looked up only at this point, so it only has to exist in the scene by the
        // time the player dies.
        gameManager = FindObjectOfType<GameManager>();
        gameManager.GameOver(false);

        gameObject.SetActive(false);
    }

    float GetAnimationDuration(string animName)
    {
        var skeletonData = bodySk.SkeletonDataAsset.GetSkeletonData(false);
        Spine.Animation anim = skeletonData.FindAnimation(animName);
        return (anim != null) ? anim.Duration : 0f;
    }

    // 核心：二次限制计算（地图绝对边界 + 屏幕预留边界）
    private Vector2 ClampMovement(Vector2 targetPosition)
    {
        // ==========================================
        // 第一层：绝对地图边界 (物理墙)
        // ==========================================
        targetPosition.x = Mathf.Clamp(targetPosition.x, mapMinBounds.x, mapMaxBounds.x);
        targetPosition.y = Mathf.Clamp(targetPosition.y, mapMinBounds.y, mapMaxBounds.y);

        // ==========================================
        // 第二层：监视器/屏幕边缘边界 (视口内安全区)
        // ==========================================
        Vector2 cameraPos = mainCamera.transform.position;

        // 计算当前摄像机视口的世界物理极限
        float currentScreenMinX = cameraPos.x - cameraHalfWidth;
        float currentScreenMaxX = cameraPos.x + cameraHalfWidth;
        float currentScreenMinY = cameraPos.y - cameraHalfHeight;
        float currentScreenMaxY = cameraPos.y + cameraHalfHeight;

        // 根据边缘保留比例，缩小单边边界
        float offsetX = cameraHalfWidth * screenEdgeBuffer;
        float offsetY = cameraHalfHeight * screenEdgeBuffer;

        // Clamp 人物不能走到画面最边缘外
        // 注意：如果想确保人物中心点不能跨出该区域，需减去人物的一部分半径
        if (targetPosition.x < currentScreenMinX + offsetX + 0.5f) targetPosition.x = currentScreenMinX + offsetX + 0.5f;
        if (targetPosition.x > currentScreenMaxX - offsetX - 0.5f) targetPosition.x = currentScreenMaxX - offsetX - 0.5f;

        if (targetPosition.y < currentScreenMinY + offsetY + 0.5f) targetPosition.y = currentScreenMinY + offsetY + 0.5f;
        if (targetPosition.y > currentScreenMaxY - offsetY - 0.5f) targetPosition.y = currentScreenMaxY - offsetY - 0.5f;

        return targetPosition;
    }

    // 在 Scene 视窗中可视化展示屏幕可视边界（指导布下障碍物使用）
    private void OnDrawGizmosSelected()
    {
        // 绘制大地图绝对边框
        Gizmos.color = new Color(1f, 0.5f, 0f, 0.3f);
        // Only the map bounds are drawn; the screen band depends on the camera at runtime and is
        // not shown.
        Vector3 center = new Vector3((mapMinBounds.x + mapMaxBounds.x) / 2, (mapMinBounds.y + mapMaxBounds.y) / 2, 0);
        Vector3 size = new Vector3(mapMaxBounds.x - mapMinBounds.x, mapMaxBounds.y - mapMinBounds.y, 0.1f);
        Gizmos.DrawCube(center, size);
        Gizmos.DrawWireCube(center, size);
    }
}
