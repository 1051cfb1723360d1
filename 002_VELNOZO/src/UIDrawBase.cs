/*
 * UI drawing surface: it shows the render texture in the required RawImage and sizes the brush
 * against this RectTransform's rect. rectTransform is set before base.Awake because the CountScale
 * override here reads it.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(RawImage))]
public class UIDrawBase :DrawBase{
    protected RectTransform rectTransform;
    protected override void Awake() {
        rectTransform = transform as RectTransform;
        base.Awake();
        GetComponent<RawImage>().texture = renderTexture;
    }

    protected override void CountScale() {
        // The width works out to rect width over brush width. For example, a 512-unit rect with a
        // 64-pixel brush gives 8, which size then divides.
        float width = 1 / ((1f / rectTransform.rect.width) * brushTexture.width);
        float height = 1 / ((1f / rectTransform.rect.height) * brushTexture.height);
        scale = new Vector2(width, height);
        scale *= 1 / size;
    }
}
