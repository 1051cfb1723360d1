/*
 * Stamps a brush texture into a render texture through a material, with a position, rotation and
 * size. CountScale fits the brush to the rect's longer side and passes the aspect ratio as _UV.
 * Paint builds translate, rotate and scale matrices and blits with no source texture.
 * LoadAndDrawTexture loads a texture through AssetLoader and carries position, angle and size in
 * the key array to the callback, which resets the brush and paints.
 */
using AssetBundleSystem;
using AssetBundleSystem.Loader;
using UnityEngine;
using UnityEngine.UI;

public class UIDrawTexture : UIDrawBase
{
    public float angle = 0f;
    public Vector2 drawPos = Vector2.zero;
    public bool drawInAwake = false;

    protected override void Awake()
    {
        base.Awake();

        if (drawInAwake)
        {
            Draw();
        }
    }

    void Draw()
    {
        Paint(drawPos);
    }

    protected override void CountScale()
    {
        var width = rectTransform.rect.width;
        var height = rectTransform.rect.height;
        Vector2 uv;
        if (height >= width)
        {
            // 1/(1/height*brushWidth) equals height/brushWidth. For example, a 100x200 rect with a
            // 50x50 brush gives scale (4,4) and uv (0.5,1).
            scale = new Vector2(1 / (1 / height * brushTexture.width), 1 / (1 / height * brushTexture.height));
            uv = new Vector2(width / height, 1);
        }
        else
        {
            scale = new Vector2(1 / (1 / width * brushTexture.width), 1 / (1 / width * brushTexture.height));
            uv = new Vector2(1, height / width);
        }

        // Dividing by size makes a larger size give a smaller scale; with scale (4,4) and size 2,
        // the result is (2,2).
        scale = scale * (1 / size);
        brushMaterial.SetVector("_UV", new Vector4(0, 0, uv.x, uv.y));
    }

    protected override void Paint(Vector2 pos)
    {
        var width = rectTransform.rect.width;
        var height = rectTransform.rect.height;

        //T:
        var matrixT = Matrix4x4.Translate(new Vector2(-(pos.x + width * 0.5f) / width, -(pos.y + height * 0.5f) / height));
        //R:
        var matrixR = Matrix4x4.Rotate(Quaternion.Euler(0, 0, angle));
        //S:
        var matrixS = Matrix4x4.Scale(scale);

        brushMaterial.SetMatrix("_MatT", matrixT);
        brushMaterial.SetMatrix("_MatR", matrixR);
        brushMaterial.SetMatrix("_MatS", matrixS);
        Graphics.Blit(null, renderTexture, brushMaterial);
    }

    public void LoadAndDrawTexture(string assetbundleName, string assetName, Vector2 pos, float angle, float size)
    {
        AssetLoader.LoadAsset<Texture>(new object[] { pos, angle, size }, assetbundleName, assetName, true, 0,
            LoadTextureCallBack, null);
    }

    void LoadTextureCallBack(object[] key, Texture tex, IAssetRef assetRef)
    {
        brushTexture = tex;
        // The key order must match the array built in LoadAndDrawTexture (pos, angle, size), or
        // these unboxing casts throw.
        drawPos = (Vector2)key[0];
        angle = (float)key[1];
        size = (float)key[2];
        ResetBrush();
        Paint(drawPos);
    }
}
