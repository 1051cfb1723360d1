/*
 * Scores how alike the render textures of two RawImages are, comparing alpha only. Compare copies
 * each texture into a temporary Alpha8 Texture2D and samples a grid about every interval pixels of
 * the first texture's size. It maps the same normalized point into the second texture and counts a
 * sample as similar when the alphas differ by less than difference. Samples where both are fully
 * transparent are skipped. The result is similar/total.
 */
using UnityEngine;
using UnityEngine.UI;

public class UITextureCompare : MonoBehaviour
{
    public RawImage compareImage1;
    public RawImage compareImage2;

    [Range(0, 1)]
    public float difference = .2f;

    public float interval = 20;

    void Test()
    {
        var score = Compare();
        Debug.LogError($"对比值：{score}");
    }

    //范围0 - 1，越接近1越相似
    public float Compare()
    {
        //将RenderTexture转为Texture2D
        var preTexture = ToTexture2D(compareImage1.texture as RenderTexture);
        // Both images must show RenderTextures; otherwise the cast yields null and ToTexture2D
        // fails reading its size.
        var nowTexture = ToTexture2D(compareImage2.texture as RenderTexture);
        //拿到宽高
        int preWidth = preTexture.width;
        int preHeight = preTexture.height;

        int nowWidth = nowTexture.width;
        int nowHeight = nowTexture.height;

        // Example: width 100 and interval 20 give widthNum 5 and dw 0.2, so the loop samples x 0,
        // 20, 40, 60, 80. A fractional count such as 5.5 adds one more column at w*dw of about
        // 0.91.
        float widthNum = preWidth / interval;
        float heightNum = preHeight / interval;

        float dw = 1 / widthNum;
        float dh = 1 / heightNum;

        //total = 开始比较的像素数量
        int total = 0;
        //similar = 相似的像素数量
        int similar = 0;

        for (int w = 0; w < widthNum; w++)
        {
            for (int h = 0; h < heightNum; h++)
            {
                var preColor = preTexture.GetPixel((int)Mathf.Lerp(0, preWidth, w * dw), (int)Mathf.Lerp(0, preHeight, h * dh));
                var nowColor = nowTexture.GetPixel((int)Mathf.Lerp(0, nowWidth, w * dw), (int)Mathf.Lerp(0, nowHeight, h * dh));
                //只比较有颜色的
                if (preColor.a > 0 || nowColor.a > 0)
                {
                    if (Mathf.Abs(preColor.a - nowColor.a) < difference)
                    {
                        similar += 1;
                    }
                    total++;
                }
            }
        }
        // The temporary copies are destroyed before returning so that each call does not leak
        // textures.
        Destroy(preTexture);
        Destroy(nowTexture);
        // When every sample is transparent in both textures, total is 0 and the float division
        // returns NaN.
        return similar / (float)total;
    }

    private Texture2D ToTexture2D(RenderTexture rt)
    {
        var previous = RenderTexture.active;
        //先设置RenderTexture到活动的RenderTexture中，不然拿不到
        RenderTexture.active = rt;
        //创建一个和RenderTexture尺寸一样的Alpha8 Texture2D图片
        Texture2D t = new Texture2D(rt.width, rt.height, TextureFormat.Alpha8, false);
        t.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0, false);
        t.Apply();
        // The previously active render texture is restored so that other rendering is not
        // redirected.
        RenderTexture.active = previous;

        return t;
    }
}
