/*
 * Shares the ARGB32 texture and render-texture formats and a static copy-texture flag.
 */
using UnityEngine;

public class AtlasConfig
{
    public const TextureFormat kTextureFormat = TextureFormat.ARGB32;
    public const RenderTextureFormat kRenderTextureFormat = RenderTextureFormat.ARGB32;
    public static bool kUsingCopyTexture;
}
