/*
 * Asset holding an ordered list of sprite frames with per-frame durations, plus loop and
 * native-size flags read by whatever plays it.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class SpriteFrame
{
    public float deltaTime;
    public Sprite sprite;

    /// <summary>
    /// Not serialized, so it is zero after loading until Initialize runs.
    /// </summary>
    [System.NonSerialized]
    public Vector2 pivot;
}

public class SpriteAnimation : ScriptableObject
{
    public List<SpriteFrame> spriteFrames = new List<SpriteFrame>();
    public bool loop = false;  //是否不断循环播放
    public bool isSetNative = false;//是否设置NativeSize(大小适配原图)
    protected bool isInitialize = false;

    public void Initialize()
    {
        for (int i = 0; i < spriteFrames.Count; i++)
        {
            SpriteFrame item = spriteFrames[i];
            Sprite s_sprite = item.sprite;
            // Converts the pivot from pixels to a 0–1 fraction; a pivot of (32, 0) on a 64x128
            // rect gives (0.5, 0). Every frame must have a sprite.
            item.pivot = new Vector2(s_sprite.pivot.x / s_sprite.rect.width, s_sprite.pivot.y / s_sprite.rect.height);
        }
    }

    public int GetSize()
    {
        if (spriteFrames.Count > 0)
        {
            // Width of the first frame in pixels, truncated to int; an empty list gives 0.
            return (int) spriteFrames[0].sprite.rect.width;
        }

        return 0;
    }
}
