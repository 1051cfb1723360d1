/*
 * Paints into the UI canvas with the mouse. Pointer down stamps once and starts a stroke, Update
 * then follows Input.mousePosition each frame, and pointer up stops the stroke. Gaps between
 * frames are filled with extra stamps spaced by tweenSize in brushCamera's world space, and the
 * stamps are placed by interpolating between the last and current UV.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using VELNOZO;

public class UIDrawBrush : UIDrawBase, IPointerDownHandler, IPointerUpHandler {
    public float tweenSize = 0.05f;
    public Camera brushCamera;
    bool canPaint;
    Vector2 lastUV;
    Vector2 lastPos;

    //启动
    protected override void Awake() {
        if (!brushCamera)
            brushCamera = VELNOZOManager.Instance.UICamera;
        base.Awake();
    }

    void Update() {
        if (canPaint == false)
            return;
        Vector3 pos = Input.mousePosition;
        Vector3 worldPos = brushCamera.ScreenToWorldPoint(pos);
        Vector2 uv = ScreenPointToUV(brushCamera, pos);

        // Both distance points come from brushCamera.ScreenToWorldPoint and are compared as 2D
        // vectors. For example, with tweenSize 0.05 a move of 0.12 gives count 2 and one extra
        // stamp halfway.
        float distance = Vector2.Distance(lastPos, worldPos);
        int count = (int)(distance / tweenSize);
        if (count > 1) {
            float delt = distance / count;
            for (int i = 1; i < count; i++) {
                Vector2 drawUV = Vector2.Lerp(lastUV, uv, (delt * i) / distance);
                Paint(drawUV);
            }
        }

        Paint(uv);
        lastUV = uv;
        lastPos = worldPos;
    }

    /// <summary >
    /// 计算指定屏幕坐标的UV值
    /// </summary >

    /// <param name="camera">需UV化的屏幕所对应的相机</param>
    /// <param name="pos">屏幕坐标</param>
    public Vector2 ScreenPointToUV(Camera camera, Vector2 pos) {
        Vector2 localPos;
        // The point is converted into the parent's local space and then offset by this rect's x
        // and y. For example, with a rect width of 200, rect.x of -100 and a local x of 50, u is
        // 0.75. Points outside the rect give values below 0 or above 1.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(transform.parent as RectTransform, pos, camera, out localPos);
        Rect rect = rectTransform.rect;
        float u = (localPos.x - rect.x) / rect.width;
        float v = (localPos.y - rect.y) / rect.height;
        return new Vector2(u, v);
    }

    //按下
    public void OnPointerDown(PointerEventData eventData) {
        Vector2 pos = eventData.position;
        Vector3 worldPos = brushCamera.ScreenToWorldPoint(pos);
        Vector2 uv = ScreenPointToUV(brushCamera, pos);
        Paint(uv);

        lastUV = uv;
        lastPos = worldPos;

        canPaint = true;
    }

    //放开
    public void OnPointerUp(PointerEventData eventData) {
        canPaint = false;
    }
}
