/*
 * Paints brush stamps into a temporary RenderTexture by blitting a brush material over it, and
 * clears the texture with a second material. Awake builds both materials and the texture, clears
 * it, and then applies the brush texture. OnDestroy returns the texture to Unity's temporary pool.
 * Subclasses supply the stamp scale through CountScale and decide where Paint is called.
 */
using UnityEngine;

public class DrawBase : MonoBehaviour {
    //条刷贴图
    public Texture brushTexture;
    //笔刷Shader
    public Shader brushShader;
    //清空Shader
    public Shader clearShader;
    //画布宽高
    public int canvasWidth = 512;
    public int canvasHeight = 512;
    //DepthBuffer深度
    protected int depthBuffer;
    //笔刷大小
    public float size = 1;
    //缩放值
    protected Vector2 scale;

    //RenderTexture画布
    protected RenderTexture renderTexture;
    //笔刷材质
    protected Material brushMaterial;
    //清空Shader材质
    protected Material clearMaterial;

    //生命周期初始化
    protected virtual void Awake() {
        //初始化画布
        clearMaterial = new Material(clearShader);
        // depthBuffer is never assigned in this class, so it stays 0 unless a subclass sets it
        // before base.Awake runs.
        renderTexture = RenderTexture.GetTemporary(canvasWidth, canvasHeight, depthBuffer);

        //画布清空
        Clear();

        //初始化笔刷材质
        brushMaterial = new Material(brushShader);
        // The brush is only configured when a texture is assigned. Without one, scale stays (0,0)
        // and _BrushTex is never set.
        if (brushTexture)
            ResetBrush();
    }

    //生命周期销毁
    protected virtual void OnDestroy() {
        RenderTexture.ReleaseTemporary(renderTexture);
    }

    //绘制
    protected virtual void Paint(Vector2 pos) {
        // One vector carries both values to the shader: xy holds the stamp's UV position and zw
        // holds the brush scale.
        Vector4 drawPos = new Vector4(pos.x, pos.y, scale.x, scale.y);
        brushMaterial.SetVector("_UV", drawPos);
        Graphics.Blit(null, renderTexture, brushMaterial);
    }

    //计算笔刷缩放值
    protected virtual void CountScale() { }

    //更换笔刷贴图
    protected virtual void ResetBrush() {
        CountScale();
        brushMaterial.SetTexture("_BrushTex", brushTexture);
    }

    //清空画布
    public virtual void Clear() {
        Graphics.Blit(null, renderTexture, clearMaterial);
    }
}
