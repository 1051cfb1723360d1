/*
 * Erases parts of this object's own mesh by painting into DrawBase's render texture, which the
 * mesh material receives as _MaskTex. EasyTouch events drive each stroke. A touch start raycasts
 * from brushCamera and remembers the hit, each held-touch callback paints at the new hit and fills
 * the gap, and touch up ends the stroke. The handlers are subscribed in Awake and removed in
 * OnDestroy.
 */
using UnityEngine;

//擦除笔刷需要正对摄像机
public class EraseBrush : DrawBase {
    //当前相机
    public Camera brushCamera;
    //擦除材质Shader
    public Shader reaseShader;
    public float tweenSize = 0.05f;
    Material imageMaterial;
    bool canPaint;
    Vector2 lastUV;
    Vector2 lastPos;

    //生命周期初始化
    protected override void Awake() {
        //默认当前相机
        if (!brushCamera)
            brushCamera = IsoTilemapGame.MapManager.GetCamera();
        imageMaterial = GetComponent<MeshRenderer>().material;
        // imageMaterial must be fetched before base.Awake, because base.Awake may call ResetBrush,
        // and this class's CountScale reads imageMaterial.mainTexture.
        base.Awake();
        imageMaterial.shader = reaseShader;
        imageMaterial.SetTexture("_MaskTex", renderTexture);
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart += OnTouchStart;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown += OnTouchDown;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp += OnTouchUp;
    }

    //销毁
    protected override void OnDestroy() {
        base.OnDestroy();
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchStart -= OnTouchStart;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchDown -= OnTouchDown;
        HedgehogTeam.EasyTouch.EasyTouch.On_TouchUp -= OnTouchUp;
    }

    //计算缩放值
    protected override void CountScale() {
        Texture tex = imageMaterial.mainTexture;
        // This reduces to tex.width / brushTexture.width. For example, a 1024-pixel main texture
        // with a 64-pixel brush gives 16, and a size of 2 then halves it to 8.
        float width = 1 / ((1f / tex.width) * brushTexture.width);
        float height = 1 / ((1f / tex.height) * brushTexture.height);
        scale = new Vector2(width, height);
        scale *= 1 / size;
    }

    //按下
    private void OnTouchStart(HedgehogTeam.EasyTouch.Gesture gesture) {
        Vector2 pos = gesture.position;
        RaycastHit info;
        // Start and dragging both use brushCamera.
        if (Physics.Raycast(brushCamera.ScreenPointToRay(pos), out info)) {
            Vector2 uv = info.textureCoord;
            lastUV = uv;
            // lastPos keeps only the x and y of the world hit point, so later distances ignore
            // depth.
            lastPos = info.point;
            canPaint = true;
        }
    }

    //按住
    private void OnTouchDown(HedgehogTeam.EasyTouch.Gesture gesture) {
        if (!canPaint)
            return;
        Vector2 pos = gesture.position;
        RaycastHit info;
        // On a miss nothing is painted and the last hit is kept, so the next successful hit
        // interpolates from that earlier point.
        if (Physics.Raycast(brushCamera.ScreenPointToRay(pos), out info)) {
            Vector2 uv = info.textureCoord;

            float distance = Vector2.Distance(lastPos, info.point);
            // Spacing is measured in world units between hit points, while stamps are placed in
            // UV. For example, with tweenSize 0.05 and a move of 0.23, count is 4, giving three
            // extra stamps at 1/4, 2/4 and 3/4 of the UV path before the final stamp.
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
            lastPos = info.point;
        }
    }

    //放开
    private void OnTouchUp(HedgehogTeam.EasyTouch.Gesture gesture) {
        canPaint = false;
    }
}
