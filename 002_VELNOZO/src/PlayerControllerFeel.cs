/*
 * Moves the player each frame along the last joystick direction at moveSpeed. The new position is
 * clamped first to the map bounds and then to a margin inside the camera view. Each input also
 * picks the Spine "run" or "stand" animation and the facing. Hit freezes the player and plays
 * "dead". When that animation has run its length, Hit reports a loss to GameManagerFeel and
 * deactivates the player.
 */
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class PlayerControllerFeel : MonoBehaviour
{
    [Header("移动设置")]
    public float moveSpeed = 5f;
    public float rotationSpeed = 15f;
    private Rigidbody2D rb;
    private Vector2 joystickInput;

    [Header("边界限制")]
    public Vector2 mapMinBounds = new Vector2(-50f, -50f);
    public Vector2 mapMaxBounds = new Vector2(50f, 50f);

    public float screenEdgeBuffer = 0.1f;
    private Camera mainCamera;
    private float cameraHalfWidth;
    private float cameraHalfHeight;

    SkeletonAnimation bodySk;
    GameManagerFeel gameManager;
    bool isDead;

    void Start()
    {

        rb = GetComponent<Rigidbody2D>();

        // The half-sizes are read once, so later changes to orthographicSize or aspect are not
        // picked up.
        mainCamera = GameObject.FindGameObjectWithTag("Knife").GetComponent<Camera>();
        cameraHalfHeight = mainCamera.orthographicSize;
        cameraHalfWidth = cameraHalfHeight * mainCamera.aspect;

        bodySk = transform.GetChild(0).GetComponent<SkeletonAnimation>();
    }



    void Update()
    {
        // 计算移动


        Vector2 moveDirection = joystickInput.normalized;
        Vector2 newPosition = (Vector2)transform.position + moveDirection * moveSpeed * Time.deltaTime;
        newPosition = ClampMovement(newPosition);
        transform.position = newPosition;
    }

    public void OnJoystickInput(Vector2 input)
    {
        // After death, input is ignored, so GameManagerFeel's per-frame calls cannot restart
        // "run".
        if (!isDead)
        {
            joystickInput = input;
            if(input== Vector2.zero) bodySk.AnimationName = "stand";
            else bodySk.AnimationName = "run";
            // An x of exactly 0, as when the stick points straight up or down, keeps the previous
            // facing.
            if (input.x < 0)
            {
                bodySk.skeleton.ScaleX = 1;
            }
            else
            if (input.x > 0)
            {
                bodySk.skeleton.ScaleX = -1;
            }
        }


    }

    public void Hit()
    {
        if (!isDead)
        {
            // Zeroing the input stops Update's movement right away.
            joystickInput = Vector2.zero;
            isDead = true;
            StartCoroutine(PlayAnimationAndWait());
        }
        
    }
    private IEnumerator PlayAnimationAndWait()
    {
        // 获取动画时长（需提前配置动画闭包）
        float animationDuration = GetAnimationDuration("dead");

         // Track 0, not looping, so the skeleton holds the last "dead" frame.
         bodySk.AnimationState.SetAnimation(0, "dead", false);

        yield return new WaitForSeconds(animationDuration);
        gameManager =FindObjectOfType<GameManagerFeel>();
        gameManager.GameOver(false);
        // Deactivating ends Update on this object.
        this.gameObject.SetActive(false);

    }
    private float GetAnimationDuration(string animName)
    {

        var anim = bodySk.SkeletonDataAsset.GetSkeletonData(false).FindAnimation(animName);
        // A missing animation gives 0, so GameOver follows with no real wait.
        return anim?.Duration ?? 0f;
    }
    /// <summary>
    /// The camera clamp runs after the map clamp, so the camera clamp wins where they disagree. For
    /// example, with orthographicSize 5, aspect 2 and screenEdgeBuffer 0.1, halfWidth is 10 and
    /// bufferX is 1. With the camera at x 0, x is then kept within -8.5 to 8.5.
    /// </summary>
    private Vector2 ClampMovement(Vector2 targetPosition)
    {
        // 基础地图边界限制
        targetPosition.x = Mathf.Clamp(targetPosition.x, mapMinBounds.x, mapMaxBounds.x);
        targetPosition.y = Mathf.Clamp(targetPosition.y, mapMinBounds.y, mapMaxBounds.y);

        // 获取相机当前位置（假设你的游戏相机跟随玩家移动）
        Vector2 cameraPos = mainCamera.transform.position;

        // 计算相机视野边界（考虑缓冲区域）
        float minX = cameraPos.x - cameraHalfWidth;
        float maxX = cameraPos.x + cameraHalfWidth;
        float minY = cameraPos.y - cameraHalfHeight;
        float maxY = cameraPos.y + cameraHalfHeight;

        // 计算缓冲区域
        float bufferX = cameraHalfWidth * screenEdgeBuffer;
        float bufferY = cameraHalfHeight * screenEdgeBuffer;

        // 限制在相机视野内（考虑缓冲区域）
        if (targetPosition.x < minX + bufferX+0.5f) targetPosition.x = minX + bufferX + 0.5f;
        if (targetPosition.x > maxX - bufferX-0.5f) targetPosition.x = maxX - bufferX - 0.5f;
        if (targetPosition.y < minY + bufferY+0.5f) targetPosition.y = minY + bufferY + 0.5f;
        if (targetPosition.y > maxY - bufferY-0.5f) targetPosition.y = maxY - bufferY - 0.5f;

        return targetPosition;
    }


    // 编辑器可视化调试
    void OnDrawGizmosSelected()
    {
        // 地图边界
        Gizmos.color = new Color(1, 0.5f, 0, 0.3f);
        // When the object is selected in the editor, draws the map bounds as a translucent filled
        // box and then as an outline.
        Gizmos.DrawCube(
            new Vector3(
                (mapMinBounds.x + mapMaxBounds.x) / 2,
                (mapMinBounds.y + mapMaxBounds.y) / 2,
                0),
            new Vector3(
                mapMaxBounds.x - mapMinBounds.x,
                mapMaxBounds.y - mapMinBounds.y,
                0.1f)
        );

        Gizmos.DrawWireCube(
            new Vector3(
                (mapMinBounds.x + mapMaxBounds.x) / 2,
                (mapMinBounds.y + mapMaxBounds.y) / 2,
                0),
            new Vector3(
                mapMaxBounds.x - mapMinBounds.x,
                mapMaxBounds.y - mapMinBounds.y,
                0.1f)
        );
    }
}
