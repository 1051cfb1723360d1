using UnityEngine;

/// <summary>
/// Shared helpers of the texture combining code.
/// </summary>
public static class CommonUtils
{
    /// <summary>A render texture for a dynamic atlas: no mipmaps, clamped and bilinear so the packed
    /// images do not bleed into each other, created at once.</summary>
    public static RenderTexture CreateDyanmicAtlasRenderTexture(int width, int height, int depth, RenderTextureFormat format)
    {
        RenderTexture texture = new RenderTexture(width, height, depth, format);
        texture.useMipMap = false;
        texture.autoGenerateMips = false;
        texture.wrapMode = TextureWrapMode.Clamp;
        texture.filterMode = FilterMode.Bilinear;
        texture.Create();
        return texture;
    }
}
