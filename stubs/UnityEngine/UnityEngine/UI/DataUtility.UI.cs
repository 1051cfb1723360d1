// Stand-in for UnityEngine.Sprites.DataUtility: a sprite's UV rectangles (outer, and inner inside
// its border) on its texture, and its padding inside its rectangle.
namespace UnityEngine.Sprites
{
    public static partial class DataUtility
    {
        public static Vector4 GetOuterUV(Sprite sprite)
        {
            Texture2D texture = sprite.texture;
            Rect r = sprite.textureRect;
            if (texture == null || texture.width == 0 || texture.height == 0)
                return new Vector4(0f, 0f, 1f, 1f);
            return new Vector4(r.xMin / texture.width, r.yMin / texture.height, r.xMax / texture.width, r.yMax / texture.height);
        }

        public static Vector4 GetInnerUV(Sprite sprite)
        {
            Texture2D texture = sprite.texture;
            Rect r = sprite.textureRect;
            Vector4 border = sprite.border;
            if (texture == null || texture.width == 0 || texture.height == 0)
                return new Vector4(0f, 0f, 1f, 1f);
            return new Vector4((r.xMin + border.x) / texture.width, (r.yMin + border.y) / texture.height,
                (r.xMax - border.z) / texture.width, (r.yMax - border.w) / texture.height);
        }

        public static Vector4 GetPadding(Sprite sprite)
        {
            Rect r = sprite.rect;
            Rect t = sprite.textureRect;
            Vector2 offset = sprite.textureRectOffset;
            return new Vector4(offset.x, offset.y, r.width - t.width - offset.x, r.height - t.height - offset.y);
        }
    }
}
