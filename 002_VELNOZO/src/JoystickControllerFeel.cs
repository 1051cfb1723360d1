/*
 * Turns pointer presses and drags on the joystick background into an input vector of at most
 * length 1, and moves the handle to match. A dead-zone-adjusted copy of that vector goes to the
 * PlayerControllerFeel found at Start. Releasing the pointer zeroes the input, the handle and the
 * player's input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class JoystickControllerFeel : MonoBehaviour, IDragHandler, IPointerDownHandler, IPointerUpHandler
{
    [Header("摇杆设置")]
    public RectTransform background;      // 底座
    public RectTransform handle;         // 手柄
    public float handleRange = 1f;      // 手柄活动范围（基于背景大小）
    public float deadZone = 0.2f;        // 死区（0-1）

    private Vector2 input = Vector2.zero; // 摇杆输入向量
    private Canvas canvas;                // 用于坐标转换
    PlayerControllerFeel playerController;
    void Start()
    {
         playerController = FindObjectOfType<PlayerControllerFeel>();

         canvas = GetComponentInParent<Canvas>(); // 自动查找父级Canvas
                                                  // 初始化摇杆位置
        background.pivot = new Vector2(.5f, .5f);
        handle.anchoredPosition = Vector2.zero;
    }

    // 当手指按下时触发
    public void OnPointerDown(PointerEventData eventData)
    {
        // A press is handled as a drag, so input applies before the pointer moves.
        OnDrag(eventData);
    }

    // 当手指拖动时触发
    public void OnDrag(PointerEventData eventData)
    {
        // 计算摇杆相对于背景中心的位置
        Vector2 backgroundScreenPos = RectTransformUtility.WorldToScreenPoint(null, background.position);
        Vector2 backgroundSize = background.sizeDelta / 2f;

        // 限制手柄在圆形范围内
        input = (eventData.position - backgroundScreenPos) / (backgroundSize * canvas.scaleFactor);

        // 归一化并限制最大半径为1
        if (input.magnitude > 1f)
        {
            input = input.normalized;
        }

        // 更新手柄位置
        handle.anchoredPosition = input * backgroundSize* handleRange;

        // 如果需要将输入传递给角色控制器
        if (playerController != null)
        {
            playerController.OnJoystickInput(InputVector);
        }
    }

    // 当手指抬起时触发
    public void OnPointerUp(PointerEventData eventData)
    {
        // 重置摇杆位置
        input = Vector2.zero;
        handle.anchoredPosition = Vector2.zero;

        // 重置角色状态
        if (playerController != null)
        {
            playerController.OnJoystickInput(Vector2.zero);
        }
    }

    // 获取归一化的输入向量（考虑死区）
    public Vector2 InputVector
    {
        get
        {
            if (input.magnitude > deadZone)
            {
                // Rescales the range from the dead zone up to 1 onto 0 to 1. With deadZone 0.2 and
                // a magnitude of 0.6, the result is (0.6 - 0.2) / 0.8 = 0.5.
                return input.normalized * ((input.magnitude - deadZone) / (1 - deadZone));
            }
            return Vector2.zero;
        }
    }
}
